/*
 * Loads the scene named in Constants.KEY_LEVEL_TO_LOAD asynchronously, showing percent progress
 * and spinning a texture each frame.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	public Transform texture;
	public UILabel LoadingFontTemp;
	public bool isFirst;
	float seconds;
	float rate ;
	float lerpFactor;
	AsyncOperation asyncOperation;

	void Start(){
        GP8UtilityAdvertisement.ShowBannerAds(false);
        StartCoroutine("LoadLevel");
        StartCoroutine("ArrowRotation");
        seconds = 0.5f;
        // lerpFactor grows by rate per second, so it reaches 1 after 0.5 seconds.
        rate = 1f / seconds;
        lerpFactor = 0;
        isFirst = false;
	}
    void Update() {
        Quaternion fromRotation = texture.transform.rotation;
        // Targets 6 degrees behind the current z angle; once lerpFactor reaches 1, Slerp clamps
        // and the spinner turns the full 6 degrees each frame.
        Quaternion toRotation = Quaternion.Euler(0f, 0f, texture.transform.eulerAngles.z - 6);
        texture.transform.localRotation = Quaternion.Slerp(fromRotation, toRotation, lerpFactor);
        lerpFactor += Time.deltaTime * rate;
    }

	IEnumerator ArrowRotation(){
		yield return null;
	}

	IEnumerator LoadLevel(){

		yield return new WaitForSeconds(1.0f);
		asyncOperation = Application.LoadLevelAsync(Constants.KEY_LEVEL_TO_LOAD);
		while (!asyncOperation.isDone) {
			// Progress 0.45 shows as "45%".
			LoadingFontTemp.text = (asyncOperation.progress*100).ToString("0")+"%";
			print (asyncOperation.progress);
			yield return null;
		}
	}
}
