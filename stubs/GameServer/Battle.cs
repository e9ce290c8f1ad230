// Stand-in for the game server (not rebuilt): the battle, a small deterministic rule set on the card
// config (BattleCards). Each side draws 10, may change up to 3 of them, picks one of its deck's
// leaders; then in each turn (round of the game, at most 3) the sides take rounds (moves): play one
// unit card from hand to a row the card allows (its role decides the side: 1 own, 2 the enemy's) or
// pass (gameplay_continue). A unit played into a row adds 1 to each unit already in that row. When
// both have passed the turn goes to the higher power on the field; each side has 2 lives
// (total_point), the loser of a turn (both on a tie) loses one, and a side left with none loses the
// game. Later turns start with one draw each. A side with no cards is autopassed, so is a player
// whose move times out. The stand-in opponent plays its strongest card, or passes when ahead or out
// of cards. Surrender ends the game at once.
//
// Entry point: Battle.Start(a, b, gameMode[, deckA, deckB]) — b null: the stand-in opponent;
// gameMode as GameConst.GameMode (1 normal, 2 friendly, 4 ranked, 5 solo); deck 0: the first deck.
// It pushes gameplay_startup to the players at once (flushed). In a solo battle the stand-in plays
// the level's deck (Mission.LevelDeck); the end of a ranked / solo battle goes to
// MatchQueue.RankedGameOver / Mission.SoloGameOver. Then, answering the client:
//   standby -> standby_complete {both ids}, update_profile, require_confirm_init_card
//   change_init_card -> update_profile, require_confirm_init_card (select_count left)
//   confirm_init_card -> finish_operation; all done: require_select_leader
//   select_leader -> finish_operation; all done: update_profile, log_gamestart, then the turn:
//   log_startturn, [log_draw_card], log_startround, update_profile, enter_idle {IdleUse, Continue}
//   use_card -> log_use_card, [log_power_change], gamplay_update_process_area, update_profile,
//               finish_operation, log_endround, next round (or the turn's end:
//               update_profile, log_endturn, log_move_card to discard, gamplay_update_process_area)
//   continue -> update_profile, finish_operation, log_endround, next round
//   surrender -> player_surrender; game over: update_profile, game_complete {winner_list,
//               daily_reward_list, game_info}, then system_notify_player_base_info (copper 50 for
//               a win, 10 else; game exp 60 / 30).
// select_card, select_row and assgin_card_position are refused: this rule set asks for none.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Sproto;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public class Battle
    {
        public const long StandInId = 1;
        public const string StandInName = "Stand-in";
        public const int HandSize = 10;
        public const int MaxChanges = 3;
        public const int Lives = 2;
        public const int MaxTurns = 3;
        public const int PrepareSeconds = 30;
        public const int TurnSeconds = 60;
        public const long ModeRanked = 4;
        public const long ModeSolo = 5;
        /// <summary>
        /// How long the stand-in opponent thinks before its move.
        /// </summary>
        public static int StandInDelayMs = 800;

        // GameConst.CardArea / GameConst.BattleAction
        private const long AreaDeck = 5, AreaHand = 4, AreaField = 6, AreaDiscard = 3, AreaLeader = 2;
        private const long ActionIdleUse = 1, ActionContinue = 2;

        private enum Phase { Standby, Mulligan, Leader, Play, Over }

        private class Card
        {
            public long Id;
            public CardDef Def;
            public Side Owner;
            public long Power;
            public long Area;
            public long Row;
            public long Position;
            public long SideId;
        }

        private class Side
        {
            public Player Player;
            public Connection Conn;
            public long Id;
            public string Name;
            public long Rank;
            public Side Other;
            public List<Card> Deck = new List<Card>();
            public List<Card> Hand = new List<Card>();
            public List<Card> Discard = new List<Card>();
            public List<Card> Leaders = new List<Card>();
            public Card Leader;
            public bool Standby, Confirmed, Passed;
            public int Changes = MaxChanges;
            public int LivesLeft = Lives;
            public List<bool> WinRound = new List<bool>();

            public bool IsStandIn
            {
                get { return Player == null; }
            }
        }

        private static readonly ConditionalWeakTable<Player, Battle> _byPlayer = new ConditionalWeakTable<Player, Battle>();
        private static int _count;

        private readonly object _lock = new object();
        private readonly long _mode;
        private readonly long _startTime = Login.Now();
        private readonly List<Side> _sides = new List<Side>();
        private readonly List<Card> _field = new List<Card>();
        private readonly List<S2C.gameplay_game_complete.request.game_turn_power_item> _powers = new List<S2C.gameplay_game_complete.request.game_turn_power_item>();
        private Phase _phase = Phase.Standby;
        private int _turn = 1;
        private Side _current;
        private long _lastCardId;
        private Timer _timer;
        private int _timerSeq;

        private Battle(long mode)
        {
            _mode = mode;
        }

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.gameplay_standby>((c, r) => new C2S.gameplay_standby.response { result = Act(c, (b, s) => b.Standby(s)) });
            Handlers.Add<Protocol.c2s.gameplay_change_init_card>((c, r) =>
            {
                long cardId = r is C2S.gameplay_change_init_card.request req ? req.card_id : 0;
                return new C2S.gameplay_change_init_card.response { result = Act(c, (b, s) => b.ChangeCard(s, cardId)), error_code = 0 };
            });
            Handlers.Add<Protocol.c2s.gameplay_confirm_init_card>((c, r) => new C2S.gameplay_confirm_init_card.response { result = Act(c, (b, s) => b.Confirm(s)) });
            Handlers.Add<Protocol.c2s.gameplay_select_leader>((c, r) =>
            {
                long cardId = r is C2S.gameplay_select_leader.request req ? req.card_id : 0;
                return new C2S.gameplay_select_leader.response { result = Act(c, (b, s) => b.SelectLeader(s, cardId)), error_code = 0 };
            });
            Handlers.Add<Protocol.c2s.gameplay_use_card>((c, r) =>
            {
                C2S.gameplay_use_card.request req = r as C2S.gameplay_use_card.request ?? new C2S.gameplay_use_card.request();
                return new C2S.gameplay_use_card.response { result = Act(c, (b, s) => b.UseCard(s, req.card_id, req.row, req.side_id)) };
            });
            Handlers.Add<Protocol.c2s.gameplay_continue>((c, r) => new C2S.gameplay_continue.response { result = Act(c, (b, s) => b.Pass(s, false)) });
            Handlers.Add<Protocol.c2s.gameplay_surrender>((c, r) => new C2S.gameplay_surrender.response { result = Act(c, (b, s) => b.Surrender(s)) });
            Handlers.Add<Protocol.c2s.gameplay_select_card>((c, r) => new C2S.gameplay_select_card.response { result = false });
            Handlers.Add<Protocol.c2s.gameplay_select_row>((c, r) => new C2S.gameplay_select_row.response { result = false });
            Handlers.Add<Protocol.c2s.gameplay_assgin_card_position>((c, r) => new C2S.gameplay_assgin_card_position.response { result = false });
        }

        /// <summary>
        /// Starts a battle of a against b (null: the stand-in opponent) and pushes gameplay_startup.
        /// </summary>
        public static void Start(Connection a, Connection b, int gameMode, long deckA = 0, long deckB = 0)
        {
            Battle battle = new Battle(gameMode);
            int seed = Interlocked.Increment(ref _count);
            Side first = battle.AddSide(a, deckA, seed, 0, null);
            Side second = battle.AddSide(b, deckB, seed, first.Leaders[0].Def.Faction, gameMode == ModeSolo ? a.Player : null);
            first.Other = second;
            second.Other = first;
            lock (battle._lock)
            {
                foreach (Side s in battle.Humans())
                {
                    _byPlayer.AddOrUpdate(s.Player, battle);
                    s.Conn.Push<Protocol.s2c.gameplay_startup>(battle.Startup(s));
                }
            }
            battle.FlushExcept(null);
            Log.Info("battle {0} started: {1} vs {2}, mode {3}", seed, first.Name, second.Name, gameMode);
        }

        /// <summary>
        /// soloPlayer: for the stand-in of a solo battle, whose level deck (Mission) it plays.
        /// </summary>
        private Side AddSide(Connection conn, long deckId, int seed, long enemyFaction, Player soloPlayer)
        {
            Side s = new Side { Conn = conn, Player = conn != null ? conn.Player : null };
            List<CardDef> units, leaders;
            if (s.IsStandIn)
            {
                s.Id = StandInId;
                s.Name = StandInName;
                if (!Mission.LevelDeck(soloPlayer, out units, out leaders))
                    BattleCards.BuildStandInDeck(enemyFaction, out units, out leaders);
            }
            else
            {
                s.Id = s.Player.Id;
                s.Name = string.IsNullOrEmpty(s.Player.Name) ? "Player " + s.Player.Id : s.Player.Name;
                s.Rank = s.Player.RankedMark;
                BattleCards.BuildDeck(s.Player, deckId, out units, out leaders);
            }
            foreach (CardDef def in leaders)
                s.Leaders.Add(NewCard(def, s, AreaLeader));
            Random random = new Random(seed * 31 + _sides.Count);
            foreach (CardDef def in units.OrderBy(d => random.Next()))
                s.Deck.Add(NewCard(def, s, AreaDeck));
            Draw(s, HandSize, false);
            if (s.IsStandIn)
            {
                s.Standby = s.Confirmed = true;
                s.Leader = s.Leaders[0];
            }
            _sides.Add(s);
            return s;
        }

        private Card NewCard(CardDef def, Side owner, long area)
        {
            return new Card { Id = ++_lastCardId, Def = def, Owner = owner, Power = def.Power, Area = area };
        }

        // ---------------- handlers' operations (under _lock) ----------------

        /// <summary>
        /// Runs op on the caller's battle side; the pushes for other players are flushed, the
        /// caller's go out after its reply.
        /// </summary>
        private static bool Act(Connection c, Func<Battle, Side, bool> op)
        {
            Battle battle;
            if (c.Player == null || !_byPlayer.TryGetValue(c.Player, out battle))
                return false;
            bool ok;
            lock (battle._lock)
            {
                Side side = battle._sides.First(s => s.Player == c.Player);
                side.Conn = c;
                ok = op(battle, side);
            }
            battle.FlushExcept(c);
            return ok;
        }

        private bool Standby(Side s)
        {
            if (_phase != Phase.Standby)
                return _phase != Phase.Over;
            s.Standby = true;
            if (!_sides.All(x => x.Standby))
                return true;
            PushAll<Protocol.s2c.gameplay_standby_complete>(new S2C.gameplay_standby_complete.request { player_list = _sides.Select(x => x.Id).ToList() });
            _phase = Phase.Mulligan;
            PushProfiles();
            foreach (Side h in Humans())
                h.Conn.Push<Protocol.s2c.gameplay_require_confirm_init_card>(RequireConfirm(h));
            Schedule(PrepareSeconds + 5, () => Humans().ToList().ForEach(h => Confirm(h)));
            return true;
        }

        private bool ChangeCard(Side s, long cardId)
        {
            Card card = s.Hand.Find(c => c.Id == cardId);
            if (_phase != Phase.Mulligan || s.Confirmed || s.Changes <= 0 || card == null || s.Deck.Count == 0)
                return false;
            Card drawn = s.Deck[0];
            s.Deck.RemoveAt(0);
            drawn.Area = AreaHand;
            s.Hand[s.Hand.IndexOf(card)] = drawn;
            card.Area = AreaDeck;
            s.Deck.Add(card);
            s.Changes--;
            PushProfiles();
            s.Conn.Push<Protocol.s2c.gameplay_require_confirm_init_card>(RequireConfirm(s));
            return true;
        }

        private bool Confirm(Side s)
        {
            if (_phase != Phase.Mulligan || s.Confirmed)
                return false;
            s.Confirmed = true;
            PushAll<Protocol.s2c.gameplay_finish_operation>(new S2C.gameplay_finish_operation.request { player_id = s.Id });
            if (!_sides.All(x => x.Confirmed))
                return true;
            // Each client counts both confirmations, whenever its hand panel opened.
            foreach (Side h in Humans())
                h.Conn.Push<Protocol.s2c.gameplay_finish_operation>(new S2C.gameplay_finish_operation.request { player_id = h.Other.Id });
            _phase = Phase.Leader;
            foreach (Side h in Humans())
            {
                h.Conn.Push<Protocol.s2c.gameplay_require_select_leader>(new S2C.gameplay_require_select_leader.request
                {
                    timeout = PrepareSeconds,
                    player_id = h.Id,
                    leader_sproto_card = h.Leaders.Select(c => CardProfile(c, h)).ToList(),
                    start_click = Login.Now(),
                });
            }
            Schedule(PrepareSeconds + 5, () => Humans().Where(h => h.Leader == null).ToList().ForEach(h => SelectLeader(h, h.Leaders[0].Id)));
            return true;
        }

        private bool SelectLeader(Side s, long cardId)
        {
            Card leader = s.Leaders.Find(c => c.Id == cardId);
            if (_phase != Phase.Leader || s.Leader != null || leader == null)
                return false;
            s.Leader = leader;
            s.Conn.Push<Protocol.s2c.gameplay_finish_operation>(new S2C.gameplay_finish_operation.request { player_id = s.Id });
            if (_sides.All(x => x.Leader != null))
            {
                _phase = Phase.Play;
                PushProfiles();
                PushAll<Protocol.s2c.gameplay_log_gamestart>(null);
                StartTurn(_sides[0]);
            }
            return true;
        }

        private bool UseCard(Side s, long cardId, long row, long sideId)
        {
            Card card = s.Hand.Find(c => c.Id == cardId);
            if (_phase != Phase.Play || _current != s || s.Passed || card == null || !card.Def.IsUnit || !card.Def.Rows.Contains(row))
                return false;
            Side target = sideId == 0 ? (card.Def.Role.Contains(1) ? s : s.Other) : _sides.Find(x => x.Id == sideId);
            if (target == null || !card.Def.Role.Contains(target == s ? 1 : 2))
                return false;
            Play(s, card, row, target);
            EndRound(s);
            return true;
        }

        private bool Pass(Side s, bool auto)
        {
            if (_phase != Phase.Play || _current != s || s.Passed)
                return false;
            if (auto)
                PushAll<Protocol.s2c.gameplay_notify_autopassed>(new S2C.gameplay_notify_autopassed.request { player_id = s.Id });
            s.Passed = true;
            EndRound(s);
            return true;
        }

        private bool Surrender(Side s)
        {
            if (_phase == Phase.Over)
                return false;
            PushAll<Protocol.s2c.gameplay_player_surrender>(new S2C.gameplay_player_surrender.request { player_id = s.Id });
            GameOver(new List<Side> { s.Other });
            return true;
        }

        // ---------------- the rules ----------------

        private void StartTurn(Side first)
        {
            foreach (Side s in _sides)
                s.Passed = false;
            PushAll<Protocol.s2c.gameplay_log_startturn>(new S2C.gameplay_log_startturn.request { turncount = _turn });
            if (_turn > 1)
                _sides.ForEach(s => Draw(s, 1, true));
            StartRound(first);
        }

        private void StartRound(Side s)
        {
            _current = s;
            PushAll<Protocol.s2c.gameplay_log_startround>(new S2C.gameplay_log_startround.request { player_id = s.Id });
            if (!s.Hand.Any(c => c.Def.IsUnit))
            {
                Pass(s, true);
                return;
            }
            PushProfiles();
            Push<Protocol.s2c.gameplay_enter_idle>(v => new S2C.gameplay_enter_idle.request
            {
                timeout = TurnSeconds,
                player_id = s.Id,
                reset_timer = true,
                start_click = Login.Now(),
                avilable_action = v == s ? new List<S2C.gameplay_avilable_action>
                {
                    Action(ActionIdleUse, s.Hand.Where(c => c.Def.IsUnit).Select(c => c.Id)),
                    Action(ActionContinue, new long[0]),
                } : new List<S2C.gameplay_avilable_action>(),
            });
            if (s.IsStandIn)
                ScheduleMs(StandInDelayMs, () => StandInMove(s));
            else
                Schedule(TurnSeconds + 3, () => Pass(s, true));
        }

        private void StandInMove(Side s)
        {
            if (_phase != Phase.Play || _current != s)
                return;
            Card best = s.Hand.Where(c => c.Def.IsUnit && c.Def.Role.Contains(1)).OrderByDescending(c => c.Power).ThenBy(c => c.Id).FirstOrDefault();
            if (best == null || Power(s) > Power(s.Other))
            {
                Pass(s, false);
                return;
            }
            Play(s, best, best.Def.Rows[0], s);
            EndRound(s);
        }

        private void Play(Side s, Card card, long row, Side target)
        {
            List<Card> inRow = _field.Where(c => c.SideId == target.Id && c.Row == row).ToList();
            s.Hand.Remove(card);
            card.Area = AreaField;
            card.Row = row;
            card.SideId = target.Id;
            card.Position = inRow.Count + 1;
            _field.Add(card);
            PushAll<Protocol.s2c.gameplay_log_use_card>(new S2C.gameplay_log_use_card.request
            {
                source_player_id = s.Id,
                channel = CardProfile(card, null),
                card_target_list = new List<long>(),
                row_target_list = new List<S2C.gameplay_row_target_info>(),
                row = row,
                position = card.Position,
                side_id = target.Id,
                target_area = AreaField,
            });
            foreach (Card other in inRow)
            {
                other.Power += 1;
                PushAll<Protocol.s2c.gameplay_log_power_change>(new S2C.gameplay_log_power_change.request
                {
                    event_tag = "event_increase_power",
                    channel_id = card.Id,
                    target_id = other.Id,
                    amount = 1,
                    channel_tag = card.Def.Tag,
                });
            }
            PushField();
        }

        private void EndRound(Side s)
        {
            PushProfiles();
            PushAll<Protocol.s2c.gameplay_finish_operation>(new S2C.gameplay_finish_operation.request { player_id = s.Id });
            PushAll<Protocol.s2c.gameplay_log_endround>(new S2C.gameplay_log_endround.request { player_id = s.Id });
            if (_sides.All(x => x.Passed))
                EndTurn();
            else
                StartRound(s.Other.Passed ? s : s.Other);
        }

        private void EndTurn()
        {
            List<long> winners = new List<long>();
            foreach (Side s in _sides)
            {
                bool won = Power(s) > Power(s.Other);
                s.WinRound.Add(won);
                if (won)
                    winners.Add(s.Id);
                else
                    s.LivesLeft--;
            }
            _powers.Add(new S2C.gameplay_game_complete.request.game_turn_power_item
            {
                turn_count = _turn,
                power_recode = _sides.Select(s => new S2C.gameplay_game_complete.request.game_player_power_item { power = Power(s), player_id = s.Id }).ToList(),
            });
            PushProfiles();
            PushAll<Protocol.s2c.gameplay_log_endturn>(new S2C.gameplay_log_endturn.request { winner_list = winners, turncount = _turn });
            if (_turn >= MaxTurns || _sides.Any(s => s.LivesLeft <= 0))
            {
                GameOver(_sides.Where(s => s.LivesLeft > s.Other.LivesLeft).ToList());
                return;
            }
            foreach (Card card in _field)
            {
                long fromSide = card.SideId, fromRow = card.Row;
                card.Area = AreaDiscard;
                card.Power = card.Def.Power;
                card.Row = card.Position = card.SideId = 0;
                card.Owner.Discard.Add(card);
                PushAll<Protocol.s2c.gameplay_log_move_card>(new S2C.gameplay_log_move_card.request
                {
                    move_card = CardProfile(card, null),
                    source_area = AreaField,
                    target_area = AreaDiscard,
                    source_row = new S2C.gameplay_row_target_info { side_id = fromSide, row = fromRow },
                    target_row = new S2C.gameplay_row_target_info { side_id = card.Owner.Id, row = 0 },
                    event_tag = "event_turn_end",
                    channel_id = 0,
                    channel_tag = 0,
                });
            }
            _field.Clear();
            PushField();
            _turn++;
            // The loser of the turn starts the next one.
            StartTurn(winners.Count == 1 ? _sides.First(s => s.Id != winners[0]) : _sides[0]);
        }

        private void GameOver(List<Side> winners)
        {
            _phase = Phase.Over;
            _timerSeq++;
            PushProfiles();
            foreach (Side h in Humans())
            {
                bool won = winners.Contains(h);
                long copper = won ? 50 : 10;
                h.Player.Copper += copper;
                // Player level 3 (84 exp) unlocks ranked: two battles.
                h.Player.GameExp += won ? 60 : 30;
                h.Conn.Push<Protocol.s2c.gameplay_game_complete>(new S2C.gameplay_game_complete.request
                {
                    winner_list = winners.Select(s => s.Id).ToList(),
                    daily_reward_list = new S2C.gameplay_game_complete.request.daily_reward_info
                    {
                        reward_process = 1,
                        reward_copper = copper,
                        reward_gold = 0,
                        reward_dust = 0,
                        reward_stone = 0,
                    },
                    game_info = new S2C.gameplay_game_complete.request.game_complete_info
                    {
                        start_game_time = _startTime,
                        game_mode = _mode,
                        turn_power_recode = _powers,
                    },
                });
                if (_mode == ModeRanked)
                    MatchQueue.RankedGameOver(h.Conn, won);
                if (_mode == ModeSolo)
                    Mission.SoloGameOver(h.Conn, won);
                Login.PushBaseInfo(h.Conn);
                Battle mine;
                if (_byPlayer.TryGetValue(h.Player, out mine) && mine == this)
                    _byPlayer.Remove(h.Player);
            }
            Log.Info("battle over after turn {0}, winners: {1}", _turn, string.Join(",", winners.Select(s => s.Name)));
        }

        private void Draw(Side s, int count, bool log)
        {
            List<Card> drawn = s.Deck.Take(count).ToList();
            s.Deck.RemoveRange(0, drawn.Count);
            drawn.ForEach(c => c.Area = AreaHand);
            s.Hand.AddRange(drawn);
            if (log && drawn.Count > 0)
            {
                Push<Protocol.s2c.gameplay_log_draw_card>(v => new S2C.gameplay_log_draw_card.request
                {
                    player_id = s.Id,
                    card_list = drawn.Select(c => CardProfile(c, v)).ToList(),
                    channel_id = 0,
                });
            }
        }

        private long Power(Side s)
        {
            return _field.Where(c => c.SideId == s.Id).Sum(c => c.Power);
        }

        // ---------------- messages ----------------

        private IEnumerable<Side> Humans()
        {
            return _sides.Where(s => !s.IsStandIn);
        }

        private void Push<T>(Func<Side, SprotoTypeBase> body)
        {
            foreach (Side h in Humans())
                h.Conn.Push<T>(body(h));
        }

        private void PushAll<T>(SprotoTypeBase body)
        {
            Push<T>(v => body);
        }

        private void PushProfiles()
        {
            Push<Protocol.s2c.gameplay_update_profile>(v => new S2C.gameplay_update_profile.request { profile = _sides.Select(s => PlayerProfile(s, v)).ToList() });
        }

        private void PushField()
        {
            PushAll<Protocol.s2c.gamplay_update_process_area>(new S2C.gamplay_update_process_area.request
            {
                process_area = _field.Select(c => CardProfile(c, null)).ToList(),
                field_effect = new List<S2C.gameplay_field_effect>(),
            });
        }

        private void FlushExcept(Connection current)
        {
            foreach (Side h in Humans().ToList())
            {
                if (h.Conn != current)
                    h.Conn.Flush();
            }
        }

        private S2C.gameplay_startup.request Startup(Side viewer)
        {
            return new S2C.gameplay_startup.request
            {
                profile_list = _sides.Select(s => PlayerProfile(s, viewer)).ToList(),
                in_battle = false,
                timeout = PrepareSeconds,
                start_time = _startTime,
                game_mode = _mode,
                addtion_info = _sides.Select(s => new S2C.gameplay_startup.request.startup_addtion_info
                {
                    rank_label = s.Rank,
                    player_icon_id = 0,
                    player_title_id = 0,
                    leader_card = s.Leaders.Select(c => new S2C.card_num_list_info { card_tag = c.Def.Tag, num = 1 }).ToList(),
                    player_id = s.Id,
                    player_name = s.Name,
                }).ToList(),
            };
        }

        private S2C.gameplay_require_confirm_init_card.request RequireConfirm(Side s)
        {
            return new S2C.gameplay_require_confirm_init_card.request
            {
                timeout = PrepareSeconds,
                player_id = s.Id,
                select_count = s.Changes,
                start_click = Login.Now(),
                max_count = MaxChanges,
            };
        }

        /// <summary>
        /// Another player's hand and deck cards are sent face down (tag 0).
        /// </summary>
        private static S2C.gameplay_card_profile CardProfile(Card c, Side viewer)
        {
            bool hidden = viewer != null && c.Owner != viewer && (c.Area == AreaHand || c.Area == AreaDeck);
            CardDef d = c.Def;
            return new S2C.gameplay_card_profile
            {
                card_id = c.Id,
                card_tag = hidden ? 0 : d.Tag,
                card_power = hidden ? 0 : c.Power,
                card_type = hidden ? 0 : d.Type,
                card_keeper = c.Owner.Id,
                card_area = c.Area,
                all_see = c.Area == AreaField || c.Area == AreaDiscard || c.Area == AreaLeader,
                keyword_list = hidden ? new List<long>() : new List<long>(d.Keywords),
                row = c.Row,
                position = c.Position,
                side_player = c.SideId,
                power_rank = hidden ? 0 : d.Rank,
                role = hidden ? new List<long>() : new List<long>(d.Role),
                avilable_row = hidden ? new List<long>() : new List<long>(d.Rows),
                card_faction = hidden ? 0 : d.Faction,
                card_countdown = 0,
                card_base_power = hidden ? 0 : d.Power,
                card_base_count_down = 0,
            };
        }

        private S2C.gameplay_player_profile PlayerProfile(Side s, Side viewer)
        {
            return new S2C.gameplay_player_profile
            {
                player_id = s.Id,
                is_controller = s == _sides[0],
                death = false,
                hand = s.Hand.Select(c => CardProfile(c, viewer)).ToList(),
                discarded_card = s.Discard.Select(c => CardProfile(c, viewer)).ToList(),
                is_quit = false,
                is_leave = false,
                player_round = _turn,
                last_card_num = s.Deck.Count,
                round_power = Power(s),
                total_point = s.LivesLeft,
                leader_card = (s.Leader != null ? new List<Card> { s.Leader } : s.Leaders).Select(c => CardProfile(c, viewer)).ToList(),
                unused_leader_card = new List<long>(),
                turn_count = _turn,
                leader_card_id = s.Leader != null ? s.Leader.Id : 0,
                passed = s.Passed,
                win_round = new List<bool>(s.WinRound),
            };
        }

        private static S2C.gameplay_avilable_action Action(long action, IEnumerable<long> cards)
        {
            return new S2C.gameplay_avilable_action
            {
                action = action,
                avilable_card = cards.ToList(),
                avilable_card_target = new List<long>(),
                avilable_row_target = new List<S2C.gameplay_row_target_info>(),
                avilable_target_for_card = new List<S2C.gameplay_avilable_action.target_for_card>(),
                avilable_choice_tag = new List<string>(),
                avilable_min_card_target_num = 0,
                avilable_max_card_target_num = 0,
                avilable_min_row_target_num = 0,
                avilable_max_row_target_num = 0,
                avilable_min_card_num = 0,
                avilable_max_card_num = 0,
                addtion_card_profile = new List<S2C.gameplay_card_profile>(),
                avilable_card_pair_num = 0,
            };
        }

        // ---------------- timer ----------------

        private void Schedule(int seconds, Action action)
        {
            ScheduleMs(seconds * 1000, action);
        }

        /// <summary>
        /// One pending deadline per battle; a new one (or the game's end) drops the previous.
        /// </summary>
        private void ScheduleMs(int ms, Action action)
        {
            int seq = ++_timerSeq;
            Timer old = _timer;
            _timer = new Timer(_ =>
            {
                try
                {
                    lock (_lock)
                    {
                        if (seq != _timerSeq)
                            return;
                        action();
                    }
                    FlushExcept(null);
                }
                catch (Exception e)
                {
                    Log.Info("battle timer failed: {0}", e);
                }
            }, null, ms, Timeout.Infinite);
            if (old != null)
                old.Dispose();
        }
    }
}
