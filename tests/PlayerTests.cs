/*
 * Runs one PlayerMovement by hand through Update and FixedUpdate with a single ground collider,
 * checking running, jumping, turning and that Jump is ignored off the ground.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    [Fact]
    public void RunsJumpsFromTheGroundAndTurns()
    {
        var player = Make<PlayerMovement>("Player");
        player.jumpingPower = 12;
        var body = player.gameObject.AddComponent<Rigidbody2D>();
        var animator = player.gameObject.AddComponent<Animator>();
        var background = new GameObject("Background");
        var groundCheck = new GameObject("GroundCheck");
        // Ground centred at y -1 with height 1 has its top at -0.5, exactly where the ground check
        // sits, so the player counts as grounded.
        groundCheck.transform.position = new Vector3(0, -0.5f, 0);
        Set(player, "rb", body);
        Set(player, "background", background);
        Set(player, "groundCheck", groundCheck.transform);
        Set(player, "groundLayer", (LayerMask)(1 << 3));
        var ground = Make<Collider2D>();
        ground.gameObject.layer = 3;
        ground.transform.position = new Vector3(0, -1, 0);
        player.gameObject.SendMessage("Start");

        Input.held.Add("right");
        Input.pressed.Add("Jump");
        player.gameObject.SendMessage("Update");
        player.gameObject.SendMessage("FixedUpdate");
        // Right held gives a horizontal axis of 1: x becomes 8 and the jump sets y to jumpingPower
        // 12.
        Assert.Equal(new Vector2(8, 12), body.velocity);
        Assert.Equal(1, animator.GetFloat("Speed"));

        Input.held.Clear();
        Input.pressed.Clear();
        Input.held.Add("left");
        player.gameObject.SendMessage("Update");
        Assert.Equal(-1, player.transform.localScale.x);
        Assert.Equal(-1, background.transform.localScale.x);

        // The ground's top is now nine units below the check, out of reach, so this Jump must
        // leave the velocity at zero.
        ground.transform.position = new Vector3(0, -10, 0);
        body.velocity = new Vector2(0, 0);
        Input.pressed.Add("Jump");
        player.gameObject.SendMessage("Update");
        Assert.Equal(0, body.velocity.y);
    }
}
