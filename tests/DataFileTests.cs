/*
 * Round-trip tests for FileParser, building tests with the TestFiles helpers and writing them to
 * disk. They check that a written file reads back as one test with the same sample times, readings
 * to four decimals, and info fields. They also check that reading and writing leave no handle open
 * and that cells past the 240th survive. Further checks cover per-cell lost capacity, that
 * WriteFile returns false for an existing file or a .txt target, that ReadFile gives null when
 * BattInf is empty or the extension differs, and that the extension matches in any case.
 */
using System;
using System.IO;
using System.Linq;
using DataManager;
using Mono.Data.Sqlite;
using Xunit;

namespace BatteryTestSoftware.Tests
{
    public class DataFileTests
    {
        [Fact]
        public void SavedTestOpensWithSameReadingsAndInformation()
        {
            var test = TestFiles.MakeTest(3, 5);
            string file = TestFiles.Write(test);
            // Counted both after writing and after reading, so the writer and the reader must each
            // release the file.
            Assert.Equal(0, TestFiles.OpenHandles(file));
            var read = FileParser.ReadFile(file).Single();

            Assert.Equal(0, TestFiles.OpenHandles(file));
            Assert.Equal(test.TimeList, read.TimeList);
            foreach (var time in test.TimeList)
            {
                // Readings are compared to four decimal places, which lets storage round them.
                Assert.Equal(test.DataList[time].Voltage, read.DataList[time].Voltage, 4);
                Assert.Equal(test.DataList[time].Current, read.DataList[time].Current, 4);
                Assert.Equal(test.DataList[time].LostCapacity, read.DataList[time].LostCapacity, 4);
                Assert.Equal(test.DataList[time].BatteryArray.Select(b => Math.Round(b.Voltage, 4)), read.DataList[time].BatteryArray.Select(b => Math.Round(b.Voltage, 4)));
            }
            // These literals are the info values MakeTest fills in, checked against what was read
            // back.
            Assert.Equal(("North", "Acme", "555-0100", "Room 1"), (read.Info.Branch, read.Info.Brand, read.Info.Phone, read.Info.BatteryStorageName));
            Assert.Equal((3, 2, 100, 10, 10.0), (read.Info.BatteryCount, read.Info.VoltageType, read.Info.NominalCapacity, read.Info.HourRate, read.Info.TestCurrent));
            Assert.Equal((test.Info.StartTime, test.Info.ProductionDate, test.Info.InputUsedDate, test.Info.TestTime), (read.Info.StartTime, read.Info.ProductionDate, read.Info.InputUsedDate, read.Info.TestTime));
            Assert.Equal((DataEnum.TestType.DisCharge, DataEnum.StopType.SingleVoltageLimit, DataEnum.DeviceType.FBI_4548CT), (read.Info.Test, read.Info.Stop, read.Info.Device));
        }

        [Fact]
        public void CellsPast240AreKept()
        {
            // 250 cells and 2 samples; index 245 of the last sample is set to 1.5 to tell it apart
            // from the generated pattern.
            var test = TestFiles.MakeTest(250, 2);
            test.DataList.Values.Last().BatteryArray[245].Voltage = 1.5;

            var read = FileParser.ReadFile(TestFiles.Write(test)).Single();

            Assert.Equal(250, read.DataList.Values.Last().BatteryCount);
            Assert.Equal(1.5, read.DataList.Values.Last().BatteryArray[245].Voltage, 4);
            // Index 249 of the first sample is expected at 2.5 - 249/128 = 0.5546875.
            Assert.Equal(2.5 - 249 / 128.0, read.DataList.Values.First().BatteryArray[249].Voltage, 4);
        }

        [Fact]
        public void LowCellKeepsTheCapacityItHadReached()
        {
            // Two cells and five samples; the pack's lost capacity climbs by 2.5 each sample, as
            // cell 2 shows.
            var test = TestFiles.MakeTest(2, 5);
            // Cell 1 falls to 90% of 2V at the third sample (0:02:00); cell 2 stays above.
            test.DataList.Values[2].BatteryArray[0].Voltage = 1.8;
            test.DataList.Values[3].BatteryArray[0].Voltage = 1.7;
            test.DataList.Values[4].BatteryArray[0].Voltage = 1.9;

            var read = FileParser.ReadFile(TestFiles.Write(test)).Single();

            // At the sample where cell 1 falls to 1.8V it keeps the 2.5 reached one sample
            // earlier, and holds it while low. At 1.9V it takes the pack value 10 again.
            Assert.Equal(new[] { 0, 2.5, 2.5, 2.5, 10 }, read.DataList.Values.Select(d => d.BatteryArray[0].LostCapacity));
            Assert.Equal(new[] { 0, 2.5, 5, 7.5, 10 }, read.DataList.Values.Select(d => d.BatteryArray[1].LostCapacity));
        }

        [Fact]
        public void ExistingFileIsNotOverwritten()
        {
            string file = TestFiles.NewPath();
            File.WriteAllText(file, "old");
            var test = TestFiles.MakeTest(1, 1);

            // WriteFile returns false and the file still reads "old".
            Assert.False(FileParser.WriteFile(file, ref test));
            Assert.Equal("old", File.ReadAllText(file));
        }

        [Fact]
        public void UnreadableFilesGiveNull()
        {
            string file = TestFiles.Write(TestFiles.MakeTest(1, 1));
            using (var connection = new SqliteConnection("Data Source=" + file))
            {
                connection.Open();
                // Emptying BattInf leaves a valid SQLite file that ReadFile must still reject with
                // null rather than an empty list.
                new SqliteCommand("DELETE FROM BattInf", connection).ExecuteNonQuery();
            }
            var test = TestFiles.MakeTest(1, 1);

            Assert.Null(FileParser.ReadFile(file));
            // A .txt path gives null, and writing to a .txt path returns false.
            Assert.Null(FileParser.ReadFile(Path.ChangeExtension(file, ".txt")));
            Assert.False(FileParser.WriteFile(TestFiles.NewPath(".txt"), ref test));
        }

        [Fact]
        public void ExtensionIsMatchedInAnyCase()
        {
            var test = TestFiles.MakeTest(1, 2);
            // The lower-case extension is accepted for both writing and reading, and both samples
            // come back.
            string file = TestFiles.NewPath(".fgdf");

            Assert.True(FileParser.WriteFile(file, ref test));
            Assert.Equal(2, FileParser.ReadFile(file).Single().DataList.Count);
        }
    }
}
