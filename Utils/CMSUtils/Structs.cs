/*
 * Binary record layouts for DVR recordings. Each record is filled by a constructor that reads its
 * fields in order from a BinaryReader, so the order of reads in a constructor is the layout on
 * disk. RECORD_DATE and RECORD_TIME nest inside TIME_ELEM, VOBS_VMGI and RECORD_ENTRY. VOD_HEADER
 * embeds a TIME_ELEM, and BLOCK_INFO embeds a VOBS_VMGI followed by a VOB_COM table. The reader
 * must sit at the start of a record, and each constructor leaves it just past that record, so
 * records can be read back to back. EVENT_INFORMATION is a separate event summary that also acts
 * as its own comparer for sorting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Utils.CMSUtils
{
    /// <summary>
    /// Boxed values of this struct can be sorted by passing any instance as the IComparer, for
    /// example to Array.Sort or ArrayList.Sort.
    /// </summary>
    public struct EVENT_INFORMATION : IComparer
    {
        public ulong DeviceID;
        public Guid UUid;
        public uint SerialNumber;
        public DateTime BeginTime;
        public DateTime EndTime;
        public DateTime CreateTime;
        public UInt32 AlarmType;
        public uint FrameNumber;
        public uint Count;
        /// <summary>
        /// Packs two 16-bit values into AlarmType, with inMotion in the high half and inAlarm in
        /// the low half, so inMotion 1 and inAlarm 2 give 0x00010002.
        /// </summary>
        public void SetAlarmType(ushort inMotion, ushort inAlarm)
        {
            AlarmType = (UInt32)((inMotion << 16) & 0xFFFF0000);
            AlarmType |= (UInt32)(inAlarm & 0xFFFF);
        }

        /// <summary>
        /// Orders by DeviceID, then UUid, both ascending, then by SerialNumber and FrameNumber,
        /// both descending. The times, AlarmType and Count are ignored, so events equal on those
        /// four keys compare as 0. Both arguments must be boxed EVENT_INFORMATION values, or the
        /// unboxing casts throw.
        /// </summary>
        public int Compare(object x, object y)
        {
            EVENT_INFORMATION lEv1 = (EVENT_INFORMATION)x;
            EVENT_INFORMATION lEv2 = (EVENT_INFORMATION)y;

            if (lEv1.DeviceID > lEv2.DeviceID)
            {
                return 1;
            }
            else if (lEv1.DeviceID < lEv2.DeviceID)
            {
                return -1;
            }

            if (lEv1.UUid.CompareTo(lEv2.UUid) > 0)
            {
                return 1;
            }
            else if (lEv1.UUid.CompareTo(lEv2.UUid) < 0)
            {
                return -1;
            }

            // The tests are reversed here, so the larger SerialNumber sorts first, for example 5
            // before 3.
            if (lEv1.SerialNumber < lEv2.SerialNumber)
            {
                return 1;
            }
            else if (lEv1.SerialNumber > lEv2.SerialNumber)
            {
                return -1;
            }

            // FrameNumber is also descending and breaks ties within one serial number.
            if (lEv1.FrameNumber < lEv2.FrameNumber)
            {
                return 1;
            }
            else if (lEv1.FrameNumber > lEv2.FrameNumber)
            {
                return -1;
            }

            return 0;
        }
    }

    #region Record Unit Time
    /// <summary>
    /// A four-byte date read in stream order: year (a little-endian UInt16 from BinaryReader), then
    /// day, then month. The fields are declared in that same order.
    /// </summary>
    public struct RECORD_DATE
    {
        public ushort year;
        public byte day;
        public byte month;

        public RECORD_DATE(BinaryReader inReader)
        {
            year = inReader.ReadUInt16();
            day = inReader.ReadByte();
            month = inReader.ReadByte();
        }
    }

    /// <summary>
    /// A four-byte time read as minute, hour, milsecond, second. TimeUtil.RecordTimeToDateTime uses
    /// hour, minute and second but not milsecond.
    /// </summary>
    public struct RECORD_TIME
    {
        public byte minute;
        public byte hour;
        public byte milsecond;
        public byte second;

        public RECORD_TIME(BinaryReader inReader)
        {
            minute = inReader.ReadByte();
            hour = inReader.ReadByte();
            milsecond = inReader.ReadByte();
            second = inReader.ReadByte();
        }
    }
    #endregion

    #region DVR File Head Info
    /// <summary>
    /// A 128-byte span record made of two date/time pairs, three UInt32 values, four reserved
    /// UInt32 words, a length word and a fixed 80-byte trailer.
    /// </summary>
    public struct TIME_ELEM
    {
        public RECORD_DATE StartDate;
        public RECORD_TIME StartTime;
        public RECORD_DATE EndDate;
        public RECORD_TIME EndTime;
        public uint StartLBA;
        public uint EndLBA;
        public uint FlagCh;
        public uint[] Reserved;
        public uint ExtraInfoLen;
        public byte[] ExtraInfo;

        public TIME_ELEM(BinaryReader inReader)
        {
            StartDate = new RECORD_DATE(inReader);
            StartTime = new RECORD_TIME(inReader);
            EndDate = new RECORD_DATE(inReader);
            EndTime = new RECORD_TIME(inReader);
            StartLBA = inReader.ReadUInt32();
            EndLBA = inReader.ReadUInt32();
            FlagCh = inReader.ReadUInt32();
            Reserved = new uint[4];
            for (int i = 0; i < 4; ++i)
            {
                Reserved[i] = inReader.ReadUInt32();
            }
            ExtraInfoLen = inReader.ReadUInt32();
            // Consumes 80 bytes whatever ExtraInfoLen holds, so the next record starts at a fixed
            // offset.
            ExtraInfo = inReader.ReadBytes(80);// 暂时不知80位的具体意义
        }
    }

    /// <summary>
    /// A file header read in two halves. With single-byte tag characters each half is 512 bytes,
    /// 1024 in all, and the second half starts at VOD_HEADER_PocketSize.
    /// </summary>
    public struct VOD_HEADER
    {
        public char[] VOD_HEADER_TAG;
        public uint VersionA;
        public uint EncoderType;
        public ulong DeviceID;
        public Guid UnitLinkKey;
        public uint SerialNumber;
        public RECORD_DATE CreateDate;
        public RECORD_TIME CreateTime;
        public TIME_ELEM Record_ELEM;
        public byte[] Reserved1;

        public uint VOD_HEADER_PocketSize;
        public uint BlockInfoPocketSize;
        public uint BlockNs;
        public uint VOB_Ns;
        public int FrameNs;
        public uint HighFrameNs;
        public uint VOBT_Total;
        public uint VOBT_Start;
        public uint ForepartVOB_Ns;
        public uint BackpartVOB_Ns;
        public uint ForepartFrameNs;
        public uint HighForepartFrameNs;
        public uint BackpartFrameNs;
        public uint HighBackpartFrameNs;
        public byte[] Reserved2;

        public VOD_HEADER(BinaryReader inReader)
        {
            // ReadChars counts characters, not bytes, under the reader's encoding. The byte sizes
            // given here hold only when all eight tag characters are single-byte.
            VOD_HEADER_TAG = inReader.ReadChars(8);
            VersionA = inReader.ReadUInt32();
            EncoderType = inReader.ReadUInt32();
            DeviceID = inReader.ReadUInt64();
            // Guid(byte[]) reads the first three groups of the 16 bytes as little-endian, matching
            // how Guid.ToByteArray writes them.
            UnitLinkKey = new Guid(inReader.ReadBytes(16));
            SerialNumber = inReader.ReadUInt32();
            CreateDate = new RECORD_DATE(inReader);
            CreateTime = new RECORD_TIME(inReader);
            Record_ELEM = new TIME_ELEM(inReader);
            // Fixed 332-byte padding that brings the first half to 512 bytes.
            Reserved1 = inReader.ReadBytes(332);

            VOD_HEADER_PocketSize = inReader.ReadUInt32();
            BlockInfoPocketSize = inReader.ReadUInt32();
            BlockNs = inReader.ReadUInt32();
            VOB_Ns = inReader.ReadUInt32();
            FrameNs = inReader.ReadInt32();
            HighFrameNs = inReader.ReadUInt32();
            VOBT_Total = inReader.ReadUInt32();
            VOBT_Start = inReader.ReadUInt32();
            ForepartVOB_Ns = inReader.ReadUInt32();
            BackpartVOB_Ns = inReader.ReadUInt32();
            ForepartFrameNs = inReader.ReadUInt32();
            HighForepartFrameNs = inReader.ReadUInt32();
            BackpartFrameNs = inReader.ReadUInt32();
            HighBackpartFrameNs = inReader.ReadUInt32();
            // The trailing 456 bytes complete the second 512-byte half.
            Reserved2 = inReader.ReadBytes(456);
        }
    }
    #endregion

    #region DVR Block Info
    /// <summary>
    /// A six-byte descriptor: a type byte, a channel byte, a UInt16 offset and a reserved UInt16.
    /// </summary>
    public struct VOB_DES
    {
        public byte Type;
        public byte Ch;
        public ushort Offset;
        public ushort Reserved1;

        public VOB_DES(BinaryReader inReader)
        {
            Type = inReader.ReadByte();
            Ch = inReader.ReadByte();
            Offset = inReader.ReadUInt16();
            Reserved1 = inReader.ReadUInt16();
        }
    }

    /// <summary>
    /// A management record of 2048 bytes when the four Id characters are single-byte. It holds a
    /// fixed table of 300 VOB_DES entries.
    /// </summary>
    public struct VOBS_VMGI
    {
        public char[] Id;
        public RECORD_DATE StartDate;
        public RECORD_TIME StartTime;
        public RECORD_DATE EndDate;
        public RECORD_TIME EndTime;
        public uint VOB_Ns;
        public byte AudioExist;
        public byte DVR_Type;
        public ushort AudioRsvdSectNs;
        public uint FlagCh;
        public VOB_DES[] VOB_Des;
        public byte Layout3064;
        public byte Rsvd2;
        public byte Rsvd3;
        public byte Rsvd4;
        public ushort ReDirect_N;
        public ushort ReDirect_Total;
        public ushort ReDirect_Start;
        public ushort Rsvd8;
        public uint InfoType;
        public byte[] NextText_Offset;

        public VOBS_VMGI(BinaryReader inReader)
        {
            Id = inReader.ReadChars(4);
            StartDate = new RECORD_DATE(inReader);
            StartTime = new RECORD_TIME(inReader);
            EndDate = new RECORD_DATE(inReader);
            EndTime = new RECORD_TIME(inReader);
            VOB_Ns = inReader.ReadUInt32();
            AudioExist = inReader.ReadByte();
            DVR_Type = inReader.ReadByte();
            AudioRsvdSectNs = inReader.ReadUInt16();
            FlagCh = inReader.ReadUInt32();
            // The table always has 300 entries (1800 bytes). VOB_Ns is read but does not bound the
            // loop, so slots beyond it are read too.
            VOB_Des = new VOB_DES[300];
            for (int i = 0; i < 300; ++i)
            {
                VOB_Des[i] = new VOB_DES(inReader);
            }
            Layout3064 = inReader.ReadByte();
            Rsvd2 = inReader.ReadByte();
            Rsvd3 = inReader.ReadByte();
            Rsvd4 = inReader.ReadByte();
            ReDirect_N = inReader.ReadUInt16();
            ReDirect_Total = inReader.ReadUInt16();
            ReDirect_Start = inReader.ReadUInt16();
            Rsvd8 = inReader.ReadUInt16();
            InfoType = inReader.ReadUInt32();
            // These 200 trailing bytes bring the structure to 2048 bytes.
            NextText_Offset = inReader.ReadBytes(200);
        }
    }

    /// <summary>
    /// A six-byte per-VOB record: the FrameNs byte, a reserved byte, then AlarmType and MotionType
    /// as UInt16 values.
    /// </summary>
    public struct VOB_COM
    {
        public byte FrameNs;
        public byte Reserved;
        public ushort AlarmType;
        public ushort MotionType;

        public VOB_COM(BinaryReader inReader)
        {
            FrameNs = inReader.ReadByte();
            Reserved = inReader.ReadByte();
            AlarmType = inReader.ReadUInt16();
            MotionType = inReader.ReadUInt16();
        }
    }

    /// <summary>
    /// A 4096-byte block record: the 2048-byte VOBS_VMGI, twelve UInt32 fields, 200 reserved bytes,
    /// then 300 six-byte VOB_COM entries.
    /// </summary>
    public struct BLOCK_INFO
    {
        public VOBS_VMGI Original_VMGI;
        public uint BlockOrder; //1开始
        public uint ReservedA;
        public uint LBA_Address;
        public uint ReservedB;
        public uint VOB_StartOrder; //1开始 存储在此Block中第一个VOB的全局序号
        public uint VOB_EndOrder; //存储在此Block中的最后一个VOB的全局序号
        public int FrameStartOrder;
        public uint HighFrameStartOrder;
        public int FrameEndOrder;
        public uint HighFrameEndOrder;
        public uint FrameNs;
        public uint EncoderType;
        public byte[] Reserved1;
        public VOB_COM[] VOB_Com;

        public BLOCK_INFO(BinaryReader inReader)
        {
            // The embedded VOBS_VMGI is read first, so the reader must sit at the very start of
            // the block.
            Original_VMGI = new VOBS_VMGI(inReader);
            BlockOrder = inReader.ReadUInt32();
            ReservedA = inReader.ReadUInt32();
            LBA_Address = inReader.ReadUInt32();
            ReservedB = inReader.ReadUInt32();
            VOB_StartOrder = inReader.ReadUInt32();
            VOB_EndOrder = inReader.ReadUInt32();
            FrameStartOrder = inReader.ReadInt32();
            HighFrameStartOrder = inReader.ReadUInt32();
            FrameEndOrder = inReader.ReadInt32();
            HighFrameEndOrder = inReader.ReadUInt32();
            FrameNs = inReader.ReadUInt32();
            EncoderType = inReader.ReadUInt32();
            Reserved1 = inReader.ReadBytes(200);
            // VOB_Com is fixed at 300 entries, the same size as the VOB_DES table.
            VOB_Com = new VOB_COM[300];
            for (int i = 0; i < 300; ++i)
            {
                VOB_Com[i] = new VOB_COM(inReader);
            }
        }
    }
    #endregion

    #region Index Record
    /// <summary>
    /// An index entry of 128 bytes when the 64 Extra characters are single-byte. It holds two
    /// date/time pairs, five UInt32 fields, 28 reserved bytes and the Extra text.
    /// </summary>
    public struct RECORD_ENTRY
    {
        public RECORD_DATE StartDate;
        public RECORD_TIME StartTime;
        public RECORD_DATE EndDate;
        public RECORD_TIME EndTime;
        public uint ID;
        public uint Causal;
        public uint Size;
        public uint Machine;
        public uint ChAmount;
        public byte[] Reserved;
        public char[] Extra;

        public RECORD_ENTRY(BinaryReader inReader)
        {
            StartDate = new RECORD_DATE(inReader);
            StartTime = new RECORD_TIME(inReader);
            EndDate = new RECORD_DATE(inReader);
            EndTime = new RECORD_TIME(inReader);
            ID = inReader.ReadUInt32();
            Causal = inReader.ReadUInt32();
            Size = inReader.ReadUInt32();
            Machine = inReader.ReadUInt32();
            ChAmount = inReader.ReadUInt32();
            Reserved = inReader.ReadBytes(28);
            // ReadChars(64) can consume more than 64 bytes if the reader's encoding decodes
            // multi-byte characters.
            Extra = inReader.ReadChars(64);
        }
    }
    #endregion
}
