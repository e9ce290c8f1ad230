// Stand-in for the game server (not rebuilt): the request table. Each area file (Login.cs,
// Matchmaking.cs, ...) has a Register() that adds its handlers here; a new area adds its
// Register() call below.
using System.Collections.Generic;
using Sproto;

namespace GameServer
{
    /// <summary>
    /// Returns the reply body (null: an empty reply of the tag's response type). Pushes go through
    /// connection.Push and are sent after the reply.
    /// </summary>
    public delegate SprotoTypeBase RequestHandler(Connection connection, SprotoTypeBase request);

    public static class Handlers
    {
        private static readonly Dictionary<int, RequestHandler> _table = new Dictionary<int, RequestHandler>();

        static Handlers()
        {
            Login.Register();
            Matchmaking.Register();
            Mail.Register();
            Relation.Register();
            MatchQueue.Register();
            Battle.Register();
            Decks.Register();
            Hub.Register();
            Mission.Register();
            Guide.Register();
            FactionWar.Register();
            Shop.Register();
        }

        /// <summary>
        /// T is the marker class Protocol.c2s.X.
        /// </summary>
        public static void Add<T>(RequestHandler handler)
        {
            _table[Protocol.Instance.Protocol[typeof(T)]] = handler;
        }

        public static RequestHandler Get(int tag)
        {
            RequestHandler handler;
            return _table.TryGetValue(tag, out handler) ? handler : null;
        }
    }
}
