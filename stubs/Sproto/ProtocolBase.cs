// Replacement of the sproto C# runtime (Sproto.ProtocolBase / ProtocolFunctionDictionary): the tag registry
// that src/Protocol.cs fills.
using System;
using System.Collections.Generic;

namespace Sproto
{
    public abstract class ProtocolBase
    {
        public ProtocolFunctionDictionary Protocol = new ProtocolFunctionDictionary();
    }

    public class ProtocolFunctionDictionary
    {
        private class Entry
        {
            public Type Marker;
            public Func<SprotoTypeBase> Request;
            public Func<SprotoTypeBase> Response;
        }

        private readonly Dictionary<int, Entry> _byTag = new Dictionary<int, Entry>();
        private readonly Dictionary<Type, int> _tagByType = new Dictionary<Type, int>();

        public void SetProtocol<T>(int tag)
        {
            Get(tag).Marker = typeof(T);
            _tagByType[typeof(T)] = tag;
        }

        public void SetRequest<T>(int tag) where T : SprotoTypeBase, new()
        {
            Get(tag).Request = () => new T();
        }

        public void SetResponse<T>(int tag) where T : SprotoTypeBase, new()
        {
            Get(tag).Response = () => new T();
        }

        // Tag of a registered marker type (Protocol.c2s.X / Protocol.s2c.X); throws KeyNotFoundException otherwise.
        public int this[Type protocolType]
        {
            get { return _tagByType[protocolType]; }
        }

        public bool HasRequest(int tag)
        {
            Entry e;
            return _byTag.TryGetValue(tag, out e) && e.Request != null;
        }

        public bool HasResponse(int tag)
        {
            Entry e;
            return _byTag.TryGetValue(tag, out e) && e.Response != null;
        }

        // Decodes the request body of tag from data at offset; null when the tag has no request type.
        public SprotoTypeBase GenRequest(int tag, byte[] data, int offset = 0)
        {
            Entry e;
            if (!_byTag.TryGetValue(tag, out e) || e.Request == null) return null;
            SprotoTypeBase obj = e.Request();
            obj.init(data, offset);
            return obj;
        }

        public SprotoTypeBase GenResponse(int tag, byte[] data, int offset = 0)
        {
            Entry e;
            if (!_byTag.TryGetValue(tag, out e) || e.Response == null) return null;
            SprotoTypeBase obj = e.Response();
            obj.init(data, offset);
            return obj;
        }

        private Entry Get(int tag)
        {
            Entry e;
            if (!_byTag.TryGetValue(tag, out e))
            {
                e = new Entry();
                _byTag[tag] = e;
            }
            return e;
        }
    }
}
