// Stand-in for the game server (not rebuilt): casual (321-324) and ranked (371-374) matchmaking.
// begin_match {card_set_id} puts the player in the mode's queue (*_enter_match_queue). Another
// player waiting in the same mode is paired at once, else after StandInWaitMs the stand-in opponent
// takes the other seat (already agreed). The pair gets *_require_confirm_match {start_time, timeout}
// and *_notify_match_status {player_id, confirmed}; when every seat agreed the battle starts
// (Battle.Start: gameplay_startup) and *_leave_match_queue follows. The mode's reject, a leave
// while confirming or the confirm timeout cancels the pair: *_cancel_confirm_match and
// *_leave_match_queue to each player. leave_match while waiting: *_leave_match_queue.
// Ranked: a begin without energy is refused; each ranked battle spends one energy, a win adds one
// to the mark, a loss takes one off; every SeasonGames ranked battles the season ends for the
// player: matchmaking_notify_ranked_game_reward (a card and a normal pack, the season's highest
// mark), the mark is reset, energy refilled (matchmaking_notify_ranked_game_reset_energy), then the
// base info.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Sproto;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public static class MatchQueue
    {
        public const long ModeNormal = 1;
        public const long ModeRanked = 4;
        public const int StandInWaitMs = 3000;
        public const long ConfirmSeconds = 15;
        public const int SeasonGames = 3;

        private class Entry
        {
            public Player Player;
            public Connection Conn;
            public long Mode;
            public long DeckId;
            public bool Confirmed;
            public Match Match;
            public Timer Timer;
        }

        private class Match
        {
            public List<Entry> Seats = new List<Entry>();
            public bool StandIn;
            public Timer Timer;
        }

        private class Season
        {
            public int Games;
        }

        private enum Kind { Enter, Cancel, Leave }

        private static readonly object _lock = new object();
        private static readonly ConditionalWeakTable<Server, List<Entry>> _queues = new ConditionalWeakTable<Server, List<Entry>>();
        private static readonly ConditionalWeakTable<Player, Season> _seasons = new ConditionalWeakTable<Player, Season>();

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.matchmaking_normal_begin_match>((c, r) => new C2S.matchmaking_normal_begin_match.response
            {
                result = Begin(c, ModeNormal, r is C2S.matchmaking_normal_begin_match.request req ? req.card_set_id : 0),
            });
            Handlers.Add<Protocol.c2s.matchmaking_ranked_begin_match>((c, r) => new C2S.matchmaking_ranked_begin_match.response
            {
                result = Begin(c, ModeRanked, r is C2S.matchmaking_ranked_begin_match.request req ? req.card_set_id : 0),
            });
            Handlers.Add<Protocol.c2s.matchmaking_normal_leave_match>((c, r) => new C2S.matchmaking_normal_leave_match.response { result = Leave(c, ModeNormal) });
            Handlers.Add<Protocol.c2s.matchmaking_ranked_leave_match>((c, r) => new C2S.matchmaking_ranked_leave_match.response { result = Leave(c, ModeRanked) });
            Handlers.Add<Protocol.c2s.matchmaking_normal_confim_agree>((c, r) => new C2S.matchmaking_normal_confim_agree.response { result = Agree(c, ModeNormal) });
            Handlers.Add<Protocol.c2s.matchmaking_ranked_confim_agree>((c, r) => new C2S.matchmaking_ranked_confim_agree.response { result = Agree(c, ModeRanked) });
            Handlers.Add<Protocol.c2s.matchmaking_normal_confim_reject>((c, r) => new C2S.matchmaking_normal_confim_reject.response { result = Reject(c, ModeNormal) });
            Handlers.Add<Protocol.c2s.matchmaking_ranked_confim_reject>((c, r) => new C2S.matchmaking_ranked_confim_reject.response { result = Reject(c, ModeRanked) });
        }

        private static bool Begin(Connection c, long mode, long deckId)
        {
            Player player = c.Player;
            if (player == null || (mode == ModeRanked && player.RankedEnergy <= 0))
                return false;
            lock (_lock)
            {
                List<Entry> queue = _queues.GetOrCreateValue(c.Server);
                Entry old = queue.Find(e => e.Player == player);
                if (old != null && old.Match != null && old.Conn == c)
                    return false;
                // A pair left over from the player's previous link is called off.
                if (old != null && old.Match != null)
                    Cancel(queue, old.Match, c);
                else if (old != null)
                    Remove(queue, old);
                Entry entry = new Entry { Player = player, Conn = c, Mode = mode, DeckId = deckId };
                queue.Add(entry);
                Push(c, mode, Kind.Enter);
                Entry other = queue.Find(e => e != entry && e.Mode == mode && e.Match == null);
                if (other != null)
                {
                    Pair(new List<Entry> { other, entry }, false);
                    other.Conn.Flush();
                }
                else
                {
                    entry.Timer = new Timer(Safe(() => OnWaitOver(c.Server, entry)), null, StandInWaitMs, Timeout.Infinite);
                }
            }
            return true;
        }

        private static bool Leave(Connection c, long mode)
        {
            lock (_lock)
            {
                List<Entry> queue = _queues.GetOrCreateValue(c.Server);
                Entry entry = queue.Find(e => e.Player == c.Player && e.Mode == mode);
                if (entry == null)
                    return false;
                entry.Conn = c;
                if (entry.Match != null)
                {
                    Cancel(queue, entry.Match, c);
                }
                else
                {
                    Remove(queue, entry);
                    Push(c, mode, Kind.Leave);
                }
            }
            return true;
        }

        private static bool Agree(Connection c, long mode)
        {
            Match start = null;
            lock (_lock)
            {
                List<Entry> queue = _queues.GetOrCreateValue(c.Server);
                Entry entry = queue.Find(e => e.Player == c.Player && e.Mode == mode && e.Match != null);
                if (entry == null)
                    return false;
                entry.Conn = c;
                entry.Confirmed = true;
                PushStatus(entry.Match, c);
                if (entry.Match.Seats.All(e => e.Confirmed))
                {
                    start = entry.Match;
                    start.Seats.ForEach(e => Remove(queue, e));
                }
            }
            if (start != null)
                StartBattle(start, c);
            return true;
        }

        private static bool Reject(Connection c, long mode)
        {
            lock (_lock)
            {
                List<Entry> queue = _queues.GetOrCreateValue(c.Server);
                Entry entry = queue.Find(e => e.Player == c.Player && e.Mode == mode && e.Match != null);
                if (entry == null)
                    return false;
                entry.Conn = c;
                Cancel(queue, entry.Match, c);
            }
            return true;
        }

        private static void OnWaitOver(Server server, Entry entry)
        {
            lock (_lock)
            {
                if (!_queues.GetOrCreateValue(server).Contains(entry) || entry.Match != null)
                    return;
                Pair(new List<Entry> { entry }, true);
                entry.Conn.Flush();
            }
        }

        private static void Pair(List<Entry> seats, bool standIn)
        {
            Match match = new Match { Seats = seats, StandIn = standIn };
            long mode = seats[0].Mode;
            foreach (Entry e in seats)
            {
                e.Match = match;
                if (e.Timer != null)
                    e.Timer.Dispose();
                if (mode == ModeRanked)
                    e.Conn.Push<Protocol.s2c.matchmaking_ranked_require_confirm_match>(new S2C.matchmaking_ranked_require_confirm_match.request { start_time = Login.Now(), timeout = ConfirmSeconds });
                else
                    e.Conn.Push<Protocol.s2c.matchmaking_normal_require_confirm_match>(new S2C.matchmaking_normal_require_confirm_match.request { start_time = Login.Now(), timeout = ConfirmSeconds });
            }
            PushStatus(match, null);
            Server server = seats[0].Conn.Server;
            match.Timer = new Timer(Safe(() => OnConfirmTimeout(server, match)), null, (int)(ConfirmSeconds + 3) * 1000, Timeout.Infinite);
            Log.Info("match found: {0}{1}", string.Join(" vs ", seats.Select(e => e.Player.Id)), standIn ? " vs the stand-in" : string.Empty);
        }

        private static void OnConfirmTimeout(Server server, Match match)
        {
            lock (_lock)
            {
                List<Entry> queue = _queues.GetOrCreateValue(server);
                if (match.Seats.Any(e => queue.Contains(e)))
                    Cancel(queue, match, null);
            }
        }

        /// <summary>
        /// Every seat leaves the queue; the pushes to others than current are flushed.
        /// </summary>
        private static void Cancel(List<Entry> queue, Match match, Connection current)
        {
            foreach (Entry e in match.Seats)
            {
                Remove(queue, e);
                Push(e.Conn, e.Mode, Kind.Cancel);
                Push(e.Conn, e.Mode, Kind.Leave);
                if (e.Conn != current)
                    e.Conn.Flush();
            }
        }

        private static void Remove(List<Entry> queue, Entry e)
        {
            queue.Remove(e);
            if (e.Timer != null)
                e.Timer.Dispose();
            if (e.Match != null && e.Match.Timer != null)
                e.Match.Timer.Dispose();
        }

        private static void StartBattle(Match match, Connection current)
        {
            long mode = match.Seats[0].Mode;
            if (mode == ModeRanked)
                match.Seats.ForEach(e => e.Player.RankedEnergy = System.Math.Max(0, e.Player.RankedEnergy - 1));
            Entry a = match.Seats[0];
            Entry b = match.StandIn ? null : match.Seats[1];
            Battle.Start(a.Conn, b != null ? b.Conn : null, (int)mode, a.DeckId, b != null ? b.DeckId : 0);
            // After the startup, so the main scene keeps the waiting panel (a battle is on).
            foreach (Entry e in match.Seats)
            {
                Push(e.Conn, mode, Kind.Leave);
                if (e.Conn != current)
                    e.Conn.Flush();
            }
        }

        private static void PushStatus(Match match, Connection current)
        {
            long mode = match.Seats[0].Mode;
            List<KeyValuePair<long, bool>> seats = match.Seats.Select(e => new KeyValuePair<long, bool>(e.Player.Id, e.Confirmed)).ToList();
            if (match.StandIn)
                seats.Add(new KeyValuePair<long, bool>(Battle.StandInId, true));
            foreach (Entry e in match.Seats)
            {
                if (mode == ModeRanked)
                {
                    e.Conn.Push<Protocol.s2c.matchmaking_ranked_notify_match_status>(new S2C.matchmaking_ranked_notify_match_status.request
                    {
                        info = seats.Select(s => new S2C.matchmaking_ranked_notify_match_status.request.match_status { player_id = s.Key, confirmed = s.Value }).ToList(),
                    });
                }
                else
                {
                    e.Conn.Push<Protocol.s2c.matchmaking_normal_notify_match_status>(new S2C.matchmaking_normal_notify_match_status.request
                    {
                        info = seats.Select(s => new S2C.matchmaking_normal_notify_match_status.request.match_status { player_id = s.Key, confirmed = s.Value }).ToList(),
                    });
                }
                if (current != null && e.Conn != current)
                    e.Conn.Flush();
            }
        }

        /// <summary>
        /// The body-less queue pushes of the mode.
        /// </summary>
        private static void Push(Connection c, long mode, Kind kind)
        {
            bool ranked = mode == ModeRanked;
            if (kind == Kind.Enter && ranked)
                c.Push<Protocol.s2c.matchmaking_ranked_enter_match_queue>(null);
            else if (kind == Kind.Enter)
                c.Push<Protocol.s2c.matchmaking_normal_enter_match_queue>(null);
            else if (kind == Kind.Cancel && ranked)
                c.Push<Protocol.s2c.matchmaking_ranked_cancel_confirm_match>(null);
            else if (kind == Kind.Cancel)
                c.Push<Protocol.s2c.matchmaking_normal_cancel_confirm_match>(null);
            else if (ranked)
                c.Push<Protocol.s2c.matchmaking_ranked_leave_match_queue>(null);
            else
                c.Push<Protocol.s2c.matchmaking_normal_leave_match_queue>(null);
        }

        /// <summary>
        /// A timer callback that logs instead of ending the process on an error.
        /// </summary>
        private static TimerCallback Safe(System.Action action)
        {
            return _ =>
            {
                try
                {
                    action();
                }
                catch (System.Exception e)
                {
                    Log.Info("matchmaking timer failed: {0}", e);
                }
            };
        }

        /// <summary>
        /// Called by the battle for each player of a ranked battle that ended.
        /// </summary>
        public static void RankedGameOver(Connection c, bool won)
        {
            Player player = c.Player;
            player.RankedMark = won ? player.RankedMark + 1 : System.Math.Max(0, player.RankedMark - 1);
            player.RankedHighestMark = System.Math.Max(player.RankedHighestMark, player.RankedMark);
            Season season = _seasons.GetOrCreateValue(player);
            if (++season.Games < SeasonGames)
                return;
            season.Games = 0;
            // The season's reward: the strongest unit card of the config and a normal card pack.
            CardDef reward = BattleCards.Defs.Values.Where(d => d.IsUnit && !d.Hidden).OrderByDescending(d => d.Power).ThenBy(d => d.Tag).First();
            long count;
            player.Cards.TryGetValue(reward.Tag, out count);
            player.Cards[reward.Tag] = count + 1;
            player.Packages.TryGetValue(Shop.PackNormal, out count);
            player.Packages[Shop.PackNormal] = count + 1;
            c.Push<Protocol.s2c.matchmaking_notify_ranked_game_reward>(new S2C.matchmaking_notify_ranked_game_reward.request
            {
                reward_card_tag = reward.Tag,
                reward_card_package_type = Shop.PackNormal,
                reward_card_package_num = 1,
                highest_ranked_mark = player.RankedHighestMark,
            });
            player.RankedMark = 0;
            player.RankedHighestMark = 0;
            player.RankedEnergy = player.RankedMaxEnergy;
            c.Push<Protocol.s2c.matchmaking_notify_ranked_game_reset_energy>(null);
            Log.Info("ranked season over for player {0}, reward card {1}", player.Id, reward.Tag);
        }
    }
}
