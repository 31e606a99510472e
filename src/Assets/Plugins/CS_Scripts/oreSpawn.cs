/*
 * When a collider tagged Projectile enters this object's 2D trigger, rolls a weighted random
 * number and spawns exactly one of nine ore prefabs at this object's position, turned to a random
 * angle.
 */
using System;
using UnityEngine;

[Serializable]
public class oreSpawn : MonoBehaviour
{	//Object variables
	public GameObject 	copperOre;
	public GameObject 	silverOre;
	public GameObject 	goldOre;
	public GameObject	diamondOre;
	public GameObject 	uraniumOre;
	public GameObject 	siliconOre;
	public GameObject 	crystalOre;
	public GameObject	magnesiumOre;
	public GameObject   fluoriteOre;

	private UnityEngine.Random		rand;
	
	public virtual void OnTriggerEnter2D(Collider2D other) 
	{	//If shot by projectiles, break and spawn an ore
		if(other.gameObject.tag == "Projectile") {
			// The float version of Range includes both ends, so the roll lies in [1, 100]. The
			// bands below touch without overlapping, so exactly one prefab spawns per hit. For
			// example, a roll of 65.3 fails the first two tests and lands in (60, 72], which gives
			// gold.
			float random = UnityEngine.Random.Range(1f, 100f);
			
			// Band widths set the odds out of a span of 99: copper takes 39, then 20, 12, 9, 8, 5,
			// 3, 2 and 1 for the rest in order.
			if(random <= 40) {
				// Each spawn rolls its own z rotation.
				Instantiate(copperOre, transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)) );
			}
			if(random > 40 && random <= 60) {
				Instantiate(silverOre, transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)) );
			}
			if(random > 60 && random <= 72) {
				Instantiate(goldOre, transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)) );
			}
			if(random > 72 && random <= 81) {
				Instantiate(diamondOre, transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)) );
			}
			if(random > 81 && random <= 89) {
				Instantiate(uraniumOre, transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)) );
			}
			if(random > 89 && random <= 94) {
				Instantiate(siliconOre, transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)) );
			}
			if(random > 94 && random <= 97) {
				Instantiate(crystalOre, transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)) );
			}
			if(random > 97 && random <= 99) {
				Instantiate(magnesiumOre, transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)) );
			}
			// This band covers rolls above 99 up to the inclusive top value of 100.
			if(random > 99 && random <= 100) {
				Instantiate(fluoriteOre, transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)) );
			}
		}
	}
}
