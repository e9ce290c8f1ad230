// Stand-in for the game server (not rebuilt): the guide's progress. A new account starts with the
// guide switched on (guide_enable, so the client's guide triggers are live) and walked once
// (guide_all_finished: the home guide overlay's steps are prefab content no code reaches, and an
// unfinished guide holds back every auto pop-up of the home scene). guide_set_guide_enable,
// guide_set_guide_all_finished, guide_set_guide_index and guide_set_guild_battle_level keep the
// value and answer true; the base info carries the first three.
using Sproto;
using C2S = SprotoType.c2s;

namespace GameServer
{
    public static class Guide
    {
        public static void Register()
        {
            Handlers.Add<Protocol.c2s.guide_set_guide_enable>((c, r) =>
            {
                c.Player.GuideEnable = ((C2S.guide_set_guide_enable.request)r).guide_enable;
                return new C2S.guide_set_guide_enable.response { result = true };
            });
            Handlers.Add<Protocol.c2s.guide_set_guide_all_finished>((c, r) =>
            {
                c.Player.GuideAllFinished = ((C2S.guide_set_guide_all_finished.request)r).guide_all_finished;
                return new C2S.guide_set_guide_all_finished.response { result = true };
            });
            Handlers.Add<Protocol.c2s.guide_set_guide_index>((c, r) =>
            {
                c.Player.GuideIndex = ((C2S.guide_set_guide_index.request)r).guide_index;
                return new C2S.guide_set_guide_index.response { result = true };
            });
            Handlers.Add<Protocol.c2s.guide_set_guild_battle_level>((c, r) =>
            {
                c.Player.GuideBattleLevel = ((C2S.guide_set_guild_battle_level.request)r).guide_battle_level;
                return new C2S.guide_set_guild_battle_level.response { result = true };
            });
        }
    }
}
