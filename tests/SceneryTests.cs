/*
 * Checks scenery and effect scripts by stepping whole frames with a known delta, then comparing
 * positions, rotations and physics flags against worked values. CFX_Demo_RotateCamera.rotating is
 * a static flag, so the test that clears it sets it back right away.
 */
using UnityEngine;
using Xunit;

public class SceneryTests : EngineTest
{
    [Fact]
    public void HelicopterDriftsBackWithSpinningBladesAndTheCameraWatchesTheInjured()
    {
        var helicopter = Add<PropellerMovement>();
        helicopter._largePropeller = Go("large");
        helicopter._smallPropeller = Go("small");
        var camera = Add<CameraLookAtInjured>();
        camera._injuredPerson = Go("injured");
        camera._injuredPerson.transform.position = new Vector3(0, 0, 10);
        // With a 1 s frame the helicopter moves to z = -6, a drift of 6 units per second, and the
        // large blade turns to 180° about y. The second frame doubles the drift to z = -12.
        Host.Frame(1);
        AssertNear(new Vector3(0, 0, -6), helicopter.transform.position);
        AssertNear(new Vector3(0, 180, 0), helicopter._largePropeller.transform.eulerAngles);
        // The camera is at x = -1 after the first second and past -1.9 after the second, and its
        // forward vector points at the injured person at (0, 0, 10).
        AssertNear(new Vector3(-1, 0, 0), camera.transform.position);
        var towards = camera._injuredPerson.transform.position - camera.transform.position;
        AssertNear(towards / towards.magnitude, camera.transform.rotation * Vector3.forward);
        Host.Frame(1);
        Assert.True(camera.transform.position.x < -1.9f);
        AssertNear(new Vector3(0, 0, -12), helicopter.transform.position);
    }

    [Fact]
    public void PlayerEnteringDropsTheFirstThreeStones()
    {
        var trap = Add<RollingStone>();
        trap.stones = new GameObject[4];
        for (int i = 0; i < 4; i++) (trap.stones[i] = Go("stone" + i)).AddComponent<Rigidbody>().isKinematic = true;
        // A trigger entered by an object other than the car leaves every stone kinematic.
        trap.gameObject.SendMessage("OnTriggerEnter", Go("bird").AddComponent<BoxCollider>());
        Assert.True(trap.stones[0].GetComponent<Rigidbody>().isKinematic);
        trap.gameObject.SendMessage("OnTriggerEnter", Car().GetComponent<Collider>());
        // Stones 0 to 2 lose isKinematic and can fall, while stone 3 stays held.
        for (int i = 0; i < 4; i++) Assert.Equal(i == 3, trap.stones[i].GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void MedicCallsSoundAfterTwoAndFourSeconds()
    {
        var sounding = Add<SoundingMedic>();
        sounding.gameObject.AddComponent<AudioSource>().enabled = false;
        var needing = Add<INeedMedic>();
        needing.gameObject.AddComponent<AudioSource>().enabled = false;
        Host.Frame(0);
        // The SoundingMedic source must switch on between 1.9 s and 2.1 s, and the INeedMedic
        // source between 3.9 s and 4.1 s.
        Run(1.9);
        Assert.False(sounding.GetComponent<AudioSource>().enabled);
        Run(0.2);
        Assert.True(sounding.GetComponent<AudioSource>().enabled);
        Run(1.8);
        Assert.False(needing.GetComponent<AudioSource>().enabled);
        Run(0.2);
        Assert.True(needing.GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void WheelLogsWhatItHitsAndSetPositionMovesTheCarKinematic()
    {
        var wheel = Add<WheelColliderDetector>();
        // The wheel's log line must name the object it struck, here kerb.
        Assert.Contains("kerb", Output(() => wheel.gameObject.SendMessage("OnCollisionEnter", Hit(Go("kerb"), Vector3.zero))));
        var car = Car();
        var spawn = Go("spawn").transform;
        spawn.position = new Vector3(5, 1, 7);
        // setPosition moves the car to the spawn transform's position and makes its body
        // kinematic.
        car.GetComponent<VehicleController>().setPosition(spawn);
        AssertNear(spawn.position, car.transform.position);
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void LoopedEffectStopsAfterItsDurationAndAgainWhenReEnabled()
    {
        var effect = Go("effect", false);
        var stop = effect.AddComponent<CFX_AutoStopLoopedEffect>();
        var translate = effect.AddComponent<CFX_Demo_Translate>();
        stop.effectDuration = 1;
        // Activating the object starts the one-second timer. At 0.9 s both the particles and the
        // translate component still run; at 1.1 s both have stopped.
        effect.SetActive(true);
        Run(0.9);
        Assert.True(effect.GetComponent<ParticleSystem>().isPlaying);
        Assert.True(translate.enabled);
        Run(0.2);
        Assert.False(effect.GetComponent<ParticleSystem>().isPlaying);
        Assert.False(translate.enabled);
        // Turning translate back on by hand lasts, because the spent timer does not stop it again.
        // Only deactivating and reactivating the object restarts the one-second stop.
        translate.enabled = true;
        Run(1);
        Assert.True(translate.enabled);
        effect.SetActive(false);
        effect.SetActive(true);
        Run(1.1);
        Assert.False(translate.enabled);
    }

    [Fact]
    public void DemoEffectsTurnAndMoveAsSet()
    {
        var random = Go("random", false).AddComponent<CFX_Demo_RandomDir>();
        random.min = new Vector3(10, 20, 30);
        random.max = new Vector3(40, 50, 60);
        random.gameObject.SetActive(true);
        // Each Euler angle lands inside its own min/max pair: x in 10–40, y in 20–50 and z in
        // 30–60.
        var angles = random.transform.eulerAngles;
        Assert.InRange(angles.x, 10, 40);
        Assert.InRange(angles.y, 20, 50);
        Assert.InRange(angles.z, 30, 60);

        var translate = Add<CFX_Demo_Translate>();
        var camera = Add<CFX_Demo_RotateCamera>();
        camera.rotationCenter = Go("centre").transform;
        camera.rotationCenter.position = new Vector3(0, 0, 5);
        camera.transform.position = new Vector3(10, 0, 5);
        // In a 1 s frame, translate moves 30 units along z. The camera, 10 units from a centre at
        // (0, 0, 5), ends near (10·cos 30°, 0, 5 − 10·sin 30°), which is about (8.66, 0, 0).
        Host.Frame(1);
        AssertNear(new Vector3(0, 0, 30), translate.transform.position);
        // 30 degrees around the centre, 10 units away
        AssertNear(new Vector3(8.66f, 0, 0), camera.transform.position);
        // With rotating cleared, the camera must stay put for a whole frame. The flag is static,
        // so it is restored before the assertion and later tests still see it set.
        CFX_Demo_RotateCamera.rotating = false;
        Host.Frame(1);
        CFX_Demo_RotateCamera.rotating = true;
        AssertNear(new Vector3(8.66f, 0, 0), camera.transform.position);
    }
}
