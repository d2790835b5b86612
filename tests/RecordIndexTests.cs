/*
 * Tests reading recorder index files written by IndexFiles. SingleRecordInfo reads one file's
 * header, frame count and alarm list. GroupRecordInfo gathers the files sharing one UUID, orders
 * them by serial and maps a time to a file, serial and frame. ChangeDeviceID rewrites the files on
 * disk, and TimeUtil maps times onto numbered slices of a range. xUnit creates a new instance per
 * test, so each test writes into its own folder, which Dispose deletes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utils.CMSUtils;
using Xunit;

namespace Tests
{
    public class RecordIndexTests : IDisposable
    {
        static readonly DateTime T0 = new DateTime(2026, 1, 5, 8, 0, 0);
        /// <summary>
        /// Creation times lie 8 hours after recording times, so CreateTime lookups cannot be
        /// confused with recording-time lookups.
        /// </summary>
        static readonly DateTime Created = new DateTime(2026, 1, 5, 16, 0, 0);
        static readonly Guid Uuid = new Guid("0f1e2d3c-4b5a-6978-8796-a5b4c3d2e1f0");
        readonly string folder = IndexFiles.NewFolder();

        /// <summary>A block of count VOBs with 10 frames each and no alarm.</summary>
        static IndexFiles.Block Plain(DateTime start, int seconds, int count)
        {
            return new IndexFiles.Block
            {
                Start = start,
                End = start.AddSeconds(seconds),
                Vobs = Enumerable.Range(0, count).Select(i => new[] { 10, 0, 0 }).ToArray()
            };
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// This method hides System.IO.Path inside the class, hence the full name.
        /// </summary>
        string Path(string name)
        {
            return System.IO.Path.Combine(folder, name);
        }

        /// <summary>
        /// Files of 50 s, 70 s and 60 s from 08:00 (serials 1..3, the third in two blocks of 30 s),
        /// given out of order, with a file of another UUID and a repeated serial.
        /// </summary>
        GroupRecordInfo WriteGroup()
        {
            IndexFiles.Write(Path("f1.idx"), 7, Uuid, 1, Created, Plain(T0, 50, 5));
            IndexFiles.Write(Path("f2.idx"), 7, Uuid, 2, Created.AddSeconds(50), Plain(T0.AddSeconds(50), 70, 7));
            IndexFiles.Write(Path("f3.idx"), 7, Uuid, 3, Created.AddMinutes(2), Plain(T0.AddMinutes(2), 30, 3), Plain(T0.AddMinutes(2.5), 30, 3));
            IndexFiles.Write(Path("other.idx"), 7, Guid.NewGuid(), 4, Created, Plain(T0.AddHours(-2), 60, 6));
            // The expected group start of T0 and serials 1, 2, 3 require other.idx (another UUID)
            // and again.idx (serial 2 again, starting an hour earlier) to be left out.
            IndexFiles.Write(Path("again.idx"), 7, Uuid, 2, Created, Plain(T0.AddHours(-1), 7200, 6));
            // f3 is passed without its extension and is still expected to be found.
            return GroupRecordInfo.GetGroupRecordInfo(new List<string> { Path("f3"), Path("f1.idx"), Path("other.idx"), Path("f2.idx"), Path("again.idx") });
        }

        [Fact]
        public void ReadsTheHeaderOfAnIndexFileAndRefusesOtherFiles()
        {
            // Blocks of 3 and 2 ten-frame VOBs give the 50 frames checked below, and the file ends
            // one minute after T0.
            IndexFiles.Write(Path("cam.idx"), 0x1122334455667788, Uuid, 42, Created, Plain(T0, 30, 3), Plain(T0.AddSeconds(30), 30, 2));

            // The path has no extension, and GetFilePath is expected to return it exactly as
            // given.
            SingleRecordInfo info = SingleRecordInfo.GetSingleRecordInfo(Path("cam"));

            Assert.Equal(0x1122334455667788UL, info.GetDeviceID());
            Assert.Equal(Uuid, info.GetUUid());
            Assert.Equal(42u, info.GetSerialNumber());
            Assert.Equal(T0, info.GetStartTime());
            Assert.Equal(T0.AddMinutes(1), info.GetEndTime());
            Assert.Equal(Created, info.GetCreateTime());
            Assert.Equal(50, info.GetVidoeNs());
            Assert.Equal(Path("cam"), info.GetFilePath());

            File.WriteAllText(Path("text.idx"), "NOT_VOD_HEADER_TAG");
            File.Copy(Path("cam.idx"), Path("cam.dat"));
            // Both are refused: an .idx file without the header tag, and a valid index under a
            // .dat name.
            Assert.Null(SingleRecordInfo.GetSingleRecordInfo(Path("text.idx")));
            Assert.Null(SingleRecordInfo.GetSingleRecordInfo(Path("cam.dat")));
        }

        [Fact]
        public void GroupFindsTheFileAndFrameOfATime()
        {
            GroupRecordInfo group = WriteGroup();
            string file;
            uint serial;
            int frame;

            Assert.Equal(Uuid, group.UUid);
            Assert.Equal(T0, group.GetStartTime());
            Assert.Equal(T0.AddMinutes(3), group.GetEndTime());
            Assert.Equal(new uint[] { 1, 2, 3 }, group.GetRecordList().Select(r => r.GetSerialNumber()));
            Assert.Equal(4L * 0x200000, group.GetTotalSize());

            // 08:02:45 lies in the second block of f3, in its second VOB: frames 40..49.
            Assert.True(group.IsDateTimeExistEx(T0.AddSeconds(165), TimeType.RaltanexTime, true, out file, out serial, out frame));
            Assert.Equal(Path("f3"), file);
            Assert.Equal(3u, serial);
            Assert.Equal(40, frame);

            // With the flag false, the frame returned lies inside the VOB rather than at its first
            // frame, 40.
            Assert.True(group.IsDateTimeExistEx(T0.AddSeconds(165), TimeType.RaltanexTime, false, out file, out serial, out frame));
            Assert.Equal(44, frame);

            // Every file was created 8 hours after its start, f3 included, so the CreateTime
            // lookup lands on the same VOB.
            Assert.True(group.IsDateTimeExistEx(Created.AddSeconds(165), TimeType.CreateTime, true, out file, out serial, out frame));
            Assert.Equal(3u, serial);
            Assert.Equal(40, frame);

            // The proportional guess lands on f1, which ends before 08:00:55; the scan goes on to f2.
            Assert.True(group.IsDateTimeExistEx(T0.AddSeconds(55), TimeType.RaltanexTime, false, out file, out serial, out frame));
            Assert.Equal(Path("f2"), file);
            Assert.Equal(4, frame);

            // For a time outside every file the call fails and all outputs are reset.
            Assert.False(group.IsDateTimeExistEx(T0.AddHours(1), TimeType.RaltanexTime, true, out file, out serial, out frame));
            Assert.Null(file);
            Assert.Equal(0u, serial);
            Assert.Equal(0, frame);

            group.Life = LifeType.Recording;
            // With Life set to Recording, the same call gives frame 44 even with the flag set.
            Assert.True(group.IsDateTimeExistEx(T0.AddSeconds(165), TimeType.RaltanexTime, true, out file, out serial, out frame));
            Assert.Equal(44, frame);
        }

        [Fact]
        public void AlarmListHasOneEntryForEachVobWithAnAlarmOrMotion()
        {
            IndexFiles.Block alarms = new IndexFiles.Block
            {
                Start = T0.AddSeconds(30),
                End = T0.AddSeconds(60),
                AudioExist = 1,
                Vobs = new[] { new[] { 5, 1, 1 }, new[] { 10, 0, 0 }, new[] { 10, 2, 0 }, new[] { 10, 0, 3 } }
            };
            // The three files hold the same blocks; c.idx has device 5, which gives the sort below
            // a device to order by.
            IndexFiles.Write(Path("a.idx"), 7, Uuid, 1, Created, Plain(T0, 30, 3), alarms);
            IndexFiles.Write(Path("b.idx"), 7, Uuid, 2, Created, Plain(T0, 30, 3), alarms);
            IndexFiles.Write(Path("c.idx"), 5, Uuid, 3, Created, Plain(T0, 30, 3), alarms);

            ArrayList list = SingleRecordInfo.GetSingleRecordInfo(Path("a.idx")).GetAlarmList();

            // The first VOB is before AudioExist; the others count from the block's frame 30.
            Assert.Equal(2, list.Count);
            EVENT_INFORMATION alarm = (EVENT_INFORMATION)list[0];
            EVENT_INFORMATION motion = (EVENT_INFORMATION)list[1];
            // The alarm value sits in the low bits of AlarmType, and the motion value is shifted
            // up 16 bits.
            Assert.Equal(2u, alarm.AlarmType);
            Assert.Equal(3u << 16, motion.AlarmType);
            Assert.Equal(new uint[] { 40, 50 }, new[] { alarm.FrameNumber, motion.FrameNumber });
            Assert.Equal(new uint[] { 10, 10 }, new[] { alarm.Count, motion.Count });
            Assert.Equal(T0.AddSeconds(40), alarm.BeginTime);
            Assert.Equal(T0.AddSeconds(50), motion.BeginTime);
            Assert.Equal(Created.AddSeconds(50), motion.CreateTime);

            list.AddRange(SingleRecordInfo.GetSingleRecordInfo(Path("b.idx")).GetAlarmList());
            list.AddRange(SingleRecordInfo.GetSingleRecordInfo(Path("c.idx")).GetAlarmList());
            // A fresh EVENT_INFORMATION serves as the comparer; the expected order is device
            // ascending, then serial and frame descending.
            list.Sort(new EVENT_INFORMATION());

            Assert.Equal(new[] { "5/3/50", "5/3/40", "7/2/50", "7/2/40", "7/1/50", "7/1/40" },
                list.Cast<EVENT_INFORMATION>().Select(e => e.DeviceID + "/" + e.SerialNumber + "/" + e.FrameNumber));
        }

        [Fact]
        public void ChangeDeviceIdRewritesEveryFileOfTheGroup()
        {
            GroupRecordInfo group = WriteGroup();

            // Each file is read back from disk afterwards, so the new ID must be written into the
            // files and not only held in memory.
            group.ChangeDeviceID(99);
            Assert.Equal(99UL, group.GetDeviceID());

            foreach (string name in new[] { "f1", "f2", "f3" })
            {
                Assert.Equal(99UL, SingleRecordInfo.GetSingleRecordInfo(Path(name)).GetDeviceID());
            }

            SingleRecordInfo gone = group.GetRecordList()[0];
            // With its file deleted, the record is still expected to take the new ID without
            // throwing.
            File.Delete(Path("f1.idx"));
            gone.ChangeDeviceID(100);
            Assert.Equal(100UL, gone.GetDeviceID());
        }

        [Fact]
        public void TimeUtilMapsTimesOntoSlicesOfARange()
        {
            DateTime end = T0.AddSeconds(100);

            // 100 s split into 10 slices numbered from 1: T0 gives 1, end gives 10, and 45 s gives
            // 5 with the bounds in either order. A time past the range gives 0.
            Assert.Equal(1, TimeUtil.GetAddressInTimeAndTime(T0, end, T0, 10));
            Assert.Equal(10, TimeUtil.GetAddressInTimeAndTime(T0, end, end, 10));
            Assert.Equal(5, TimeUtil.GetAddressInTimeAndTime(T0, end, T0.AddSeconds(45), 10));
            Assert.Equal(5, TimeUtil.GetAddressInTimeAndTime(end, T0, T0.AddSeconds(45), 10));
            Assert.Equal(0, TimeUtil.GetAddressInTimeAndTime(T0, end, end.AddSeconds(1), 10));

            // Five events across 100 s: index 0 gives the start, 2 the midpoint at 50 s, and 4 or
            // any later index the end, with the bounds in either order.
            Assert.Equal(T0, TimeUtil.GetEventTimeOfRange(T0, end, 0, 5));
            Assert.Equal(T0.AddSeconds(50), TimeUtil.GetEventTimeOfRange(end, T0, 2, 5));
            Assert.Equal(end, TimeUtil.GetEventTimeOfRange(T0, end, 4, 5));
            Assert.Equal(end, TimeUtil.GetEventTimeOfRange(T0, end, 9, 5));

            // A zero month and day give 1 January; an impossible date such as 31 April gives
            // DateTime.MaxValue instead of throwing.
            RECORD_TIME noon = new RECORD_TIME { hour = 12 };
            Assert.Equal(new DateTime(2026, 1, 1, 12, 0, 0), TimeUtil.RecordTimeToDateTime(new RECORD_DATE { year = 2026 }, noon));
            Assert.Equal(DateTime.MaxValue, TimeUtil.RecordTimeToDateTime(new RECORD_DATE { year = 2026, month = 4, day = 31 }, noon));
        }
    }
}
