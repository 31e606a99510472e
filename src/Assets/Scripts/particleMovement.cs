/*
 * When spawned, gives the object a push along its local up axis and a random spin, both sized by
 * its tag. Ship, weapon and dust particles are also scheduled for destruction after a whole number
 * of seconds. particleDestroy instantiates pieces with a random or aimed z rotation, and
 * transform.up carries that angle, so each piece flies off along its spawn rotation. Asteroid
 * fragments and ore get no timer here.
 */
using System;
using UnityEngine;
[Serializable]
public class particleMovement : MonoBehaviour
{
	public Rigidbody2D RB;
    private UnityEngine.Random rand;

    //Adds random velocity to asteroid fragments and particles
	public void Start ()
    {
        // Left at 0 for tags without a lifetime, so the final check skips Destroy for them.
        int timer = 0;
        if(this.tag == "asteroidParticle")
        {
            RB.AddForce(this.transform.up * UnityEngine.Random.Range(20f,40f));
            RB.AddTorque(UnityEngine.Random.Range(-200f,200f));
        }
        if(this.tag == "shipParticle")
        {
            
            RB.AddForce(this.transform.up * UnityEngine.Random.Range(30f,60f));
            RB.AddTorque(UnityEngine.Random.Range(-50f,50f));
            // The float Range is cast to int, which truncates: 1–4 seconds, and 5 only on an exact
            // 5.0.
            timer = (int) UnityEngine.Random.Range(1f,5f);
        }
        if(this.tag == "weaponParticle")
        {
            
            RB.AddForce(this.transform.up * UnityEngine.Random.Range(10f,50f));
            RB.AddTorque(UnityEngine.Random.Range(-300f,300f));
            timer = (int) UnityEngine.Random.Range(1f,3f);
        }
        if(this.tag == "particleDust")
        {
            
            RB.AddForce(this.transform.up * UnityEngine.Random.Range(10f,50f));
            RB.AddTorque(UnityEngine.Random.Range(-300f,300f));
            // 2–4 seconds, with 5 only on an exact 5.0.
            timer = (int) UnityEngine.Random.Range(2f,5f);
        }
        if(this.tag == "Ore")
        {
            
            RB.AddForce(this.transform.up * UnityEngine.Random.Range(5f,20f));
            RB.AddTorque(UnityEngine.Random.Range(-3f,3f));
        }
        if(timer > 0)
            Destroy(this.gameObject, timer);
	}
	
}
