/*
 * Holds the ship's stats and ore inventory in static fields, so any script can read them as
 * Player.X without a reference to the component. Update copies the rigidbody's velocity into
 * speedVector every frame. A trigger contact with an object tagged "Ore" adds one to the counter
 * that matches the ore's clone name and then destroys the ore. OnGUI draws every counter as a
 * two-digit label. spawnRangeX and spawnRangeY are written by closeSpawn and read by despawnRange,
 * and this class only stores them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Player : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every Player instance and survives independently of any
	/// single ship object.
	/// </summary>
	public static int Shield = 2;
	public static int Hull = 1;
	public static int Health = 120;
	public static int Speed = 1;
	public static int Attack = 1;
    public static int Mobility = 3;
	public static int Cargo = 7;
    public static int FireRate = 1;
    public static int Copper;
    public static int Silver;
    public static int Gold;
    public static int Diamond;
    public static int Uranium;
    public static int Silicon;
    public static int Crystal;
    public static int Magnesium;
    public static int Fluorite;
    /// <summary>
    /// Update reads this every frame, so it has to be assigned in the inspector before play starts.
    /// </summary>
    public Rigidbody2D TempRB;
    public static Vector2 speedVector;
    /// <summary>
    /// Used as a (min, max) interval on the x axis: x holds the lower bound and y the upper bound
    /// of the window around the player.
    /// </summary>
    public static Vector2 spawnRangeX;
    public static Vector2 spawnRangeY;
    
    //Finds the current speed the ship is moving at
    public void Update()
    {
        speedVector = TempRB.velocity;
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        // Colliders without the "Ore" tag are ignored completely: they are neither counted nor
        // destroyed.
        if(other.gameObject.tag == "Ore")
        {
            // Names are matched exactly, including the "(Clone)" suffix Unity gives instantiated
            // copies, so an Ore-tagged object with any other name is destroyed without being
            // counted.
            if(other.gameObject.name == "copperOre(Clone)")
                Copper += 1;
            if(other.gameObject.name == "silverOre(Clone)")
                Silver += 1;
            if(other.gameObject.name == "goldOre(Clone)")
                Gold += 1;
            if(other.gameObject.name == "diamondOre(Clone)")
                Diamond += 1;
		    if(other.gameObject.name == "uraniumOre(Clone)")
                Uranium += 1;
            if(other.gameObject.name == "siliconOre(Clone)")
                Silicon += 1;
		    if(other.gameObject.name == "crystalOre(Clone)")
                Crystal += 1;
		    if(other.gameObject.name == "magnesiumOre(Clone)")
                Magnesium += 1;
		    if(other.gameObject.name == "fluoriteOre(Clone)")
                Fluorite += 1;


            // Runs for every Ore-tagged object, whether or not a name matched above.
            Destroy(other.gameObject);
        }

    }
	//Displays the ore count on screen
	public void OnGUI()
    {
        // Each counter has a < 10 and >= 10 pair so values pad to two digits: 7 draws "07", 12
        // draws "12". The left column sits at x 468, with rows 13 pixels apart from y 534 to 573.
        if(Copper < 10)
            GUI.Label(new Rect(468, 534, 468, 534), "0"+Copper);
        if(Copper >= 10)
            GUI.Label(new Rect(468, 534, 468, 534), ""+Copper);
        if(Silver < 10)
            GUI.Label(new Rect(468, 547, 468, 547), "0"+Silver);
        if(Silver >= 10)
            GUI.Label(new Rect(468, 547, 468, 547), ""+Silver);
        if(Gold < 10)
            GUI.Label(new Rect(468, 560, 468, 560), "0"+Gold);
        if(Gold >= 10)
            GUI.Label(new Rect(468, 560, 468, 560), ""+Gold);
        if(Diamond < 10)
            GUI.Label(new Rect(468, 573, 468, 573), "0"+Diamond);
        if(Diamond >= 10)
            GUI.Label(new Rect(468, 573, 468, 573), ""+Diamond);

        // The right column sits at x 560 and starts one row higher than the left, at y 521.
        if(Uranium < 10)
            GUI.Label(new Rect(560, 521, 560, 521), "0"+Uranium);
        if(Uranium >= 10)
            GUI.Label(new Rect(560, 521, 560, 521), ""+Uranium);
        if(Silicon < 10)
            GUI.Label(new Rect(560, 534, 560, 534), "0"+Silicon);
        if(Silicon >= 10)
            GUI.Label(new Rect(560, 534, 560, 534), ""+Silicon);
		if(Crystal < 10)
            GUI.Label(new Rect(560, 547, 560, 534), "0"+Crystal);
        if(Crystal >= 10)
            GUI.Label(new Rect(560, 547, 560, 534), ""+Crystal);
        if(Magnesium < 10)
            GUI.Label(new Rect(560, 560, 560, 560), "0"+Magnesium);
        if(Magnesium >= 10)
            GUI.Label(new Rect(560, 560, 560, 560), ""+Magnesium);
		if(Fluorite < 10)
            GUI.Label(new Rect(560, 573, 560, 573), "0"+Fluorite);
        if(Fluorite >= 10)
            GUI.Label(new Rect(560, 573, 560, 573), ""+Fluorite);
	}
}
