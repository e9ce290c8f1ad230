// Replacement of the sproto C# runtime (Sproto.SprotoTypeDeserialize): reads one struct in the sproto wire format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Sproto
{
    public class SprotoTypeDeserialize
    {
        private byte[] _data;
        private int _begin;
        private int _end;
        private int _fn;
        private int _index;
        private int _tag;
        private int _dataPos;
        private int _value;     // small value of the current slot, -1 when it is in the data part
        private int _partOff;   // current data part (after its length)
        private int _partLen;

        public void init(byte[] data, int offset, int size)
        {
            _data = data;
            _index = 0;
            _tag = -1;
            _begin = offset;
            _end = offset + size;
            _fn = 0;
            _dataPos = offset;
            // no bytes at all (e.g. a body left out after the header) reads as an empty struct
            if (size <= 0) return;
            if (size < 2) throw new InvalidDataException("sproto: struct header truncated");
            _fn = U16(offset);
            _dataPos = offset + 2 + _fn * 2;
            if (_dataPos > _end) throw new InvalidDataException("sproto: struct header truncated");
        }

        // Bytes taken by the struct (header plus every data part walked so far).
        public int size()
        {
            return _dataPos - _begin;
        }

        public int read_tag()
        {
            while (_index < _fn)
            {
                int v = U16(_begin + 2 + _index * 2);
                _index++;
                _tag++;
                if ((v & 1) != 0)
                {
                    _tag += v / 2;
                    continue;
                }
                _value = v / 2 - 1;
                if (v == 0)
                {
                    if (_dataPos + 4 > _end) throw new InvalidDataException("sproto: data part truncated");
                    _partLen = (int)U32(_dataPos);
                    _partOff = _dataPos + 4;
                    if (_partLen < 0 || _partOff + _partLen > _end) throw new InvalidDataException("sproto: data part truncated");
                    _dataPos = _partOff + _partLen;
                }
                return _tag;
            }
            return -1;
        }

        public long read_integer()
        {
            if (_value >= 0) return _value;
            if (_partLen == 4) return (int)U32(_partOff);
            if (_partLen == 8) return (long)(U32(_partOff) | ((ulong)U32(_partOff + 4) << 32));
            throw new InvalidDataException("sproto: bad integer size " + _partLen);
        }

        public List<long> read_integer_list()
        {
            List<long> list = new List<long>();
            if (_value >= 0 || _partLen == 0) return list;
            int width = _data[_partOff];
            if ((width != 4 && width != 8) || (_partLen - 1) % width != 0) throw new InvalidDataException("sproto: bad integer array");
            for (int p = _partOff + 1; p < _partOff + _partLen; p += width)
                list.Add(width == 4 ? (int)U32(p) : (long)(U32(p) | ((ulong)U32(p + 4) << 32)));
            return list;
        }

        public bool read_boolean()
        {
            return read_integer() != 0;
        }

        public List<bool> read_boolean_list()
        {
            List<bool> list = new List<bool>();
            if (_value >= 0) return list;
            for (int i = 0; i < _partLen; i++) list.Add(_data[_partOff + i] != 0);
            return list;
        }

        public string read_string()
        {
            if (_value >= 0) return string.Empty;
            return Encoding.UTF8.GetString(_data, _partOff, _partLen);
        }

        public List<string> read_string_list()
        {
            List<string> list = new List<string>();
            if (_value >= 0) return list;
            int p = _partOff, end = _partOff + _partLen;
            while (p < end)
            {
                int n = Element(p, end);
                list.Add(Encoding.UTF8.GetString(_data, p + 4, n));
                p += 4 + n;
            }
            return list;
        }

        public T read_obj<T>() where T : SprotoTypeBase, new()
        {
            T obj = new T();
            if (_value < 0) obj.init(_data, _partOff, _partLen);
            return obj;
        }

        public List<T> read_obj_list<T>() where T : SprotoTypeBase, new()
        {
            List<T> list = new List<T>();
            if (_value >= 0) return list;
            int p = _partOff, end = _partOff + _partLen;
            while (p < end)
            {
                int n = Element(p, end);
                T obj = new T();
                obj.init(_data, p + 4, n);
                list.Add(obj);
                p += 4 + n;
            }
            return list;
        }

        // read_tag already stepped over the field's data part.
        public void read_unknow_data()
        {
        }

        private int Element(int p, int end)
        {
            if (p + 4 > end) throw new InvalidDataException("sproto: array element truncated");
            int n = (int)U32(p);
            if (n < 0 || p + 4 + n > end) throw new InvalidDataException("sproto: array element truncated");
            return n;
        }

        private int U16(int p)
        {
            return _data[p] | (_data[p + 1] << 8);
        }

        private uint U32(int p)
        {
            return (uint)(_data[p] | (_data[p + 1] << 8) | (_data[p + 2] << 16) | (_data[p + 3] << 24));
        }
    }
}
