// Replacement of the sproto C# runtime (Sproto.SprotoStream): a growable byte buffer that encode() writes into.
using System;
using System.IO;

namespace Sproto
{
    public class SprotoStream
    {
        private byte[] _buffer;
        private int _pos;
        private int _length;

        public SprotoStream(int capacity = 128)
        {
            _buffer = new byte[Math.Max(capacity, 16)];
        }

        public byte[] Buffer { get { return _buffer; } }

        public int Length { get { return _length; } }

        public int Position
        {
            get { return _pos; }
            set { Seek(value, SeekOrigin.Begin); }
        }

        public int Seek(int offset, SeekOrigin origin)
        {
            int p = origin == SeekOrigin.Begin ? offset : origin == SeekOrigin.Current ? _pos + offset : _length + offset;
            if (p < 0) throw new ArgumentOutOfRangeException("offset");
            Expand(p);
            _pos = p;
            return _pos;
        }

        public void WriteByte(byte v)
        {
            Expand(_pos + 1);
            _buffer[_pos++] = v;
            if (_pos > _length) _length = _pos;
        }

        public void Write(byte[] data, int offset, int count)
        {
            Expand(_pos + count);
            Array.Copy(data, offset, _buffer, _pos, count);
            _pos += count;
            if (_pos > _length) _length = _pos;
        }

        public byte[] ToArray()
        {
            byte[] r = new byte[_length];
            Array.Copy(_buffer, r, _length);
            return r;
        }

        private void Expand(int size)
        {
            if (size <= _buffer.Length) return;
            int n = _buffer.Length;
            while (n < size) n *= 2;
            Array.Resize(ref _buffer, n);
        }
    }
}
