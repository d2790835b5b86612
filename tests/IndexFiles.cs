/*
 * Builds index files for the tests byte by byte. Write puts the header fields at fixed offsets and
 * then fills each Block's slot with a running frame range and a six-byte record per VOB; all other
 * bytes stay zero. NewFolder gives each test a unique folder to write into.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Tests
{
    /// <summary>
    /// Writes recorder index files in the layout Structs.cs reads: a 1024-byte VOD_HEADER, then one
    /// 4096-byte BLOCK_INFO per block. Frame orders count from 0 within each file.
    /// </summary>
    internal static class IndexFiles
    {
        public class Block
        {
            public DateTime Start;
            public DateTime End;
            public byte AudioExist;
            /// <summary>One entry per VOB: { frames, alarm, motion }.</summary>
            public int[][] Vobs;
        }

        /// <summary>A new empty folder whose path holds no dot.</summary>
        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so the folder name itself adds
            // no dot.
            string folder = Path.Combine(Path.GetTempPath(), "rec" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// blocks must hold at least one Block, because the header reads both blocks[0] and the
        /// last entry.
        /// </summary>
        public static void Write(string path, ulong deviceId, Guid uuid, uint serial, DateTime created, params Block[] blocks)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // The tag, two uints, the device ID, the 16-byte UUID and the serial take 44
                // bytes, so the three times sit at offsets 44, 52 and 60.
                w.Write(Encoding.ASCII.GetBytes("VOD_HEAD"));
                w.Write(1u);
                w.Write(2u);
                w.Write(deviceId);
                w.Write(uuid.ToByteArray());
                w.Write(serial);
                WriteTime(w, created);
                WriteTime(w, blocks[0].Start);
                WriteTime(w, blocks[blocks.Length - 1].End);
                w.Seek(512, SeekOrigin.Begin);
                w.Write(1024u);
                w.Write(4096u);
                w.Write((uint)blocks.Length);
                w.Write((uint)blocks.Sum(b => b.Vobs.Length));
                // Total frames over all VOBs; for example, blocks of 3 and 2 ten-frame VOBs give
                // 50.
                w.Write(blocks.Sum(b => b.Vobs.Sum(v => v[0])));
                int frameStart = 0;
                for (int i = 0; i < blocks.Length; i++)
                {
                    int blockAt = 1024 + i * 4096;
                    int frames = blocks[i].Vobs.Sum(v => v[0]);
                    w.Seek(blockAt, SeekOrigin.Begin);
                    w.Write(Encoding.ASCII.GetBytes(i % 2 == 0 ? "VOBS" : "VOBT"));
                    WriteTime(w, blocks[i].Start);
                    WriteTime(w, blocks[i].End);
                    w.Write((uint)blocks[i].Vobs.Length);
                    w.Write(blocks[i].AudioExist);
                    // The frame range sits 2072 bytes into the block: first frame, a zero, last
                    // frame, a zero, count. Three ten-frame VOBs starting at 0 give 0, 29, 30, and
                    // the next block then starts at 30.
                    w.Seek(blockAt + 2048 + 24, SeekOrigin.Begin);
                    w.Write(frameStart);
                    w.Write(0u);
                    w.Write(frameStart + frames - 1);
                    w.Write(0u);
                    w.Write((uint)frames);
                    // Six bytes per VOB: the frame count cut to one byte, a zero, then the alarm
                    // and motion values.
                    w.Seek(blockAt + 2296, SeekOrigin.Begin);
                    foreach (int[] vob in blocks[i].Vobs)
                    {
                        w.Write((byte)vob[0]);
                        w.Write((byte)0);
                        w.Write((ushort)vob[1]);
                        w.Write((ushort)vob[2]);
                    }
                    frameStart += frames;
                }
                // Pads the file to the full size of the last block, because that block's writes
                // end before its 4096 bytes.
                w.BaseStream.SetLength(1024 + blocks.Length * 4096);
            }
        }

        /// <summary>
        /// Eight bytes, in the order year, day, month, minute, hour, a zero byte, second;
        /// milliseconds are dropped.
        /// </summary>
        private static void WriteTime(BinaryWriter w, DateTime time)
        {
            w.Write((ushort)time.Year);
            w.Write((byte)time.Day);
            w.Write((byte)time.Month);
            w.Write((byte)time.Minute);
            w.Write((byte)time.Hour);
            w.Write((byte)0);
            w.Write((byte)time.Second);
        }
    }
}
