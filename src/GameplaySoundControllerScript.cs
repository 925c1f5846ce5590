/*
 * Manages background music through named GameObjects that hold AudioSources. It finds them by name
 * and creates them under a SoundContainer when absent. Each Play method acts only when the music
 * option is 1, loads its clip from Resources, loops it and plays it. Main-menu music is left alone
 * while it is playing, while communications and gameplay music restart with a freshly loaded clip.
 * The stop and pause helpers act on every active AudioSource, not only music.
 */
using UnityEngine;


public static class GameplaySoundControllerScript
{
	/// <summary>
	/// Assigned only when this class creates the container; later calls find it by name.
	/// </summary>
	private static GameObject _soundContainer; 
	private static AudioSource BgMusic;
	
	public static GameObject GetSoundContainer()
	{
			// GameObject.Find sees only active objects, so an inactive container leads to a second
			// one being created.
			if(GameObject.Find ("SoundContainer") != null )
			{
					return GameObject.Find("SoundContainer");
			}
			
			_soundContainer = new GameObject ("SoundContainer");
			_soundContainer.AddComponent<DontDestroyOnLoadScript> ();
			return _soundContainer;
	}
	
	
	public static void PlayMainMenuBgMusic()
	{
			// Any saved value other than 1 leaves music silent.
			if (1 == PlayerPrefsUtility.GetMusicOptionOnOff()) 
			{
					if (GameObject.Find ("MainMenuBgMusic") != null) 
					{
							GameObject bgMusicSource = GameObject.Find ("MainMenuBgMusic");
							AudioSource source = bgMusicSource.GetComponent<AudioSource> ();

			                    // A playing source is left untouched; a stopped or paused one gets
			                    // its clip reloaded and is played again.
			                    if((source.isPlaying ==  false))
			                    {
									// Clip path is the base name followed by the saved track
									// number, e.g. number 2 appends "2".
									source.clip = Resources.Load (Constants.NAME_FOR_MAIN_MENU_BG_MUSIC + PlayerPrefsUtility.GetMainMenuMusicNumber ()) as AudioClip;
									source.loop = true;
									source.Play ();
			                    }
					} 
					else 
					{
							GameObject bgMusicSource = new GameObject ("MainMenuBgMusic");
							bgMusicSource.transform.parent = GetSoundContainer ().transform;
							bgMusicSource.AddComponent <AudioSource> ();
							AudioSource source = bgMusicSource.GetComponent <AudioSource> ();
							
							source.clip = Resources.Load (Constants.NAME_FOR_MAIN_MENU_BG_MUSIC + PlayerPrefsUtility.GetMainMenuMusicNumber ()) as AudioClip;
							source.loop = true;
							source.Play ();
					}
					
					Debug.Log(Constants.NAME_FOR_MAIN_MENU_BG_MUSIC + PlayerPrefsUtility.GetMainMenuMusicNumber());
			}
	}	
	
	public static void PauseMainMenuBgMusic()
	{
			if (GameObject.Find ("MainMenuBgMusic") != null) 
			{
					GameObject bgMusicSource = GameObject.Find ("MainMenuBgMusic");
					AudioSource source = bgMusicSource.GetComponent<AudioSource> ();
					// Pauses whatever the music setting is, and does nothing if the object was
					// never created.
					source.Pause();
			}
	}
	
	
	public static void PlayCommunicationsBgMusic(string _sceneStatus)
	{
			
			if (1 == PlayerPrefsUtility.GetMusicOptionOnOff()) {
					if (GameObject.Find ("CommunicationsBgMusic") != null) {
							GameObject bgMusicSource = GameObject.Find ("CommunicationsBgMusic");
							AudioSource source = bgMusicSource.GetComponent<AudioSource> ();
							
							// Any status other than "start" selects the finish clip.
							if (_sceneStatus == "start") {
									source.clip = Resources.Load (Constants.NAME_FOR_COMMUNICATIONS_BG_MUSIC_START) as AudioClip;
							} else {
									source.clip = Resources.Load (Constants.NAME_FOR_COMMUNICATIONS_BG_MUSIC_FINISH) as AudioClip;
							}
							source.loop = true;
							// Play restarts the source from the beginning even if it was already
							// playing.
							source.Play ();
					} else {
							GameObject bgMusicSource = new GameObject ("CommunicationsBgMusic");
							bgMusicSource.transform.parent = GetSoundContainer ().transform;
							bgMusicSource.AddComponent <AudioSource> ();
							AudioSource source = bgMusicSource.GetComponent <AudioSource> ();

							if (_sceneStatus == "start") {
									source.clip = Resources.Load (Constants.NAME_FOR_COMMUNICATIONS_BG_MUSIC_START) as AudioClip;
							} else {
									source.clip = Resources.Load (Constants.NAME_FOR_COMMUNICATIONS_BG_MUSIC_FINISH) as AudioClip;
							}
							
							source.loop = true;
							source.Play ();
					}
			}
	}
	
	public static void PlayGameplayBgMusic()
	{
			if (1 == PlayerPrefsUtility.GetMusicOptionOnOff()) 
			{
					if (GameObject.Find ("GameplayBgMusic") != null) 
					 {
							GameObject bgMusicSource = GameObject.Find ("GameplayBgMusic");
							AudioSource source = bgMusicSource.GetComponent<AudioSource> ();
							
							// Unlike main-menu music, an existing gameplay source is always
							// reloaded and restarted.
							source.clip = Resources.Load (Constants.NAME_FOR_GAMEPLAY_BG_MUSIC + PlayerPrefsUtility.GetGameplayMusicNumber()) as AudioClip;
							source.loop = true;
							source.Play ();
					 } 
					else 
					{
							GameObject bgMusicSource = new GameObject ("GameplayBgMusic");
							bgMusicSource.transform.parent = GetSoundContainer ().transform;
							bgMusicSource.AddComponent <AudioSource> ();
							AudioSource source = bgMusicSource.GetComponent <AudioSource> ();
							
							source.clip = Resources.Load (Constants.NAME_FOR_GAMEPLAY_BG_MUSIC + PlayerPrefsUtility.GetGameplayMusicNumber()) as AudioClip;
							source.loop = true;
							source.Play ();
					}
			}
	}
	
	public static void StopAllAudioSourcesForMusics()
    {
    	// FindObjectsOfType returns an empty array when no source exists, so the loop then does
    	// nothing.
    	AudioSource[] musics = UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
    	foreach(AudioSource m in musics)
    	{
    		m.Stop();
    	}
    }
    public static void PauseAllAudioSourcesForMusics()
    {
    	AudioSource[] musics = UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
    	foreach(AudioSource m in musics)
    	{
    		m.Pause();
    	}
    }

}
