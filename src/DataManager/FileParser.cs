/*
 * Picks a format handler from the file's extension and sends reads and writes through it. Only
 * File_FGDF's extension is recognised, compared without regard to case. Any other extension makes
 * ReadFile return null and WriteFile return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DataManager.FileModel;

namespace DataManager
{
    /// <summary>
    /// 按文件后缀选择读写类。
    /// </summary>
    internal class FileParser
    {
        /// <summary>
        /// Returns null when the extension is unknown or the file can't be read.
        /// </summary>
        public static List<BatteryTest>? ReadFile(string file)
        {
            ITestFile? parser = GetParser(file);
            // A null parser returns before ReadFile is called, and ParseFile runs only after
            // ReadFile returns true.
            if (parser == null || !parser.ReadFile(file))
            {
                return null;
            }
            return parser.ParseFile();
        }

        public static bool WriteFile(string file, ref BatteryTest test)
        {
            ITestFile? parser = GetParser(file);
            return parser != null && parser.WriteFile(file, ref test);
        }

        private static ITestFile? GetParser(string file)
        {
            if (string.Equals(Path.GetExtension(file), File_FGDF.Extension, StringComparison.OrdinalIgnoreCase))
            {
                // Each call gets a new handler instance.
                return new File_FGDF();
            }
            return null;
        }
    }
}
