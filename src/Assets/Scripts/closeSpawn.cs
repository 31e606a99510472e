/*
 * Streams stars and asteroids into a square window that follows a moving object. Start centres the
 * window at ±spawnRange around PlayerObject, stores it in Player.spawnRangeX/Y, and fills it with
 * two Spawn(3) calls. Each physics step, FixedUpdate checks whether this object is within half a
 * range of an edge. If so, it spawns a band just beyond that edge and shifts the window one
 * spawnRange in that direction. The state field carries the side (0 low, 1 high) from FixedUpdate
 * into Spawn, so it is set right before each call. despawnRange removes objects outside the same
 * window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class closeSpawn : MonoBehaviour

{
    public GameObject PlayerObject = null;
    public GameObject SmallStar = null;
    public GameObject MediumStar = null;
    public GameObject SmallAsteroid = null;
    public GameObject MediumAsteroid = null;
    
    /// <summary>
    /// Static half-width of the window, the step the window moves by, and the scale of the spawn
    /// counts in Spawn.
    /// </summary>
    public static float spawnRange = 10;
    private Player player;
    public Vector3 temp;
    /// <summary>
    /// 0 means the low side (left or bottom) and 1 the high side; Spawn only reads it for
    /// directions 0 and 1.
    /// </summary>
    private int state;
    private UnityEngine.Random rand;
    
    //Finds the range to spawn objects
	public void Start()
    {
        player = PlayerObject.GetComponent<Player>();
        Player.spawnRangeX = new Vector2(PlayerObject.transform.position.x-spawnRange,PlayerObject.transform.position.x+spawnRange);
        Player.spawnRangeY = new Vector2(PlayerObject.transform.position.y-spawnRange,PlayerObject.transform.position.y+spawnRange);
        // Direction 3 ignores state and scatters around this object; two calls place 100 stars and
        // 40 asteroids in total.
        Spawn(3);
        Spawn(3);
    }

    //Used to check if objects need to be spawned
    public void FixedUpdate()
    {
        player = PlayerObject.GetComponent<Player>();
        /*
        Checks the object's position against the spawn range and spawns
        objects from the matching direction, then shifts the range
        */
        if(this.transform.position.x > Player.spawnRangeX.y-(spawnRange/2))
        {
            state = 1;
            Spawn(0);
            Player.spawnRangeX.x = Player.spawnRangeX.x + spawnRange;
            Player.spawnRangeX.y = Player.spawnRangeX.y + spawnRange;
        }
        if( this.transform.position.x < Player.spawnRangeX.x+(spawnRange/2))
        {
            state = 0;
            Spawn(0);
            Player.spawnRangeX.x = Player.spawnRangeX.x - spawnRange;
            Player.spawnRangeX.y = Player.spawnRangeX.y - spawnRange;
        }
        if(this.transform.position.y > Player.spawnRangeY.y-(spawnRange/2))
        {
            state = 1;
            Spawn(1);
            Player.spawnRangeY.x = Player.spawnRangeY.x + spawnRange;
            Player.spawnRangeY.y = Player.spawnRangeY.y + spawnRange;
        }
        if(this.transform.position.y < Player.spawnRangeY.x+(spawnRange/2))
        {
            state = 0;
            Spawn(1);
            Player.spawnRangeY.x = Player.spawnRangeY.x - spawnRange;
            Player.spawnRangeY.y = Player.spawnRangeY.y - spawnRange;
        }
    }
    
    //Spawns objects in specified range
    public void Spawn(int direction)
    {
        int random;
        // With spawnRange 10 this gives 50 stars and 20 asteroids. The loop runs 50 times: the
        // first 20 passes put a star and an asteroid on the same point, and the last 30 place
        // stars only.
        int starCountMax = (int)(spawnRange*5);
        int astroidCountMax = (int)(spawnRange*2);
        while(starCountMax > 0 || astroidCountMax > 0)
        {
            // Direction 1 is vertical and direction 0 horizontal. The band is spawnRange deep
            // outside the current bound on the chosen side and spans ±spawnRange across this
            // object's other coordinate. For any other direction value, temp keeps its previous
            // position.
            if(direction == 1)
            {
                if(state == 0)
                    temp = new Vector3((this.transform.position.x) + (UnityEngine.Random.Range(spawnRange,-spawnRange)), (Player.spawnRangeY.x)-(UnityEngine.Random.Range(0,spawnRange)), 0);
                if(state == 1)
                    temp = new Vector3((this.transform.position.x) + (UnityEngine.Random.Range(spawnRange,-spawnRange)), (Player.spawnRangeY.y)+(UnityEngine.Random.Range(0,spawnRange)), 0);
            }
            if(direction == 0) 
            {
                if(state == 0)
                    temp = new Vector3((Player.spawnRangeX.x)-(UnityEngine.Random.Range(0,spawnRange)), (this.transform.position.y) + (UnityEngine.Random.Range(spawnRange,-spawnRange)), 0);
                if(state == 1)
                    temp = new Vector3((Player.spawnRangeX.y)+(UnityEngine.Random.Range(0,spawnRange)), (this.transform.position.y)+ (UnityEngine.Random.Range(spawnRange,-spawnRange)), 0);
            }
            if(direction == 3)
                temp = new Vector3((this.transform.position.x) + (UnityEngine.Random.Range(-spawnRange,spawnRange)), (this.transform.position.y)+ (UnityEngine.Random.Range(spawnRange,-spawnRange)), 0);
            
            // The integer overload excludes the maximum, so this yields 1–7: values 1–6 (six in
            // seven) pick small prefabs and 7 picks medium ones.
            random = UnityEngine.Random.Range(1,8);
            if(random <= 6)
            {
                if(starCountMax > 0)
                    Instantiate(SmallStar, temp ,Quaternion.identity);
                if(astroidCountMax > 0)
                    Instantiate(SmallAsteroid, temp ,Quaternion.identity);
            }
            if(random > 6 && random <= 8)
            {
                if(starCountMax > 0)
                    Instantiate(MediumStar, temp ,Quaternion.identity);
                if(astroidCountMax > 0)
                    Instantiate(MediumAsteroid, temp ,Quaternion.identity);
            }
            starCountMax = starCountMax - 1;
            astroidCountMax = astroidCountMax - 1; 
        }

    }
    
}
