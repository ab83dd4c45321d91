// Stands in for the safety laser scanner on the far end of the serial cable.
// Usage: scanner <tty> [model]; model 44 (default), 60, 76, 15107, 15875 or 16042.
// Speaks ../../../shared/PROTOCOL.md; every reply is computed from the device state below.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

static class Program
{
    static int model = 44, N = 541, L = 200;           // boundary points; zone-1 range limit (room scale)
    static readonly byte[] reg = new byte[81];         // register map, PROTOCOL §2
    static readonly ushort[][] bound = new ushort[48][]; // boundaries written, [(g-1)*3 + z-1]
    static readonly int[] adcBase = new int[8], adc = new int[8];
    static string note = "", text;

    static int Main(string[] a)
    {
        if (a.Length > 1 && !int.TryParse(a[1], out model)) model = 0;
        text = model switch { 44 => "0227BP/M05", 60 => "0327BP/M05", 76 => "0427BP/M05",
            15107 => "0327BP/H03", 15875 => "0327PE/H03", 16042 => "0327PE/HAA", _ => null };
        if (a.Length < 1 || text == null) { Console.Error.WriteLine("usage: scanner <tty> [44|60|76|15107|15875|16042]"); return 2; }
        N = model == 15107 || model == 15875 ? 811 : 541;
        L = model == 44 ? 200 : model == 60 ? 300 : model == 76 ? 400 : 3000;
        reg[16] = 2; reg[17] = 1; reg[18] = 2;
        for (int i = 0; i < 8; i++) { adcBase[i] = 180 + 8 * i; adc[i] = adcBase[i] * (95 - i) / 100; }
        try
        {
            using var rd = new FileStream(a[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 0);
            using var wr = new FileStream(a[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 0);
            Console.Error.WriteLine($"scanner: model {model} ({text}), {N} points, on {a[0]}");
            var buf = new List<byte>();
            var chunk = new byte[4096];
            Task<int> pending = null;
            while (true)
            {
                pending ??= rd.ReadAsync(chunk, 0, chunk.Length);
                if (!pending.Wait(500)) { if (buf.Count > 0) Console.Error.WriteLine($"scanner: dropped {buf.Count} stale bytes"); buf.Clear(); continue; }
                int n = pending.Result; pending = null;
                if (n <= 0) throw new IOException("link closed");
                buf.AddRange(new ArraySegment<byte>(chunk, 0, n));
                while (true)
                {
                    int s = buf.IndexOf(0xAA);
                    if (s < 0) { buf.Clear(); break; }
                    buf.RemoveRange(0, s);
                    if (buf.Count < 2) break;
                    int len = Find(buf[1], false, out _, out _) ? 2 * N + 4 : 8;
                    if (buf.Count < len) break;
                    byte[] f = buf.GetRange(0, len).ToArray();
                    int crc = Crc(f, len - 2);
                    if (f[len - 2] != (crc & 0xFF) || f[len - 1] != crc >> 8)
                    {
                        Console.Error.WriteLine($"scanner: {Hex(f)} bad CRC, ignored");
                        buf.RemoveAt(0);
                        continue;
                    }
                    buf.RemoveRange(0, len);
                    note = "";
                    byte[] r = Handle(f);
                    if (r != null) wr.Write(r, 0, r.Length);
                    Console.Error.WriteLine($"scanner: {Hex(f)} -> {(r == null ? "no reply" : Hex(r))} {note}");
                }
            }
        }
        catch (Exception e) { Console.Error.WriteLine("scanner: " + (e.InnerException ?? e).Message); return 1; }
    }

    static byte[] Handle(byte[] f)
    {
        int c = f[1], addr = f[2] << 8 | f[3];
        switch (c)
        {
            case 0xBB: case 0xA6: case 0xA9: case 0xEE: return Short(c);
            case 0xF0:
                var info = new byte[136]; // AA F0 x x x x INFO[128] crc; info block starts at 6
                Encoding.ASCII.GetBytes(text).CopyTo(info, 6 + 26);
                if (model == 16042) { info[58] = info[60] = 5000 >> 8; info[59] = info[61] = 5000 & 0xFF; }
                info[0] = 0xAA; info[1] = 0xF0;
                return Seal(info);
            case 0xA5:
                int v = addr == 80 ? model : addr < reg.Length ? reg[addr] : 0; // 80: device type, high byte in [4]
                note = $"reg {addr} = {v}";
                return Short(c, f[2], f[3], v >> 8, v & 0xFF);
            case 0x55: // a new download: the old configuration is gone until it completes
                Array.Clear(bound); reg[60] = 0; return Short(c);
            case 0xA1: reg[16] = f[2]; return Short(c);
            case 0xA2: reg[17] = f[2]; return Short(c);
            case 0xA3: reg[18] = f[2]; return Short(c);
            case 0x66: reg[60] = 1; note = "configuration stored"; return Short(c);
            case 0x77: return Status();
            case 0xAC:
                int dirty = 0;
                for (int i = 0; i < 8; i++) if (adc[i] * 100 < adcBase[i] * 80) dirty = 1;
                return Short(c, dirty);
            case 0xA4: case 0xA8: // contour of the room; point count from the request's end index
                int m = (f[4] << 8 | f[5]) - addr + 1;
                if (m < 2 || 2 * m + 8 > 4096) m = N;
                return Long(c, 6, m, i => (int)Math.Round(Room(i * 270.0 / (m - 1) - 45)));
            case 0x71: case 0x72: case 0x73: case 0x74:
                int[] src = c < 0x73 ? adcBase : adc; int o = (c & 1) == 1 ? 0 : 4;
                return Short(c, src[o], src[o + 1], src[o + 2], src[o + 3]);
            case 0xCC: Array.Copy(adcBase, adc, 8); note = "window calibrated"; return Short(c);
        }
        if ((c & 0x0F) == 0x0A) // CaseAvtice(g): Z1..Z4 of group g
        {
            int g = c >> 4 == 0 ? 16 : c >> 4;
            for (int z = 1; z <= 4; z++) reg[Addr(g, z)] = f[z + 1];
            note = $"group {g} = {f[2]} {f[3]} {f[4]} {f[5]}";
            return Short(c);
        }
        if (Find(c, false, out int gw, out int zw))
        {
            var r = new ushort[N];
            for (int i = 0; i < N; i++) r[i] = (ushort)(f[2 + 2 * i] << 8 | f[3 + 2 * i]);
            bound[(gw - 1) * 3 + zw - 1] = r;
            note = $"boundary g{gw} z{zw} stored";
            return Short(c);
        }
        if (Find(c, true, out int gr, out int zr))
        {
            ushort[] r = bound[(gr - 1) * 3 + zr - 1];
            note = $"boundary g{gr} z{zr}" + (r == null ? " (none)" : "");
            return Long(c, 2, N, i => r == null ? 0 : r[i]);
        }
        note = "unknown command";
        return null;
    }

    // Register address of group g (1..16), zone value z (1..4), PROTOCOL §2.
    static int Addr(int g, int z) => g <= 4 ? 4 * (g - 1) + z - 1 : g <= 14 ? 19 + 4 * (g - 5) + z - 1
        : g == 15 ? (z == 1 ? 59 : 60 + z - 1) : 64 + z - 1;

    // Boundary read or write code (PROTOCOL §5) -> group and zone.
    static bool Find(int c, bool read, out int g, out int z)
    {
        for (g = 1; g <= 16; g++)
            for (z = 1; z <= 3; z++)
            {
                int k = read ? (g == 7 && z == 1 ? 0x76 : g == 10 ? new[] { 0x93, 0x94, 0x96 }[z - 1] : g * 16 + 6 + z)
                             : (g == 10 ? new[] { 0xA0, 0xAF, 0x9C }[z - 1] : g == 14 && z == 1 ? 0xE0 : g * 16 + new[] { 14, 15, 13 }[z - 1]);
                if ((k & 0xFF) == c) return true;
            }
        g = z = 0;
        return false;
    }

    // The surrounding: a rectangular room around the scanner, walls at x = -2L and 0.9L, y = -1.2L and 4L
    // (the right wall is within zone-1 reach). Radius seen at angle deg (0 = +x, 90 = straight ahead).
    static double Room(double deg)
    {
        // Distances come from this fixed rectangle around a scanner that never moves, where a real
        // laser scanner measures what surrounds it, so repeated contour reads give the same
        // values.
        double t = deg * Math.PI / 180, cx = Math.Cos(t), sy = Math.Sin(t), r = 65535;
        if (cx > 1e-9) r = Math.Min(r, 0.9 * L / cx);
        if (cx < -1e-9) r = Math.Min(r, -2.0 * L / cx);
        if (sy > 1e-9) r = Math.Min(r, 4.0 * L / sy);
        if (sy < -1e-9) r = Math.Min(r, -1.2 * L / sy);
        return r;
    }

    // True if the room comes inside zone z of group g anywhere.
    static bool Enters(int g, int z)
    {
        ushort[] b = bound[(g - 1) * 3 + z - 1];
        if (b != null)
            for (int i = 0; i < N; i++) if (b[i] > 0 && Room(i * 270.0 / (N - 1) - 45) < b[i]) return true;
        return false;
    }

    // Status word, PROTOCOL §6: the lowest enabled group is active; OSSD off if the room enters its zone 1,
    // alarm if it enters zone 2.
    static byte[] Status()
    {
        int g = 1;
        while (g <= 16 && reg[Addr(g, 1)] + reg[Addr(g, 2)] + reg[Addr(g, 3)] + reg[Addr(g, 4)] == 0) g++;
        var s = new int[6];
        s[2] = 0x04 | (reg[60] == 1 ? 0x10 : 0);
        if (g > 16) { s[3] = 0x10 | 0x02; note = "no zone"; }
        else
        {
            bool off = Enters(g, 1), alarm = Enters(g, 2);
            s[3] = (off ? 0x02 : 0x01) | (alarm ? 0x04 : 0);
            if (g <= 3) s[3] |= 1 << (g + 4);
            else if (g == 4) s[2] |= 1;
            else if (g <= 11) s[5] |= 1 << (g - 5);
            else s[4] |= 1 << (g - 12);
            note = $"group {g} active" + (off ? ", zone 1 entered" : "") + (alarm ? ", zone 2 entered" : "");
        }
        return Short(0x77, s[2], s[3], s[4], s[5]);
    }

    static byte[] Short(int c, int a = 0, int b = 0, int d = 0, int e = 0) =>
        Seal(new byte[] { 0xAA, (byte)c, (byte)a, (byte)b, (byte)d, (byte)e, 0, 0 });

    // AA code, (head-2) zero bytes, n big-endian radii, CRC.
    static byte[] Long(int c, int head, int n, Func<int, int> r)
    {
        var b = new byte[head + 2 * n + 2];
        b[0] = 0xAA; b[1] = (byte)c;
        for (int i = 0; i < n; i++)
        {
            int v = Math.Clamp(r(i), 0, 0xFFFF);
            b[head + 2 * i] = (byte)(v >> 8); b[head + 2 * i + 1] = (byte)v;
        }
        return Seal(b);
    }

    static byte[] Seal(byte[] b)
    {
        int crc = Crc(b, b.Length - 2);
        b[^2] = (byte)crc; b[^1] = (byte)(crc >> 8);
        return b;
    }

    static int Crc(byte[] b, int n) // CRC-16/MODBUS
    {
        int crc = 0xFFFF;
        for (int i = 0; i < n; i++)
        {
            crc ^= b[i];
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1;
        }
        return crc;
    }

    static string Hex(byte[] b) => BitConverter.ToString(b, 0, Math.Min(b.Length, 8)).Replace("-", " ") + (b.Length > 8 ? $" ..({b.Length})" : "");
}
