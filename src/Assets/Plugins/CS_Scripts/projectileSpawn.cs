using System;
using UnityEngine;

[Serializable]
public class projectileSpawn : MonoBehaviour
{	//Object variables
	public GameObject 	PlayerObject;
	public GameObject	bottomGUI;
	
	[NonSerialized]
	public static GameObject EnergyWeapon;		//static variable keeps all projectiles once created on the same level, to prevent bugs with the firerate between weapons
	[NonSerialized]
	public static GameObject MissileWeapon;		//example: without static, the projectiles created would inherit settings from the original projectile, but if the Player pressed space 
												//and the firerate of the player changed to 2x at time X when fired, the player would not be able to spawn at 2x until 2x time after the projectile of 1x is spawned
	[NonSerialized]
	public static int energySplit;
	[NonSerialized]
	public static int missileSplit;
	[NonSerialized]
	public static int energySpread;
	[NonSerialized]
	public static int missileSpread;
	[NonSerialized]
	public static int Burst;			   //burst, not currently used
	[NonSerialized]
	public static float energyFireRate;
	[NonSerialized]
	public static float missileFireRate;
	
	private float	 energyTime;			//time passed
	private float    missileTime;
		
	
	public virtual void Update() 
	{	if(Input.GetButton("Fire")) {
			if(itemStorage.energyEquip == 1) {
				// energyTime starts at 0, so the first shot fires at once; firing at time 10 with
				// a rate of 0.5 allows the next shot after 10.5.
				if(energyTime < Time.time) {
					energyTime = (Time.time + energyFireRate);		//add firerate to charge a new projectile
					// The cooldown and the single/split choice are kept per weapon type, so energy
					// and missile weapons fire independently.
					if(energySplit == 0) {
						energySpawn();
					}else {
						SplitSpawn();
					}
				}
			}
			if(itemStorage.missileEquip == 1) {
				if(missileTime < Time.time) {
					missileTime = (Time.time + missileFireRate);	//add firerate to charge a new projectile
					if(missileSplit == 0) {							//if the weapon doesnt use a blast/split weapon, spawn the weapon
						missileSpawn();
					}else {											//if the weapon has a non-zero split, run the split weapon spawn
						SplitSpawn();
					}
				}
			}
		}
	}

	public virtual void energySpawn() 
	{	//SpawnData
		// No spread is applied; the shot leaves the spawner position along the player's rotation.
		Quaternion	rotationWithSpread = PlayerObject.transform.rotation;
		
		//Instantiate the object of the selected weapon
		Instantiate(EnergyWeapon, transform.position, rotationWithSpread);
	}

	public virtual void missileSpawn() 
	{
		Quaternion	rotationWithSpread = PlayerObject.transform.rotation;
		
		//Instantiate the object of the selected weapon
		Instantiate(MissileWeapon, transform.position, rotationWithSpread);
	}

	/// <summary>
	/// Each branch fires only the weapon whose split matches it, but the angle offset adds both
	/// spreads together.
	/// </summary>
	public virtual void SplitSpawn() 
	{	int r = 0;
		Quaternion	rotationWithSpread = PlayerObject.transform.rotation;
		
		//Split 1
		if((energySplit == 1) || (missileSplit == 1)) {
			r = 2;
			// r runs 2 then -2, giving two shots at 360 - r*spread degrees; with a total spread of
			// 2 that is -4 and +4 degrees.
			while(r >= -2) {
				rotationWithSpread = PlayerObject.transform.rotation;
				rotationWithSpread = rotationWithSpread * Quaternion.Euler(0, 0, (360 - (r * (energySpread + missileSpread))));
				if(itemStorage.energyEquip == 1 && energySplit == 1) {
					Instantiate(EnergyWeapon, transform.position, rotationWithSpread);
				}
				if(itemStorage.missileEquip == 1 && missileSplit == 1) {
					Instantiate(MissileWeapon, transform.position, rotationWithSpread);
				}
				r = r - 4;
			}
		}
		//Split 2
		if((energySplit == 2) || (missileSplit == 2)) {
			r = 2;
			// Split 2 is the same pair of side shots plus one straight along the player's
			// rotation, three in all.
			rotationWithSpread = PlayerObject.transform.rotation;
			//Spawn the center non-zero rotation state
			if((itemStorage.energyEquip == 1) && (energySplit == 2)) {
				Instantiate(EnergyWeapon, transform.position, rotationWithSpread);
			}
			if((itemStorage.missileEquip == 1) && (missileSplit == 2)) {
				Instantiate(MissileWeapon, transform.position, rotationWithSpread);
			}
			while(r >= -2) {
				rotationWithSpread = PlayerObject.transform.rotation;
				rotationWithSpread = rotationWithSpread * Quaternion.Euler(0, 0, (360 - (r * (energySpread + missileSpread))));
				if(itemStorage.energyEquip == 1 && energySplit == 2) {
					Instantiate(EnergyWeapon, transform.position, rotationWithSpread);
				}
				if(itemStorage.missileEquip == 1 && missileSplit == 2) {
					Instantiate(MissileWeapon, transform.position, rotationWithSpread);
				}
				r = r - 4;
			}
		}
		//Split 4
		if((energySplit == 4) || missileSplit == 4) {
			// r runs 6, 2, -2, -6; with the center shot that makes five, at 0, 4, -4, 12 and -12
			// degrees for a spread of 2.
			r = 6;
			rotationWithSpread = PlayerObject.transform.rotation;
			//Spawn the center non-zero rotation state
			if((itemStorage.energyEquip == 1) && (energySplit == 4)) {
				Instantiate(EnergyWeapon, transform.position, rotationWithSpread);
			}
			if((itemStorage.missileEquip == 1) && (missileSplit == 4)) {
				Instantiate(MissileWeapon, transform.position, rotationWithSpread);
			}
			while(r >= -6) {
				rotationWithSpread = PlayerObject.transform.rotation;
				rotationWithSpread = rotationWithSpread * Quaternion.Euler(0, 0, (360 - (r * (energySpread + missileSpread))));
				if(itemStorage.energyEquip == 1 && energySplit == 4) {
					Instantiate(EnergyWeapon, transform.position, rotationWithSpread);
				}
				if(itemStorage.missileEquip == 1 && missileSplit == 4) {
					Instantiate(MissileWeapon, transform.position, rotationWithSpread);
				}
				r = r - 4;
			}
		}
	}
}
