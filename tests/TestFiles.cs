/*
 * Helpers shared by the tests. They build an in-memory battery test whose readings follow simple
 * formulas, write it to a unique temp file, count this process's descriptors open on a file
 * through /proc, find a form's single child control of a type, and run the message loop for a set
 * time.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DataManager;
using DataManager.Model;
using Xunit;

// The forms and the language file are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BatteryTestSoftware.Tests
{
    internal static class TestFiles
    {
        /// <summary>
        /// A discharge test of nominal 2V cells; sample i lies at i minutes, cell j reads 2.5 - j/128
        /// volts.
        /// </summary>
        public static BatteryTest MakeTest(int cells, int samples)
        {
            var test = new BatteryTest(new TestInfo
            {
                BatteryCount = cells,
                VoltageType = 2,
                NominalCapacity = 100,
                HourRate = 10,
                StartTime = new DateTime(2026, 3, 4, 9, 30, 0),
                ProductionDate = new DateTime(2020, 1, 2),
                InputUsedDate = new DateTime(2021, 5, 6),
                TestTime = TimeSpan.FromMinutes(samples),
                Test = DataEnum.TestType.DisCharge,
                Stop = DataEnum.StopType.SingleVoltageLimit,
                Device = DataEnum.DeviceType.FBI_4548CT,
                BatteryStorageName = "Room 1",
                Branch = "North",
                Brand = "Acme",
                Phone = "555-0100",
            });
            for (int i = 0; i < samples; i++)
            {
                // Pack values for sample i: for example, i = 5 gives 45.5 V, -15 A and 12.5 lost
                // capacity, and current stays negative throughout.
                var data = new TestData(cells) { Voltage = 48 - i * 0.5, Current = -10 - i, LostCapacity = i * 2.5 };
                for (int j = 0; j < cells; j++)
                {
                    // 1/128 is a power of two, so each cell voltage is exact in binary and can be
                    // compared with Equal; cell 1 reads 2.4921875.
                    data.BatteryArray[j].Voltage = 2.5 - j / 128.0;
                }
                test.DataList.Add(TimeSpan.FromMinutes(i), data);
            }
            return test;
        }

        public static string NewPath(string extension = ".FGDF")
        {
            // The GUID in N format is 32 hex digits without hyphens, so each call gives a new
            // name.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        public static string Write(BatteryTest test)
        {
            string file = NewPath();
            // Asserting here makes a failed write fail the calling test at once.
            Assert.True(FileParser.WriteFile(file, ref test));
            return file;
        }

        /// <summary>
        /// POSIX readlink, reached through libc, so OpenHandles works only where libc and /proc
        /// exist.
        /// </summary>
        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>
        /// How many of this process's open descriptors lead to the file.
        /// </summary>
        public static int OpenHandles(string file)
        {
            var buffer = new byte[4096];
            return Directory.GetFiles("/proc/self/fd").Count(fd =>
            {
                // readlink returns the byte count and writes no terminating zero, so only that
                // many bytes are decoded; a failure returns -1 and is not counted.
                int length = readlink(fd, buffer, buffer.Length);
                // Each /proc/self/fd entry links to the opened path, and the match is exact, so
                // the caller must pass the full path.
                return length > 0 && Encoding.UTF8.GetString(buffer, 0, length) == file;
            });
        }

        public static T Find<T>(Control parent) where T : Control
        {
            // Looks only at direct children, and Single throws unless exactly one of them is a T.
            return parent.Controls.OfType<T>().Single();
        }

        /// <summary>
        /// Lets the message loop run, so timers tick and events are handled.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
