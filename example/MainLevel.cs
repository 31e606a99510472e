// Example host: the level "mainLevel", built in code where Unity would load the scene. No art: an object is its
// name, tag, transform and components, with the field values that the scripts look up or are handed.
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the level in code. Live objects go into GameObject.scene at fixed positions. Prefabs stay
/// out of the scene and reach it only as Instantiate clones. Load sets every script field by hand,
/// either to a prefab, whose references Instantiate redirects to the clone's own parts, or to the
/// live ship, which clones keep pointing at. Load clears the scene first, so Host can call it again
/// to restart, and it ends by handing over to Host.Wake.
/// </summary>
public static class MainLevel
{
    /// <summary>
    /// Each name must match a public field of oreSpawn exactly, because Load sets those fields by
    /// reflection. A name with no such field makes GetField return null, and SetValue then throws.
    /// </summary>
    static readonly string[] oreNames = { "copperOre", "silverOre", "goldOre", "diamondOre", "uraniumOre", "siliconOre", "crystalOre", "magnesiumOre", "fluoriteOre" };
    /// <summary>
    /// The first three get the tag Energy and the last gets Missile, and each goes to the storage
    /// slot of the same index.
    /// </summary>
    static readonly string[] weaponNames = { "singleBlastObject", "dualBlastObject", "streamLaserObject", "smallMissileObject" };
    static readonly string[] projectileNames = { "singleBlast", "dualBlast", "streamLaser", "smallMissile" };   //in the order setWeapon reads them

    //Builds the level anew, then sends Awake and Start as Unity does on load
    public static void Load()
    {
        // Dropping every live object, clones included, lets a reload start from an empty scene.
        // The old prefabs were never in it and are simply built again.
        GameObject.scene.Clear();
        GameObject ship = InScene("playerShip", "Player", new Vector3(0, 0, 0));
        GameObject bottomGUI = InScene("bottomGUI", "Untagged", new Vector3(0, -12, 0));
        // Slot n sits at x = n - 5: storageSlot1 at -4 and storageSlot8 at 3, all at y -12, with
        // the two equip objects further left at -6 and -7.
        GameObject[] storage = Enumerable.Range(1, 8).Select(x => InScene("storageSlot" + x, "Untagged", new Vector3(x - 5, -12, 0))).ToArray();
        InScene("energyEquip", "Untagged", new Vector3(-6, -12, 0));
        InScene("missileEquip", "Untagged", new Vector3(-7, -12, 0));

        //Prefabs: templates that are not in the scene, only their clones are
        GameObject smallStar = Prefab("smallStar", "Untagged"), mediumStar = Prefab("mediumStar", "Untagged");
        GameObject smallAsteroid = Prefab("smallAsteroid", "Destructible"), mediumAsteroid = Prefab("mediumAsteroid", "Destructible");
        GameObject pieceSmall = Prefab("asteroidPieceSmall1", "asteroidParticle"), piece = Prefab("asteroidPiece1", "asteroidParticle");
        GameObject pieceLarge = Prefab("asteroidPieceLarge1", "asteroidParticle");
        GameObject dust = Prefab("particleDust", "particleDust"), weaponDust = Prefab("weaponDust", "particleDust");
        GameObject weaponParticle = Prefab("weaponParticle", "weaponParticle"), shipParticle = Prefab("shipParticle", "shipParticle");
        GameObject[] ores = oreNames.Select(name => Prefab(name, "Ore")).ToArray();
        GameObject[] projectiles = projectileNames.Select(name => Prefab(name, "Projectile")).ToArray();

        // The particleMovement is added first and its RB is then set to the object's own
        // Rigidbody2D. Instantiate remaps that reference to the clone's copy, so each clone moves
        // its own body, which Host.Frames integrates.
        foreach (GameObject drifting in new[] { pieceSmall, piece, pieceLarge, dust, weaponDust, weaponParticle, shipParticle }.Concat(ores))
            drifting.AddComponent<particleMovement>().RB = drifting.AddComponent<Rigidbody2D>();
        // Only these get a Collider2D, so Host.Hit refuses contacts involving stars, dust, sparks
        // or the GUI and weapon objects.
        foreach (GameObject touching in new[] { smallAsteroid, mediumAsteroid, pieceSmall, piece, pieceLarge, ship }.Concat(ores).Concat(projectiles))
            touching.AddComponent<Collider2D>();
        foreach (GameObject breaking in new[] { smallAsteroid, mediumAsteroid, pieceSmall, piece, pieceLarge })
        {
            particleDestroy pieces = breaking.AddComponent<particleDestroy>();
            pieces.smallAsteroid = smallAsteroid;
            pieces.mediumAsteroid = mediumAsteroid;
            // Variant fields share one prefab each: the three small, plain and large pieces are
            // one object apiece, every ship-particle field points at shipParticle, and both dust
            // fields point at dust.
            pieces.particleDust = pieces.shipDust = dust;
            pieces.smallParticle1 = pieces.smallParticle2 = pieces.smallParticle3 = pieceSmall;
            pieces.particle1 = pieces.particle2 = pieces.particle3 = piece;
            pieces.largeParticle1 = pieces.largeParticle2 = pieces.largeParticle3 = pieceLarge;
            pieces.smallShipParticle1 = pieces.smallShipParticle2 = pieces.smallShipParticle3 = shipParticle;
            pieces.shipParticle1 = pieces.shipParticle2 = pieces.shipParticle3 = shipParticle;
            pieces.largeShipParticle1 = pieces.largeShipParticle2 = pieces.largeShipParticle3 = shipParticle;
        }
        foreach (GameObject asteroid in new[] { smallAsteroid, mediumAsteroid })
        {
            oreSpawn drop = asteroid.AddComponent<oreSpawn>();
            // Ore prefabs are matched to fields by index into oreNames, so ores and oreNames must
            // stay in the same order.
            for (int x = 0; x < ores.Length; x++)
                typeof(oreSpawn).GetField(oreNames[x]).SetValue(drop, ores[x]);
        }
        // PlayerObject is the live ship, which is not part of any prefab, so clones of these keep
        // pointing at it.
        foreach (GameObject far in new[] { smallStar, mediumStar, smallAsteroid, mediumAsteroid })
            far.AddComponent<despawnRange>().PlayerObject = ship;
        foreach (GameObject projectile in projectiles)
        {
            projectileMovement flight = projectile.AddComponent<projectileMovement>();
            flight.PlayerObject = ship;
            // Every projectile gets the same Speed 10 and Life 2.
            flight.Speed = 10;
            flight.Life = 2;
            flight.weaponDust = weaponDust;
            flight.weaponParticle = weaponParticle;
        }

        // One Rigidbody2D serves both Player and playerMovement through TempRB, so both scripts
        // see the same velocity, which Host.Frames applies to the ship each frame.
        Rigidbody2D body = ship.AddComponent<Rigidbody2D>();
        ship.AddComponent<Player>().TempRB = body;
        playerMovement movement = ship.AddComponent<playerMovement>();
        movement.PlayerObject = ship;
        movement.TempRB = body;
        closeSpawn field = ship.AddComponent<closeSpawn>();
        field.PlayerObject = ship;
        field.SmallStar = smallStar;
        field.MediumStar = mediumStar;
        field.SmallAsteroid = smallAsteroid;
        field.MediumAsteroid = mediumAsteroid;
        ship.AddComponent<projectileSpawn>().PlayerObject = ship;
        ship.AddComponent<restartLevel>();
        bottomGUI.AddComponent<itemStorage>();

        //Each weapon in a storage slot of its own
        for (int x = 0; x < weaponNames.Length; x++)
        {
            // Weapon x takes the position of storage[x], so the four weapons sit at x -4 to -1.
            weaponEquip equip = InScene(weaponNames[x], x < 3 ? "Energy" : "Missile", storage[x].transform.position).AddComponent<weaponEquip>();
            equip.storage = storage;
            equip.weaponArray = projectiles;
            equip.PlayerObject = ship;
            equip.bottomGUI = bottomGUI;
        }
        // This comes last so that Awake and Start find every field already set. Wake sends them
        // only to scene objects, never to prefabs.
        Host.Wake();
    }

    /// <summary>
    /// A template stays out of GameObject.scene, so Find and the host's messages never reach it;
    /// only its Instantiate clones take part.
    /// </summary>
    static GameObject Prefab(string name, string tag)
    {
        GameObject template = new GameObject(name);
        template.tag = tag;
        return template;
    }

    static GameObject InScene(string name, string tag, Vector3 position)
    {
        // A live object is built like a template, then placed and added to the scene.
        GameObject live = Prefab(name, tag);
        live.transform.position = position;
        GameObject.scene.Add(live);
        return live;
    }
}
