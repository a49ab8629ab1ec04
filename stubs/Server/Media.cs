// Stand-in for the back end's image and recording files: tiny PNGs and MP4 files made on request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Server
{
    public static class Media
    {
        static readonly uint[] crcTable = makeCrcTable();

        static uint[] makeCrcTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }

        static uint crc(byte[] data, int offset, int count)
        {
            uint c = 0xFFFFFFFFu;
            for (int i = offset; i < offset + count; i++)
                c = crcTable[(c ^ data[i]) & 0xFF] ^ (c >> 8);
            return c ^ 0xFFFFFFFFu;
        }

        static void writeBE(Stream s, uint value)
        {
            s.WriteByte((byte)(value >> 24)); s.WriteByte((byte)(value >> 16)); s.WriteByte((byte)(value >> 8)); s.WriteByte((byte)value);
        }

        static void chunk(Stream s, string type, byte[] data)
        {
            writeBE(s, (uint)data.Length);
            var typed = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type, 0, 4, typed, 0);
            Buffer.BlockCopy(data, 0, typed, 4, data.Length);
            s.Write(typed, 0, typed.Length);
            writeBE(s, crc(typed, 0, typed.Length));
        }

        /// <summary>
        /// An RGB PNG of the given size whose colour comes from the name; the lower third is
        /// darker.
        /// </summary>
        public static byte[] Png(string name, int width, int height)
        {
            width = Math.Clamp(width, 1, 1280);
            height = Math.Clamp(height, 1, 720);
            int hash = 17;
            foreach (char ch in name ?? string.Empty)
                hash = hash * 31 + ch;
            byte r = (byte)(64 + (hash & 0x7F)), g = (byte)(64 + ((hash >> 7) & 0x7F)), b = (byte)(64 + ((hash >> 14) & 0x7F));

            var raw = new MemoryStream();
            for (int y = 0; y < height; y++)
            {
                raw.WriteByte(0);
                bool dark = y >= height * 2 / 3;
                for (int x = 0; x < width; x++)
                {
                    raw.WriteByte(dark ? (byte)(r / 2) : r); raw.WriteByte(dark ? (byte)(g / 2) : g); raw.WriteByte(dark ? (byte)(b / 2) : b);
                }
            }
            var packed = new MemoryStream();
            using (var z = new ZLibStream(packed, CompressionLevel.Optimal, true))
                raw.WriteTo(z);

            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var header = new MemoryStream();
            writeBE(header, (uint)width);
            writeBE(header, (uint)height);
            header.Write(new byte[] { 8, 2, 0, 0, 0 });
            chunk(png, "IHDR", header.ToArray());
            chunk(png, "IDAT", packed.ToArray());
            chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void box(Stream s, string type, byte[] body)
        {
            writeBE(s, (uint)(8 + body.Length));
            s.Write(Encoding.Latin1.GetBytes(type));
            s.Write(body);
        }

        static byte[] boxed(string type, params byte[][] parts)
        {
            var body = new MemoryStream();
            foreach (var part in parts)
                body.Write(part);
            var s = new MemoryStream();
            box(s, type, body.ToArray());
            return s.ToArray();
        }

        /// <summary>
        /// The recording's tags as its files carry them (udta/meta/ilst): the title, the PLVF mark
        /// of a recording and its own tags by name: an item's four letters (the season and episode,
        /// tvsn and tves, as numbers) or the name of a com.apple.iTunes "----" box.
        /// </summary>
        static byte[] recordingTags(string title, IDictionary<string, string> tags)
        {
            static byte[] data(string text) => boxed("data", new byte[] { 0, 0, 0, 1, 0, 0, 0, 0 }, Encoding.UTF8.GetBytes(text));
            var version = new byte[4];
            byte[] dash(string name, string value) => boxed("----", boxed("mean", version, Encoding.ASCII.GetBytes("com.apple.iTunes")),
                boxed("name", version, Encoding.ASCII.GetBytes(name)), data(value));
            var items = new MemoryStream();
            items.Write(boxed("\u00A9nam", data(title ?? string.Empty)));
            items.Write(dash("PLVF", "1"));
            foreach (var tag in tags ?? new Dictionary<string, string>())
            {
                if (tag.Value == null)
                    continue;
                if (tag.Key == "tvsn" || tag.Key == "tves")
                {
                    var number = new MemoryStream();
                    writeBE(number, uint.Parse(tag.Value, CultureInfo.InvariantCulture));
                    items.Write(boxed(tag.Key, boxed("data", new byte[] { 0, 0, 0, 0x15, 0, 0, 0, 0 }, number.ToArray())));
                }
                else
                    items.Write(tag.Key.Length == 4 ? boxed(tag.Key, data(tag.Value)) : dash(tag.Key, tag.Value));
            }
            var ilst = boxed("ilst", items.ToArray());
            var hdlr = boxed("hdlr", new byte[8], Encoding.ASCII.GetBytes("mdirappl"), new byte[9]);
            return boxed("meta", version, hdlr, ilst);
        }

        /// <summary>
        /// An MP4 file (ftyp, moov with the movie header of the given length and the recording's
        /// tags, mdat with the title).
        /// </summary>
        public static byte[] Mp4(string title, long durationSeconds, IDictionary<string, string> tags = null)
        {
            var ftyp = new MemoryStream();
            ftyp.Write(Encoding.ASCII.GetBytes("isom"));
            writeBE(ftyp, 512);
            ftyp.Write(Encoding.ASCII.GetBytes("isomiso2mp41"));

            var mvhd = new MemoryStream();
            writeBE(mvhd, 0);                                  // version, flags
            writeBE(mvhd, 0); writeBE(mvhd, 0);                // creation, modification
            writeBE(mvhd, 1000);                               // time scale
            writeBE(mvhd, (uint)(durationSeconds * 1000));     // duration
            writeBE(mvhd, 0x00010000);                         // rate 1.0
            mvhd.Write(new byte[] { 1, 0 });                   // volume 1.0
            mvhd.Write(new byte[10]);                          // reserved
            foreach (uint m in new uint[] { 0x00010000, 0, 0, 0, 0x00010000, 0, 0, 0, 0x40000000 })
                writeBE(mvhd, m);                              // unity matrix
            mvhd.Write(new byte[24]);                          // pre-defined
            writeBE(mvhd, 1);                                  // next track id
            var moov = new MemoryStream();
            box(moov, "mvhd", mvhd.ToArray());
            box(moov, "udta", recordingTags(title, tags));

            var file = new MemoryStream();
            box(file, "ftyp", ftyp.ToArray());
            box(file, "moov", moov.ToArray());
            box(file, "mdat", Encoding.UTF8.GetBytes(title ?? string.Empty));
            return file.ToArray();
        }
    }
}
