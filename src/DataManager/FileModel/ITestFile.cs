/*
 * Contract for one file format: read a file, parse it into tests, or write one test.
 */
using System.Collections.Generic;

namespace DataManager.FileModel
{
    internal interface ITestFile
    {
        bool ReadFile(string file);

        List<BatteryTest>? ParseFile();

        bool WriteFile(string file, ref BatteryTest dataSource);
    }
}
