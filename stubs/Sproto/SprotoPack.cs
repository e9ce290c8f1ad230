// Replacement of the sproto C# runtime (Sproto.SprotoPack): sproto's 0-packing in 8-byte groups.
using System.IO;

namespace Sproto
{
    public static class SprotoPack
    {
        // Each 8-byte group (input padded with zeros) becomes a bitmap byte of its non-zero bytes
        // followed by those bytes; a run of groups without zeros becomes 0xff, n, then (n+1)*8 raw bytes.
        public static byte[] pack(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            int groups = (data.Length + 7) / 8;
            byte[] g = new byte[8];
            int i = 0;
            while (i < groups)
            {
                Group(data, i, g);
                int nz = 0;
                for (int k = 0; k < 8; k++) if (g[k] != 0) nz++;
                // This stub starts or extends a 0xff run only when all eight bytes of a group are
                // non-zero, unlike sproto's own packer, which also adds a group with six or seven
                // non-zero bytes to a run already open. Both outputs unpack to the same bytes.
                if (nz == 8)
                {
                    int run = 1;
                    byte[] next = new byte[8];
                    while (i + run < groups && run < 256)
                    {
                        Group(data, i + run, next);
                        bool full = true;
                        for (int k = 0; k < 8; k++) if (next[k] == 0) { full = false; break; }
                        if (!full) break;
                        run++;
                    }
                    ms.WriteByte(0xff);
                    ms.WriteByte((byte)(run - 1));
                    for (int r = 0; r < run; r++)
                    {
                        Group(data, i + r, next);
                        ms.Write(next, 0, 8);
                    }
                    i += run;
                    continue;
                }
                byte map = 0;
                for (int k = 0; k < 8; k++) if (g[k] != 0) map |= (byte)(1 << k);
                ms.WriteByte(map);
                for (int k = 0; k < 8; k++) if (g[k] != 0) ms.WriteByte(g[k]);
                i++;
            }
            return ms.ToArray();
        }

        public static byte[] unpack(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            int p = 0;
            while (p < data.Length)
            {
                byte map = data[p++];
                if (map == 0xff)
                {
                    if (p >= data.Length) throw new InvalidDataException("sproto unpack: truncated 0xff run");
                    int n = (data[p++] + 1) * 8;
                    if (p + n > data.Length) throw new InvalidDataException("sproto unpack: truncated 0xff run");
                    ms.Write(data, p, n);
                    p += n;
                    continue;
                }
                for (int k = 0; k < 8; k++)
                {
                    if ((map & (1 << k)) != 0)
                    {
                        if (p >= data.Length) throw new InvalidDataException("sproto unpack: truncated group");
                        ms.WriteByte(data[p++]);
                    }
                    else
                    {
                        ms.WriteByte(0);
                    }
                }
            }
            return ms.ToArray();
        }

        private static void Group(byte[] data, int index, byte[] g)
        {
            int b = index * 8;
            for (int k = 0; k < 8; k++) g[k] = b + k < data.Length ? data[b + k] : (byte)0;
        }
    }
}
