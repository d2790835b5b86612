/*
 * Groups recording files that share one Guid and keeps the group's overall device id, encoder type
 * and start, end and create times, taken from those files. A group is built from file paths by
 * GetGroupRecordInfo, or file by file through AddSingleRecord. The file list is sorted lazily:
 * every accepted add marks it unsorted, and GetRecordList or IsDateTimeExistEx sort it before use.
 * IsDateTimeExist checks only the group's overall window. IsDateTimeExistEx then starts at an
 * estimated index and walks in one direction, asking each file in turn whether it holds the time.
 */
using System;
using System.Collections.Generic;

namespace Utils.CMSUtils
{
    public class GroupRecordInfo
    {
        #region //变量成员

        /// <summary>
        /// While this is Recording, IsDateTimeExistEx drops exact matching for the lookup.
        /// </summary>
        LifeType mLife;
        UInt64 mDeviceID;
        /// <summary>
        /// Only files whose Guid equals this value are accepted by AddSingleRecord.
        /// </summary>
        Guid mUUid;
        List<SingleRecordInfo> mSingleRecordList = new List<SingleRecordInfo>();/**<成分录象文件集合(已排序)*/
        /// <summary>
        /// Cleared by every AddSingleRecord call that carries a matching Guid, including a
        /// duplicate file, and set again by SortSingleRecordList.
        /// </summary>
        Boolean mIsSorted = false;
        DateTime mStartTime;/**<被磁盘读ok后的值不变，用于检索*/
        DateTime mEndTime;/**<被磁盘读ok后的值不变，用于检索*/
        DateTime mCreateTime;/**<被磁盘读ok后的值不变，用于检索*/
        VideoEncoderType mEncoderType;

        public LifeType Life
        {
            get { return mLife; }
            set { mLife = value; }
        }
        
        #endregion
        #region //构造函数

        public GroupRecordInfo(Guid inUUid)
        {
            mUUid = inUUid;
        }
        #endregion

        #region //属性访问器

        /**<取得录像编码类型*/
        public VideoEncoderType EncoderType
        {
            get { return mEncoderType; }
        }
        /**<取得录像设备ID*/
        public UInt64 GetDeviceID()
        {
            return mDeviceID;
        }
        public Guid UUid
        {
            get { return mUUid; }
        }

       

        /**<取得录像开始时间(该函数被磁盘读ok后的值不变，用于检索)*/
        public DateTime GetStartTime()
        {
            return mStartTime;
        }
        /**<取得录像结束时间(该函数被磁盘读ok后的值不变，用于检索)*/
        public DateTime GetEndTime()
        {
            return mEndTime;
        }
        /**<取得录像创建时间(该函数被磁盘读ok后的值不变，用于检索)*/
        public DateTime GetCreateTime()
        {
            return mCreateTime;
        }

        #endregion

        #region //公共的成员函数

        /**<将集合中的全部文件的设备号修改为inDeviceID*/
        public void ChangeDeviceID(UInt64 inDeviceID)
        {
            // Each file gets the new id as well as the group. A file added later still copies its
            // own id into the group only if the list was empty.
            for (int i = 0; i < mSingleRecordList.Count; i++) 
            {
                SingleRecordInfo singleRecordInfo=mSingleRecordList[i];
                
                singleRecordInfo.ChangeDeviceID(inDeviceID);
            }
            mDeviceID = inDeviceID;
        }
        /**<主要用于从磁盘恢复时，通过一个个录像文件恢复gISCS中的集合对象*/
        public void AddSingleRecord(SingleRecordInfo inSingleRrcord)
        {
            // A file with another Guid is ignored without any error.
            if (mUUid == inSingleRrcord.GetUUid())
            {
                // The first file sets every group field, including device and encoder type, which
                // later files never change.
                if (mSingleRecordList.Count == 0) //第一个文件
                {
                    mDeviceID = inSingleRrcord.GetDeviceID();
                    mStartTime = inSingleRrcord.GetStartTime();
                    mEndTime = inSingleRrcord.GetEndTime();
                    mCreateTime = inSingleRrcord.GetCreateTime();
                    mEncoderType = inSingleRrcord.EncoderType;
                    mSingleRecordList.Add(inSingleRrcord);
                }
                else
                {
                    /*检查是否已有该文件*/
                    Boolean isFileExist = false;
                    foreach (SingleRecordInfo singleRecordInfo in mSingleRecordList)
                    {
                          // Files count as duplicates when their serial numbers are equal, so
                          // re-adding one changes neither the times nor the list.
                          if (singleRecordInfo.GetSerialNumber() == inSingleRrcord.GetSerialNumber())
                          {
                              isFileExist = true;
                              break;
                          }
                    }
                   if (! isFileExist) //现在的GroupRecordInfo无该文件
                    {
                       /*更新时间*/
                       if (mStartTime.CompareTo(inSingleRrcord.GetStartTime()) > 0)
                       {
                           mStartTime = inSingleRrcord.GetStartTime();
                       }
                       if (mEndTime.CompareTo(inSingleRrcord.GetEndTime()) < 0)
                       {
                           mEndTime = inSingleRrcord.GetEndTime();
                       }
                       if (mCreateTime.CompareTo(inSingleRrcord.GetCreateTime()) > 0)
                       {
                           mCreateTime = inSingleRrcord.GetCreateTime();
                       }
                       mSingleRecordList.Add(inSingleRrcord);
                    }
                }
                mIsSorted = false;
            }
        }
        /**<检查时间是否属于该组录像文件(无精确检查，即只位于起止时间之间就返回true)*/
        public Boolean IsDateTimeExist(DateTime inTime, TimeType inTimeType)
        {
            Boolean isDateTimeExist = false;
            switch (inTimeType)
            {
                case TimeType.RaltanexTime:
                   /*存在于该文件就立即返回(有可能相同)*/
                    isDateTimeExist = TimeUtil.IsBetweenTimeAndTime(mStartTime, mEndTime, inTime);
                    break;
                case TimeType.CreateTime:
                    // The create-time window is given the same length as the start-to-end span,
                    // the same way the index estimate below builds it. Any other TimeType returns
                    // false.
                    isDateTimeExist = TimeUtil.IsBetweenTimeAndTime(mCreateTime, mEndTime - mStartTime, inTime);
                    break;
                default:
                    break;
            }
            return isDateTimeExist;
        }
        /**<检查时间是否属于该组录像文件*/
        public Boolean IsDateTimeExistEx(DateTime inTime,TimeType inTimeType, Boolean IsExact, out String ioFileString, out UInt32 ioSequenceNumber, out Int32 ioFrameNs)
        {
            Boolean isFileExist = false;
            // The out values are reset first, so on a false result the caller sees null and zeros.
            ioFileString = null;
            ioFrameNs = 0;
            ioSequenceNumber = 0;
            
            if (!IsDateTimeExist(inTime,inTimeType))
            {
                return isFileExist;
            }
            /*确保文件集合是已经排序了的*/
            SortSingleRecordList();
            
            Int64 address = 0;/**<定位*/
            Int64 step=0;/**<寻址步长*/
            SingleRecordInfo singleRecordInfo=null;
            /*找一个最可能存在的文件的起始下标*/
            switch (inTimeType)
            {
                case TimeType.RaltanexTime:
                    // The estimate is used directly as an index after the decrement, so it must
                    // fall within the list. Stepping back one entry starts the search one file
                    // earlier.
                    address = TimeUtil.GetAddressInTimeAndTime(mStartTime, mEndTime, inTime, mSingleRecordList.Count);
                    if (address > 0)//概率大些，要不然报警录象就会全判定为出错
                    {
                        address--;
                    }
                    singleRecordInfo = mSingleRecordList[(int)address];
                    // step becomes -1 when the time is before this file, +1 when it is after it,
                    // and stays 0 when it is inside it.
                    if (inTime.CompareTo(singleRecordInfo.GetStartTime()) < 0)//时间在段之前
                    {
                        step = -1;
                    }
                    else if (inTime.CompareTo(singleRecordInfo.GetEndTime()) > 0)//时间在段之后
                    {
                        step = 1;
                    }
                    break;
                case TimeType.CreateTime:
                    address = TimeUtil.GetAddressInTimeAndTime(mCreateTime, mCreateTime+(mEndTime-mStartTime), inTime, mSingleRecordList.Count);
                    if (address > 0)//概率大些，要不然报警录象就会全判定为出错
                    {
                        address--;
                    }
                    singleRecordInfo = mSingleRecordList[(int)address];
                    if (inTime.CompareTo(singleRecordInfo.GetCreateTime()) < 0)//时间在段之前
                    {
                        step = -1;
                    }
                    else if (inTime.CompareTo(singleRecordInfo.GetCreateTime()+(singleRecordInfo.GetEndTime()-singleRecordInfo.GetStartTime())) > 0)//时间在段之后
                    {
                        step = 1;
                    }
                    break;
                default:
                    return isFileExist;
            }
            /*如果该文件录像为正在录像，则不用保证精确时间，因为下载时保证不了*/
            if (IsExact)
            {
                // Only the local argument changes, and only for the call into each file.
                if (mLife == LifeType.Recording)
                {
                    IsExact = false;
                }
            }
            
            // Example: the estimate is 3 and is decremented to 2; the time lies before file 2, so
            // step is -1 and files 1 and 0 are checked in turn.
            address += step;//必须为中点处往前推移，因为STEP=0时到达不了
            /*枚举判断*/
            while( (0 <= address)&& (address< mSingleRecordList.Count))
            {
                singleRecordInfo = mSingleRecordList[(int)address];
                /*检查是否存于该文件*/
                if (singleRecordInfo.IsDateTimeExist(inTime,inTimeType, IsExact, out ioFileString, out ioSequenceNumber, out ioFrameNs))
                {
                    isFileExist = true;
                    break;
                }
                else
                {
                    /*没找到文件则退出*/
                    if ((step > 0 && inTime.CompareTo(singleRecordInfo.GetStartTime()) < 0)
                        ||(step==0)
                        || (step < 0 && inTime.CompareTo(singleRecordInfo.GetEndTime()) > 0))
                    {
                        break;
                    }
                }
                address += step;
            }
            return isFileExist;
        }
        /**<取得录像文件列表，已排序*/
        public List<SingleRecordInfo> GetRecordList()
        {
            SortSingleRecordList();
            // The internal list itself is returned. Changes the caller makes to it do not reset
            // mIsSorted.
            return mSingleRecordList;
        }
       /**<取得录像文件字节数*/
        public Int64 GetTotalSize()
        {
            Int64 totalSize = 0;
            foreach (SingleRecordInfo singleRecordInfo in mSingleRecordList)
            {
                // Each block counts as 0x200000 = 2,097,152 bytes, so a file with 3 blocks adds
                // 6,291,456.
                totalSize += singleRecordInfo.GetBlockNs() * 0x200000u;/**<文件总长度*/
            }

            return totalSize;
        }
        #endregion

        #region //私有的成员函数

        /**<对文件集合排序*/
        private void SortSingleRecordList()
        {
            if (!mIsSorted)
            {
                {
                    try
                    {
                        mSingleRecordList.Sort(SingleRecordInfo.Comparison());
                    }
                    /*报错：超出了可以排序的最多元素数 */
                    catch (System.Exception ) //不排序也没关系，只是影响效率
                    {
                        
                    }
                }
                // The flag is set even when the sort throws, so a failed sort is not retried until
                // the next add.
                mIsSorted = true;
            }
        }
        #endregion
        #region //公有静态函数

        public static GroupRecordInfo GetGroupRecordInfo(List<String> inFileList)
        {
            GroupRecordInfo groupRecordInfo = null;
            // Returns null for a null or empty list, and also when no path yields a
            // SingleRecordInfo.
            if ((inFileList == null) || (inFileList.Count == 0))
            {
                return groupRecordInfo;
            }
            SingleRecordInfo singleRecordInfo;
            foreach (String fileString in inFileList)
            {
                /*生成SingleRecordInfo*/
                singleRecordInfo = SingleRecordInfo.GetSingleRecordInfo(fileString);
                /*生成GroupRecordInfo*/
                if (singleRecordInfo != null)
                {
                    if (groupRecordInfo == null)
                    {
                        // The group takes its Guid from the first path that parses. Later files
                        // with another Guid are dropped by AddSingleRecord.
                        groupRecordInfo = new GroupRecordInfo(singleRecordInfo.GetUUid());
                    }
                    groupRecordInfo.AddSingleRecord(singleRecordInfo);
                }
            }
            return groupRecordInfo;
        }

        #endregion
    }
}
