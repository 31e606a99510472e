using System;
using UnityEngine;

[Serializable]
public class weaponEquip : MonoBehaviour
{	//Object variables
	public GameObject[]	storage = new GameObject[8];	//8 storage slots/equip for the player to pick up
	public GameObject[] weaponArray = new GameObject[4];//Prefab's of 4 weapons stored, to be Instantiated with the base weapon for the player to fire
	public GameObject	PlayerObject;
	public GameObject 	bottomGUI;
	public GameObject 	weaponSpawn;
	private GameObject  weaponSpawnLocation;

	//Weapon variables
	private int			FireRate;
	private int			Split;
	private int			Spread;
	private int 		state;
	public int			equipped;		//0 == storage, 1 == equip
	
	/// <summary>
	/// Marks the first storage slot sitting exactly at this object's position as taken; every
	/// storage entry must be assigned.
	/// </summary>
	public virtual void Start() 
	{	int x = 0;
		int found = 0;
		//At start set the actual object in the game at the corresponding location in the storage array to "taken" in the itemStorage array
		while(x < storage.Length) {
			if((transform.position == storage[x].transform.position) && (found == 0)) {
				itemStorage.itemArray[x] = 1;
				found = 1;
			}
			x++;
		}
	}
	
	public virtual void OnMouseDown() 
	{	int typeEquipped = 0;
		int slot = 0, found = 0;
		//If the weapon is dropped in storage, assume you want to equip it
		if(gameObject.tag == "Energy") {
			typeEquipped = itemStorage.energyEquip;
		}
		if(gameObject.tag == "Missile") {
			typeEquipped = itemStorage.missileEquip;
		}
		if(typeEquipped == 0) {
			// Loops over itemArray's length but indexes storage, so both arrays must stay the same
			// length.
			while((slot < itemStorage.itemArray.Length) && found == 0) {
				if(transform.position == storage[slot].transform.position) { 
					// setWeapon must run before the move below, because it assigns
					// weaponSpawnLocation.
					setWeapon();
					itemStorage.itemArray[slot] = 0;
					found = 1;
				}
				slot++;
			}
			//Move the model back into the equip area, set the weapon properties and spawn properties
			transform.position = weaponSpawnLocation.transform.position;
			equipped = 1;
			
		}else if((typeEquipped == 1) && (equipped == 1)){	//If the weapon is dropped back into the InventorySlot/Equip slot, put it back into inventory and set it to move
			slot = bottomGUI.GetComponent<itemStorage>().openSlot();
			transform.position = storage[slot].transform.position;
			itemStorage.itemArray[slot] = 1;
			//Remove the weapon from equip so it will set the new inventory states as required by new weaponArray's
			if(gameObject.tag == "Energy") {
				itemStorage.energyEquip = 0;
			} else if(gameObject.tag == "Missile") {
				itemStorage.missileEquip = 0;
			}
			equipped = 0;
		}
	}

	public virtual void setWeapon() 
	{	//Depending on object name, set the static variable properties in projectileSpawn, this will allow the base weapon to spawn the correct spawn rate/weapon prefab
		// The tag picks the energy or missile statics; a name matching no case still sets the
		// equip flag but keeps the previous prefab and rate.
		if(gameObject.tag == "Energy") {
			weaponSpawnLocation = GameObject.Find("energyEquip");
			itemStorage.energyEquip = 1;
			if(gameObject.name == "singleBlastObject") {
				projectileSpawn.EnergyWeapon = weaponArray[0].gameObject;
				projectileSpawn.energyFireRate = Player.FireRate;
				projectileSpawn.energySplit = 0;
				projectileSpawn.energySpread = 0;
				state = 1;
			}else if(gameObject.name == "dualBlastObject") {
				projectileSpawn.EnergyWeapon = weaponArray[1].gameObject;
				// Fire rates are seconds between shots: with Player.FireRate 1, dual fires every
				// 0.5, stream every 0.05 and small missile every 2.
				projectileSpawn.energyFireRate = Player.FireRate/2f;
				projectileSpawn.energySplit = 2;
				projectileSpawn.energySpread = 2;
				state = 1;
			}else if(gameObject.name == "streamLaserObject") {
				projectileSpawn.EnergyWeapon = weaponArray[2].gameObject;
				projectileSpawn.energyFireRate = Player.FireRate/20f;
				projectileSpawn.energySplit = 0;
				projectileSpawn.energySpread = 0;
				state = 1;
			}
		}
		if(gameObject.tag == "Missile") {
			weaponSpawnLocation = GameObject.Find("missileEquip");
			itemStorage.missileEquip = 1;
			if(gameObject.name == "smallMissileObject") {
				projectileSpawn.MissileWeapon = weaponArray[3].gameObject;
				projectileSpawn.missileFireRate = Player.FireRate * 2f;
				projectileSpawn.missileSplit = 0;
				projectileSpawn.missileSpread = 0;
				state = 2;
			}
		}
	}
}
