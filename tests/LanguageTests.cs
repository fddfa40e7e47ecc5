/*
 * Checks the language files: a form shows its English caption and first grid header, and every
 * language file lists exactly the English constants, in the same order, each with a non-empty
 * Value attribute.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BatteryTestSoftware.common;
using BatteryTestSoftware.MdiChild;
using DataManager;
using Xunit;

namespace BatteryTestSoftware.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void EnglishFileSetsTitleAndGridHeaders()
        {
            using (var form = new FormGridView())
            {
                form.SetTestData(TestFiles.MakeTest(1, 1));
                form.Show();

                Assert.Equal("Data", form.Text);
                Assert.Equal("Time", TestFiles.Find<DataGridView>(form).Columns[0].HeaderText);
            }
        }

        [Fact]
        public void EveryLanguageHasEveryConstant()
        {
            string folder = Path.Combine(Application.StartupPath, "Language");
            var english = XDocument.Load(Path.Combine(folder, "English.xml")).Root.Element("Constants").Elements().ToList();
            // Enum.GetValues covers every declared member, so a stop or test type added without a
            // string fails here.
            Assert.All(Enum.GetValues(typeof(DataEnum.StopType)).Cast<DataEnum.StopType>(), type => Assert.NotEmpty(Constants.GetStopTypeStr(type)));
            Assert.All(Enum.GetValues(typeof(DataEnum.TestType)).Cast<DataEnum.TestType>(), type => Assert.NotEmpty(Constants.GetTestTypeStr(type)));

            foreach (string file in new[] { "English.xml", "Chinese_Simplified.xml", "Chinese_Traditional.xml" })
            {
                var constants = XDocument.Load(Path.Combine(folder, file)).Root.Element("Constants").Elements();
                // Names are compared as ordered sequences, so a missing, extra or reordered
                // constant fails even when the sets match.
                Assert.Equal(english.Select(element => element.Name), constants.Select(element => element.Name));
                Assert.All(constants, element => Assert.NotEmpty((string)element.Attribute("Value")));
            }
        }
    }
}
