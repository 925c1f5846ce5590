/*
 * Runs the commander dialogue screen shown at the start or finish of a mission objective. Start
 * picks a dialogue array from the saved galaxy, mission and objective numbers and the gameplay
 * status. A coroutine then slides the Next and Skip buttons in and types out the first line. Next
 * walks _dialogues through _currentDialogueIndex. Going past the end, or pressing Skip, slides the
 * buttons out, plays the panel tween and, after _tweenDuration, runs LoadNextLevel. At start
 * status that flies the ship away and opens the loading scene; at finish status it raises
 * ShowResultDelegateListener.
 */
using UnityEngine;
using System.Collections;


public class CommunicationScript : MonoBehaviour {

	public GameObject[] SpaceshipModels;

	public GameObject Spaceship;

	public delegate void ShowResultDelegate();
	
	/// <summary>
	/// Raised by LoadNextLevel after a finish-status dialogue closes; it is null-checked first, so
	/// having no subscriber is allowed.
	/// </summary>
	public static event ShowResultDelegate ShowResultDelegateListener;

	public TweenAlpha MainPanel;
	/// <summary>
	/// Public so CommunicationHelper can assign it. Start replaces it only when the status and the
	/// galaxy, mission and objective numbers match a case below; otherwise the assigned value
	/// stays.
	/// </summary>
	public string[] _dialogues;

	
	public GameObject resultScreenPanel;

	public UIButton _next;
	public UIButton _skip;
	public UILabel _dialogueLabel;
	public UISprite AvatarSprite;

	int _numberOfDialogues;
	/// <summary>
	/// Index of the next line to show; UpdateText reads it and then increments it, so after the
	/// first line it holds 1.
	/// </summary>
	int _currentDialogueIndex;

	TweenPosition _nextTweenPos;
	TweenPosition _skipTweenPos;
	TweenPosition _dialogueBoxTweenPos;

	/// <summary>
	/// Set by LoadNextLevel at start status; while true, Update aims the camera at the ship and
	/// pushes the ship along -z every frame.
	/// </summary>
	bool _levelEnd=false;

	int _galaxyNum;
	int _missionNum;
	int _objectiveNum;

	int _messgeCount;
	
	/// <summary>
	/// Serves as the button slide time and as the delay before DestroyThisObject, so the level
	/// change waits for the buttons to finish moving out.
	/// </summary>
	public float _tweenDuration = 0.5f;

	void Start() 
	{
		GP8UtilityAdvertisement.RemoveBannerAds ();

		_dialogueLabel.alpha = 0;
		// Both colliders stay off until ShowFirstDialogue, so neither button responds while they
		// slide in.
		_skip.gameObject.GetComponent<BoxCollider> ().enabled = false;
		_next.gameObject.GetComponent<BoxCollider> ().enabled = false;

		if( SpaceshipModels.Length>=1 )
		{
			// The saved number indexes SpaceshipModels directly and must be below its length; a
			// missing key reads as 0, the first model.
			int shipNo = PlayerPrefs.GetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER);
			SpaceshipModels[shipNo].SetActive(true);
		}

		_galaxyNum = PlayerPrefsUtility.GetLastSelectedGalaxy ();
		_missionNum = PlayerPrefsUtility.GetMissionNumber ();
		_objectiveNum = PlayerPrefsUtility.GetObjectiveNumber ();

		Debug.Log("fdfdfdfddf "+Constants.VALUE_GAMEPLAY_STATUS);

		// Galaxy, mission and objective are zero-based while the GP8Strings names count from one:
		// galaxy 1, mission 0, objective 2 selects G2_MI1_OBJ3_START.
		if( Constants.VALUE_GAMEPLAY_STATUS==Constants.KEY_GAMEPLAY_START )
		{
			GameplaySoundControllerScript.PlayCommunicationsBgMusic("start");

			if( _galaxyNum==0 )
			{
				if( _missionNum==0 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G1_MI1_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G1_MI1_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G1_MI1_OBJ3_START;
					}
				}
				else if( _missionNum==1 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G1_MI2_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G1_MI2_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G1_MI2_OBJ3_START;
					}
				}
				else if( _missionNum==2 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G1_MI3_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G1_MI3_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G1_MI3_OBJ3_START;
					}
				}
				else if( _missionNum==3 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G1_MI4_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G1_MI4_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G1_MI4_OBJ3_START;
					}
				}
				else if( _missionNum==4 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G1_MI5_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G1_MI5_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G1_MI5_OBJ3_START;
					}
				}
			}
			else if( _galaxyNum==1 )
			{
				if( _missionNum==0 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G2_MI1_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G2_MI1_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G2_MI1_OBJ3_START;
					}
				}
				else if( _missionNum==1 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G2_MI2_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G2_MI2_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G2_MI2_OBJ3_START;
					}
				}
				else if( _missionNum==2 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G2_MI3_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G2_MI3_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G2_MI3_OBJ3_START;
					}
				}
				else if( _missionNum==3 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G2_MI4_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G2_MI4_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G2_MI4_OBJ3_START;
					}
				}
				else if( _missionNum==4 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G2_MI5_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G2_MI5_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G2_MI5_OBJ3_START;
					}
				}
			}
			else if( _galaxyNum==2 )
			{
				if( _missionNum==0 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G3_MI1_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G3_MI1_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G3_MI1_OBJ3_START;
					}
				}
				else if( _missionNum==1 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G3_MI2_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G3_MI2_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G3_MI2_OBJ3_START;
					}
				}
				else if( _missionNum==2 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G3_MI3_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G3_MI3_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G3_MI3_OBJ3_START;
					}
				}
				else if( _missionNum==3 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G3_MI4_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G3_MI4_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G3_MI4_OBJ3_START;
					}
				}
				else if( _missionNum==4 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G3_MI5_OBJ1_START;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G3_MI5_OBJ2_START;
					}
					else if( _objectiveNum==2 )
					{
						_dialogues = GP8Strings.G3_MI5_OBJ3_START;
					}
				}
			}
		}
		else if( Constants.VALUE_GAMEPLAY_STATUS==Constants.KEY_GAMEPLAY_FINISH )
		{
			// Finish lines exist only for objectives 0 and 1; any other objective keeps _dialogues
			// as assigned in the inspector or by CommunicationHelper.
			GameplaySoundControllerScript.PlayCommunicationsBgMusic("finish");

			if( _galaxyNum==0 )
			{
				if( _missionNum==0 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G1_MI1_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G1_MI1_OBJ2_FINISH;
					}
				}
				else if( _missionNum==1 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G1_MI2_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G1_MI2_OBJ2_FINISH;
					}
				}
				else if( _missionNum==2 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G1_MI3_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G1_MI3_OBJ2_FINISH;
					}
				}
				// This is a plain if rather than else-if, but _missionNum holds one value, so at
				// most one mission branch assigns.
				if( _missionNum==3 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G1_MI4_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G1_MI4_OBJ2_FINISH;
					}
				}
				if( _missionNum==4 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G1_MI5_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G1_MI5_OBJ2_FINISH;
					}
				}
			}
			else if( _galaxyNum==1 )
			{
				if( _missionNum==0 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G2_MI1_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G2_MI1_OBJ2_FINISH;
					}
				}
				else if( _missionNum==1 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G2_MI2_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G2_MI2_OBJ2_FINISH;
					}
				}
				else if( _missionNum==2 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G2_MI3_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G2_MI3_OBJ2_FINISH;
					}
				}
				if( _missionNum==3 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G2_MI4_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G2_MI4_OBJ2_FINISH;
					}
				}
				if( _missionNum==4 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G2_MI5_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G2_MI5_OBJ2_FINISH;
					}
				}
			}
			else if( _galaxyNum==2 )
			{
				if( _missionNum==0 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G3_MI1_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G3_MI1_OBJ2_FINISH;
					}
				}
				else if( _missionNum==1 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G3_MI2_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G3_MI2_OBJ2_FINISH;
					}
				}
				else if( _missionNum==2 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G3_MI3_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G3_MI3_OBJ2_FINISH;
					}
				}
				if( _missionNum==3 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G3_MI4_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G3_MI4_OBJ2_FINISH;
					}
				}
				if( _missionNum==4 )
				{
					if( _objectiveNum==0 )
					{
						_dialogues = GP8Strings.G3_MI5_OBJ1_FINISH;
					}
					else if( _objectiveNum==1 )
					{
						_dialogues = GP8Strings.G3_MI5_OBJ2_FINISH;
					}
				}
			}
		}

		// An empty array only logs an error; it does not stop the coroutine started below.
		if (_dialogues.Length > 0)
		{
			_numberOfDialogues = _dialogues.Length;
		}
		else
		{
			Debug.LogError("No message(s) found.");
		}
		
		// The Next button is switched on here only for two or more lines; with one line it keeps
		// its state from the scene.
		if (_dialogues.Length > 1)
		{
			_next.gameObject.SetActive(true);
			_next.GetComponentInChildren<UISprite>().spriteName = "CommNext";
		}

		// StartCoroutine and Invoke with strings look methods up by name, so renaming
		// StartDialogues, ShowFirstDialogue, UpdateText, DestroyThisObject or LoadNextLevel means
		// changing these strings too.
		StartCoroutine("StartDialogues");
	}


	void Update()
	{
		if( _levelEnd )
		{
			Camera.main.transform.LookAt(Spaceship.transform);
			// AddForce every frame keeps accelerating the ship for the four seconds LoadNextLevel
			// waits before changing scenes.
			Spaceship.rigidbody.AddForce(new Vector3(0,0,-240f));
		}
	}


	IEnumerator StartDialogues()
	{
		// The buttons begin sliding in 2.5 s after Start, and with the 1 s Invoke below the first
		// line appears at about 3.5 s.
		yield return new WaitForSeconds(2.5f);
		

		
		// The cached tweens are played in reverse by Next and Skip, so those calls expect this
		// coroutine to have run.
		_nextTweenPos = _next.gameObject.GetComponent<TweenPosition> ();
		_skipTweenPos = _skip.gameObject.GetComponent<TweenPosition> ();
		 
		_nextTweenPos.duration = _tweenDuration;
		_skipTweenPos.duration = _tweenDuration;
		
		_nextTweenPos.PlayForward ();
		_skipTweenPos.PlayForward ();

		Invoke("ShowFirstDialogue", 1f);

	}

	void ShowFirstDialogue()
	{
		_next.gameObject.GetComponent<BoxCollider> ().enabled = true;
		_skip.gameObject.GetComponent<BoxCollider> ().enabled = true;

		_dialogueLabel.text = "";
		
		// The typewriter is added before UpdateText sets the text, so the first line types out at
		// 20 characters per second; the components added later by Next keep their default rate.
		_dialogueLabel.gameObject.AddComponent<TypewriterEffect>();
		_dialogueLabel.gameObject.GetComponent<TypewriterEffect>().charsPerSecond = 20;
		UpdateText();
	}

	public void Next()
	{
		TweenPosition avatarTween = AvatarSprite.GetComponent<TweenPosition> ();


		// The avatar sprite name is the one-based mission number: mission index 2 shows sprite
		// "3".
		AvatarSprite.spriteName = (_missionNum + 1).ToString();

		Debug.Log ("Next pressed " + _currentDialogueIndex);
		if (_currentDialogueIndex < _dialogues.Length)
		{
			avatarTween.ResetToBeginning();

			avatarTween.delay = 0;
			avatarTween.PlayForward();

			if( _dialogueLabel.gameObject.GetComponent<TypewriterEffect>()!=null )
			{
				// Destroy takes effect at the end of the frame, and Invoke runs UpdateText on a
				// later frame. By then the old typewriter is gone, and the fresh one types the new
				// line from its start.
				Destroy(_dialogueLabel.gameObject.GetComponent<TypewriterEffect>());
			}

			_dialogueLabel.text = "";
			_dialogueLabel.gameObject.AddComponent<TypewriterEffect>();

			
			Invoke("UpdateText",0.0001f);
		}
		else
		{
			if( _dialogueLabel.gameObject.GetComponent<TypewriterEffect>()!=null )
			{
				Destroy(_dialogueLabel.gameObject.GetComponent<TypewriterEffect>());
			}


			// Colliders off so neither button can close the screen a second time.
			_skip.gameObject.GetComponent<BoxCollider> ().enabled = false;
			_next.gameObject.GetComponent<BoxCollider> ().enabled = false;
			_nextTweenPos.PlayReverse();
			_skipTweenPos.PlayReverse();
			
			MainPanel.PlayForward ();
			Invoke ("DestroyThisObject", _tweenDuration);

		}
	}

	public void Skip()
	{
		if( _dialogueLabel.gameObject.GetComponent<TypewriterEffect>()!=null )
		{
			Destroy(_dialogueLabel.gameObject.GetComponent<TypewriterEffect>());
		}

		// Only Skip stops this object's AudioSource; closing through Next leaves it playing.
		audio.Stop();



		_skip.gameObject.GetComponent<BoxCollider> ().enabled = false;
		_next.gameObject.GetComponent<BoxCollider> ().enabled = false;
		_nextTweenPos.PlayReverse();
		_skipTweenPos.PlayReverse();
		MainPanel.PlayForward ();
		Invoke ("DestroyThisObject", _tweenDuration);
	}

	void UpdateText()
	{
			// Post-increment shows the line at the current index, then advances it for the next
			// call.
			_dialogueLabel.text = _dialogues[_currentDialogueIndex++];
			_dialogueLabel.alpha = 1;
	}

	public void DestroyThisObject()
	{
		// Only starts the LoadNextLevel coroutine, by name.
		StartCoroutine ("LoadNextLevel");
	}

	public void DestroyCommunicationGameObjectInTraining()
	{
		if (this.transform.gameObject != null)
		{
			// Removes the object two levels above this one, which for the prefab
			// CommunicationHelper creates is the instantiated root, since the script sits at child
			// 0 of child 0.
			Destroy(this.transform.parent.gameObject.transform.parent.gameObject);
		}
	}
	IEnumerator LoadNextLevel() 
	{
		if( Constants.VALUE_GAMEPLAY_STATUS==Constants.KEY_GAMEPLAY_START )
		{
			_levelEnd=true;
			// Gives Update four seconds of ship flight before the music stops and the scene
			// changes.
			yield return new WaitForSeconds(4f);

			GameplaySoundControllerScript.StopAllAudioSourcesForMusics();

			// Objective 0 or 1 leads to the gameplay level and 2 to survival mode. The chosen name
			// is stored in Constants.KEY_LEVEL_TO_LOAD before the loading scene opens; any other
			// objective leaves the previous value.
			if( PlayerPrefsUtility.GetObjectiveNumber()==0 || PlayerPrefsUtility.GetObjectiveNumber()==1 )
			{
				Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_GAME_PLAY;
			}
			else if( PlayerPrefsUtility.GetObjectiveNumber()==2 )
			{
				Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_SURVIVAL_MODE;
			}
			
			Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);
		}
		else if( Constants.VALUE_GAMEPLAY_STATUS==Constants.KEY_GAMEPLAY_FINISH )
		{
			// The thruster power-up selection is cleared before the one-second pause and the
			// results event.
			Constants.POWER_UPS_THRUSTER_SELECTED = false;
			yield return new WaitForSeconds (1f);
			
			
			if (ShowResultDelegateListener != null) 
			{
				ShowResultDelegateListener ();	
			}
		}
	}
}
