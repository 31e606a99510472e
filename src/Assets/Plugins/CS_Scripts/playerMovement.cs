using System;
using UnityEngine;

[Serializable]
public class playerMovement : MonoBehaviour
{
	public GameObject PlayerObject;
	public Rigidbody2D TempRB;
		
	public virtual void Update() 
	{	
		//Two forces act on the player, Throttle forward and Turning speed, both are based on player's mobility/speed state set in playerStats
		if(Input.GetAxis("Vertical") == 1) {
			TempRB.AddForce(transform.up * (50 * Player.Speed) * Input.GetAxis("Vertical") * Time.deltaTime);
		}
		if(Input.GetAxis("Horizontal") != 0) {
			transform.RotateAround(PlayerObject.transform.position, Vector3.forward, (50 * Player.Mobility) * -Input.GetAxis("Horizontal") * Time.deltaTime);
		}
	}
}
