/*
 * Every test drives the game only through Host.Command, the same text commands the host reads, and
 * then checks the shared scene, the scripts' statics and the printed labels. The constructor
 * reloads mainLevel before each test, and the helpers count, locate and tally objects by name or
 * tag. Game time advances in fixed steps of 0.02 s, so "frames 50" is one second. Commands go
 * through Host.Command's catch, so a failing command prints an error instead of throwing, and the
 * test fails only on its assertions.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

//Every test plays a fresh mainLevel through the host's own commands; the scene and the scripts' statics are shared,
//so the tests stay in this one class, which xunit runs one test at a time
public class GameTests
{
    public GameTests()
    {
        // Held inputs are static and outlive a test, so a Fire or Vertical left at 1 would
        // otherwise keep acting in the next test.
        Input.held.Clear();
        MainLevel.Load();
    }

    static void Run(params string[] lines)
    {
        foreach (string line in lines)
            Host.Command(line);
    }

    static int Count(string name)
    {
        return GameObject.scene.Count(live => live.name == name);
    }

    static Transform Place(string name)
    {
        // GameObject.Find returns the earliest match in scene order, and clones are appended as
        // they are made, so this is the oldest object of that name; it throws if there is none.
        return GameObject.Find(name).transform;
    }

    static int Ores()
    {
        return GameObject.scene.Count(live => live.tag == "Ore");
    }

    static int OreCount()
    {
        // Adds up the nine ore counters, so a pickup test can check that exactly one of them went
        // up by one.
        return Player.Copper + Player.Silver + Player.Gold + Player.Diamond + Player.Uranium
            + Player.Silicon + Player.Crystal + Player.Magnesium + Player.Fluorite;
    }

    static string[] Labels()
    {
        // Output is captured only for the show command and is put back before returning, so later
        // commands print normally again.
        TextWriter screen = Console.Out;
        StringWriter drawn = new StringWriter();
        Console.SetOut(drawn);
        Run("show");
        Console.SetOut(screen);
        // GUI.Label writes lines starting with "label"; the per-name position lines that show also
        // prints are dropped.
        return drawn.ToString().Split('\n').Where(line => line.StartsWith("label")).ToArray();
    }

    //Fires two stream laser shots and breaks the first small asteroid with the first of them
    static void ShootAsteroid()
    {
        // Four frames are 0.08 s of held Fire; the hit names the oldest small asteroid and the
        // oldest laser clone, so the first shot does the breaking.
        Run("click streamLaserObject", "key Fire 1", "frames 4", "key Fire 0", "hit smallAsteroid(Clone) streamLaser(Clone)");
    }

    [Fact]
    public void ShipFliesAlongItsNoseAndTurns()
    {
        Transform ship = Place("playerShip");
        Rigidbody2D body = ship.gameObject.GetComponent<Rigidbody2D>();
        // Fifty frames of thrust are one second; the extra frame with the key released lets the
        // test compare the body's velocity with Player.speedVector after thrust stops.
        Run("key Vertical 1", "frames 50", "key Vertical 0", "frames 1");
        Assert.True(ship.position.y > 0.4f);
        Assert.Equal(0, ship.position.x, 4);
        Assert.Equal(body.velocity, Player.speedVector);

        Run("key Horizontal 1", "frames 30", "key Horizontal 0");
        // Thirty frames of turning leave the ship's up vector along +x to four decimals, so the
        // following thrust should build velocity along x alone.
        Assert.Equal(1, ship.up.x, 4);
        Run("key Vertical 1", "frames 50");
        Assert.Equal(1, body.velocity.x, 4);
        Assert.True(ship.position.x > 0);
    }

    [Fact]
    public void FieldSpawnsAheadAndDespawnsBehind()
    {
        Func<GameObject, bool> inField = live => live.name.Contains("Star") || live.name.Contains("Asteroid");
        Assert.Equal(100, Count("smallStar(Clone)") + Count("mediumStar(Clone)"));
        Assert.Equal(40, Count("smallAsteroid(Clone)") + Count("mediumAsteroid(Clone)"));

        // 170 frames are 3.4 s of flying forward; afterwards every star and asteroid must sit
        // inside the spawn range from 0 to 20 in y.
        Run("key Vertical 1", "frames 170");
        Assert.Equal(new Vector2(0, 20), Player.spawnRangeY);
        Assert.Equal(new Vector2(-10, 10), Player.spawnRangeX);
        Assert.All(GameObject.scene.Where(inField), live => Assert.InRange(live.transform.position.y, 0, 20));
        Assert.True(GameObject.scene.Where(inField).Count(live => live.transform.position.y >= 10) >= 70);
    }

    [Fact]
    public void ClickEquipsAWeaponAndClickingAgainStoresIt()
    {
        Vector3 slot = Place("singleBlastObject").position;
        Run("click singleBlastObject");
        // Equipping moves the item's object onto the energyEquip slot; a second click must return
        // it to the position saved in slot.
        Assert.Equal(Place("energyEquip").position, Place("singleBlastObject").position);
        Assert.Equal(1, itemStorage.energyEquip);
        Assert.Equal("singleBlast", projectileSpawn.EnergyWeapon.name);
        Assert.Equal(1f, projectileSpawn.energyFireRate);
        Assert.Equal(0, projectileSpawn.energySplit);

        Run("click singleBlastObject");
        Assert.Equal(slot, Place("singleBlastObject").position);
        Assert.Equal(0, itemStorage.energyEquip);
    }

    [Fact]
    public void FireSpawnsEachEquippedWeaponAndProjectilesFlyUntilTheirLifeEnds()
    {
        Run("click dualBlastObject", "click smallMissileObject", "key Fire 1", "frames 1", "key Fire 0");
        Assert.Equal(3, Count("dualBlast(Clone)"));
        Assert.Equal(1, Count("smallMissile(Clone)"));

        Transform missile = Place("smallMissile(Clone)");
        Run("frames 10");
        Assert.True(missile.position.y > 0);
        Run("frames 100");
        // Projectiles are removed in EndFrame once Time.time reaches their destroyTime; 110 frames
        // are 2.2 s after the shot.
        Assert.Equal(0, Count("dualBlast(Clone)") + Count("smallMissile(Clone)"));

        //A shot keeps its launch heading while the ship turns, and slows as the ship turns away from it
        Run("key Vertical 1", "frames 60", "key Vertical 0", "key Fire 1", "frames 1", "key Fire 0");
        missile = Place("smallMissile(Clone)");
        float y = missile.position.y;
        Run("frames 5");
        float ahead = missile.position.y - y;
        Run("key Horizontal 1", "frames 30", "key Horizontal 0");
        y = missile.position.y;
        Run("frames 5");
        // The missile keeps x at 0 while the ship turns, and its gain in y over five frames must
        // be smaller than before the turn.
        Assert.Equal(0, missile.position.x, 4);
        Assert.True(missile.position.y - y < ahead);
    }

    [Fact]
    public void ProjectileBreaksAnAsteroidIntoPiecesDustAndOneOre()
    {
        GameObject asteroid = GameObject.Find("smallAsteroid(Clone)");
        ShootAsteroid();
        // Host.Hit ends with EndFrame, and Destroy without a delay sets destroyTime to the current
        // time, so the asteroid is gone right after the hit command.
        Assert.DoesNotContain(asteroid, GameObject.scene);
        Assert.Equal(1, Count("streamLaser(Clone)"));
        Assert.InRange(Count("asteroidPieceSmall1(Clone)"), 3, 8);
        Assert.Equal(51, Count("particleDust(Clone)"));
        Assert.Equal(51, Count("weaponDust(Clone)"));
        Assert.Equal(11, Count("weaponParticle(Clone)"));
        Assert.Equal(1, Ores());

        Transform piece = Place("asteroidPieceSmall1(Clone)");
        Vector3 start = piece.position;
        Run("frames 10");
        Assert.NotEqual(start, piece.position);
    }

    [Fact]
    public void AsteroidHittingTheShipBreaksItIntoDebrisAndDropsNoOre()
    {
        Run("hit smallAsteroid(Clone) playerShip");
        // As with the asteroid, the ship is removed by the EndFrame that follows the hit, not by
        // playing a frame.
        Assert.Null(GameObject.Find("playerShip"));
        Assert.InRange(Count("shipParticle(Clone)"), 101, 300);
        Assert.Equal(51 + 201, Count("particleDust(Clone)"));
        Assert.Equal(0, Ores());
    }

    [Fact]
    public void TouchingAnOrePicksItUpAndShowsItsCount()
    {
        ShootAsteroid();
        string ore = GameObject.scene.Single(live => live.tag == "Ore").name;
        int count = OreCount();
        string[] before = Labels();
        Run("hit " + ore + " playerShip");
        Assert.Equal(count + 1, OreCount());
        Assert.Equal(0, Ores());
        // Exactly one label line must be new after the pickup; the comparison uses whole captured
        // lines, so labels that stay unchanged cancel out.
        Assert.Single(Labels().Except(before));
    }

    [Fact]
    public void RestartReloadsMainLevel()
    {
        // A level asked for is loaded only in EndFrame, so one frame with Restart held is enough
        // to reload mainLevel before the checks.
        Run("key Vertical 1", "frames 20", "click singleBlastObject", "key Vertical 0", "key Restart 1", "frames 1", "key Restart 0");
        Assert.Equal(1, Count("playerShip"));
        Assert.Equal(new Vector3(0, 0, 0), Place("playerShip").position);
        Assert.Equal(new Vector3(-4, -12, 0), Place("singleBlastObject").position);
        Assert.Equal(0, itemStorage.energyEquip);
        Assert.Equal(100, Count("smallStar(Clone)") + Count("mediumStar(Clone)"));
    }

    [Fact]
    public void StorageMarksStartingSlotsAndStoresIntoTheFirstOpenOne()
    {
        Assert.Equal(new[] { 1, 1, 1, 1, 0, 0, 0, 0 }, itemStorage.itemArray);
        itemStorage storage = GameObject.Find("bottomGUI").GetComponent<itemStorage>();
        // The first open slot is the first 0 in itemArray: index 4 at start, 0 once the two clicks
        // have taken items out of storage.
        Assert.Equal(4, storage.openSlot());

        Run("click smallMissileObject", "click singleBlastObject");
        Assert.Equal(0, storage.openSlot());
        Run("click smallMissileObject");
        // Storing into index 0 puts the item at storageSlot1, so slot objects are numbered from 1.
        Assert.Equal(Place("storageSlot1").position, Place("smallMissileObject").position);
        Assert.Equal(1, itemStorage.itemArray[0]);
    }

    [Fact]
    public void OnlyOneEnergyWeaponIsEquippedAtATime()
    {
        Vector3 dualSlot = Place("dualBlastObject").position;
        Run("click singleBlastObject", "click dualBlastObject");
        Assert.Equal(dualSlot, Place("dualBlastObject").position);
        Assert.Equal("singleBlast", projectileSpawn.EnergyWeapon.name);

        Run("click singleBlastObject", "click dualBlastObject");
        Assert.Equal(Place("energyEquip").position, Place("dualBlastObject").position);
        Assert.Equal("dualBlast", projectileSpawn.EnergyWeapon.name);
    }

    [Fact]
    public void FireRateAllowsAnotherShotOnlyOnceTheRateHasPassed()
    {
        Run("click singleBlastObject", "key Fire 1", "frames 40");
        // With singleBlast's fire rate of 1 s, 40 frames (0.8 s) allow only the first shot; 20
        // more frames (1.2 s in all) allow a second.
        Assert.Equal(1, Count("singleBlast(Clone)"));
        Run("frames 20");
        Assert.Equal(2, Count("singleBlast(Clone)"));
    }

    [Fact]
    public void TouchesByNeitherProjectileNorOreBreakOrTakeNothing()
    {
        ShootAsteroid();
        int asteroids = Count("smallAsteroid(Clone)"), pieces = Count("asteroidPieceSmall1(Clone)"), count = OreCount();
        // A piece touching an asteroid involves neither a projectile nor an ore, so nothing may
        // break and the single ore stays.
        Run("hit smallAsteroid(Clone) asteroidPieceSmall1(Clone)");
        Assert.Equal(asteroids, Count("smallAsteroid(Clone)"));
        Assert.Equal(pieces, Count("asteroidPieceSmall1(Clone)"));
        Assert.Equal(1, Ores());

        Run("hit playerShip streamLaser(Clone)");
        Assert.Equal(count, OreCount());
        Assert.Equal(1, Count("streamLaser(Clone)"));
    }

    [Fact]
    public void SmallAsteroidPieceBreaksIntoDustOnly()
    {
        ShootAsteroid();
        int pieces = Count("asteroidPieceSmall1(Clone)");
        Run("hit asteroidPieceSmall1(Clone) streamLaser(Clone)");
        Assert.Equal(pieces - 1, Count("asteroidPieceSmall1(Clone)"));
        Assert.Equal(0, Count("asteroidPiece1(Clone)"));
        // The 51 dust clones from breaking the asteroid stay; breaking one small piece must add 16
        // more and no larger piece.
        Assert.Equal(51 + 16, Count("particleDust(Clone)"));
        Assert.Equal(1, Ores());
    }
}
