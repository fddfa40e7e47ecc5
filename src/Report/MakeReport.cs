/*
 * Builds a capacity-test workbook with EPPlus and saves it to outFile. The first sheet lists the
 * label/value pairs FormTestInfo shows. Below them, each entry of images gets a caption row, with
 * that chart rendered to PNG and placed under it. The second sheet holds one row per sample: time,
 * pack voltage, current, lost capacity, then each cell's voltage. An exception at any step is
 * printed to the console and the method returns false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using BatteryTestSoftware.common;
using BatteryTestSoftware.MdiChild;
using DataManager;
using OfficeOpenXml;

namespace BatteryTestSoftware.Report
{
    internal class MakeReport
    {
        /// <summary>
        /// 核容测试报告：第一页为测试信息和各曲线图，第二页为采样数据。
        /// Returns false when the file can't be written.
        /// </summary>
        public static bool CapacityTest(string outFile, BatteryTest test, Dictionary<ImageName.ReportCapacity, FormTestBase> images, bool isExportResistance)
        {
            try
            {
                using (var package = new ExcelPackage())
                {
                    var sheet = package.Workbook.Worksheets.Add(Constants.GetMessageString("Report_InfoSheet"));
                    // row is the next free line, shared by the info block and then the image
                    // block; after 16 info entries it stands at 17.
                    int row = 1;
                    foreach (var item in FormTestInfo.GetInfoList(test.Info))
                    {
                        sheet.Cells[row, 1].Value = item[0];
                        sheet.Cells[row, 2].Value = item[1];
                        row++;
                    }
                    sheet.Column(1).Width = 20;
                    sheet.Column(2).Width = 24;

                    // Images follow the dictionary's enumeration order. The row++ leaves one blank
                    // line before each caption: the first caption goes to row 18 and its picture
                    // starts at row 19.
                    foreach (var image in images)
                    {
                        row++;
                        sheet.Cells[row, 1].Value = GetCaption(image.Key, isExportResistance);
                        // EPPlus under Mono takes a picture read back from a PNG stream.
                        using (var stream = new MemoryStream())
                        {
                            // The stream is rewound so FromStream reads the PNG just written from
                            // its start.
                            image.Value.GetChartImage().SaveImage(stream, ChartImageFormat.Png);
                            stream.Position = 0;
                            Image picture = Image.FromStream(stream);
                            // The picture is named after its enum key, such as "Voltage", and keys
                            // are unique within the dictionary.
                            var drawing = sheet.Drawings.AddPicture(image.Key.ToString(), picture);
                            // SetPosition counts rows from 0, so this is the row under the caption.
                            drawing.SetPosition(row, 0, 0, 0);
                            // Reserves space at 20 pixels a row plus 2, with integer division: a
                            // 300-pixel chart with its caption at 18 moves row to 35, so the next
                            // caption goes to 36.
                            row += picture.Height / 20 + 2;
                        }
                    }

                    var dataSheet = package.Workbook.Worksheets.Add(Constants.GetMessageString("Report_DataSheet"));
                    dataSheet.Cells[1, 1].Value = Constants.GetMessageString("Report_Time");
                    dataSheet.Cells[1, 2].Value = Constants.GetMessageString("Report_Voltage");
                    dataSheet.Cells[1, 3].Value = Constants.GetMessageString("Report_Current");
                    dataSheet.Cells[1, 4].Value = Constants.GetMessageString("Report_LostCapacity");
                    // One "#n" heading per cell from Info.BatteryCount, starting at column 5:
                    // three cells give #1 to #3 in columns E to G.
                    for (int i = 0; i < test.Info.BatteryCount; i++)
                    {
                        dataSheet.Cells[1, 5 + i].Value = "#" + (i + 1).ToString();
                    }
                    row = 2;
                    // The key, the sample time, is written as text through ToString rather than as
                    // an Excel date.
                    foreach (var data in test.DataList)
                    {
                        dataSheet.Cells[row, 1].Value = data.Key.ToString();
                        dataSheet.Cells[row, 2].Value = data.Value.Voltage;
                        dataSheet.Cells[row, 3].Value = data.Value.Current;
                        dataSheet.Cells[row, 4].Value = data.Value.LostCapacity;
                        // Each sample writes as many cell voltages as its own BatteryCount, so its
                        // row width follows the sample rather than the heading count.
                        for (int i = 0; i < data.Value.BatteryCount; i++)
                        {
                            dataSheet.Cells[row, 5 + i].Value = data.Value.BatteryArray[i].Voltage;
                        }
                        row++;
                    }

                    package.SaveAs(new FileInfo(outFile));
                }
                return true;
            }
            catch (Exception ex)
            {
                // The error goes only to the console; callers learn nothing but false.
                Console.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// Txqx picks the resistance or the voltage wording from isExportResistance; Undefine and
        /// any value not listed give an empty caption.
        /// </summary>
        private static string GetCaption(ImageName.ReportCapacity name, bool isExportResistance)
        {
            switch (name)
            {
                case ImageName.ReportCapacity.Current:
                    return Constants.GetMessageString("Report_CurrentChart");
                case ImageName.ReportCapacity.Voltage:
                    return Constants.GetMessageString("Report_VoltageChart");
                case ImageName.ReportCapacity.Txqx:
                    return Constants.GetMessageString(isExportResistance ? "Report_TxqxResistance" : "Report_TxqxVoltage");
                case ImageName.ReportCapacity.Capacity:
                    return Constants.GetMessageString("Report_CapacityChart");
                default:
                    return string.Empty;
            }
        }
    }
}
