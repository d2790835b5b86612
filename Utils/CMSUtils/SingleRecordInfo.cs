/*
 * Reads and queries the header of one recorded-video index file. The static GetSingleRecordInfo
 * checks the file name and leading tag through IsIndexFile, parses a VOD_HEADER from the start of
 * the file, and copies its fields into the private fields below. Coarse time lookups use only
 * those cached fields. Exact lookups and GetAlarmList reload the whole file through GetBinaryReady
 * and walk the block-info records that follow the header at a fixed stride, skipping any record
 * that lacks a recognised tag. ChangeDeviceID patches the file in place, and Compare/Comparison
 * order instances by serial number.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using Common.Logging;
using Utils.CMSUtils;

namespace Utils.CMSUtils
{
    /// <summary>
    /// 单个VOD文件的信息。
    /// 功能函数1：可以实时切换设备ID。
    /// 功能函数2：搜寻时间时，得到报警列表。
    /// 搜寻时间函数格式：在指定文件中存在时间bool IsDateTimeExist(DateTime inTime, TimeType inTimeType)
    /// 获取报警列表：GetAlarmList();
    /// </summary>
    public class SingleRecordInfo
    {
        /// <summary>
        /// Returns the stored path with everything from the last separator onward removed, or null
        /// when there is no path. The test is "&gt; 0", so a separator at index 0, or no separator
        /// at all, leaves the path unchanged.
        /// </summary>
        public string GetFilePath()
        {
            if (mFilePath == null)
            {
                return null;
            }
            string FileMatchingPath = mFilePath;
            if (mFilePath.LastIndexOf(UtilSettings.Default.Dot) > 0)
            {
                FileMatchingPath = mFilePath.Substring(0, mFilePath.LastIndexOf(UtilSettings.Default.Dot));
            }//防止文件名的难以匹配
            return FileMatchingPath;
        }
        public VideoEncoderType EncoderType
        {
            get { return mEncoderType; }
        }
        public UInt64 GetDeviceID()
        {
            return mDeviceID;
        }
        public Guid GetUUid()
        {
            return mUUid;
        }
        public UInt32 GetSerialNumber()
        {
            return mSerialNumber;
        }
        public DateTime GetStartTime()
        {
            return mStartTime;
        }
        public DateTime GetEndTime()
        {
            return mEndTime;
        }
        public DateTime GetCreateTime()
        {
            return mCreateTime;
        }
        public UInt32 GetVODHeaderSize()
        {
            return mVODHeaderSize;
        }
        public UInt32 GetBlockInfoSize()
        {
            return mBlockInfoSize;
        }
        public UInt32 GetBlockNs()
        {
            return mBlockNs;
        }
        public UInt32 GetVOB_Ns()
        {
            return mVOB_Ns;
        }
        public Int32 GetVidoeNs()
        {
            return mVideoNs;
        }
        /// <summary>
        /// The header must have been parsed from the same file as inFilePath, because later methods
        /// reread that file and rely on the same layout. Start and end times are built with
        /// Unspecified kind, while the creation time is built as UTC.
        /// </summary>
        public SingleRecordInfo(VOD_HEADER inVODHeader, string inFilePath)
        {
            mFilePath = inFilePath;
            mEncoderType = (VideoEncoderType)inVODHeader.EncoderType;
            mDeviceID = inVODHeader.DeviceID;
            mUUid = inVODHeader.UnitLinkKey;
            mSerialNumber = inVODHeader.SerialNumber;
            mStartTime = TimeUtil.RecordTimeToDateTime(inVODHeader.Record_ELEM.StartDate, inVODHeader.Record_ELEM.StartTime, DateTimeKind.Unspecified);
            mEndTime = TimeUtil.RecordTimeToDateTime(inVODHeader.Record_ELEM.EndDate, inVODHeader.Record_ELEM.EndTime, DateTimeKind.Unspecified);
            mCreateTime = TimeUtil.RecordTimeToDateTime(inVODHeader.CreateDate, inVODHeader.CreateTime, DateTimeKind.Utc);
            mVODHeaderSize = inVODHeader.VOD_HEADER_PocketSize;
            mBlockInfoSize = inVODHeader.BlockInfoPocketSize;
            mBlockNs = inVODHeader.BlockNs;
            mVOB_Ns = inVODHeader.VOB_Ns;
            mVideoNs = inVODHeader.FrameNs;
            mVOBT_Ns = inVODHeader.VOBT_Total;
            mVOBT_Start = inVODHeader.VOBT_Start;
            mForepartVOB_Ns = inVODHeader.ForepartVOB_Ns;
            mBackpartVOB_NS = inVODHeader.BackpartVOB_Ns;
            mForepartVideoNs = inVODHeader.ForepartFrameNs;
            mBackpartVideoNs = inVODHeader.BackpartFrameNs;
        }
        //以下是灵巧定制性功能
        /// <summary>
        /// 实时切换设备ID，比如UUID为0的设备修改成指定的ID号
        /// </summary>
        /// <param name="inDeviceID"></param>
        public void ChangeDeviceID(UInt64 inDeviceID)
        {
            // Overwrites the eight bytes at offset 16 with inDeviceID, in BinaryWriter's
            // little-endian order. The file must exist and be writable for the write to happen.
            // Any exception is swallowed, so the in-memory ID and the file's ID can end up
            // different.
            try
            {
                BinaryWriter VOD_HEADER_Writer = new BinaryWriter(new FileStream(mFilePath, FileMode.Open));
                VOD_HEADER_Writer.BaseStream.Seek(16, SeekOrigin.Begin);
                VOD_HEADER_Writer.Write(inDeviceID);
                VOD_HEADER_Writer.Close();
            }
            catch (Exception ex) { ; }
            finally
            {
                mDeviceID = inDeviceID;//无论如何修改mDeviceID;
            }
        }

        //以下两个方法是查找指定时间是否存在
        /// <summary>
        /// inTime必须是和videoInfo相同的时区
        /// </summary>
        /// <param name="inTime"></param>
        /// <returns></returns>
        public bool IsDateTimeExist(DateTime inTime, TimeType inTimeType)
        {
            // For RaltanexTime, inTime is tested against the recorded start and end. For
            // CreateTime, the creation time is passed together with the recording's length (end
            // minus start), so the window is measured from creation time. Any other TimeType
            // returns false.
            bool isExist = false;
            switch (inTimeType)
            {
                case TimeType.RaltanexTime:
                    if (TimeUtil.IsBetweenTimeAndTime(this.mStartTime, this.mEndTime, inTime))
                    {
                        isExist = true;
                    }
                    break;
                case TimeType.CreateTime:
                    if (TimeUtil.IsBetweenTimeAndTime(this.mCreateTime, this.mEndTime - this.mStartTime, inTime))
                    {
                        isExist = true;
                    }
                    break;
                default: break;
            }
            return isExist;
        }
        /// <summary>
        /// 能够精确搜寻到指定的时间点，使得录像时间和创建时间合并在这个函数中。
        /// </summary>
        /// <param name="inTime"></param>
        /// <param name="ioFileString"></param>
        /// <param name="ioSequenceNumber"></param>
        /// <param name="ioFrameNs"></param>
        /// <returns></returns>
        public bool IsDateTimeExist(DateTime inTime, TimeType inTimeType, bool IsExact, out string ioFileString, out UInt32 ioSequenceNumber, out Int32 ioFrameNs)
        {
            // The outputs are reset first, so a miss returns an empty string and zeros.
            ioFileString = "";
            ioSequenceNumber = 0;
            ioFrameNs = 0;
            bool isExist= IsDateTimeExist(inTime, inTimeType);
            if (isExist)
            {
                // The path without its extension is returned, matching what GetFilePath yields
                // elsewhere.
                ioFileString = GetFilePath();
                ioSequenceNumber = mSerialNumber;
                switch (inTimeType)
                {
                    case TimeType.RaltanexTime:
                        // Exact mode reads the block table from disk. Otherwise TimeUtil maps
                        // where inTime falls between start and end onto the file's frame count
                        // mVideoNs, and a positive result is stepped back by one.
                        if (IsExact)
                        {
                            ioFrameNs = SearchRaltanexTimeAddress(inTime);
                        }
                        else
                        {
                            ioFrameNs = (Int32)TimeUtil.GetAddressInTimeAndTime(this.mStartTime, this.mEndTime, inTime, mVideoNs);
                            if (ioFrameNs > 0)
                            {
                                ioFrameNs -= 1;
                            }
                        }
                        break;
                    case TimeType.CreateTime:
                        if (IsExact)
                        {
                            // Converts a creation-clock time to the recording clock by adding its
                            // offset from mCreateTime to mStartTime. Example: create 10:00:00,
                            // start 08:00:00, inTime 10:00:30 gives 08:00:30.
                            ioFrameNs = SearchRaltanexTimeAddress(mStartTime + (inTime - mCreateTime));
                        }
                        else
                        {
                            // The window runs from mCreateTime for the recording's duration,
                            // mirroring the CreateTime test in the two-argument overload.
                            ioFrameNs = (Int32)TimeUtil.GetAddressInTimeAndTime(mCreateTime, mCreateTime + (mEndTime - mStartTime), inTime, mVideoNs);
                            if (ioFrameNs > 0)
                            {
                                ioFrameNs -= 1;
                            }
                        }
                        break;
                    default: break;
                }
                // Caps the result at the last frame index. With mVideoNs = 500, any value of 500
                // or more becomes 499.
                if (ioFrameNs >= mVideoNs)
                {
                    ioFrameNs = mVideoNs - 1;
                }
            }
            return isExist;
        }

        //以下代码：得到指定文件中的报警列表
        /// <summary>
        /// 得到报警列表,这里没有修正起始截取的时间范围（即start==0;end==inVod.End)
        /// </summary>
        /// <returns></returns>
        public ArrayList GetAlarmList()
        {
            // The list holds boxed EVENT_INFORMATION values. The header is reparsed from the file
            // here rather than taken from the cached fields.
            ArrayList outAlarmList = new ArrayList();
            //以下进行读取文件，从文件获取报警列表
            BinaryReader inVodReady = GetBinaryReady();
            VOD_HEADER inVOD_Header = new VOD_HEADER(inVodReady);
            for (UInt32 blockOrder = 0; blockOrder < inVOD_Header.BlockNs; blockOrder++)
            {
                // Block record i sits at the header size plus i times the block-info size.
                // Example: header size 512 and block size 1024 place block 2 at 2560.
                inVodReady.BaseStream.Seek(inVOD_Header.VOD_HEADER_PocketSize + blockOrder * inVOD_Header.BlockInfoPocketSize, SeekOrigin.Begin);
                // IsVMGI_ID leaves the stream position unchanged, so BLOCK_INFO then reads from
                // the start of the record.
                if (IsVMGI_ID(inVodReady))
                {
                    BLOCK_INFO inBlockInfo = new BLOCK_INFO(inVodReady);
                    DateTime blockStartTime = TimeUtil.RecordTimeToDateTime(inBlockInfo.Original_VMGI.StartDate, inBlockInfo.Original_VMGI.StartTime);
                    DateTime blockEndTime = TimeUtil.RecordTimeToDateTime(inBlockInfo.Original_VMGI.EndDate, inBlockInfo.Original_VMGI.EndTime);
                    UInt32 offsetFrame = 0;
                    // Entries before index AudioExist are skipped. Both the time index (j -
                    // audioSortID) and offsetFrame count only from that index onward.
                    Int32 audioSortID = inBlockInfo.Original_VMGI.AudioExist;
                    for (Int32 j = audioSortID; j < inBlockInfo.Original_VMGI.VOB_Ns; j++)
                    {
                        if (inBlockInfo.VOB_Com[j].AlarmType != 0 || inBlockInfo.VOB_Com[j].MotionType != 0)
                        {
                            #region 得到单条录像信息
                            EVENT_INFORMATION alarm = default(EVENT_INFORMATION);
                            alarm.DeviceID = inVOD_Header.DeviceID;
                            alarm.UUid = inVOD_Header.UnitLinkKey;
                            alarm.SerialNumber = inVOD_Header.SerialNumber;
                            // The begin time comes from the entry's position among VOB_Ns entries
                            // within the block's start-to-end range.
                            alarm.BeginTime = TimeUtil.GetEventTimeOfRange(blockStartTime, blockEndTime, j - audioSortID, inBlockInfo.Original_VMGI.VOB_Ns);
                            alarm.EndTime = alarm.BeginTime;//实际上录像在录像文件中只记录其段首的存储时间
                            // Shifts the begin time onto the creation clock using the same offset
                            // from mStartTime as the exact search.
                            alarm.CreateTime = this.mCreateTime + (alarm.BeginTime - mStartTime);
                            alarm.SetAlarmType(inBlockInfo.VOB_Com[j].MotionType, inBlockInfo.VOB_Com[j].AlarmType);
                            // The frame number is the block's first frame plus the frames of the
                            // preceding scanned entries. Example: FrameStartOrder 1000 with
                            // earlier entries of 30 and 25 frames gives 1055.
                            alarm.FrameNumber = (UInt32)(inBlockInfo.FrameStartOrder + offsetFrame);
                            alarm.Count = inBlockInfo.VOB_Com[j].FrameNs;
                            outAlarmList.Add(alarm);
                            #endregion
                        }
                        // Accumulates every entry's frames, flagged or not, so later alarm offsets
                        // stay correct.
                        offsetFrame = offsetFrame + inBlockInfo.VOB_Com[j].FrameNs;
                    }
                }
            }
            inVodReady.Close();
            return outAlarmList;
        }
        /// <summary>
        /// Scans tagged blocks in file order. The first block whose range holds the time yields the
        /// first frame of the entry containing that time. A time before a block's start yields that
        /// block's first frame. A time past every block yields the last block's FrameEndOrder, but
        /// only when that last record is tagged. Otherwise the result is 0.
        /// </summary>
        private Int32 SearchRaltanexTimeAddress(DateTime inRaltanexTime)
        {
            Int32 result = 0;
            BinaryReader inVodReady = GetBinaryReady();
            VOD_HEADER inVOD_Header = new VOD_HEADER(inVodReady);
            for (UInt32 i = 0; i < inVOD_Header.BlockNs; i++)
            {
                inVodReady.BaseStream.Seek(inVOD_Header.VOD_HEADER_PocketSize + i * inVOD_Header.BlockInfoPocketSize, SeekOrigin.Begin);
                if (IsVMGI_ID(inVodReady))
                {
                    BLOCK_INFO inBlockInfo = new BLOCK_INFO(inVodReady);
                    DateTime blockStartTime = TimeUtil.RecordTimeToDateTime(inBlockInfo.Original_VMGI.StartDate, inBlockInfo.Original_VMGI.StartTime);
                    DateTime blockEndTime = TimeUtil.RecordTimeToDateTime(inBlockInfo.Original_VMGI.EndDate, inBlockInfo.Original_VMGI.EndTime);
                    #region 区块搜寻
                    if (TimeUtil.IsBetweenTimeAndTime(blockStartTime, blockEndTime, inRaltanexTime))
                    {
                        Int64 blockOffsetFrame = TimeUtil.GetAddressInTimeAndTime(blockStartTime, blockEndTime, inRaltanexTime, inBlockInfo.FrameNs);
                        #region 进一步确认段首帧，这样快些
                        // A negative offset is clamped to 0, and a positive one is moved back one
                        // frame before the entry search.
                        if (blockOffsetFrame <= 0)
                        {
                            blockOffsetFrame = 0;
                        }
                        else if (blockOffsetFrame > 0)
                        {
                            blockOffsetFrame -= 1;
                        }//定义blockOffsetFrame在准确段首帧之前的一帧。
                        Int64 vobOffsetFrame = 0;
                        // Snaps the offset to the first frame of the entry whose frame range
                        // contains it. Example: entries of 30, 25 and 40 frames with offset 40
                        // fall in [30, 55), giving 30. If no entry contains the offset, it stays
                        // as computed.
                        for (UInt32 j = inBlockInfo.Original_VMGI.AudioExist; j < inBlockInfo.Original_VMGI.VOB_Ns; j++)
                        {
                            if (vobOffsetFrame <= blockOffsetFrame && blockOffsetFrame < vobOffsetFrame + inBlockInfo.VOB_Com[j].FrameNs)
                            {
                                blockOffsetFrame = vobOffsetFrame;
                                break;
                            }
                            vobOffsetFrame += inBlockInfo.VOB_Com[j].FrameNs;
                        }
                        #endregion
                        result = (Int32)(inBlockInfo.FrameStartOrder + blockOffsetFrame);
                        #region 防止溢出
                        // Keeps the result within the block by capping it at FrameEndOrder.
                        if (result <= inBlockInfo.FrameEndOrder)
                        {
                            break;
                        }
                        else
                        {
                            result = inBlockInfo.FrameEndOrder;
                            break;
                        }
                        #endregion
                    }
                    else if (inRaltanexTime.CompareTo(blockStartTime) < 0)
                    {
                        result = inBlockInfo.FrameStartOrder;
                        break;
                    }
                    else
                    {
                        // Only the final block index records an end frame; for earlier blocks the
                        // scan simply continues.
                        if (i + 1 == inVOD_Header.BlockNs)
                        {
                            result = inBlockInfo.FrameEndOrder;
                        }
                    }
                    #endregion
                }
            }
            inVodReady.Close();
            return result;
        }
        private BinaryReader GetBinaryReady()
        {
            // Loads the whole file into memory, so no file handle stays open while blocks are
            // parsed. The caller must close the returned reader.
            BinaryReader inVodReady = new BinaryReader(new MemoryStream(File.ReadAllBytes(this.mFilePath)));
            inVodReady.BaseStream.Seek(0, SeekOrigin.Begin);
            return inVodReady;
        }
        //定义变量：
        private string mFilePath;
        private VideoEncoderType mEncoderType;
        private UInt64 mDeviceID;
        private Guid mUUid;
        private UInt32 mSerialNumber;
        /// <summary>
        /// The start and end times are on the recording clock, while mCreateTime is on the creation
        /// clock in UTC; the time conversions above shift between the two.
        /// </summary>
        private DateTime mStartTime;
        private DateTime mEndTime;
        private DateTime mCreateTime;
        private UInt32 mVODHeaderSize;
        private UInt32 mBlockInfoSize;
        private UInt32 mBlockNs;
        private UInt32 mVOB_Ns;
        /// <summary>
        /// Frame count of the whole file, used by the coarse lookups and as the clamp limit.
        /// </summary>
        private Int32 mVideoNs;
        private UInt32 mVOBT_Ns;
        private UInt32 mVOBT_Start;
        private UInt32 mForepartVOB_Ns;
        private UInt32 mBackpartVOB_NS;
        private UInt32 mForepartVideoNs;
        private UInt32 mBackpartVideoNs;

        /// <summary>
        /// 通过指定的文件路径，提取出指定的文件信息，当指定的文件不是索引文件时，返回null
        /// </summary>
        /// <param name="inFileName">指定的文件</param>
        /// <returns></returns>
        public static SingleRecordInfo GetSingleRecordInfo(string inFileName)
        {
            // Returns null when the resulting name fails IsIndexFile. Open or parse errors after
            // that check are not caught, so they reach the caller.
            SingleRecordInfo stOut = null;
            #region 查看文件是否包含索引文件名
            int startIndex = inFileName.LastIndexOf(UtilSettings.Default.Dot);
            int beginIndex = inFileName.LastIndexOf('\\');
            // Appends '.' and the index extension when no separator follows the last backslash.
            // Example: D:\rec.v\cam1 has its separator before the backslash, so the extension is
            // appended.
            if (startIndex < 0 || startIndex < beginIndex)
            {
                inFileName += '.' + UtilSettings.Default.IndexFile;//实现文件名的自动补齐
            }
            #endregion
            if (SingleRecordInfo.IsIndexFile(inFileName))
            {
                // ReadWrite sharing lets the header be read while another process still has the
                // file open for writing.
                BinaryReader VOD_HEADER_Reader = new BinaryReader(new FileStream(inFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                try
                {
                    VOD_HEADER inVOD_Header = new VOD_HEADER(VOD_HEADER_Reader);
                    stOut = new SingleRecordInfo(inVOD_Header, inFileName);
                }
                finally
                {
                    VOD_HEADER_Reader.Close();
                }
            }
            return stOut;
        }
        /// <summary>
        /// 判断指定的文件中的索引数据是否是录像的索引
        /// </summary>
        /// <param name="inFileString"></param>
        /// <returns></returns>
        public static bool IsIndexFile(string inFileString)
        {
            // The extension must equal the configured index extension under a case-sensitive
            // CompareTo, and the file must start with the header tag. Any exception returns false.
            bool bInAnalysis = false;
            BinaryReader reader = null;
            try
            {
                #region 判断文件扩展名是否为索引文件的扩展名
                Int32 lastIndex = inFileString.LastIndexOf(UtilSettings.Default.Dot);
                if (lastIndex > 0)
                {
                    string nameExtension = inFileString.Substring(lastIndex + 1, inFileString.Length - (lastIndex + 1));
                    if (nameExtension.CompareTo(UtilSettings.Default.IndexFile) == 0)
                    {
                        #region 判断是否含有引导头文件
                        reader = new BinaryReader(new FileStream(inFileString, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                        bInAnalysis = IsVOD_HeaderID(reader);
                        #endregion
                    }
                }
                #endregion
            }
            catch (Exception ex) { ; }
            finally
            {
                IOUtil.CloseQuietly(reader);
            }
            return bInAnalysis;
        }//在文件中是否是VOD文件
        private static bool IsVOD_HeaderID(BinaryReader inHeaderReady)//判断是不是录像文件引导头
        {
            bool bInAnalysis = false;
            // The length check uses the whole stream length, not the bytes left after the current
            // position. Reading chars then rewinding by the tag length keeps the caller's
            // position, provided those chars take one byte each in the reader's encoding.
            if (inHeaderReady != null && inHeaderReady.BaseStream.Length >= UtilSettings.Default.VOD_HEADER_TAG.Length)
            {
                string tempHeaderID = new string(inHeaderReady.ReadChars(UtilSettings.Default.VOD_HEADER_TAG.Length));
                inHeaderReady.BaseStream.Position -= UtilSettings.Default.VOD_HEADER_TAG.Length;
                bInAnalysis = tempHeaderID.CompareTo(UtilSettings.Default.VOD_HEADER_TAG) == 0;
            }
            return bInAnalysis;
        }//VOD引导头的辨别
        /// <summary>
        /// Works like IsVOD_HeaderID but accepts either of the two block tags. It is called with
        /// the stream placed at a block record.
        /// </summary>
        public bool IsVMGI_ID(BinaryReader inBlockReader)//录像块映射片的辨别
        {
            bool bInAnalysis = false;
            if (inBlockReader != null && inBlockReader.BaseStream.Length >= UtilSettings.Default.VMGI_ID_VOBS.Length)//知道映射片
            {
                string tempHeaderID = new string(inBlockReader.ReadChars(UtilSettings.Default.VMGI_ID_VOBS.Length));
                inBlockReader.BaseStream.Position -= UtilSettings.Default.VMGI_ID_VOBS.Length;
                bInAnalysis = tempHeaderID.CompareTo(UtilSettings.Default.VMGI_ID_VOBS) == 0 || tempHeaderID.CompareTo(UtilSettings.Default.VMGI_ID_VOBT) == 0;//知道映射片
            }
            return bInAnalysis;
        }
        /// <summary>
        /// 单个文件比较
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Int32 Compare(SingleRecordInfo x, SingleRecordInfo y)
        {
            // A null on either side returns -1, even when both are null. Otherwise ascending
            // serial order is used, and equal serials compare as 0.
            if (x == null || y == null)
            {
                return -1;
            }

            if (x.GetSerialNumber() < y.GetSerialNumber())
            {
                return -1;
            }
            else if (x.GetSerialNumber() > y.GetSerialNumber())
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Wraps Compare as a delegate that can be passed to List&lt;SingleRecordInfo&gt;.Sort.
        /// </summary>
        public static Comparison<SingleRecordInfo> Comparison()
        {
            return new Comparison<SingleRecordInfo>(Compare);
        }
    }
}
