using System;
using UnityEngine;

[Serializable]
public class projectileMovement : MonoBehaviour
{	//Object variables
	public GameObject 	PlayerObject;
	public GameObject 	DirectionObject;

	public GameObject   weaponDust;
	public GameObject   weaponParticle;
	//Projectile variables
	public float 		Speed;
	public float		Life;
	//Calculation variables
	private float 		rotation;
	private int			relativeSpeed;
	private int 		rotationDifference;
	private float		floatRotation;
	private float		playerRotation;
	private int			overallSpeed;
	
	private UnityEngine.Random		rand;

	private int			temp = 1;
	
	public virtual void Start() 
	{	//Grab the starting rotation of the projectile and the object is a life is set, of >0, delete the object after the life time
		// This is the quaternion z component, ranging from -1 to 1, not an angle in degrees.
		rotation = transform.rotation.z;
		// A Life of 0 or less leaves the projectile alive until something else destroys it.
		if(Life > 0) {
			Destroy(gameObject, Life);
		}
	}
	
	public virtual void Update() 
	{	playerRotation = PlayerObject.transform.rotation.z;
		// Sum of the absolute x and y of the player velocity, scaled by Player.Speed and truncated
		// to an int.
		overallSpeed = (int)((Mathf.Abs(Player.speedVector.y) + Mathf.Abs(Player.speedVector.x)) * Player.Speed);
		
		//Get the original rotation of the projectile based on the player's initial firing orientation
		//I could not get the projectile to fire based on the current cursor position OR in front of the player's sprite
		//These calculations will keep the projectile moving relative to the firing position of the projectile only,
		//so the projectile will still look like it is moving with the state of the player when it is fired
		if(Input.GetAxis("Vertical") == 1) {
			rotation = transform.rotation.z;
		}
		
		if((rotation >= 0) || !(rotation >= 0)) {
		
			// Times 180 maps each z into -180..180; differences over 180 are folded back, so the
			// result stays in 0..180.
			rotationDifference = (int)Mathf.Abs((rotation * 180) -(playerRotation * 180));
			
			if(rotationDifference > 180) {
				rotationDifference = 360 - rotationDifference;
			}
		}

		// Example: a difference of 90 gives 0.5, so half the player's speed is added to Speed,
		// then truncated to whole units.
		floatRotation = 1 - Mathf.Abs(rotationDifference/180f);
		relativeSpeed = (int)(overallSpeed * floatRotation + Speed);
		
		//Always move the objects proportionate to the player's speed and rotation
		if(gameObject.name == "streamLaser(Clone)") {
			transform.Translate(Vector3.up * relativeSpeed * Time.deltaTime);
		}else {
			transform.Translate(Vector3.up * relativeSpeed * Time.deltaTime);
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D other) 
	{	//Number of spawned particles and prefab spawn
		int			dust = 50;
		int			star = 10;
		//If the projectile hits asteroids, provide the impact animation
		if((other.gameObject.tag == "Destructible") || (other.gameObject.tag == "asteroidParticle")) {
			// The >= 0 tests spawn 51 dust pieces within 25 degrees of the heading and 11
			// particles at random angles.
			while(dust >= 0) { Instantiate(weaponDust, transform.position,
							 Quaternion.Euler(0, 0, (transform.rotation.z * 180 + UnityEngine.Random.Range(-25f, 25f))) );
				dust--;
			}
			while(star >= 0) { Instantiate(weaponParticle, transform.position,
							 Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)) );
				star--;
			}
		}
	}
}
