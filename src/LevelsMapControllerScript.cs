/*
 * Drives the level-map screen, which switches among three galaxies of five missions each, zooms
 * into a chosen mission and shows its objective panel. Start reopens the saved galaxy by starting
 * the matching galaxy coroutine by name. Each galaxy coroutine disables every button, tweens the
 * shown missions back, waits one second, points missions at the new galaxy's slice of
 * missionFromAllGalaxies and tweens them out. The first path's completion then re-enables the
 * buttons. GalaxyNum, MissionNum and ObjectiveNum are the selection state shared by every handler
 * and written through PlayerPrefsUtility.
 */
using UnityEngine;
using System.Collections;

public class LevelsMapControllerScript : MonoBehaviour {

    /// <summary>
    /// The five missions currently on screen; InitializeMissions overwrites every entry with
    /// references from missionFromAllGalaxies.
    /// </summary>
    public GameObject[] missions = new GameObject[5];
    /// <summary>
    /// Galaxy g's missions sit at indices 5g to 5g+4, the slice InitializeMissions copies; for
    /// example, galaxy 2 uses 10 to 14.
    /// </summary>
    public GameObject[] missionFromAllGalaxies = new GameObject[15];
    public GameObject mainDraggablePanel;
    public GameObject[] ObjectiveSelectionPanel = new GameObject[4];
    public GameObject[] ObjectiveButtons = new GameObject[3];
    public GameObject backButtonFromObjective;
    public GameObject backButtonFromGalaxy;
    public GameObject[] GalaxyActionBar = new GameObject[3];
    public UILabel DetailsLabel,
                   CoinsLabel,
                   EmeraldLabel,
                   XPLabel;

    public UISprite DifficultySprite,
                    Character;

    public UILabel MissionNameLabel,
                  ObjectiveNameLabel;

    [HideInInspector]
    public int GalaxyNum, MissionNum, ObjectiveNum;
    /// <summary>
    /// Lets a galaxy coroutine run even when GalaxyNum already names its galaxy, and skips the
    /// reverse tween because no missions are shown yet.
    /// </summary>
    private bool firstTimeLoad = true;
    private char MissionName;

    /// <summary>
    /// Base local position for the zoom; OnMissionSelect slides the panel to x = _posX + 2000, y =
    /// _posY.
    /// </summary>
    public float _posX;
    public float _posY;
    public PopupScript _PopupScript;

    void Start() {
        GP8UtilityAnalytics.AnalyticsLogEvent("Level Selection");
        GameplaySoundControllerScript.PlayMainMenuBgMusic();
        GalaxyNum = PlayerPrefsUtility.GetLastSelectedGalaxy();
        // Builds the coroutine name from the saved zero-based galaxy: a saved 1 starts
        // "OnGalaxy2Pressed". Only 0 to 2 have a matching coroutine.
        StartCoroutine("OnGalaxy" + (GalaxyNum + 1) + "Pressed");
    }

    void Update() {
    }
    #region Galaxy Buttons Pressed
    private IEnumerator OnGalaxy1Pressed() {

        // Pressing the galaxy already shown does nothing, except on the first load.
        if (GalaxyNum != 0 || firstTimeLoad) {
            foreach (GameObject GO in missionFromAllGalaxies) {
                // These buttons stay off until EnableButtons runs at the end of MoveMissions'
                // first tween, so no second switch can start mid-animation.
                GO.GetComponent<UIButtonMessage>().enabled = false;
            }
            foreach (GameObject GO in GalaxyActionBar) {
                GO.GetComponent<UIButtonMessage>().enabled = false;
            }
            // Set before InitializeMissions, which reads GalaxyNum to pick the highlighted bar
            // sprite.
            GalaxyNum = 0;
            if (!firstTimeLoad) {
                MoveMissionsBackwards();
            }
            // The wait matches the one-second reverse tween, so the new galaxy appears only after
            // the old missions are hidden at 0.9 seconds.
            yield return new WaitForSeconds(1f);
            InitializeMissions(0);
            MoveMissions();
        }
    }
    private IEnumerator OnGalaxy2Pressed() {
        if (GalaxyNum != 1 || firstTimeLoad) {
            foreach (GameObject GO in missionFromAllGalaxies) {
                GO.GetComponent<UIButtonMessage>().enabled = false;
            }
            foreach (GameObject GO in GalaxyActionBar) {
                GO.GetComponent<UIButtonMessage>().enabled = false;
            }
            GalaxyNum = 1;
            if (!firstTimeLoad) {
                MoveMissionsBackwards();
            }
            yield return new WaitForSeconds(1f);
            InitializeMissions(5);
            MoveMissions();
        }
    }
    private IEnumerator OnGalaxy3Pressed() {
        if (GalaxyNum != 2 || firstTimeLoad) {
            foreach (GameObject GO in missionFromAllGalaxies) {
                GO.GetComponent<UIButtonMessage>().enabled = false;
            }
            foreach (GameObject GO in GalaxyActionBar) {
                GO.GetComponent<UIButtonMessage>().enabled = false;
            }
            GalaxyNum = 2;
            if (!firstTimeLoad) {
                MoveMissionsBackwards();
            }
            yield return new WaitForSeconds(1f);
            InitializeMissions(10);
            MoveMissions();
        }
    }
    #endregion
    #region Initialization Methods

    /// <summary>
    /// Resets all three bar sprites, then gives the current galaxy its Hover variant; GalaxyNum 1
    /// gives "Mission-Galaxy2Hover". It then copies five references starting at _offset.
    /// </summary>
    private void InitializeMissions(int _offset) {
        for (int i = 0; i <= 2; i++) {
            GalaxyActionBar[i].GetComponentInChildren<UISprite>().spriteName = "Mission-Galaxy" + (i + 1);
        }
        GalaxyActionBar[GalaxyNum].GetComponentInChildren<UISprite>().spriteName = "Mission-Galaxy" + (GalaxyNum + 1) + "Hover";

        for (int i = 0; i <= missions.Length - 1; i++) {
            missions[i] = missionFromAllGalaxies[_offset + i];
        }
        firstTimeLoad = false;
    }

    /// <summary>
    /// Each mission is activated and faded in by playing its alpha tween in reverse. Only
    /// missions[0]'s path has an oncomplete callback, so EnableButtons runs once per switch.
    /// </summary>
    void MoveMissions() {
        foreach (GameObject GO in missions) {
            GO.SetActive(true);
            GO.GetComponent<TweenAlpha>().PlayReverse();
        }
        iTween.MoveTo(missions[0], iTween.Hash("path", iTweenPath.GetPath("path_mission1"), "time", 1.0f, "oncomplete", "EnableButtons", "oncompletetarget", gameObject));
        iTween.MoveTo(missions[1], iTween.Hash("path", iTweenPath.GetPath("path_mission2"), "time", 1.0f));
        iTween.MoveTo(missions[2], iTween.Hash("path", iTweenPath.GetPath("path_mission3"), "time", 1.0f));
        iTween.MoveTo(missions[3], iTween.Hash("path", iTweenPath.GetPath("path_mission4"), "time", 1.0f));
        iTween.MoveTo(missions[4], iTween.Hash("path", iTweenPath.GetPath("path_mission5"), "time", 1.0f));
    }
    /// <summary>
    /// The reversed paths carry the missions back while their alpha tweens fade them out.
    /// </summary>
    void MoveMissionsBackwards() {
        iTween.MoveTo(missions[0], iTween.Hash("path", iTweenPath.GetPathReversed("path_mission1"), "time", 1.0f));
        iTween.MoveTo(missions[1], iTween.Hash("path", iTweenPath.GetPathReversed("path_mission2"), "time", 1.0f));
        iTween.MoveTo(missions[2], iTween.Hash("path", iTweenPath.GetPathReversed("path_mission3"), "time", 1.0f));
        iTween.MoveTo(missions[3], iTween.Hash("path", iTweenPath.GetPathReversed("path_mission4"), "time", 1.0f));
        iTween.MoveTo(missions[4], iTween.Hash("path", iTweenPath.GetPathReversed("path_mission5"), "time", 1.0f));
        foreach (GameObject GO in missions) {
            GO.GetComponent<TweenAlpha>().PlayForward();
        }
        // Hiding at 0.9 seconds, just before the one-second tweens end, keeps the faded missions
        // from staying active.
        Invoke("HideMissionsAfterReversed", .9f);
    }
    void HideMissionsAfterReversed() {
        foreach (GameObject GO in missions) {
            GO.SetActive(false);
        }
    }
    void EnableButtons() {
        foreach (GameObject GO in missionFromAllGalaxies) {
            GO.GetComponent<UIButtonMessage>().enabled = true;
        }
        foreach (GameObject GO in GalaxyActionBar) {
            GO.GetComponent<UIButtonMessage>().enabled = true;
        }
    }
    #endregion
    #region Mission Methods
    public void OnMissionSelect() {
        // The first 14 characters of the clicked collider's name are dropped and the rest is
        // parsed as a one-based mission number; a tail of "3" gives MissionNum 2. A tail that is
        // not an integer makes int.Parse throw.
        string name = UICamera.lastHit.collider.name;
        string missionNumberText = name.Remove(0, 14);
        MissionNum = int.Parse(missionNumberText) - 1;
        PlayerPrefsUtility.SetMissionNumber(MissionNum);
        // A new mission always starts on its first objective.
        PlayerPrefsUtility.SetObjectiveNumber(0);
        ObjectiveNum = 0;
        PlayerPrefsUtility.SetLastSelectedGalaxy(GalaxyNum);
        Debug.Log("Galaxy " + GalaxyNum + " Mission " + MissionNum);
        float zoomIn = 3.0f;
        iTween.ScaleTo(mainDraggablePanel, new Vector3(zoomIn, zoomIn, zoomIn), 1.5f);
        mainDraggablePanel.GetComponent<TweenAlpha>().ResetToBeginning();
        mainDraggablePanel.GetComponent<TweenAlpha>().PlayForward();
        // ShowObjectivePanel runs when this 1.5-second slide ends, matching the 1.5-second zoom.
        iTween.MoveTo(mainDraggablePanel.gameObject, iTween.Hash("x", _posX + 2000, "y", _posY, "islocal", true, "time", 1.5f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "ShowObjectivePanel", "oncompletetarget", gameObject));
        backButtonFromObjective.SetActive(true);
        backButtonFromGalaxy.SetActive(false);

    }
    public void onBackButtonFromObjectivePressed() {
        iTween.ScaleTo(mainDraggablePanel.gameObject, Vector3.one, 1.5f);
        // ScaleDownOnZoomOut deactivates the objective panels once the 1.5-second return finishes,
        // after their fade-out.
        iTween.MoveTo(mainDraggablePanel.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.easeOutQuad, "oncomplete", "ScaleDownOnZoomOut", "oncompletetarget", gameObject));
        foreach (GameObject GO in ObjectiveSelectionPanel) {
            GO.GetComponent<TweenAlpha>().PlayReverse();
        }
        backButtonFromObjective.SetActive(false);
        backButtonFromGalaxy.SetActive(true);
        mainDraggablePanel.GetComponent<TweenAlpha>().ResetToBeginning();
    }
    //back button on Galaxy level
    public void OnBackButtonFromGalaxiesPressed() {
        Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE;
        Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);
    }
    public void ScaleDownOnZoomOut() {
        foreach (GameObject GO in ObjectiveSelectionPanel) {
            GO.SetActive(false);
        }
    }
    public void ShowObjectivePanel() {
        foreach (GameObject GO in ObjectiveSelectionPanel) {
            GO.SetActive(true);
            GO.GetComponent<TweenAlpha>().PlayForward();
        }
        // Passes objective 0 for the chosen mission before PopulateLabels fills the labels.
        Utils.SetObjectiveData(GalaxyNum, MissionNum, 0);
        PopulateLabels();
    }
    #endregion
    #region Objective Methods
    public void OnObjectiveButtonClick() {
        GameObject clickedButton = UICamera.lastHit.collider.gameObject;
        string name = clickedButton.name;
        // Strips "Objective" from the button name, so "Objective3" gives index 2; the result must
        // be 0 to 2 to index ObjectiveButtons.
        ObjectiveNum = int.Parse(name.Replace("Objective", string.Empty)) - 1;
        for (int i = 0; i <= 2; i++) {
            ObjectiveButtons[i].GetComponentInChildren<UISprite>().spriteName = "Objectives-Objective" + (i + 1);
        }
        ObjectiveButtons[ObjectiveNum].GetComponentInChildren<UISprite>().spriteName = "Objectives-Objective" + (ObjectiveNum + 1) + "Hover";
        LoadObjectiveForNextRound();
    }

    public void LoadObjectiveForNextRound() {
        Debug.Log("Galaxy " + GalaxyNum + " Mission " + MissionNum + " Objective " + ObjectiveNum);
        // Passes the new selection on before the selection is saved and the labels are refilled.
        Utils.SetObjectiveData(GalaxyNum, MissionNum, ObjectiveNum);
        //Updates selection data in playerprefs
        PlayerPrefsUtility.SetObjectiveNumber(ObjectiveNum);
        PlayerPrefsUtility.SetLastSelectedGalaxy(GalaxyNum);
        PopulateLabels();
    }

    public void PopulateLabels() {
        // Adds 65, the ASCII code of 'A', to a running mission index. Galaxy 1, mission 2 gives 2
        // + 5 + 65 = 72, which is 'H'.
        MissionName = (char)(MissionNum + (GalaxyNum * 5) + 65);
        MissionNameLabel.text = "Mission " + MissionName;
        ObjectiveNameLabel.text = "Objective " + (ObjectiveNum + 1);

        // Uses zero-based numbers, so galaxy 1, mission 2 gives "CharacterForGalaxy1Mission2".
        Character.spriteName = "CharacterForGalaxy" + GalaxyNum + "Mission" + MissionNum;
        DetailsLabel.text = Constants.VALUE_OBJECTIVE_DESCRIPTION;
        CoinsLabel.text = Constants.VALUE_OBJECTIVE_COINS;
        EmeraldLabel.text = Constants.VALUE_OBJECTIVE_EMERALD;
        DifficultySprite.spriteName = "Objectives-Difficulty" + Constants.VALUE_OBJECTIVE_DIFFICULTY;
        for (int i = 0; i <= 2; i++) {
            ObjectiveButtons[i].GetComponentInChildren<UISprite>().spriteName = "Objectives-Objective" + (i + 1);
        }
        ObjectiveButtons[ObjectiveNum].GetComponentInChildren<UISprite>().spriteName = "Objectives-Objective" + (ObjectiveNum + 1) + "Hover";
    }
    public void OnStartButtonClick() {
        // Only a zero from GetIsObjectiveLocked opens the power-ups scene; any other value shows
        // the locked popup.
        if (PlayerPrefsUtility.GetIsObjectiveLocked(GalaxyNum, MissionNum, ObjectiveNum) == 0) {
            Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_POWERUPS);
        }
        else {
            _PopupScript.ShowPopupWithOKButton("THIS OBJECTIVE IS LOCKED");
            Debug.Log("this Objective Is Locked");
        }
    }
    #endregion
}
