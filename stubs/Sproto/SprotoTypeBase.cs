// Replacement of the sproto C# runtime (Sproto.SprotoTypeBase and its field helpers), written from the
// generated SprotoType callers and the public sproto wire format.
namespace Sproto
{
    public abstract class SprotoTypeBase
    {
        protected SprotoTypeFieldOP has_field;
        protected SprotoTypeSerialize serialize;
        protected SprotoTypeDeserialize deserialize;

        public SprotoTypeBase(int max_field_count)
        {
            has_field = new SprotoTypeFieldOP(max_field_count);
            serialize = new SprotoTypeSerialize();
            deserialize = new SprotoTypeDeserialize();
        }

        // Only attaches the buffer: every generated (byte[]) constructor calls decode() itself.
        public SprotoTypeBase(int max_field_count, byte[] data) : this(max_field_count)
        {
            deserialize.init(data, 0, data.Length);
        }

        public abstract int encode(SprotoStream stream);

        protected abstract void decode();

        public byte[] encode()
        {
            SprotoStream stream = new SprotoStream();
            encode(stream);
            return stream.ToArray();
        }

        // Decodes this object from data at offset and returns the number of bytes consumed.
        public int init(byte[] data, int offset = 0)
        {
            return init(data, offset, data.Length - offset);
        }

        internal int init(byte[] data, int offset, int size)
        {
            deserialize.init(data, offset, size);
            decode();
            return deserialize.size();
        }

        public int GetSize()
        {
            return encode().Length;
        }
    }

    public class SprotoTypeFieldOP
    {
        private readonly bool[] _fields;

        public SprotoTypeFieldOP(int max_field_count)
        {
            _fields = new bool[max_field_count];
        }

        public bool has_field(int tag)
        {
            return _fields[tag];
        }

        public void set_field(int tag, bool value)
        {
            _fields[tag] = value;
        }
    }
}
