/*
 * Builds game objects by hand, adds the gameplay components and advances them with Engine.Tick,
 * TriggerEnter and TriggerExit instead of a scene. The tests cover item movement and collisions,
 * the ice area's slow-down, the player's item pickup, and the ad camera's orbit driven by a touch
 * pad. The constructor resets the engine and loads the item table before each test.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// The gameplay components, run by the engine stand-in: the host says when colliders meet.
/// </summary>
public class GameplayTests
{
    public GameplayTests()
    {
        Engine.Reset();
        ItemConfig.InitConfigs();
    }

    /// <summary>
    /// Walls and magnets here differ only by the tag on an otherwise bare collider object.
    /// </summary>
    private static Collider Tagged(string name, string tag)
    {
        var go = new GameObject(name);
        go.tag = tag;
        return go.AddComponent<BoxCollider>();
    }

    [Fact]
    public void ItemMovesBouncesOffWallsFollowsMagnetsAndReportsThePlayerItHits()
    {
        var go = new GameObject("item");
        go.AddComponent<Rigidbody>();
        go.AddComponent<SpriteRenderer>();
        var item = go.AddComponent<ItemView>();
        var walls = 0;
        item.OnHitWall += () => walls++;
        item.UpdateDisplay(ItemConfig.AllConfigs[0], new Vector3(0, 0, -3), new Vector3(1, 0, 0));

        // One 0.02 s tick moves x from 0 to 0.1, so the first item config moves 5 units per second
        // along (1, 0, 0), and z stays at -3.
        Engine.Tick(0.02f);
        Assert.Equal(0.1f, go.transform.position.x, 4);
        Assert.Equal(-3f, go.transform.position.z, 4);

        // Touching a wall raises OnHitWall once and reverses the direction, so the next tick
        // brings x from 0.1 back to 0.
        Engine.TriggerEnter(go, Tagged("wall", "wall"));
        Engine.Tick(0.02f);
        Assert.Equal(1, walls);
        Assert.Equal(0f, go.transform.position.x, 4);

        var magnet = Tagged("magnet", "magnet");
        // The magnet sits 10 units above the item, and one tick pulls the item 0.4 toward it, four
        // times the 0.1 per tick of its own motion.
        magnet.transform.position = new Vector3(0, 10, -3);
        Engine.TriggerEnter(go, magnet);
        Engine.Tick(0.02f);
        Assert.Equal(0.4f, go.transform.position.y, 3);

        var playerObj = new GameObject("player");
        var player = new Player();
        playerObj.AddComponent<PlayerView>().Attach(player);
        Player hit = null;
        item.OnHitPlayer += (p) => hit = p;
        // The collider is on an object whose PlayerView is attached to this Player, and
        // OnHitPlayer reports that same instance.
        Engine.TriggerEnter(go, playerObj.AddComponent<BoxCollider>());
        Assert.Same(player, hit);
    }

    [Fact]
    public void PlayerIsSlowedByAnotherPlayersIceAreaNotItsOwn()
    {
        var player = new Player();
        var playerObj = new GameObject("player");
        var view = playerObj.AddComponent<PlayerView>();
        view.Attach(player);

        var iceObj = new GameObject("ice");
        iceObj.tag = "slowdown";
        var collider = iceObj.AddComponent<BoxCollider>();
        iceObj.AddComponent<Rigidbody>();
        var ice = iceObj.AddComponent<IceArea>();
        ice.EffectObj = iceObj.AddComponent<ParticleSystem>();
        // Size 4 gives a 4x4x4 box. The ice belongs to a different Player, so entering it slows
        // this player by 0.5 and leaving it restores 0.
        ice.SetData(4, 0.5f, new Player());
        ice.Switch(true);
        Assert.Equal(new Vector3(4, 4, 4), ((BoxCollider)collider).size);

        Engine.TriggerEnter(playerObj, collider);
        Assert.Equal(0.5f, player.SlowDownPercent);
        Engine.TriggerExit(playerObj, collider);
        Assert.Equal(0f, player.SlowDownPercent);

        // Once the ice names this player as its owner, entering it leaves the slow-down at 0.
        ice.SetData(4, 0.5f, player);
        Engine.TriggerEnter(playerObj, collider);
        Assert.Equal(0f, player.SlowDownPercent);

        var itemObj = new GameObject("item");
        itemObj.AddComponent<Rigidbody>();
        itemObj.AddComponent<SpriteRenderer>();
        var actor = new ItemActor();
        // The pickup also works from the player side: OnHitItem reports the ItemActor attached to
        // the touched item's view.
        itemObj.AddComponent<ItemView>().Attach(actor);
        ItemActor hitItem = null;
        view.OnHitItem += (i) => hitItem = i;
        Engine.TriggerEnter(playerObj, itemObj.AddComponent<BoxCollider>());
        Assert.Same(actor, hitItem);
    }

    private static PointerEventData At(float x, float y)
    {
        var data = new PointerEventData();
        data.position = new Vector2(x, y);
        return data;
    }

    private static float Angle(Transform camera)
    {
        // Unity's Y rotation is clockwise seen from above: (10, 0, 0) turned 5 degrees ends at z < 0.
        return (float)(Math.Atan2(-camera.position.z, camera.position.x) * 180 / Math.PI);
    }

    [Fact]
    public void AdCameraTurnsFiveDegreesAboutTheTargetWhenTheTouchChanges()
    {
        var target = new GameObject("target");
        var pad = new GameObject("pad").AddComponent<SimpleTouchPad>();
        var cameraObj = new GameObject("camera");
        cameraObj.transform.position = new Vector3(10, 0, 0);
        var adCamera = cameraObj.AddComponent<AdCamera>();
        adCamera.target = target;
        adCamera.touchPad = pad;

        // With no touch, one tick keeps the camera at angle 0 facing the target at the origin,
        // which is along -x.
        Engine.Tick(0.02f);
        Assert.Equal(0f, Angle(cameraObj.transform), 3);
        Assert.Equal(-1f, cameraObj.transform.forward.x, 3);

        // A 50-unit upward drag turns the camera 5 degrees about the target while keeping its
        // 10-unit distance and its facing on the target.
        pad.OnPointerDown(At(0, 0));
        pad.OnDrag(At(0, 50));
        Engine.Tick(0.02f);
        Engine.Tick(0.02f);
        Assert.Equal(5f, Angle(cameraObj.transform), 3);
        Assert.Equal(10f, cameraObj.transform.position.magnitude, 3);
        var toTarget = (target.transform.position - cameraObj.transform.position).normalized;
        Assert.Equal(toTarget.x, cameraObj.transform.forward.x, 3);
        Assert.Equal(toTarget.z, cameraObj.transform.forward.z, 3);

        // Dragging below the start returns the camera to 0. Releasing the pointer changes the
        // touch again, and the angle goes back to 5.
        pad.OnDrag(At(0, -50));
        Engine.Tick(0.02f);
        Assert.Equal(0f, Angle(cameraObj.transform), 3);
        pad.OnPointerUp(At(0, -50));
        Engine.Tick(0.02f);
        Assert.Equal(5f, Angle(cameraObj.transform), 3);
    }
}
