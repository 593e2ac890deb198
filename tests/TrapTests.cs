/*
 * Checks the traps by sending their messages by hand at 0.25 s per Update: both arrow spawners and
 * arrow kinds, the block only kostka breaks, spikes and water against the player, both trampolines
 * and the mushroom's sprite timer. Each loop runs the same checks on both versions of a trap.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TrapTests : SceneTest
{
    [Fact]
    public void SpawnersCopyTheirArrowOnceTimeToSpawnHasPassed()
    {
        // Each spawner names its arrow field differently, so the field name travels with it.
        foreach (var (spawner, field) in new (MonoBehaviour, string)[] { (Make<ArrowSpawner>(), "myArrow"), (Make<ArrowSpawnerLeft>(), "myArrowLeft") })
        {
            var arrow = new GameObject("arrow");
            // Inactive, so GameObject.Find can only return a copy the spawner made.
            arrow.SetActive(false);
            Set(spawner, field, arrow);
            Set(spawner, "TimeToSpawn", 0.5f);
            spawner.transform.position = new Vector3(2, 3, 0);

            // 0.25 s is short of TimeToSpawn 0.5; the second Update reaches it and copies the
            // arrow to the spawner's position.
            spawner.gameObject.SendMessage("Update");
            Assert.Null(GameObject.Find("arrow"));
            spawner.gameObject.SendMessage("Update");
            var copy = GameObject.Find("arrow");
            Assert.Equal(new Vector3(2, 3, 0), copy.transform.position);
            // Destroyed so the next spawner's Find does not see this copy.
            UnityEngine.Object.Destroy(copy);
        }
    }

    [Fact]
    public void ArrowsFlyAndBreakOnAnythingButThePlayer()
    {
        var player = Make<Collider2D>("Player");
        foreach (var (arrow, direction) in new (MonoBehaviour, float)[] { (Make<ArrowFly>(), 1), (Make<ArrowFlyLeft>(), -1) })
        {
            Set(arrow, "speed", 4f);
            // Speed 4 times 0.25 s moves the arrow one unit: +1 for ArrowFly, -1 for ArrowFlyLeft.
            arrow.gameObject.SendMessage("Update");
            Assert.Equal(direction, arrow.transform.position.x);

            // Hitting the player only logs GameOver and the arrow survives; any other collider
            // destroys it.
            Assert.Equal("GameOver", Output(() => arrow.gameObject.SendMessage("OnCollisionEnter2D", Hit(player))).Trim());
            Assert.True(arrow);
            arrow.gameObject.SendMessage("OnCollisionEnter2D", Hit(Make<Collider2D>()));
            Assert.False(arrow);
        }
    }

    [Fact]
    public void OnlyKostkaBreaksTheBlockWhichGoesASecondLater()
    {
        var block = Make<BrokenCube>();
        block.anim = block.gameObject.AddComponent<Animator>();
        var sound = block.gameObject.AddComponent<AudioSource>();

        block.gameObject.SendMessage("OnCollisionEnter2D", Hit(Make<Collider2D>("Player")));
        Assert.False(block.anim.GetBool("Broke"));
        // Tag kostka sets Broke and plays the sound; the player's hit above did neither.
        block.gameObject.SendMessage("OnCollisionEnter2D", Hit(Make<Collider2D>("kostka")));
        Assert.True(block.anim.GetBool("Broke"));
        Assert.True(sound.isPlaying);
        // Three Updates are 0.75 s and the block remains; the fourth reaches 1 s and destroys it.
        for (int i = 0; i < 3; i++) block.gameObject.SendMessage("Update");
        Assert.True(block);
        block.gameObject.SendMessage("Update");
        Assert.False(block);
    }

    [Fact]
    public void SpikesSendThePlayerToTheCheckPointAndWaterReloadsTheLevel()
    {
        var player = Make<Collider2D>("Player");
        Make<CheckPointManager>().player = player.transform;
        // The spikes read the saved checkpoint, so both the trigger and the collision put the
        // player at 1, 2.
        File.WriteAllText(SavePath, "1:2:0\n");
        var spikes = Make<DieRespawn>();
        spikes.gameObject.SendMessage("Start");
        spikes.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.Equal(new Vector3(1, 2, 0), player.transform.position);
        player.transform.position = new Vector3(9, 9, 0);
        spikes.gameObject.SendMessage("OnCollisionEnter2D", Hit(player));
        Assert.Equal(new Vector3(1, 2, 0), player.transform.position);

        var water = Make<Die>();
        water.Respawn = "Level1";
        // Loaded first so a reload into Level1 shows as a change of scene name.
        SceneManager.LoadScene("finalcopy");
        // A kostka touch leaves the scene as it is; only the player makes the water load Respawn.
        water.gameObject.SendMessage("OnTriggerEnter2D", Make<Collider2D>("kostka"));
        Assert.Equal("finalcopy", SceneManager.GetActiveScene().name);
        water.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        SceneManager.LoadScene("finalcopy");
        water.gameObject.SendMessage("OnCollisionEnter2D", Hit(player));
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TrampolinesLaunchALandingPlayerOnTouchAndLeave()
    {
        var player = Make<PlayerMovement>("Player");
        player.trampolineJump = 15;
        var body = player.gameObject.AddComponent<Rigidbody2D>();
        var collider = player.gameObject.AddComponent<Collider2D>();
        foreach (var pad in new MonoBehaviour[] { Make<Trampoline>(), Make<TrampolineMushroom>() })
        {
            // Each pad gets both an Animator and a SpriteRenderer so either script finds what it
            // uses.
            pad.gameObject.AddComponent<Animator>();
            pad.gameObject.AddComponent<SpriteRenderer>();
            pad.gameObject.SendMessage("Start");
            foreach (var message in new[] { "OnCollisionEnter2D", "OnCollisionExit2D" })
            {
                // Rising (relative y 2) leaves the velocity alone on enter and on exit; landing
                // (relative y -2) sets y to trampolineJump 15 and keeps x at 3.
                body.velocity = new Vector2(3, 2);
                pad.gameObject.SendMessage(message, Hit(collider, 2));
                Assert.Equal(new Vector2(3, 2), body.velocity);
                body.velocity = new Vector2(3, -2);
                pad.gameObject.SendMessage(message, Hit(collider, -2));
                Assert.Equal(new Vector2(3, 15), body.velocity);
            }
        }
    }

    [Fact]
    public void MushroomShowsActiveForHalfASecondAfterTheLastTouch()
    {
        var mushroom = Make<TrampolineMushroom>();
        var sprite = mushroom.gameObject.AddComponent<SpriteRenderer>();
        Sprite active = new Sprite(), nonActive = new Sprite();
        Set(mushroom, "Active", active);
        Set(mushroom, "nonActive", nonActive);
        mushroom.gameObject.SendMessage("Start");
        // Touch, 0.25 s, touch again, 0.25 s: the second touch restarts the half second, so Active
        // stays until one more Update makes it 0.5 s.
        mushroom.gameObject.SendMessage("OnCollisionEnter2D", Hit(Make<Collider2D>()));
        mushroom.gameObject.SendMessage("Update");
        mushroom.gameObject.SendMessage("OnCollisionEnter2D", Hit(Make<Collider2D>()));
        mushroom.gameObject.SendMessage("Update");
        Assert.Same(active, sprite.sprite);
        mushroom.gameObject.SendMessage("Update");
        Assert.Same(nonActive, sprite.sprite);
    }
}
