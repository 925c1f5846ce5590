/*
 * Creates the communication prefab on first access to Instance and attaches the shared
 * CommunicationHelper to it. The training level gets its own prefab variant.
 * StartCommanderOnlyDialogues then hands a dialogue array to the CommunicationScript found inside
 * that prefab.
 */
using UnityEngine;

public class CommunicationHelper : MonoBehaviour 
{
	static CommunicationHelper instance;
	static GameObject _communicationHelperObject;

	CommunicationHelper()
	{
	
	}
		
	public static CommunicationHelper Instance
	{
		get
		{
			// Unity's overloaded == reports a destroyed component as null, so after a scene change
			// the next access builds a new prefab.
			if(instance == null)
			{
				// The level name is checked on the first access in a scene; later calls reuse the
				// prefab created then, which carries the instance.
				if(Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_TRAINING)
				{
					_communicationHelperObject = (GameObject)GameObject.Instantiate(Utils.GetPrefabFromResourcesOfType(PREFAB_TYPE.COMMUNICATION, "TrainingCommunicationPrefab1"));
				}
				else
				{
					_communicationHelperObject = (GameObject)GameObject.Instantiate(Utils.GetPrefabFromResourcesOfType(PREFAB_TYPE.COMMUNICATION, "CommunicationPrefab"));
				}
				instance = _communicationHelperObject.AddComponent<CommunicationHelper>();
			}
			return instance;

		}
	}

	public void StartCommanderOnlyDialogues(string[] dialogues)
	{
		// This expects the CommunicationScript on the first child of the prefab's first child; any
		// other hierarchy gives null here.
		CommunicationScript communicationScript  = _communicationHelperObject.transform.GetChild(0).transform.GetChild(0).GetComponent<CommunicationScript>();
		communicationScript._dialogues = dialogues;
	}
	
	void Start() 
	{

	}

	void Update() 
	{
	
	}
}
