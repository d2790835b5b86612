/*
 * Command-line tool that finds every idx file under a folder and its subfolders and builds one
 * grouped recording from them. It prints the recording's id, device, time span and records, then
 * reports which file, serial and frame hold a given time. Finally it lists the alarms of all
 * records in sorted order. The exit code is 2 for wrong arguments, 1 when no recording is found,
 * and 0 otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Utils;
using Utils.CMSUtils;

namespace Example
{
    /// <summary>
    /// Reads the recorder's index files of a folder: the recording they make up, where a time lies
    /// in it, and their alarms.
    /// Usage: Example.exe &lt;folder&gt; "yyyy-MM-dd HH:mm:ss"
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example.exe <folder> \"yyyy-MM-dd HH:mm:ss\"");
                return 2;
            }
            ArrayList files = DirectoryTool.GetSubFilesList(args[0], "idx");
            // files is null when the folder does not exist; both that case and a null group end
            // with exit code 1.
            GroupRecordInfo group = files == null ? null : GroupRecordInfo.GetGroupRecordInfo(new List<string>((string[])files.ToArray(typeof(string))));
            if (group == null)
            {
                Console.WriteLine("No record index file in " + args[0]);
                return 1;
            }

            Console.WriteLine("Recording {0}, device {1}, {2:yyyy-MM-dd HH:mm:ss} to {3:yyyy-MM-dd HH:mm:ss}", group.UUid, group.GetDeviceID(), group.GetStartTime(), group.GetEndTime());
            foreach (SingleRecordInfo record in group.GetRecordList())
            {
                Console.WriteLine("  serial {0}: {1}", record.GetSerialNumber(), record.GetFilePath());
            }

            // Parsed with the invariant culture, so the result does not depend on the machine's
            // date settings; text that does not parse throws.
            DateTime time = DateTime.Parse(args[1], CultureInfo.InvariantCulture);
            string file;
            uint serial;
            int frame;
            if (group.IsDateTimeExistEx(time, TimeType.RaltanexTime, true, out file, out serial, out frame))
            {
                Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss}: file {1}, serial {2}, frame {3}", time, file, serial, frame);
            }
            else
            {
                Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss}: not in the recording", time);
            }

            ArrayList alarms = new ArrayList();
            foreach (SingleRecordInfo record in group.GetRecordList())
            {
                alarms.AddRange(record.GetAlarmList());
            }
            // The new EVENT_INFORMATION instance serves only as the comparer for the merged alarms
            // of every record.
            alarms.Sort(new EVENT_INFORMATION());
            Console.WriteLine("Alarms: {0}", alarms.Count);
            foreach (EVENT_INFORMATION alarm in alarms)
            {
                // X8 pads the type to eight hex digits, so 16 prints as 0x00000010.
                Console.WriteLine("  serial {0}, frame {1}, {2:yyyy-MM-dd HH:mm:ss}, type 0x{3:X8}", alarm.SerialNumber, alarm.FrameNumber, alarm.BeginTime, alarm.AlarmType);
            }
            return 0;
        }
    }
}
