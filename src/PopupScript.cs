/*
 * Shows and hides a modal message box with either one OK button or a Yes/No pair, animating it in
 * and out with tweens. A Show method sets the message text, activates the matching buttons and
 * plays the tweens forward; the button handlers act on the choice and play the same tweens in
 * reverse. Both sides also rewrite the UI camera's eventReceiverMask based on the loaded scene
 * name, so that while the popup is up only the popup layer receives input, and afterwards input
 * goes back to the scene. The scene lists differ from method to method, so a scene added to one
 * list usually needs matching entries in the others.
 */
using UnityEngine;

public class PopupScript : MonoBehaviour
{
    public UIButton ButtonOK;
    public UIButton ButtonYES;
    public UIButton ButtonNO;
    public UITexture TopBar;
    public UITexture BottomBar;
    public UITexture BlackBG;
    public UITexture bg;
    public UILabel MessageLabel;
    /// <summary>
    /// Camera whose eventReceiverMask is swapped to route taps either to the popup or back to the
    /// scene.
    /// </summary>
    public UICamera UICamera;
    private void Start()
    {
    }

    private void Update()
    {
    }

    /// <summary>
    /// Narrows input to the popup layer only on the powerups, level map, upgrades and hangar
    /// scenes; on any other scene the mask is left as it is while the popup shows.
    /// </summary>
    public void ShowPopupWithOKButton(string _message)
    {
        if ((Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_POWERUPS) || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_LEVEL_MAP)
            || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_UPGRADES) || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_HANGER))
           {
            // 1 << layer gives a mask holding just that layer; if "popup" were layer 8, the mask
            // would be 256, so every other layer stops getting events.
            UICamera.eventReceiverMask = (1 << LayerMask.NameToLayer("popup"));
        }
        MessageLabel.text = _message;
        ButtonYES.gameObject.SetActive(false);
        ButtonNO.gameObject.SetActive(false);
        ButtonOK.gameObject.SetActive(true);
        this.ForwardTweens();
    }

    /// <summary>
    /// Follows the same flow as the OK variant, but its scene list includes the main scene and
    /// leaves out the hangar.
    /// </summary>
    public void ShowPopupWithYesNoButton(string _message)
    {
        if ((Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_POWERUPS) || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_LEVEL_MAP)
            || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE) || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_UPGRADES))
        {
            UICamera.eventReceiverMask = (1 << LayerMask.NameToLayer("popup"));
        }
        MessageLabel.text = _message;
        ButtonYES.gameObject.SetActive(true);
        ButtonNO.gameObject.SetActive(true);
        ButtonOK.gameObject.SetActive(false);
        this.ForwardTweens();
    }

    /// <summary>
    /// Restores input in one of two ways depending on the scene, then hides the popup.
    /// </summary>
    public void OnPopupOkButtonPressed()
    {
        if ((Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_POWERUPS) || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_UPGRADES)
            )
        {
            // Powerups and upgrades hand input to the UI-Gameplay layer alone, not back to every
            // layer.
            UICamera.eventReceiverMask = (1 << LayerMask.NameToLayer("UI-Gameplay"));
        }
        if ((Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_LEVEL_MAP) || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE)
            || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_HANGER)
            )
        {
            // The inverted mask lets every layer except the popup receive events; with popup at
            // layer 8, ~256 clears only bit 8.
            UICamera.eventReceiverMask = ~(1 << LayerMask.NameToLayer("popup"));
        }
        this.ReverseTweens();
    }

    /// <summary>
    /// Besides restoring input, Yes has scene-specific effects: on upgrades it opens the Store
    /// scene, and on the main scene it quits the application.
    /// </summary>
    public void OnPopupYesButtonPressed()
    {

        if ((Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_POWERUPS) || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_UPGRADES)
            )
        {
            UICamera.eventReceiverMask = (1 << LayerMask.NameToLayer("UI-Gameplay"));
        }

        // Runs after the mask reset above, so input is already restored when the Store scene load
        // is requested.
        if (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_UPGRADES)
        {
            Application.LoadLevel("Store");
        }

        if (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_LEVEL_MAP)
        {
            UICamera.eventReceiverMask = ~(1 << LayerMask.NameToLayer("popup"));
        }

        if (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE)
        {
            // On the main scene the Yes answer exits the application; the hide tweens below are
            // still started afterwards.
            Application.Quit();
        }
        this.ReverseTweens();
    }

    public void OnPopupNoButtonPressed()
    {
        if ((Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_POWERUPS) || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_UPGRADES)
            )
        {
            UICamera.eventReceiverMask = (1 << LayerMask.NameToLayer("UI-Gameplay"));
        }

        if ((Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE) || (Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_LEVEL_MAP))
        {
            // No on the main scene or the level map only restores input and hides the popup.
            UICamera.eventReceiverMask = ~(1 << LayerMask.NameToLayer("popup"));
        }
        this.ReverseTweens();
    }

    /// <summary>
    /// Plays all six popup tweens backwards to hide it; each target must carry the named tween
    /// component, or GetComponent returns null and the call throws.
    /// </summary>
    private void ReverseTweens()
    {
        gameObject.GetComponent<TweenAlpha>().PlayReverse();
        TopBar.GetComponent<TweenPosition>().PlayReverse();
        BottomBar.GetComponent<TweenPosition>().PlayReverse();
        BlackBG.GetComponent<TweenAlpha>().PlayReverse();
        bg.GetComponent<TweenAlpha>().PlayReverse();
        MessageLabel.GetComponent<TweenAlpha>().PlayReverse();
    }

    /// <summary>
    /// Mirrors ReverseTweens: the same six tweens play forward, fading in the root, backgrounds and
    /// label and moving the two bars.
    /// </summary>
    private void ForwardTweens()
    {
        gameObject.GetComponent<TweenAlpha>().PlayForward();
        TopBar.GetComponent<TweenPosition>().PlayForward();
        BottomBar.GetComponent<TweenPosition>().PlayForward();
        BlackBG.GetComponent<TweenAlpha>().PlayForward();
        bg.GetComponent<TweenAlpha>().PlayForward();
        MessageLabel.GetComponent<TweenAlpha>().PlayForward();
    }
}
