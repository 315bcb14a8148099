using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// Empty component with no behaviour of its own; Start and Update do nothing.
/// </summary>
public class Selace: MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
