/*
 * Exercises the hazard components by building bare game objects, wiring their fields, sending
 * collision or trigger messages straight to them and then stepping the clock to see what follows.
 * Each hazard that ends a level is finished with AssertFailsAfter, so every such test ends by
 * checking the same frozen, silent state. A blast is located afterwards by its clone name, and the
 * car is told apart from other colliders by which object hits, not by where.
 */
using UnityEngine;
using Xunit;

public class HazardTests : EngineTest
{
    /// <summary>
    /// Adds the renderer and box collider that the blast tests later expect to be disabled. The
    /// caller adds the behaviour component itself.
    /// </summary>
    static GameObject Hazard(string name)
    {
        var hazard = Go(name);
        hazard.AddComponent<MeshRenderer>();
        hazard.AddComponent<BoxCollider>();
        return hazard;
    }

    /// <summary>The fail panel opens after the slow motion's real seconds, with time frozen and sound off.</summary>
    static void AssertFailsAfter(double seconds, GameObject failPanel)
    {
        // Samples 0.2 s before and 0.2 s after the expected delay, so the panel must open inside
        // that 0.4 s window. For the barrel's 1/0.3 ≈ 3.33 s, the checks fall near 3.13 s and 3.53
        // s.
        Run(seconds - 0.2);
        Assert.False(failPanel.activeSelf);
        Run(0.4);
        Assert.True(failPanel.activeSelf);
        // Time scale and listener volume are read only after the panel is open, so they show the
        // state the fail path leaves behind.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void BarrelHitByTheCarBlastsAndFailsTheLevelAfterTheSlowMotion()
    {
        var barrel = Hazard("barrel").AddComponent<BarrelExplode>();
        barrel._blastEffect = Go("Blast");
        barrel._buttonHandler = Buttons();
        barrel.levelFailPanel = Go("fail", false);
        var car = Car();

        // A collision with something other than the car must leave the barrel intact, which the
        // renderer check confirms before the real hit.
        barrel.gameObject.SendMessage("OnCollisionEnter", Hit(Go("rock"), Vector3.zero));
        Assert.True(barrel.GetComponent<MeshRenderer>().enabled);

        // The contact point (1, 2, 3) passed here is where the blast clone is expected to appear,
        // as checked a few lines below.
        barrel.gameObject.SendMessage("OnCollisionEnter", Hit(car, new Vector3(1, 2, 3)));
        Assert.False(barrel.GetComponent<MeshRenderer>().enabled);
        Assert.False(barrel.GetComponent<BoxCollider>().enabled);
        // An upward velocity shows that the blast threw the car, and the enabled audio source
        // shows that its sound was switched on.
        Assert.True(car.GetComponent<Rigidbody>().velocity.y > 0);
        Assert.True(car.GetComponent<AudioSource>().enabled);
        AssertNear(new Vector3(1, 2, 3), Host.objects.Find(o => o.name == "Blast(Clone)").transform.position);
        Assert.Equal(0.3f, Time.timeScale);
        // One second of game time at a 0.3 time scale is 1/0.3 ≈ 3.33 real seconds, which is the
        // figure handed to the helper.
        AssertFailsAfter(1 / 0.3, barrel.levelFailPanel);
        Assert.False(barrel._buttonHandler._pauseButton.activeSelf);
    }

    [Fact]
    public void MineBlinksEachSecondAndBlastsTheCarOnly()
    {
        var mine = Hazard("mine").AddComponent<MineBomb>();
        mine._light = Go("light");
        mine._blastEffect = Go("Blast");
        mine._buttonHandler = Buttons();
        mine._levelFailPanel = Go("fail", false);
        var car = Car();
        // The light starts off and is sampled once per second: on after 1 s, off again after 2 s.
        Assert.False(mine._light.activeSelf);
        Run(1);
        Assert.True(mine._light.activeSelf);
        Run(1);
        Assert.False(mine._light.activeSelf);

        // A collision with something other than the car must not start slow motion, so the time
        // scale stays at 1.
        mine.gameObject.SendMessage("OnCollisionEnter", Hit(Go("rock"), Vector3.zero));
        Assert.Equal(1, Time.timeScale);
        mine.gameObject.SendMessage("OnCollisionEnter", Hit(car, Vector3.up));
        Assert.False(mine.GetComponent<MeshRenderer>().enabled);
        Assert.True(car.GetComponent<Rigidbody>().velocity.y > 0);
        Assert.NotNull(Host.objects.Find(o => o.name == "Blast(Clone)"));
        // Unlike the barrel, the mine's fail panel is expected at 5 real seconds.
        AssertFailsAfter(5, mine._levelFailPanel);
    }

    [Fact]
    public void SpikesFailAfterTheSlowMotionAndTheirLightsBlink()
    {
        var spikes = Go("spikes").AddComponent<TireBusting>();
        // The audio source starts disabled so the assertion below can tell that the trigger
        // enabled it.
        spikes.gameObject.AddComponent<AudioSource>().enabled = false;
        spikes._buttonHandler = Buttons();
        spikes._levelFailPanel = Go("fail", false);
        // Spikes react to the car's collider entering a trigger rather than to a collision.
        spikes.gameObject.SendMessage("OnTriggerEnter", Car().GetComponent<Collider>());
        Assert.True(spikes.GetComponent<AudioSource>().enabled);
        Assert.Equal(0.3f, Time.timeScale);
        AssertFailsAfter(5, spikes._levelFailPanel);

        Host.Reset();
        // The blinking lights are checked after a host reset, separately from the spikes above.
        var lights = Add<RoadSpikeLightning>();
        lights._light1 = Go("1", false);
        lights._light2 = Go("2", false);
        lights._light3 = Go("3", false);
        lights._light4 = Go("4", false);
        // After the first frame the fourth light is on; light 1 is then sampled at 0.6 s, when it
        // is off, and at 1.2 s, when it is back on.
        Host.Frame(0);
        Assert.True(lights._light4.activeSelf);
        Run(0.6);
        Assert.False(lights._light1.activeSelf);
        Run(0.6);
        Assert.True(lights._light1.activeSelf);
    }

    [Fact]
    public void PlaneTouchFailsAtOnceOnlyForTouchFailed()
    {
        var plane = Add<PlaneTouch>();
        plane.LevelFailed = Go("fail", false);
        // Only the tag decides here: the untagged road leaves the panel hidden, while the wing
        // tagged TouchFailed opens it at once with time stopped and no slow-motion wait.
        plane.gameObject.SendMessage("OnCollisionEnter", Hit(Go("road"), Vector3.zero));
        Assert.False(plane.LevelFailed.activeSelf);
        var wing = Go("wing");
        wing.tag = "TouchFailed";
        plane.gameObject.SendMessage("OnCollisionEnter", Hit(wing, Vector3.zero));
        Assert.True(plane.LevelFailed.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void MissilesWaitThreeSecondsThenFlyAndTheChaserFollowsTheCar()
    {
        var car = Car();
        var missile = Add<MissileControl>();
        missile.gameObject.AddComponent<AudioSource>().enabled = false;
        missile._missileSmoke = Go("smoke");
        missile._missileFireFlare = Go("flare");
        var chaser = Add<LookAtChaserMissile>();
        chaser._targetCar = car;
        // The car is placed far along +x, so the chaser's pursuit shows up as a positive x with y
        // and z unchanged.
        car.transform.position = new Vector3(1000, 0, 0);
        chaser._missileSmoke = Go("smoke");
        chaser._missileFireFlare = Go("flare");
        Host.Frame(0);
        // Both missiles stay at the origin with smoke off through 2.9 s, and they have launched by
        // 3.2 s.
        Run(2.9);
        Assert.False(missile._missileSmoke.activeSelf);
        AssertNear(Vector3.zero, missile.transform.position);
        AssertNear(Vector3.zero, chaser.transform.position);
        Run(0.3);
        Assert.True(missile._missileSmoke.activeSelf);
        Assert.True(missile.GetComponent<AudioSource>().enabled);
        var flown = missile.transform.position;
        var chased = chaser.transform.position;
        Assert.True(chased.x > 0);
        AssertNear(new Vector3(chased.x, 0, 0), chased);
        // Moving the car 1000 units along +z tests whether the missiles turn. Over the next second
        // both advance exactly 170 units along z, so the chaser has swung from +x to +z and the
        // plain missile keeps its course.
        car.transform.position = chased + new Vector3(0, 0, 1000);
        Run(1);
        AssertNear(flown + new Vector3(0, 0, 170), missile.transform.position);
        AssertNear(chased + new Vector3(0, 0, 170), chaser.transform.position);
    }

    [Fact]
    public void PlayerMissileHittingTheTruckBlastsThenShowsFireAfterTheSlowMotion()
    {
        var truck = Add<BelowCarWithMissile>();
        truck.gameObject.AddComponent<Rigidbody>();
        truck.gameObject.AddComponent<AudioSource>().enabled = false;
        truck._blast = Go("blast", false);
        truck._fire = Go("fire", false);
        Host.Frame(0);
        // A hit from an untagged object leaves the blast hidden; only the Player-tagged missile
        // sets it off.
        truck.gameObject.SendMessage("OnCollisionEnter", Hit(Go("rock"), Vector3.zero));
        Assert.False(truck._blast.activeSelf);

        var missile = Go("missile");
        missile.tag = "Player";
        truck.gameObject.SendMessage("OnCollisionEnter", Hit(missile, Vector3.zero));
        Assert.True(truck._blast.activeSelf);
        // The truck deactivates the missile that struck it.
        Assert.False(missile.activeSelf);
        Assert.True(truck.GetComponent<AudioSource>().enabled);
        // Fire must appear between 4.8 s and 5.2 s after the hit, and by then the time scale reads
        // 1 again.
        Run(4.8);
        Assert.False(truck._fire.activeSelf);
        Run(0.4);
        Assert.True(truck._fire.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
