/*
 * Checks the fight rules in two ways. Some tests set the scripts' static hit flags directly and
 * read the health text. Others tap buttons through Stage and check which Animator flags the player
 * raises. Each test resets everything with Game.Start first.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the fights rest on.</summary>
public class RuleTests
{
    /// <summary>
    /// botoncaminar gives no guard, so 700 - 10 = 690; the block and crouch buttons keep 700.
    /// </summary>
    [Theory]
    [InlineData("botonbloquear", "700")]
    [InlineData("botonsaltar", "700")]
    [InlineData("botoncaminar", "690")]
    public void A_block_or_a_crouch_keeps_hits_from_costing_health(string button, string health)
    {
        Game.Start(1);
        Stage.Press(button);
        // A blast, a knockdown and a punch land at once: 3 + 6 + 1 without a guard.
        controlador.golpeadopoder = controlador.caido = controlador.golpesimple = true;
        Stage.Wait(0.1f);
        Assert.Equal(health, Stage.playerHealth.text);
    }

    [Fact]
    public void A_blocked_blast_or_knockdown_is_not_charged_once_the_block_lapses()
    {
        Game.Start(4);
        Stage.Press("botonbloquear");
        controlador4.golpeadopoder = controlador4.caido = true;
        // 1.5 s outlasts the block, so any charge held back until it lapsed would show here.
        Stage.Wait(1.5f);
        Assert.Equal("700", Stage.playerHealth.text);
    }

    [Fact]
    public void A_knockdown_locks_the_players_attacks_for_a_second_and_a_half()
    {
        Game.Start(1);
        Stage.Wait(Time.deltaTime);
        controlador.caido = true;
        // During the knockdown a kick press raises only noqueado; 1.5 s later the same press
        // raises patada.
        Stage.Press("botoncubrir");
        Assert.True(Game.Raised(Stage.player, "noqueado"));
        Assert.False(Game.Raised(Stage.player, "patada"));
        Stage.Wait(1.5f);
        Stage.Press("botoncubrir");
        Assert.True(Game.Raised(Stage.player, "patada"));
    }

    [Fact]
    public void The_player_has_one_blast_in_flight_at_a_time()
    {
        Game.Start(1, gap: 12);
        Stage.Press("botonpoder");
        var first = GameObject.Find("poder1(Clone)");
        Stage.player.raised.Clear();
        Stage.Press("botonpoder");
        Assert.False(Game.Raised(Stage.player, "kameja"));
        // Assert.Same shows the second press spawned no new clone.
        Assert.Same(first, GameObject.Find("poder1(Clone)"));
    }

    [Fact]
    public void Taps_are_read_once_at_the_start_of_each_input_window()
    {
        Game.Start(1);
        Stage.Wait(2 * Time.deltaTime); // past the first read
        // The stub camera maps the button's world position to screen pixels, so the touch lands on
        // it.
        var button = Camera.main.WorldToScreenPoint(GameObject.Find("botoncaminar").transform.position);
        Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(button.x, button.y) } };
        Stage.Wait(Time.deltaTime);
        Input.touches = new Touch[0];
        // A tap present for one frame after the read is missed, while Stage.Press times its tap so
        // it is read.
        Assert.False(Game.Raised(Stage.player, "camina"));
        Stage.Press("botoncaminar");
        Assert.True(Game.Raised(Stage.player, "camina"));
    }

    [Fact]
    public void The_stage_edges_put_the_fighters_back()
    {
        Game.Start(1, gap: 15);
        Stage.Wait(2 * Time.deltaTime);
        // With gap 15, two frames are enough for the edges to hold the player at -5 and the
        // opponent at 6.
        Assert.Equal(-5, Game.X(Stage.player));
        Assert.Equal(6, Game.X(Stage.opponent));
    }

    [Fact]
    public void The_fighters_are_pushed_apart()
    {
        Game.Start(1, gap: 0.2f);
        Stage.Wait(0.1f);
        // Starting 0.2 apart, they stand at least one unit apart 0.1 s later.
        Assert.True(Game.X(Stage.opponent) - Game.X(Stage.player) >= 1);
    }
}
