using UnityEngine;

namespace ELROTRA
{
	//This class is a instance of Generic ThreadSafe Singleton Pattern
	public class GP8SingletonInAppStoreKitManager : SingletonBase<GP8SingletonInAppStoreKitManager>{
	
		private GP8SingletonInAppStoreKitManager(){}
		
	[HideInInspector]
		private GameObject inAppsEventListener;
	 
		/// <summary>
		/// The billing plug-in's prefab becomes a child of this object, so it is destroyed along with it.
		/// </summary>
		void Awake () 
		{
			inAppsEventListener = Instantiate(GP8ResourceUtility.InAppsEventListenerPrefab()) as GameObject;
			inAppsEventListener.transform.parent = gameObject.transform;
		}
	}
}
