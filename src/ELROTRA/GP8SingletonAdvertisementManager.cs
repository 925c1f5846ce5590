using UnityEngine;

namespace ELROTRA
{
	//This class is a instance of Generic ThreadSafe Singleton Pattern
	public class GP8SingletonAdvertisementManager : SingletonBase<GP8SingletonAdvertisementManager>{
	
		private GP8SingletonAdvertisementManager(){}
		
	[HideInInspector]
		private GameObject adsMediator;
	[HideInInspector]
		private GameObject chartboostManager;
	[HideInInspector]
		private GameObject adsEventListener;
	 
		/// <summary>
		/// The ad plug-ins' prefabs become children of this object, so they are destroyed along with it.
		/// </summary>
		void Awake () 
		{
			adsMediator = Instantiate(GP8ResourceUtility.AdsMediatorPrefab()) as GameObject;
			adsMediator.transform.parent = gameObject.transform;
			
			chartboostManager = Instantiate(GP8ResourceUtility.ChartboostManagerPrefab()) as GameObject;
			chartboostManager.transform.parent = gameObject.transform;
			
			adsEventListener = Instantiate(GP8ResourceUtility.AdsEventListenerPrefab()) as GameObject;
			adsEventListener.transform.parent = gameObject.transform;
		}
	}
}
