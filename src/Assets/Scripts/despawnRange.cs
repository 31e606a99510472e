/*
 * Destroys the object it is attached to in the first physics step in which its position lies
 * outside the window Player.spawnRangeX/Y, where x is the minimum and y the maximum bound, which
 * closeSpawn maintains.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class despawnRange : MonoBehaviour
{
    public GameObject PlayerObject = null;
    
	//Checks if object needs to be despawned
    public void FixedUpdate()
    {
        Player player = PlayerObject.GetComponent<Player>();
        if(this.transform.position.x > Player.spawnRangeX.y)
            Destroy(this.gameObject);
        if(this.transform.position.x < Player.spawnRangeX.x)
            Destroy(this.gameObject);
        if(this.transform.position.y > Player.spawnRangeY.y)
            Destroy(this.gameObject);
        if(this.transform.position.y < Player.spawnRangeY.x)
            Destroy(this.gameObject);
    }
}
