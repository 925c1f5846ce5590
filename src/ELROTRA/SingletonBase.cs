using UnityEngine;

namespace ELROTRA
{
	//Generic ThreadSafe Singleton Pattern: the manager is found in the scene or made on first use, and kept across scene loads
	public class SingletonBase<T> : MonoBehaviour where T : MonoBehaviour {
	
		private static T _instance;
		
		private static object _lock = new object();
	
		/// <summary>
		/// The one T: the one in the scene if there is one, otherwise a new GameObject carrying T
		/// that is kept when scenes load.
		/// </summary>
		public static T Instance
		{
			get
			{
				lock(_lock)
				{
					if(_instance == null)
					{
						_instance = (T) FindObjectOfType(typeof(T));
					}
					if(_instance == null)
					{
						_instance = CreateInstance();
					}
					return _instance;
				}
			}
		}
	
		private static T CreateInstance()
		{
			GameObject singleton = new GameObject(typeof(T).Name);
			T instance = singleton.AddComponent<T>();
			DontDestroyOnLoad(singleton);
			return instance;
		}
	}
}
