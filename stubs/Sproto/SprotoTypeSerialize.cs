// Replacement of the sproto C# runtime (Sproto.SprotoTypeSerialize): writes one struct in the sproto wire format
// (uint16 field count, uint16 slots, then uint32-length-prefixed data parts, all little-endian).
using System;
using System.Collections.Generic;
using System.Text;

namespace Sproto
{
    public class SprotoTypeSerialize
    {
        private SprotoStream _stream;
        private readonly List<int> _slots = new List<int>();
        private SprotoStream _data;
        private int _lastTag;

        public void open(SprotoStream stream)
        {
            _stream = stream;
            _slots.Clear();
            _data = new SprotoStream();
            _lastTag = -1;
        }

        // Writes header + data parts at the stream position; returns the encoded size.
        public int close()
        {
            int size = 2 + _slots.Count * 2 + _data.Length;
            WriteU16(_stream, _slots.Count);
            foreach (int s in _slots) WriteU16(_stream, s);
            _stream.Write(_data.Buffer, 0, _data.Length);
            _stream = null;
            _data = null;
            return size;
        }

        public void write_integer(long value, int tag)
        {
            if (value >= 0 && value < 0x7fff)
            {
                Slot(tag, (int)((value + 1) * 2));
                return;
            }
            Slot(tag, 0);
            if (value >= int.MinValue && value <= int.MaxValue)
            {
                WriteU32(_data, 4);
                WriteInt(_data, value, 4);
            }
            else
            {
                WriteU32(_data, 8);
                WriteInt(_data, value, 8);
            }
        }

        public void write_integer(List<long> values, int tag)
        {
            if (values == null) return;
            int width = 4;
            foreach (long v in values) if (v < int.MinValue || v > int.MaxValue) width = 8;
            Slot(tag, 0);
            if (values.Count == 0)
            {
                WriteU32(_data, 0);
                return;
            }
            WriteU32(_data, 1 + values.Count * width);
            _data.WriteByte((byte)width);
            foreach (long v in values) WriteInt(_data, v, width);
        }

        public void write_boolean(bool value, int tag)
        {
            Slot(tag, value ? 4 : 2);
        }

        public void write_boolean(List<bool> values, int tag)
        {
            if (values == null) return;
            Slot(tag, 0);
            WriteU32(_data, values.Count);
            foreach (bool v in values) _data.WriteByte(v ? (byte)1 : (byte)0);
        }

        public void write_string(string value, int tag)
        {
            if (value == null) return;
            Slot(tag, 0);
            WriteBlob(Encoding.UTF8.GetBytes(value));
        }

        public void write_string(List<string> values, int tag)
        {
            if (values == null) return;
            SprotoStream arr = new SprotoStream();
            foreach (string v in values)
            {
                byte[] b = Encoding.UTF8.GetBytes(v ?? string.Empty);
                WriteU32(arr, b.Length);
                arr.Write(b, 0, b.Length);
            }
            Slot(tag, 0);
            WriteBlob(arr.ToArray());
        }

        public void write_obj(SprotoTypeBase obj, int tag)
        {
            if (obj == null) return;
            byte[] b = obj.encode();
            Slot(tag, 0);
            WriteBlob(b);
        }

        public void write_obj<T>(List<T> objs, int tag) where T : SprotoTypeBase
        {
            if (objs == null) return;
            SprotoStream arr = new SprotoStream();
            foreach (T o in objs)
            {
                byte[] b = o.encode();
                WriteU32(arr, b.Length);
                arr.Write(b, 0, b.Length);
            }
            Slot(tag, 0);
            WriteBlob(arr.ToArray());
        }

        private void Slot(int tag, int value)
        {
            if (tag <= _lastTag) throw new InvalidOperationException("sproto: tags must be written in ascending order");
            int skip = tag - _lastTag - 1;
            if (skip > 0) _slots.Add(skip * 2 - 1);
            _slots.Add(value);
            _lastTag = tag;
        }

        private void WriteBlob(byte[] b)
        {
            WriteU32(_data, b.Length);
            _data.Write(b, 0, b.Length);
        }

        private static void WriteU16(SprotoStream s, int v)
        {
            s.WriteByte((byte)(v & 0xff));
            s.WriteByte((byte)((v >> 8) & 0xff));
        }

        private static void WriteU32(SprotoStream s, int v)
        {
            WriteInt(s, v, 4);
        }

        private static void WriteInt(SprotoStream s, long v, int width)
        {
            for (int i = 0; i < width; i++) s.WriteByte((byte)(v >> (8 * i)));
        }
    }
}
