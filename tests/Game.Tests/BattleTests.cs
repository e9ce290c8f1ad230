/*
 * Plays the battle flow end to end against the in-process game server through a TestClient socket.
 * Each test takes a free port and starts a host inside a using block, so the host is disposed even
 * when an assertion throws. It then logs in its own account and closes the client in a finally
 * block. Login and StartCasualBattle share the setup steps. The three tests then check the turn
 * winners and the end of the game, a surrender, and the refusal of a ranked queue when the player
 * has no energy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Sproto;
using Xunit;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

/// <summary>
/// Battle rules on the in-process stand-in server, through its matchmaking and battle handlers:
/// a bare socket speaks the client's wire format (the program's Protocol and SprotoType), so the
/// client singletons the job tests share are left alone.
/// </summary>
[Collection("Engine")]
public class BattleTests
{
    /// <summary>
    /// Sends the login request, then reads the base-info push to get this player's id. The tests
    /// later use that id to tell their own profile from the opponent's.
    /// </summary>
    static TestClient Login(int port, string account, out long id)
    {
        TestClient client = new TestClient(port);
        client.Call<Protocol.c2s.system_login, C2S.system_login.response>(new C2S.system_login.request { account_id = account, version = "0.0.1" });
        id = client.Next<Protocol.s2c.system_notify_player_base_info, S2C.system_notify_player_base_info.request>().base_info.player_id;
        return client;
    }

    /// <summary>
    /// Casual queue, the stand-in opponent after its wait, agree, standby; returns the startup.
    /// </summary>
    static S2C.gameplay_startup.request StartCasualBattle(TestClient client)
    {
        // Each request here is sent only after the push that comes before it has been read. The
        // agree and standby requests carry a null request body.
        Assert.True(client.Call<Protocol.c2s.matchmaking_normal_begin_match, C2S.matchmaking_normal_begin_match.response>(new C2S.matchmaking_normal_begin_match.request()).result);
        client.Next<Protocol.s2c.matchmaking_normal_require_confirm_match, S2C.matchmaking_normal_require_confirm_match.request>();
        Assert.True(client.Call<Protocol.c2s.matchmaking_normal_confim_agree, C2S.matchmaking_normal_confim_agree.response>(null).result);
        S2C.gameplay_startup.request startup = client.Next<Protocol.s2c.gameplay_startup, S2C.gameplay_startup.request>();
        Assert.True(client.Call<Protocol.c2s.gameplay_standby, C2S.gameplay_standby.response>(null).result);
        return startup;
    }

    [Fact]
    public void TurnGoesToHigherPowerAndTwoLostTurnsEndTheGame()
    {
        // FreePort gives this test a port of its own, so its server does not share one with the
        // other tests.
        int port = GameServer.GameServerHost.FreePort();
        using (GameServer.GameServerHost.Start(port))
        {
            long me;
            TestClient client = Login(port, "battle-rules", out me);
            try
            {
                StartCasualBattle(client);
                // Confirms the opening hand, then chooses the first leader offered, before the
                // loop starts reading the pushes of the turns.
                Assert.True(client.Call<Protocol.c2s.gameplay_confirm_init_card, C2S.gameplay_confirm_init_card.response>(null).result);
                S2C.gameplay_require_select_leader.request leaders = client.Next<Protocol.s2c.gameplay_require_select_leader, S2C.gameplay_require_select_leader.request>();
                Assert.True(client.Call<Protocol.c2s.gameplay_select_leader, C2S.gameplay_select_leader.response>(
                    new C2S.gameplay_select_leader.request { card_id = leaders.leader_sproto_card[0].card_id }).result);

                // Each turn: play the strongest unit once, then pass.
                List<S2C.gameplay_player_profile> profiles = null;
                // Each startturn push clears played, so at most one card is used per turn. Each
                // update_profile push replaces profiles, so the later checks see the latest powers
                // and points.
                bool played = false;
                int turns = 0;
                while (true)
                {
                    // Reads the pushes in the order they arrive and handles each by its type.
                    // Pushes of any other type are skipped.
                    SprotoTypeBase push = client.Next().Value;
                    if (push is S2C.gameplay_update_profile.request update)
                        profiles = update.profile;
                    else if (push is S2C.gameplay_log_startturn.request)
                        played = false;
                    else if (push is S2C.gameplay_log_endturn.request endTurn)
                    {
                        turns++;
                        // The round winner is whoever has more round_power, and nobody wins on a
                        // tie. For example, mine 12 against theirs 7 expects a list holding only
                        // my id, while 5 against 5 expects an empty list.
                        long mine = profiles.First(p => p.player_id == me).round_power, theirs = profiles.First(p => p.player_id != me).round_power;
                        List<long> expected = mine == theirs ? new List<long>() : new List<long> { profiles.First(p => (p.player_id == me) == (mine > theirs)).player_id };
                        Assert.Equal(expected, endTurn.winner_list);
                    }
                    else if (push is S2C.gameplay_game_complete.request complete)
                    {
                        // The game must end after two or three turns, with some player's
                        // total_point at 0. The winner list holds only a player whose points are
                        // strictly above every other player's, so equal points give an empty list.
                        Assert.InRange(turns, 2, 3);
                        Assert.Contains(profiles, p => p.total_point == 0);
                        Assert.Equal(profiles.Where(p => profiles.All(o => o == p || p.total_point > o.total_point)).Select(p => p.player_id), complete.winner_list);
                        // The game record needs one turn_power_recode entry for each endturn push
                        // seen.
                        Assert.Equal(turns, complete.game_info.turn_power_recode.Count);
                        Assert.Equal((long)GameConst.GameMode.kMatchmakingNormal, complete.game_info.game_mode);
                        Assert.True(complete.HasDaily_reward_list);
                        break;
                    }
                    else if (push is S2C.gameplay_enter_idle.request idle && idle.player_id == me)
                    {
                        // Takes the hand card with the highest card_power among those that the
                        // first available action lists and whose role contains 1. FirstOrDefault
                        // gives null when no card matches, and then the turn is passed.
                        S2C.gameplay_card_profile card = profiles.First(p => p.player_id == me).hand
                            .Where(c => idle.avilable_action[0].avilable_card.Contains(c.card_id) && c.role.Contains(1)).OrderByDescending(c => c.card_power).FirstOrDefault();
                        if (!played && null != card)
                        {
                            played = true;
                            // Plays the chosen card into its first allowed row, at position 0, on
                            // this player's own side, with no targets.
                            Assert.True(client.Call<Protocol.c2s.gameplay_use_card, C2S.gameplay_use_card.response>(new C2S.gameplay_use_card.request
                            {
                                card_id = card.card_id, card_target_list = new List<long>(), row = card.avilable_row[0], position = 0, side_id = me,
                            }).result);
                        }
                        else
                        {
                            // Passes whenever a card has already been played this turn or no card
                            // qualifies.
                            Assert.True(client.Call<Protocol.c2s.gameplay_continue, C2S.gameplay_continue.response>(null).result);
                        }
                    }
                }
            }
            finally
            {
                client.Close();
            }
        }
    }

    [Fact]
    public void SurrenderEndsTheGameForTheOpponent()
    {
        int port = GameServer.GameServerHost.FreePort();
        using (GameServer.GameServerHost.Start(port))
        {
            long me;
            TestClient client = Login(port, "battle-surrender", out me);
            try
            {
                // The opponent's id is the first profile in the startup list that is not this
                // player's.
                long enemy = StartCasualBattle(client).profile_list.First(p => p.player_id != me).player_id;
                // After the surrender, the server must push a surrender naming this player, then a
                // game-complete push that lists only the opponent as the winner.
                Assert.True(client.Call<Protocol.c2s.gameplay_surrender, C2S.gameplay_surrender.response>(null).result);
                Assert.Equal(me, client.Next<Protocol.s2c.gameplay_player_surrender, S2C.gameplay_player_surrender.request>().player_id);
                Assert.Equal(new List<long> { enemy }, client.Next<Protocol.s2c.gameplay_game_complete, S2C.gameplay_game_complete.request>().winner_list);
                // Once the game is complete, another continue request must be refused.
                Assert.False(client.Call<Protocol.c2s.gameplay_continue, C2S.gameplay_continue.response>(null).result);
            }
            finally
            {
                client.Close();
            }
        }
    }

    [Fact]
    public void RankedBeginWithoutEnergyIsRefused()
    {
        int port = GameServer.GameServerHost.FreePort();
        using (IDisposable host = GameServer.GameServerHost.Start(port))
        {
            ((GameServer.Server)host).Players.FindOrCreate("battle-ranked").RankedEnergy = 0;
            long me;
            TestClient client = Login(port, "battle-ranked", out me);
            try
            {
                Assert.False(client.Call<Protocol.c2s.matchmaking_ranked_begin_match, C2S.matchmaking_ranked_begin_match.response>(
                    new C2S.matchmaking_ranked_begin_match.request()).result);
                // The pushes are checked right after the refused call: no enter-queue push for the
                // ranked queue may have been recorded.
                Assert.DoesNotContain(client.Pushes, p => p.Key == Protocol.s2c.matchmaking_ranked_enter_match_queue.Tag);
            }
            finally
            {
                client.Close();
            }
        }
    }
}
