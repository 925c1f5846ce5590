/*
 * Fades the splash texture in, then the logo, holds them, fades them out in reverse order and
 * loads the main scene. Start zeroes both alphas first so the tweens begin from invisible, and
 * also sets the frame rate and the tablet flag used for banner sizes.
 */
using UnityEngine;
using System.Collections;

public class SplashScript : MonoBehaviour 
{
    public UITexture _splash;
    public UISprite _logo;


	void Start () 
    {
        Application.targetFrameRate = Constants.ApplicationFrameRate;
        _splash.alpha = 0f;
        _logo.alpha = 0f;
        StartCoroutine("PlayAnimation");
        GP8UtilityAdvertisement.IsAndroidTablet();
	}


	void Update () 
    {
	}
    IEnumerator PlayAnimation()
    {
        TweenAlpha splashAlpha = _splash.gameObject.GetComponent<TweenAlpha>();
        splashAlpha.PlayForward();
        // Waits add up to 3.5 seconds before the main scene loads.
        yield return new WaitForSeconds(0.5f);

        TweenAlpha logoAlpha = _logo.gameObject.GetComponent<TweenAlpha>();
        logoAlpha.PlayForward();
        yield return new WaitForSeconds(2.0f);

        logoAlpha.PlayReverse();
        yield return new WaitForSeconds(0.5f);
        splashAlpha.PlayReverse();
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE);
    }
   
}
