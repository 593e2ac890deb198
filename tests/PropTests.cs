/*
 * Checks the small props one message at a time: the rotator's delayed animation, the hint's
 * self-destruction, the sprite, victory and push reactions to the player, the falling cube's sound
 * and the gizmo sphere. SceneTest sets 0.25 s per Update, which the timed cases count on.
 */
using UnityEngine;
using Xunit;

public class PropTests : SceneTest
{
    [Fact]
    public void RotatorPlaysAfterItsDelayAndAgainOnceStopped()
    {
        var rotator = Make<Rotator>();
        rotator.delay = 0.5f;
        var animation = rotator.gameObject.AddComponent<Animation>();
        rotator.gameObject.SendMessage("Start");
        rotator.gameObject.SendMessage("Update");
        rotator.gameObject.SendMessage("Update");
        Assert.False(animation.isPlaying);
        // At 0.25 s per Update, the 0.5 s reached after two Updates is not yet enough; the third
        // Update starts the animation.
        rotator.gameObject.SendMessage("Update");
        Assert.True(animation.isPlaying);
        // Once stopped, the next Update plays it again.
        animation.Stop();
        rotator.gameObject.SendMessage("Update");
        Assert.True(animation.isPlaying);
    }

    [Fact]
    public void HintIsGoneAfterTimestohide()
    {
        var hint = Make<hidetoSecond>();
        hint.timestohide = 0.5f;
        hint.gameObject.SendMessage("Update");
        // One Update is 0.25 s of 0.5, so the hint still exists; the bool conversion turns false
        // once Destroy has marked it.
        Assert.True(hint);
        hint.gameObject.SendMessage("Update");
        Assert.False(hint);
    }

    [Fact]
    public void PlayerTouchesShowTheEyeAndVictoryAndSetPush()
    {
        var player = Make<Collider2D>("Player");
        var animator = player.gameObject.AddComponent<Animator>();

        var eye = Make<changeSpriteEye>();
        var sprite = eye.gameObject.AddComponent<SpriteRenderer>();
        var eyeSprite = new Sprite();
        Set(eye, "Eye", eyeSprite);
        eye.gameObject.SendMessage("Start");
        eye.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.Same(eyeSprite, sprite.sprite);

        var flag = Make<victory>();
        var victoryGraphics = new GameObject("Victory");
        victoryGraphics.SetActive(false);
        Set(flag, "Victory", victoryGraphics);
        flag.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.True(victoryGraphics.activeSelf);

        var box = Make<TouchAvatar>();
        // The box sets the push bool on the Animator of the colliding object and clears it on
        // exit.
        box.gameObject.SendMessage("OnCollisionEnter2D", Hit(player));
        Assert.True(animator.GetBool("push"));
        box.gameObject.SendMessage("OnCollisionExit2D", Hit(player));
        Assert.False(animator.GetBool("push"));
    }

    [Fact]
    public void FallingCubeSoundsOnlyWhenMovingUp()
    {
        var cube = Make<cubeFall>();
        var body = cube.gameObject.AddComponent<Rigidbody2D>();
        var sound = cube.gameObject.AddComponent<AudioSource>();
        cube.gameObject.SendMessage("Start");
        // Falling, so no sound; only a positive vertical velocity plays it.
        body.velocity = new Vector2(0, -1);
        cube.gameObject.SendMessage("OnCollisionEnter2D", Hit(Make<Collider2D>()));
        Assert.False(sound.isPlaying);
        body.velocity = new Vector2(0, 1);
        cube.gameObject.SendMessage("OnCollisionEnter2D", Hit(Make<Collider2D>()));
        Assert.True(sound.isPlaying);
    }

    [Fact]
    public void GyzmoDrawsABlueSphereAheadOfTheObject()
    {
        var gyzmo = Make<Gyzmo>();
        gyzmo.transform.position = new Vector3(1, 2, 0);
        string drawn = Output(() => gyzmo.gameObject.SendMessage("OnDrawGizmos"));
        // The sphere is drawn half a unit along Transform.forward, which is fixed at +z, with
        // radius 0.51.
        Assert.Contains("at (1, 2, 0.5), radius 0.51", drawn);
        Assert.Equal(Color.blue, Gizmos.color);
    }
}
