/*
 * Plays each fighting move through whole levels. Each test resets the scripts' statics and seeds
 * the shared random generator with Game.Start, then drives taps with Stage.Press or Stage.Tap and
 * advances frames with Stage.Wait. Results are read from the health texts, from the Animator flags
 * each fighter has raised, from clones found by name with GameObject.Find, and from Stage.level.
 * Game.Seed picks the first seed whose leading rolls fall strictly inside the given ranges, which
 * fixes the opponent's early choices. A small gap serves close-range tests and a large one serves
 * blast tests.
 */
using UnityEngine;
using Xunit;

/// <summary>One test for each job the scripts offer, through the scenes the program builds.</summary>
public class JobTests
{
    /// <summary>
    /// Each row pairs a button's object name with the flag the player raises after one press;
    /// botoncubrir raises patada and botonsaltar raises agachar.
    /// </summary>
    [Theory]
    [InlineData("botoncubrir", "patada")]
    [InlineData("botoncaminar", "camina")]
    [InlineData("botonsaltar", "agachar")]
    [InlineData("botonatras", "atras")]
    [InlineData("bpatadaabajo", "patadaabajo")]
    [InlineData("botonbloquear", "cubrir")]
    [InlineData("botonpuño", "puño")]
    [InlineData("botonataquee", "especial")]
    [InlineData("botonpoder", "kameja")]
    public void A_tapped_button_sets_the_players_pose(string button, string pose)
    {
        Game.Start(1);
        Stage.Press(button);
        Assert.True(Game.Raised(Stage.player, pose));
    }

    [Fact]
    public void A_kick_at_close_range_costs_the_opponent_health()
    {
        Game.Start(1, gap: 1.5f, seed: Game.Seed((0, 0.2))); // the opponent's first move only steps back in place
        Stage.Press("botoncubrir");
        // Health starts at 1200, so any lower value shows the kick landed; the exact damage is not
        // pinned here.
        Assert.True(int.Parse(Stage.opponentHealth.text) < 1200);
    }

    [Fact]
    public void The_players_blast_flies_right_and_costs_the_opponent_20()
    {
        Game.Start(1, gap: 8, seed: Game.Seed((0, 0.3))); // the opponent blocks at once; the block is over when the blast arrives
        Stage.Press("botonpoder");
        // Instantiate names each copy with a (Clone) suffix, so this finds the flying blast rather
        // than the prefab it came from.
        var blast = GameObject.Find("poder1(Clone)");
        float x = blast.transform.position.x;
        Stage.Wait(Time.deltaTime);
        Assert.True(blast.transform.position.x > x);
        // Within half a second the blast reaches the opponent, 1200 - 20 = 1180, and Destroy has
        // removed the clone, so Find gives null.
        Stage.Wait(0.5f);
        Assert.Equal("1180", Stage.opponentHealth.text);
        Assert.Null(GameObject.Find("poder1(Clone)"));
    }

    [Fact]
    public void A_blast_that_misses_dies_at_the_barrier_and_the_player_may_fire_again()
    {
        Game.Start(1, seed: Game.Seed((0, 0.3)));
        enemy.salto = true; // the opponent jumps, so the blast passes its hit area
        Stage.Press("botonpoder");
        while (GameObject.Find("poder1(Clone)") != null) Stage.Wait(Time.deltaTime);
        Assert.True(Stage.time < 1); // before the player's one-second reset
        Assert.False(controlador.kameja1);
        Assert.Equal("1200", Stage.opponentHealth.text);
        // SetBool records a flag only once until the list is cleared, so without this an old
        // kameja would pass the check below.
        Stage.player.raised.Clear();
        Stage.Press("botonpoder");
        Assert.True(Game.Raised(Stage.player, "kameja"));
    }

    [Fact]
    public void The_opponents_blast_flies_left_and_costs_the_player_3()
    {
        Game.Start(1);
        GameObject blast;
        while ((blast = GameObject.Find("poder2(Clone)")) == null) Stage.Wait(Time.deltaTime);
        float x = blast.transform.position.x;
        Stage.Wait(Time.deltaTime);
        Assert.True(blast.transform.position.x < x);
        while (GameObject.Find("explosion(Clone)") == null) Stage.Wait(Time.deltaTime);
        // Two more frames after the explosion appears let the hit be counted: 700 - 3 = 697.
        Stage.Wait(2 * Time.deltaTime);
        Assert.Equal("697", Stage.playerHealth.text);
        Assert.True(Game.Raised(Stage.player, "golpeado"));
    }

    [Fact]
    public void The_opponents_low_kick_costs_the_player_health()
    {
        // The test expects a first roll between 0.4 and 0.5 to pick the low kick; 699 is 700 - 1.
        Game.Start(1, gap: 1.5f, seed: Game.Seed((0.4, 0.5)));
        Stage.Wait(0.1f);
        Assert.True(Game.Raised(Stage.opponent, "patadaabajo"));
        Assert.Equal("699", Stage.playerHealth.text);
    }

    [Fact]
    public void The_opponents_special_knocks_the_player_down_a_second_and_a_half_later()
    {
        Game.Start(1, gap: 1.5f, seed: Game.Seed((0.2, 0.4), (0, 0.2)));
        // The knockdown is checked on both sides of 1.5 s, absent at 1.4 and present at 1.6; 694
        // is 700 - 6.
        Stage.Wait(1.4f);
        Assert.True(Game.Raised(Stage.opponent, "especial"));
        Assert.False(Game.Raised(Stage.player, "noqueado"));
        Stage.Wait(0.2f);
        Assert.True(Game.Raised(Stage.player, "noqueado"));
        Assert.Equal("694", Stage.playerHealth.text);
    }

    [Theory]
    [InlineData(0.0, 0.3, "cubrir")]
    [InlineData(0.4, 0.8, "agachar")]
    [InlineData(0.8, 0.9, "kameja")]
    public void The_opponent_reacts_to_the_players_blast(double low, double high, string reaction)
    {
        // Its first two close-range moves only step back in place; the third roll is its reaction.
        Game.Start(1, gap: 3, seed: Game.Seed((0, 0.2), (0, 0.2), (low, high)));
        // 1.05 s lets the two close-range moves pass, and clearing the list drops their flags, so
        // only the reaction to the blast is checked.
        Stage.Wait(1.05f);
        Stage.opponent.raised.Clear();
        Stage.Press("botonpoder");
        Assert.True(Game.Raised(Stage.opponent, reaction));
        Assert.False(controlador.kameja);
    }

    [Fact]
    public void The_health_displays_start_each_stage_full_and_show_each_hit()
    {
        Game.Start(1);
        vidacontroles.cadena = 612; // as the last stage left them
        vidaenemy.cadena = 1000;
        // Loading level 2 right after shows both displays are back at 700 and 1200 after one
        // frame, whatever cadena held.
        Stage.Load(2);
        Stage.Wait(Time.deltaTime);
        Assert.Equal("700", Stage.playerHealth.text);
        Assert.Equal("1200", Stage.opponentHealth.text);
        controlador2.golpesimple = true;
        enemy2.golpeadopoder = true;
        Stage.Wait(2 * Time.deltaTime);
        Assert.Equal("697", Stage.playerHealth.text);
        Assert.Equal("1180", Stage.opponentHealth.text);
    }

    /// <summary>
    /// Each row gives the level, who wins and the level expected next: wins go 1 to 2, 2 to 3, 3 to
    /// 4 and 4 to 6, and a loss on level 1 goes to 5.
    /// </summary>
    [Theory]
    [InlineData(1, true, 2)]
    [InlineData(1, false, 5)]
    [InlineData(2, true, 3)]
    [InlineData(3, true, 4)]
    [InlineData(4, true, 6)]
    public void At_zero_health_the_round_ends_and_the_next_level_loads_5_seconds_later(int level, bool playerWins, int next)
    {
        Game.Start(level);
        Stage.Wait(Time.deltaTime);
        var (winner, loser) = playerWins ? (Stage.player, Stage.opponent) : (Stage.opponent, Stage.player);
        // SetHealth writes the private vida field by reflection, so the round ends without any hit
        // being played.
        Game.SetHealth(loser, 0);
        Stage.Wait(0.1f);
        Assert.True(Game.Raised(loser, "mareado"));
        Assert.True(Game.Raised(winner, "win"));
        // At 4.9 s after the knockout the level is unchanged and by 5.1 s it has switched,
        // bracketing the five-second delay.
        Stage.Wait(4.8f);
        Assert.Equal(level, Stage.level);
        Stage.Wait(0.2f);
        Assert.Equal(next, Stage.level);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void Stages_2_to_4_play_blasts_both_ways(int level)
    {
        Game.Start(level, gap: 8, seed: Game.Seed((0, 0.3)));
        Stage.Press("botonpoder");
        Assert.True(Game.Raised(Stage.opponent, "cubrir")); // its roll on the player's blast ran
        Stage.Wait(0.5f);
        Assert.Equal("1180", Stage.opponentHealth.text);
        // Waits up to 5 s in steps of 0.1 s for the opponent's blast; 691 is 700 - 9.
        for (int i = 0; i < 50 && Stage.playerHealth.text == "700"; i++) Stage.Wait(0.1f);
        Assert.Equal("691", Stage.playerHealth.text);
    }

    [Fact]
    public void Two_blasts_that_meet_destroy_each_other()
    {
        Game.Start(1);
        while (GameObject.Find("poder2(Clone)") == null) Stage.Wait(Time.deltaTime);
        // Firing once the opponent's blast exists makes the two meet in flight; unchanged 700 and
        // 1200 show neither reached a fighter.
        Stage.Press("botonpoder");
        Stage.Wait(0.3f);
        Assert.Null(GameObject.Find("poder1(Clone)"));
        Assert.Null(GameObject.Find("poder2(Clone)"));
        Assert.Equal("700", Stage.playerHealth.text);
        Assert.Equal("1200", Stage.opponentHealth.text);
    }

    [Fact]
    public void A_tap_on_Salir_quits_the_game_over_screen()
    {
        Game.Start(5);
        // The first tap lands away from the button and must not quit; the second lands where Salir
        // is drawn.
        Stage.Tap(1000, 600);
        Assert.False(Application.quit);
        Stage.Tap(145, 170);
        Assert.True(Application.quit);
    }
}
