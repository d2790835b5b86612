/*
 * Converts packed record dates and times to DateTime, and maps between a time range and evenly
 * spaced slots within it. GetAddressInTimeAndTime finds which of N slots holds a time, using
 * IsBetweenTimeAndTime as its range test. GetEventTimeOfRange works the other way and finds the
 * time of the i-th of N evenly spaced points. The range methods accept the two bounds in either
 * order and measure from the earlier one.
 */
using System;

namespace Utils.CMSUtils
{
    public class TimeUtil
    {
        public static DateTime RecordTimeToDateTime(RECORD_DATE inDate, RECORD_TIME inTime)
        {
            // Same as the three-argument overload with DateTimeKind.Unspecified.
            return RecordTimeToDateTime(inDate, inTime, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Year, month or day fields out of range fall back to 1. Hour, minute and second are
        /// passed unchecked, and milsecond is dropped. Any combination that DateTime rejects, such
        /// as day 31 with month 4 or hour 25, returns DateTime.MaxValue instead of throwing.
        /// </summary>
        public static DateTime RecordTimeToDateTime(RECORD_DATE inDate, RECORD_TIME inTime, DateTimeKind inKind)
        {
            int year, month, day;
            int hour, minute, second;

            year = inDate.year;
            // year is a ushort, so only 0 reaches this fallback.
            if (year <= 0)
            {
                year = 1;
            }

            month = inDate.month;
            if (month <= 0 || month > 12)
            {
                month = 1;
            }

            day = inDate.day;
            if (day <= 0 || day > 31)
            {
                day = 1;
            }

            hour = inTime.hour;
            minute = inTime.minute;
            second = inTime.second;

            try
            {
                return new DateTime(year, month, day, hour, minute, second, inKind);
            }
            catch
            {
                return DateTime.MaxValue;
            }
        }

        /// <summary>
        /// 获取inDestTime在时间段inTime1--inTime2等分为inElemTotal份后所处的序号
        /// </summary>
        /// <param name="inTime1">时间段最早时间</param>
        /// <param name="inTime2">时间段最晚时间</param>
        /// <param name="inDestTime">正在查找的时间</param>
        /// <param name="inElemTotal">时间段里等分的个数</param>
        /// <returns>当前查找时间在时间段里时返回其序号，最大为inElemTotal；否则返回0</returns>
        public static long GetAddressInTimeAndTime(DateTime inTime1, DateTime inTime2, DateTime inDestTime, long inElemTotal)
        {
            long lSequence = 0;

            // Zero is returned when inElemTotal is not positive or when inDestTime lies outside
            // the inclusive range.
            if (inElemTotal > 0 && IsBetweenTimeAndTime(inTime1, inTime2, inDestTime))
            {
                TimeSpan lSpanOfStartTime2EndTime = new TimeSpan(0);
                TimeSpan lSpanOfStartTime2DestTime = new TimeSpan(0);

                if (inTime1.CompareTo(inTime2) <= 0)
                {
                    lSpanOfStartTime2EndTime = inTime2 - inTime1;
                    lSpanOfStartTime2DestTime = inDestTime - inTime1;
                    if (lSpanOfStartTime2DestTime.Ticks == 0)// 查找时间是时间段最早时间，直接返回序列最小值1
                    {
                        return 1;
                    }
                }
                else if (inTime1.CompareTo(inTime2) > 0)
                {
                    lSpanOfStartTime2EndTime = inTime1 - inTime2;
                    lSpanOfStartTime2DestTime = inDestTime - inTime2;
                    if (lSpanOfStartTime2DestTime.Ticks == 0)// 查找时间是时间段最早时间，直接返回序列最小值1
                    {
                        return 1;
                    }
                }

                // Each slot spans the range's ticks divided by inElemTotal, truncated. For
                // example, a 100-tick range with 10 slots gives 10-tick slots. A time 25 ticks in
                // gives 25/10 = 2 with a remainder, rounded up to slot 3, and the end time gives
                // 100/10 = 10.
                long lSpanElem = lSpanOfStartTime2EndTime.Ticks / inElemTotal;

                // When the range has fewer ticks than slots, lSpanElem is 0 and lSequence stays 0,
                // unless the start time already matched above.
                if (lSpanElem >= 1)
                {
                    lSequence = lSpanOfStartTime2DestTime.Ticks / lSpanElem;
                    if (lSpanOfStartTime2DestTime.Ticks % lSpanElem != 0)
                    {
                        ++ lSequence;
                    }
                }

                // This cap is needed because lSpanElem is truncated. A 105-tick range with 10
                // slots gives 10-tick slots, so the end time computes as 11 and is capped to 10.
                if (lSequence > inElemTotal)
                {
                    lSequence = inElemTotal;
                }
            }

            return lSequence;
        }

        /// <summary>
        /// 获取时间段inTime1--inTime2能等分到inEventTotal份的第inEvevtIndex份的时间
        /// </summary>
        /// <param name="inTime1">时间段最开始时间</param>
        /// <param name="inTime2">时间段最后时间</param>
        /// <param name="inEvevtIndex">当前第几份</param>
        /// <param name="inEventTotal">需分几份</param>
        /// <returns></returns>
        public static DateTime GetEventTimeOfRange(DateTime inTime1, DateTime inTime2, long inEvevtIndex, long inEventTotal)
        {
            DateTime lRetTime = inTime1;

            // An inEventTotal of 0 or 1 returns inTime1 unchanged, which also avoids dividing by
            // inEventTotal - 1.
            if (inEventTotal > 1)
            {
                TimeSpan lSpanOfStartTime2EndTime = new TimeSpan(0);
                if (inTime1.CompareTo(inTime2) < 0)
                {
                    lSpanOfStartTime2EndTime = inTime2 - inTime1;
                }
                else if (inTime1.CompareTo(inTime2) > 0)
                {
                    lSpanOfStartTime2EndTime = inTime1 - inTime2;
                }

                // lTickPerEvent holds the whole range length in ticks. Points sit at
                // index/(total-1) of it, so index 0 is the earlier bound and index total-1 is the
                // later one. For example, a 90-tick range with 10 points and index 3 gives 90*3/9
                // = 30 ticks past the earlier bound.
                long lTickPerEvent = lSpanOfStartTime2EndTime.Ticks;

                long lTickSpanOfStartTime2DestTime = lTickPerEvent * inEvevtIndex / (inEventTotal - 1);

                // An index past inEventTotal - 1 is clamped to the later bound.
                if (lTickPerEvent < lTickSpanOfStartTime2DestTime)
                {
                    lTickSpanOfStartTime2DestTime = lTickPerEvent;
                }

                TimeSpan lSpanOfStartTime2DestTime = new TimeSpan(lTickSpanOfStartTime2DestTime);

                // When the bounds are equal, neither branch runs and inTime1 is returned.
                if (inTime1.CompareTo(inTime2) < 0)
                {
                    lRetTime = inTime1 + lSpanOfStartTime2DestTime;
                }
                else if (inTime1.CompareTo(inTime2) > 0)
                {
                    lRetTime = inTime2 + lSpanOfStartTime2DestTime;
                }
            }

            return lRetTime;
        }

        /// <summary>
        /// 判断inDestTime是否介于inTime1和inTime2之间
        /// </summary>
        /// <param name="inTime1">时间段最开始时间</param>
        /// <param name="inTime2">时间段最后时间</param>
        /// <param name="inDestTime">需要判断的时间</param>
        /// <returns>true表示在，false表示不在</returns>
        public static bool IsBetweenTimeAndTime(DateTime inTime1, DateTime inTime2, DateTime inDestTime)
        {
            bool lRet = false;

            // Both ends are inclusive, and the bounds may come in either order. When inTime1 is
            // later, the test checks that inDestTime lies between inTime2 and inTime1.
            if (inTime1.CompareTo(inTime2) <= 0)
            {
                if (inTime1.CompareTo(inDestTime) <= 0 && inTime2.CompareTo(inDestTime) >= 0)
                {
                    lRet = true;
                }
            }
            else
            {
                if (inTime1.CompareTo(inDestTime) >= 0 && inTime2.CompareTo(inDestTime) <= 0)
                {
                    lRet = true;
                }
            }

            return lRet;
        }

        public static bool IsBetweenTimeAndTime(DateTime inTime1, TimeSpan inTime2, DateTime inDestTime)
        {
            // A negative inTime2 span gives an end before inTime1, which the order-independent
            // check still handles.
            DateTime imTime2 = inTime1 + inTime2;

            return IsBetweenTimeAndTime(inTime1, imTime2, inDestTime);
        }
    }
}
