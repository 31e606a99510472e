using System;
using UnityEngine;

[Serializable]
public class itemStorage : MonoBehaviour
{
	[NonSerialized]
	public static int[] itemArray = new int[8]; //Use 0 as empty, 1 as taken
	[NonSerialized]
	public static int energyEquip;
	[NonSerialized]
	public static int missileEquip;

	/// <summary>
	/// Resets the static inventory every time an instance awakes, not once per program run.
	/// </summary>
	public virtual void Awake() 
	{	int x = 0;
	
		//Init variables at start of game
		energyEquip = 0;
		missileEquip = 0;
		
		//init the array to be empty
		while(x < itemArray.Length) {
			itemArray[x] = 0;
			x = (x + 1);
		}
	}

	/// <summary>
	/// Returns the index of the first slot holding 0; if all eight slots are taken, it returns 0.
	/// </summary>
	public virtual int openSlot() 
	{	int x = 0;
        int slot = 0;
		int found = 0;
		
		//Find the first empty slot in the inventory
		while((x < itemArray.Length) && found == 0) {
			if(itemArray[x] == 0) {
                slot = x;
                found = 1;
            }
            x++;
		}
		return slot;
	}
}
