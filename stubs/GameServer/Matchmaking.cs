// Stand-in for the game server (not rebuilt): matchmaking. The ranked energy query
// (matchmaking_auto_increase_energy) that the main scene sends; ranking_table is always present: the
// top 10 players of the server by ranked mark, filled up with stand-ins. The queues are in Queue.cs
// (MatchQueue).
using System.Collections.Generic;
using System.Linq;
using Sproto;
using C2S = SprotoType.c2s;

namespace GameServer
{
    public static class Matchmaking
    {
        public const long EnergyIncreaseSeconds = 3600;

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.matchmaking_auto_increase_energy>(OnAutoIncreaseEnergy);
        }

        private static SprotoTypeBase OnAutoIncreaseEnergy(Connection connection, SprotoTypeBase request)
        {
            C2S.matchmaking_auto_increase_energy.response rsp = new C2S.matchmaking_auto_increase_energy.response();
            Player player = connection.Player;
            rsp.result = player != null;
            rsp.energy = player != null ? player.RankedEnergy : 0;
            rsp.increase_time = Login.Now() + EnergyIncreaseSeconds;
            rsp.ranking_table = connection.Server.Players.All().OrderByDescending(p => p.RankedMark).ThenBy(p => p.Id).Take(10)
                .Select((p, i) => new C2S.matchmaking_auto_increase_energy.response.ranking_table_item { ranked = i + 1, mark = p.RankedMark, name = p.Name })
                .ToList();
            // The ladder's other seats are stand-ins (the rank panel offers the top 10 from 3 up).
            while (rsp.ranking_table.Count < 10)
            {
                rsp.ranking_table.Add(new C2S.matchmaking_auto_increase_energy.response.ranking_table_item
                {
                    ranked = rsp.ranking_table.Count + 1,
                    mark = 0,
                    name = Battle.StandInName + " " + rsp.ranking_table.Count,
                });
            }
            return rsp;
        }
    }
}
