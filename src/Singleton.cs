/*
 * Generic MonoBehaviour singleton. The first access to instance reuses a scene object of the type,
 * or creates a GameObject named after the type to host one. DestroyInstance only clears the cached
 * reference.
 */
using UnityEngine;

public abstract class Singleton<_Ty> : MonoBehaviour 
	where _Ty : Singleton<_Ty>
{
	static private _Ty	_instance;
	
	public static _Ty	instance
	{
		get
		{
			if(null == _instance)
			{
				string ClassName = typeof(_Ty).ToString();
				
				_instance = FindObjectOfType<_Ty>();		
				
				if(null == _instance)
				{
					GameObject Controller = new GameObject(ClassName);	
					_instance = Controller.AddComponent<_Ty>();
				}
			}
			
			return _instance;
		}
	}
	
	protected Singleton()
	{ }
	
	public static _Ty	Get()
	{
		return instance;
	}
	
	public static void DestroyInstance()
	{
		_instance = null;
	}
}
