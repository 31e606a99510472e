/*
 * Breaks objects apart when a collider tagged Projectile or Player enters their trigger. An
 * asteroid, identified by clone name, sets random fragment counts, spawns fragments through the
 * Small/Medium/LargeDestruction methods, and each of those ends with a DustSpawn burst. Pieces
 * tagged asteroidParticle break into smaller pieces or dust. The hit object and the other collider
 * are both destroyed, and PlayerDestruction adds a debris burst when the other collider is named
 * playerShip. The count fields are set just before the matching destruction call, and that call
 * counts them down. direction holds the hitter's transform, which gives the base angle for aimed
 * pieces and dust.
 */
using System;
using UnityEngine;

[Serializable]
public class particleDestroy : MonoBehaviour
{
    public GameObject smallAsteroid = null;
    public GameObject mediumAsteroid = null;
    public GameObject particleDust = null;
    public GameObject smallParticle1 = null;
    public GameObject smallParticle2 = null;
    public GameObject smallParticle3 = null;
    public GameObject particle1 = null;
    public GameObject particle2 = null;
    public GameObject particle3 = null;
    public GameObject largeParticle1 = null;
    public GameObject largeParticle2 = null;
    public GameObject largeParticle3 = null;
    public GameObject shipDust = null;
    public GameObject smallShipParticle1 = null;
    public GameObject smallShipParticle2 = null;
    public GameObject smallShipParticle3 = null;
    public GameObject shipParticle1 = null;
    public GameObject shipParticle2 = null;
    public GameObject shipParticle3 = null;
    public GameObject largeShipParticle1 = null;
    public GameObject largeShipParticle2 = null;
    public GameObject largeShipParticle3 = null;

    private UnityEngine.Random rand;
    /// <summary>
    /// Its rotation.z is the quaternion's z component, which lies in -1..1; multiplied by 180 it
    /// gives a base angle between -180 and 180 degrees.
    /// </summary>
    private Transform direction;
    /// <summary>
    /// Shared between OnTriggerEnter2D and the destruction methods. Each loop runs while the count
    /// is &gt;= 0, so it makes count + 1 pieces and leaves the field at -1.
    /// </summary>
    int spawn, smallParticleCount, mediumParticleCount, largeParticleCount;

    //Check for collision between objects
    public void OnTriggerEnter2D(Collider2D other)
    {
        // Set for every trigger before the tag check, so the spawn methods below always see the
        // current hitter.
        direction = other.transform;
        if (other.gameObject.tag == "Projectile" || other.gameObject.tag == "Player")
        {
            //If Asteroid type is small
            if( this.name == "smallAsteroid(Clone)")
            {
                // The integer Range excludes the maximum, giving 2–7, so the loop makes 3–8 small
                // pieces.
                smallParticleCount = UnityEngine.Random.Range(2,8);
                SmallDestruction(0);
                // Destroy is deferred to the end of the frame, so the checks below still run and
                // this.transform.position stays valid.
                Destroy(this.gameObject); 
            }
            //If Asteroid type is medium
            if( this.name == "mediumAsteroid(Clone)")
            {
                smallParticleCount = UnityEngine.Random.Range(2,8);
                // 1–5, so 2–6 medium pieces. Passing spread 0 scatters them in a full circle,
                // while the small pieces stay within about ±7 degrees of the hitter's angle.
                mediumParticleCount = UnityEngine.Random.Range(1,6);
                MediumDestruction(0);
                SmallDestruction(7);
                Destroy(this.gameObject); 
            }
            //If Asteroid type is large
            if( this.name == "largeAsteroid(Clone)")
            {
                smallParticleCount = UnityEngine.Random.Range(2,8);
                mediumParticleCount = UnityEngine.Random.Range(1,6);
                // 1–2, so 2–3 large pieces. Each successive size gets a narrower cone: all
                // directions, then ±12, then ±16 degrees.
                largeParticleCount = UnityEngine.Random.Range(1,3);
                LargeDestruction(0);
                MediumDestruction(12);
                SmallDestruction(16);
                Destroy(this.gameObject); 
            }

            if(this.tag == "asteroidParticle")
            {
                if(this.name == "asteroidPieceSmall1(Clone)" 
                ||this.name == "asteroidPieceSmall2(Clone)" 
                ||this.name == "asteroidPieceSmall3(Clone)")
                {
                    // The smallest pieces only turn into 16 dust particles.
                    DustSpawn(15);
                    Destroy(this.gameObject);
                }
                if(this.name == "asteroidPiece1(Clone)" 
                ||this.name == "asteroidPiece2(Clone)" 
                ||this.name == "asteroidPiece3(Clone)")
                {
                    // 0–2, so 1–3 small pieces; for large fragments, the medium count of 0–1 gives
                    // 1–2 pieces.
                    smallParticleCount = UnityEngine.Random.Range(0,3);
                    SmallDestruction(2);
                    Destroy(this.gameObject);
                }
                if(this.name == "asteroidPieceLarge1(Clone)" 
                ||this.name == "asteroidPieceLarge2(Clone)" 
                ||this.name == "asteroidPieceLarge3(Clone)")
                {
                    smallParticleCount = UnityEngine.Random.Range(0,3);
                    mediumParticleCount = UnityEngine.Random.Range(0,2);
                    MediumDestruction(2);
                    SmallDestruction(2);
                    Destroy(this.gameObject);
                }
            }
            
            // The name is matched exactly, with no "(Clone)" suffix. The debris spawns at this
            // object's position, not the ship's.
            if (other.gameObject.name == "playerShip")
                PlayerDestruction();

            // Inside the tag branch, the other collider is always removed, whether it was a
            // projectile or the player.
            Destroy(other.gameObject);

            
        }
    }

    //Spawns specified amount of asteroid particles
    public void SmallDestruction(int spread)
    {
        int random;
        // Spread 0 gives each piece a random angle of 0–359 degrees. Any other spread gives the
        // hitter's base angle plus an integer in -spread..spread-1.
        if(spread == 0)
        while(smallParticleCount >= 0)
            {
                random = UnityEngine.Random.Range(1,3);
                smallParticleCount = smallParticleCount - 1;
                if(random < 1)
                    Instantiate(smallParticle1, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0,360)));
                if(random >= 1&& random < 2)
                    Instantiate(smallParticle2, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0,360)));
                if(random >= 2)
                    Instantiate(smallParticle3, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0,360)));
                

            }
        else
        while(smallParticleCount >= 0)
            {
                random = UnityEngine.Random.Range(1,3);
                smallParticleCount = smallParticleCount - 1;
                if(random < 1)
                    Instantiate(smallParticle1, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180+UnityEngine.Random.Range(-spread,spread)));
                if(random >= 1&& random < 2)
                    Instantiate(smallParticle2, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180+UnityEngine.Random.Range(-spread,spread)));
                if(random >= 2)
                    Instantiate(smallParticle3, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180+UnityEngine.Random.Range(-spread,spread)));
                

            }
        // Runs after every call, so each SmallDestruction also adds 51 dust particles, even when
        // it is called from within a larger break-up.
        DustSpawn(50);
    }
    public void MediumDestruction(int spread)
    {
        int random;
        if(spread == 0)
        while(mediumParticleCount >= 0)
            {
                random = UnityEngine.Random.Range(1,3);
                mediumParticleCount = mediumParticleCount - 1;
                if(random < 1)
                    Instantiate(particle1, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0,360)));
                if(random >= 1&& random < 2)
                    Instantiate(particle2, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0,360)));
                if(random >= 2)
                    Instantiate(particle3, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0,360)));
               

            }
        else
        while(mediumParticleCount >= 0)
            {
                random = UnityEngine.Random.Range(1,3);
                mediumParticleCount = mediumParticleCount - 1;
                if(random < 1)
                    Instantiate(particle1, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180+UnityEngine.Random.Range(-spread,spread)));
                if(random >= 1&& random < 2)
                    Instantiate(particle2, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180+UnityEngine.Random.Range(-spread,spread)));
                if(random >= 2)
                    Instantiate(particle3, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180+UnityEngine.Random.Range(-spread,spread)));

            }
        // 76 dust particles; LargeDestruction adds 101, so a large asteroid makes 228 dust
        // particles in total.
        DustSpawn(75);
    }
    public void LargeDestruction(int spread)
    {
        int random;
        if(spread == 0)
        while(largeParticleCount >= 0)
            {
                random = UnityEngine.Random.Range(1,3);
                largeParticleCount = largeParticleCount - 1;
                if(random < 1)
                    Instantiate(largeParticle1, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0,360)));
                if(random >= 1&& random < 2)
                    Instantiate(largeParticle2, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0,360)));
                if(random >= 2)
                    Instantiate(largeParticle3, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0,360)));
                

            }
        else
        while(largeParticleCount >= 0)
            {
                random = UnityEngine.Random.Range(1,3);
                largeParticleCount = largeParticleCount - 1;
                if(random < 1)
                    Instantiate(largeParticle1, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180+UnityEngine.Random.Range(-spread,spread)));
                if(random >= 1&& random < 2)
                    Instantiate(largeParticle2, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180+UnityEngine.Random.Range(-spread,spread)));
                if(random >= 2)
                    Instantiate(largeParticle3, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180+UnityEngine.Random.Range(-spread,spread)));

            }
        
        DustSpawn(100);
    }

    //Spawn amount of debris pieces on screen.
    public void PlayerDestruction()
    {
        int randomType; 
        int dustLevel;
        // 100–299, so the loop places 101–300 debris pieces.
        dustLevel = UnityEngine.Random.Range(100, 300);
        while(dustLevel >= 0)
        {
            dustLevel--;
            // 1–9: values 1–5 (five in nine) choose small debris, 6–8 medium, and 9 large.
            randomType = UnityEngine.Random.Range(1, 10);
            if(randomType <= 5)
            {
                randomType = (int) UnityEngine.Random.Range(1f,3f);
                if(randomType < 1)
                    Instantiate(smallShipParticle1, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0f,360f)));
                if(randomType >= 1 && randomType < 2)
                    Instantiate(smallShipParticle2, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0f,360f)));
                if(randomType >= 2)
                    Instantiate(smallShipParticle3, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0f,360f)));
            }
            else if(randomType > 5 && randomType < 9)
            {
                // 0–2, so each of the three prefabs is equally likely.
                randomType = UnityEngine.Random.Range(0, 3);
                if(randomType < 1)
                    Instantiate(shipParticle1, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0f,360f)));
                if(randomType >= 1 && randomType < 2)
                    Instantiate(shipParticle2, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0f,360f)));
                if(randomType >= 2)
                    Instantiate(shipParticle3, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0f,360f)));
            }
            else if(randomType >= 9)
            {
                randomType = UnityEngine.Random.Range(0, 3);
                if(randomType < 1)
                    Instantiate(largeShipParticle1, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0f,360f)));
                if(randomType >= 1 && randomType < 2)
                    Instantiate(largeShipParticle2, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0f,360f)));
                if(randomType >= 2)
                    Instantiate(largeShipParticle3, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0f,360f)));
            }
        }
        // 201 dust particles, each at a random angle.
        int dust = 200;
        while(dust >= 0)
        {
            dust = dust - 1;
            Instantiate(shipDust, this.transform.position,Quaternion.Euler(0,0,UnityEngine.Random.Range(0f,360f)));
        }
    }

    //Spawns specified amount of dust on screen
    public void DustSpawn(int dustCount)
    {
        int random;
        // Makes dustCount + 1 particles. The counter is decremented before it bounds the angle, so
        // the cone narrows as it runs: DustSpawn(50) starts at ±49 degrees and closes in near
        // zero.
        while(dustCount >= 0)
        {
            dustCount = dustCount - 1;
            // 0–5, an even split between adding and subtracting the random offset from the base
            // angle.
            random = UnityEngine.Random.Range(0,6);
            if(random >= 3)
                Instantiate(particleDust, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180+UnityEngine.Random.Range(-dustCount,dustCount)));
            if(random < 3)
                Instantiate(particleDust, this.transform.position,Quaternion.Euler(0,0,direction.rotation.z*180-UnityEngine.Random.Range(-dustCount,dustCount)));
        }
    }
}
