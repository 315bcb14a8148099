/*
 * Each subclass's first Awake sets its static Instance; later instances leave it unchanged.
 */
using UnityEngine;
using System.Xml.Serialization;

public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T> {
	public static T Instance { get; private set; }
	
	protected virtual void Awake()
	{
		if(Instance == null){
			Instance = (T)this;
		}
		else{
		}
	}
}
