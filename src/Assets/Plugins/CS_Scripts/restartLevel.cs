using System;
using UnityEngine;

[Serializable]
public class restartLevel : MonoBehaviour
{
	public restartLevel() {}
	
	//For testing, mostly useless for future
	public virtual void Update() 
	{	if(Input.GetButton("Restart")) {
			Application.LoadLevel("mainLevel");
		}
	}
}
