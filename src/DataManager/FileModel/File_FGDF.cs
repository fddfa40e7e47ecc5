/*
 * Reads and writes battery test records kept in a Jet (Access-format) database file. ReadFile
 * opens the file, loads the single BattInf row into a TestInfo, copies BattData into memory (plus
 * BattData1 when there are more than 240 cells) and closes the connection. ParseFile then turns
 * those in-memory rows into one BatteryTest keyed by elapsed time. WriteFile creates a new
 * database with ADOX, builds the tables, writes the BattInf row and the per-cell columns, then one
 * BattData row (and BattData1 row) per sample. Cells batt1 to batt240 live in BattData and higher
 * ones in BattData1, with rows paired by position.
 */
using ADOX;
using DataManager.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace DataManager.FileModel //放电  
{
    /// <summary>
    /// Implements ITestFile for the .FGDF format. The fields carry state between calls: ReadFile
    /// fills mTestInfo and the two tables that ParseFile reads later, while WriteFile sets
    /// mTestInfo and mConnection for the private insert helpers.
    /// </summary>
    internal class File_FGDF : ITestFile
    {
        public const string Extension = ".FGDF";

        /// <summary>
        /// Open only inside ReadFile or WriteFile, which both close it in their finally blocks, so
        /// every helper that uses it must run within one of those calls.
        /// </summary>
        private OleDbConnection? mConnection = null;
        /// <summary>
        /// Null until a BattInf row is read or WriteFile supplies one; ParseFile returns null while
        /// it is null.
        /// </summary>
        private TestInfo? mTestInfo = null;
        /// <summary>
        /// Rows of BattData: the group values and cells batt1 to batt240, one row per sample.
        /// </summary>
        private readonly DataTable mTable = new();
        /// <summary>
        /// Rows of BattData1, holding cells from batt241 on. It is filled only when the cell count
        /// exceeds 240 and is matched to mTable by row index.
        /// </summary>
        private readonly DataTable mTableEx = new();

        public bool ReadFile(string file)
        {
            try
            {
                // The Jet 4.0 OLE DB provider opens the Access-format database straight from the
                // file path.
                string databaseConnect = string.Format("Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0}",file);

                mConnection = new OleDbConnection(databaseConnect);
                mConnection.Open();

                // GetTestInfo must run first, because the cell count it reads decides whether
                // BattData1 is loaded. With no BattInf row, no table is loaded and the method
                // still returns true; ParseFile then returns null.
                GetTestInfo();
                if (mTestInfo != null)
                {
                    if (!FillTable("BattData",mTable))
                    {
                        return false;
                    }

                    // Above 240 cells the higher cells are in BattData1. The result of this call
                    // is not checked, so a failed load leaves mTableEx empty and the method still
                    // returns true.
                    if (mTestInfo.BatteryCount > 240)
                    {
                        FillTable("BattData1", mTableEx);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
            finally
            {
                // The tables are already filled at this point, so ParseFile works after the
                // connection is closed.
                mConnection?.Close();
            }
        }

        /// <summary>
        /// Builds one BatteryTest from the rows that ReadFile loaded, and returns null if no
        /// BattInf row was read. Each BattData row becomes a TestData keyed by elapsed time, and
        /// each cell's lost capacity carries across samples through overData.
        /// </summary>
        public List<BatteryTest>? ParseFile()
        {
            if (mTestInfo == null)
            {
                return null;
            }
            var test = new BatteryTest(mTestInfo);

            // 1899-12-30 is the OLE Automation zero date that Jet uses for a time with no date.
            // Subtracting it turns FN_Time into elapsed test time: a stored 01:30:00 reads as
            // 1899-12-30 01:30:00 and gives 1 h 30 min.
            DateTime baseTime = new DateTime(1899, 12, 30);
            double overVoltage = mTestInfo.VoltageType * 0.9;
            TestData? overData = null;
            for (int i=0;i<mTable.Rows.Count;i++)
            {
                DataRow row = mTable.Rows[i];
                var t = DateTime.Parse(row["FN_Time"].ToString()!) - baseTime;
                // A row whose offset is already in test.TimeList is skipped.
                if (test.TimeList.Contains(t))
                {
                    continue;
                }

                // Holds the group-level values of one sample. FN_OnlineVol and FN_ClampCurrent are
                // not read.
                var data = new TestData(mTestInfo.BatteryCount)
                {
                    Current = double.Parse(row["FN_SumCurrent"].ToString()!),
                    Voltage = double.Parse(row["FN_BattVol"].ToString()!),
                    LostCapacity = double.Parse(row["FN_Capacity"].ToString()!),
                };

                for (int j = 0; j < mTestInfo.BatteryCount; j++)
                {
                    // Column names are one-based, so cell index j = 0 reads batt1 and j = 240
                    // reads batt241.
                    string key = string.Format("batt{0}", j+1);
                    if(j<240)
                    {
                        data.BatteryArray[j].Voltage = double.Parse(row[key].ToString()!);
                    }
                    else if(mTableEx.Rows.Count>i)
                    {
                        // From the first cell above 240 on, row points at the BattData1 row with
                        // the same index i, paired by position and not by time. If BattData1 has
                        // fewer rows, those cells keep the TestData defaults.
                        row = mTableEx.Rows[i];
                        data.BatteryArray[j].Voltage = double.Parse(row[key].ToString()!);
                    }
                    // A cell whose voltage is above 90% of the nominal cell voltage takes the
                    // group's lost capacity for this sample. At or below that line, it keeps the
                    // value it had in overData, the previous sample. Example: VoltageType 2 gives a
                    // threshold of 1.8.
                    if(data.BatteryArray[j].Voltage>overVoltage)
                    {
                        data.BatteryArray[j].LostCapacity = data.LostCapacity;
                    }
                    else
                    {
                        // With no previous sample, the first sample is its own reference. That
                        // cell then copies its own LostCapacity, which is still at the TestData
                        // default.
                        if(overData == null)
                        {
                            overData = data;
                        }
                        data.BatteryArray[j].LostCapacity = overData.BatteryArray[j].LostCapacity;
                    }
                }
                // overData moves on to this sample, so a low cell in the next sample keeps the
                // value it had reached here.
                overData = data;
                test.DataList.Add(t, data);
            }

            // A file holds one test, so the list has one element.
            return new List<BatteryTest>() { test };
        }

        public bool WriteFile(string file, ref BatteryTest dataSource)
        {
            try
            {
                // An existing file is not overwritten: the method returns false and writes
                // nothing.
                if (System.IO.File.Exists(file))
                {
                    return false;
                }
                // Set before CreateFile because InsertTestInfo and InsertTestData read the cell
                // count and the header values from mTestInfo.
                mTestInfo = dataSource.Info;

                // The database is created and its tables built before any rows are inserted.
                mConnection = CreateFile(file);

                // InsertTestInfo also adds the per-cell columns, so it must run before any
                // InsertTestData call.
                InsertTestInfo();
                foreach (var time in dataSource.TimeList)
                {
                    // Samples are written in TimeList order, each looked up in DataList. A time
                    // missing from DataList throws, which is caught below and returns false,
                    // leaving the partly written file on disk.
                    InsertTestData(time, dataSource.DataList[time]);
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
            finally
            {
                mConnection?.Close();
            }
        }

        /// <summary>
        /// Creates an empty Jet database at the path with ADOX, opens it and creates the four
        /// tables with their fixed columns only. The per-cell columns are added later by
        /// InsertTestInfo, once the count is known. The returned connection is open and the caller
        /// closes it.
        /// </summary>
        private OleDbConnection CreateFile(string file)
        {
            //创建数据库，后缀名为.FGDF
            var cat = new Catalog();
            //MsAccess
            cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + file + ";");
            // Releases the ADOX catalog and its connection at once, instead of leaving them to the
            // finalizer, before the file is opened again through OleDb.
            Marshal.FinalReleaseComObject(cat.ActiveConnection);
            Marshal.FinalReleaseComObject(cat);

            //连接数据库
            string databaseConnect = string.Format("Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0}", file);
            var conn = new OleDbConnection(databaseConnect);
            conn.Open();

            //创建一个表格，放到该数据库中  
            var cmd = new OleDbCommand()
            {
                Connection = conn,
                CommandText = @"Create TABLE BattData(FN_Number COUNTER PRIMARY KEY, FN_BattGroup TinyInt, FN_Time DATETIME,
FN_OnlineVol Real, FN_BattVol Real, FN_SumCurrent Real, FN_ClampCurrent Real, FN_Capacity Real)",
            };
            cmd.ExecuteNonQuery();
            // BattData1 starts with only its key column. Columns batt241 and up are added when a
            // test has more than 240 cells.
            cmd.CommandText = @"Create TABLE BattData1(FN_Number COUNTER PRIMARY KEY)";
            cmd.ExecuteNonQuery();
            cmd.CommandText = @"Create TABLE BattInf(FN_Number COUNTER PRIMARY KEY, FN_BattGroup INT, FN_NominalCap INT, 
FN_HourRate INT, FN_EachGroupSum INT, FN_MonomerVol Real, FN_STDMonomeVol Real, FN_TestTime DATETIME, FN_TestType TEXT(50),
FN_TestDuration TEXT(50), FN_StopReasons TEXT(50), FN_TestInstrument TEXT(50), FN_ParentCompany TEXT(100), FN_Branch TEXT(100),
FN_Partition TEXT(100), FN_BureauNumbers TEXT(100), FN_BattName TEXT(100), FN_BattBrand TEXT(50), FN_BattModel TEXT(50),
FN_ProductionDate DATETIME, FN_UseTheDate DATETIME, FN_Maintainer TEXT(50), FN_PhoneNumber TEXT(50), FN_Note Text,
FN_MonoLimt TEXT(255), FN_TempSum TEXT(255))";//放电核容时，存放放电设置
            cmd.ExecuteNonQuery();
            // BattRes gets its br columns later, in InsertTestInfo.
            cmd.CommandText = @"Create TABLE BattRes(FN_Number COUNTER PRIMARY KEY, FN_Time DATETIME, FN_SumRes Real)";
            cmd.ExecuteNonQuery();

            return conn;//打开这个数据库，并返回
        }

        /// <summary>
        /// Writes the single BattInf row, then widens BattData, BattRes and, above 240 cells,
        /// BattData1 with one Single column per cell.
        /// </summary>
        private void InsertTestInfo()
        {
            int testType;
            // Only Charge is stored as 204; every other test type, discharge included, is stored
            // as 221. GetTestInfo maps these two codes back.
            if (mTestInfo!.Test==DataEnum.TestType.Charge)
            {
                testType = 204;
            }
            else
            {
                testType = 221;
            }

            // Twenty-four columns. The values string below lists them in the same order and puts
            // '' in each column that gets no data.
            string names = "FN_BattGroup,FN_NominalCap,FN_HourRate,FN_EachGroupSum,FN_MonomerVol,FN_TestTime,FN_TestType,FN_TestDuration,";
            names+= "FN_StopReasons,FN_TestInstrument,FN_ParentCompany,FN_Branch,FN_Partition,FN_BureauNumbers,FN_BattName,FN_BattBrand,";
            names+= "FN_STDMonomeVol,FN_ProductionDate,FN_UseTheDate,FN_Maintainer,FN_PhoneNumber,FN_Note,FN_MonoLimt,FN_TempSum";

            // FN_BattGroup and FN_EachGroupSum both receive BatteryCount, and FN_MonomerVol and
            // FN_STDMonomeVol both receive VoltageType. Dates use the fixed yyyy/MM/dd HH:mm:ss
            // text form. TestTime goes into a text column as TimeSpan text, which GetTestInfo
            // reads back with TimeSpan.Parse.
            string values = "'"+mTestInfo.BatteryCount.ToString() + 
                            "','" + mTestInfo.NominalCapacity.ToString() + 
                            "','" + mTestInfo.HourRate.ToString()+
                            "','" + mTestInfo.BatteryCount.ToString()+
                            "','" + mTestInfo.VoltageType.ToString()+
                            "','" + mTestInfo.StartTime.ToString("yyyy/MM/dd HH:mm:ss")+
                            "','"+ testType.ToString()+
                            "','" + mTestInfo.TestTime.ToString() +
                            "','" + GetStopTypeName(mTestInfo.Stop)+
                            "','" + GetTestDeviceName(mTestInfo.Device) +
                            "','',?,'','',?,?,'" + mTestInfo.VoltageType.ToString()+
                            "','" + mTestInfo.ProductionDate.ToString("yyyy/MM/dd HH:mm:ss")+
                            "','" + mTestInfo.InputUsedDate.ToString("yyyy/MM/dd HH:mm:ss")+
                            "','',?,'','',''";

            var cmd = new OleDbCommand
            {
                Connection = mConnection,
                CommandText = "INSERT INTO BATTINF (" + names + ") VALUES (" + values + ")"
            };
            // OLE DB binds ? markers by position and ignores these names, so the four values must
            // be added in marker order: Branch, BattName, BattBrand, PhoneNumber. Null values
            // become empty strings.
            cmd.Parameters.AddWithValue("@Branch", mTestInfo.Branch ?? string.Empty);
            cmd.Parameters.AddWithValue("@BattName", mTestInfo.BatteryStorageName ?? string.Empty);
            cmd.Parameters.AddWithValue("@BattBrand", mTestInfo.Brand ?? string.Empty);
            cmd.Parameters.AddWithValue("@PhoneNumber", mTestInfo.Phone ?? string.Empty);
            cmd.ExecuteNonQuery();
            // Clears the parameters so the same command object can run the ALTER statements.
            cmd.Parameters.Clear();

            int nAdd1, nAdd2;
            int count = mTestInfo.BatteryCount;
            // Example: 250 cells give nAdd1 = 240 and nAdd2 = 10.
            if (count > 240)
            {
                nAdd1 = 240;
                nAdd2 = count - 240;
            }
            else
            {
                nAdd1 = count;
                nAdd2 = 0;
            }
            // The first column is in the starting string and the loop adds the rest, so nAdd1 = 3
            // yields batt1, batt2 and batt3, each single. A count of 0 still adds batt1.
            string val = "batt1 single";
            for (int i = 1; i < nAdd1; i++)
                val = val + ",batt" + (i + 1).ToString() + " single";

            cmd.CommandText = "ALTER TABLE BATTDATA ADD " + val;
            cmd.ExecuteNonQuery();

            // BattRes gets one br column per cell in BattData, also capped at 240.
            val = "br1 single";
            for (int i = 1; i < nAdd1; i++)
                val = val + ",br" + (i + 1).ToString() + " single";

            cmd.CommandText = "ALTER TABLE BATTRES ADD " + val;
            cmd.ExecuteNonQuery();
            if (nAdd2 > 0)
            {
                // Numbering continues at 241, so with 250 cells BattData1 gains batt241 to
                // batt250.
                val = "batt241 single";
                for (int i = 1; i < nAdd2; i++)
                    val = val + ",batt" + (i + 241).ToString() + " single";
                cmd.CommandText = "ALTER TABLE BATTDATA1 ADD " + val;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes one sample: a BattData row with the group values and cells 1 to 240, then, above
        /// 240 cells, a BattData1 row with the rest. Both inserts run in the same order for every
        /// sample, so row i of each table stays on the same sample, as ParseFile expects.
        /// </summary>
        private void InsertTestData(TimeSpan time, TestData data)
        {
            int nAdd1, nAdd2;
            if (mTestInfo!.BatteryCount > 240)
            {
                nAdd1 = 240;
                nAdd2 = mTestInfo.BatteryCount - 240;
            }
            else
            {
                nAdd1 = mTestInfo.BatteryCount;
                nAdd2 = 0;
            }

            // FN_Number is an auto counter and is left out. FN_BattGroup and FN_ClampCurrent are
            // not written.
            string names = "FN_Time,FN_OnlineVol,FN_BattVol,FN_SumCurrent,FN_Capacity";
            for (int i = 0; i < nAdd1; i++)
            {
                names += ",batt" + (i + 1).ToString();
            }
            // FN_OnlineVol is written as 0. Each value is quoted text that Jet converts to the
            // column type. The TimeSpan text lands in the DATETIME column as a time on Jet's zero
            // date, which ParseFile subtracts again.
            string values = string.Format("'{0}', '{1}', '{2}', '{3}', '{4}'", time.ToString(), 0, data.Voltage, data.Current, data.LostCapacity);
            for (int i = 0; i < nAdd1; i++)
            {
                values += string.Format(",'{0}'", data.BatteryArray[i].Voltage);
            }

            var cmd = new OleDbCommand
            {
                Connection = mConnection,
                CommandText = "INSERT INTO BATTDATA (" + names + ") VALUES (" + values + ")"
            };
            cmd.ExecuteNonQuery();
            if (nAdd2 > 0)
            {
                // With 250 cells nAdd2 is 10, so each loop runs 9 times. The names run batt242 to
                // batt250, and the values take BatteryArray[241] to [249] after the [240] value
                // that is set first.
                names = "batt241";
                for (int i = 0; i < (nAdd2 - 1); i++)
                {
                    names += ",batt" + (i + 242).ToString();
                }
                values = string.Format("'{0}'", data.BatteryArray[240].Voltage);
                for (int i = 0; i < (nAdd2 - 1); i++)
                {
                    values += string.Format(",'{0}'", data.BatteryArray[241 + i].Voltage);
                }
                cmd.CommandText = "INSERT INTO BATTDATA1 (" + names + ") VALUES (" + values + ")";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the first row of BattInf into a new TestInfo, or leaves mTestInfo null when the
        /// table has no rows. The (int) casts expect the INT columns that CreateFile defines; a
        /// column of another type throws, which ReadFile catches.
        /// </summary>
        private void GetTestInfo()
        {
            //调出数据库中的一条表格
            var cmd = new OleDbCommand("Select * from BattInf", mConnection);
            var reader = cmd.ExecuteReader();
            mTestInfo = null;
            if (reader.Read())
            {
                // TestCurrent is derived from FN_NominalCap and FN_HourRate through
                // CapacityParse.GetCurrent. The stop-reason text goes through GetStopType, which
                // accepts labels in either language.
                mTestInfo = new TestInfo()
                {
                    BatteryCount = (int)reader["FN_EachGroupSum"],
                    BatteryStorageName = reader["FN_BattName"].ToString(),
                    Branch = reader["FN_Branch"].ToString(),
                    Brand = reader["FN_BattBrand"].ToString(),
                    Phone = reader["FN_PhoneNumber"].ToString(),
                    HourRate = (int)reader["FN_HourRate"],
                    InputUsedDate = DateTime.Parse(reader["FN_UseTheDate"].ToString()!),
                    NominalCapacity = (int)reader["FN_NominalCap"],
                    ProductionDate = DateTime.Parse(reader["FN_ProductionDate"].ToString()!),
                    StartTime = DateTime.Parse(reader["FN_TestTime"].ToString()!),
                    Stop = GetStopType(reader["FN_StopReasons"].ToString()!),
                    TestCurrent = CapacityParse.GetCurrent((int)reader["FN_NominalCap"], (int)reader["FN_HourRate"])
                };


                mTestInfo.Device = GetTestDevice(reader["FN_TestInstrument"].ToString()!);

                // An empty duration leaves TestTime at its default. Any other text must parse as a
                // TimeSpan.
                string val = reader["FN_TestDuration"].ToString()!;
                if (!string.IsNullOrEmpty(val))
                {
                    mTestInfo.TestTime = TimeSpan.Parse(val);
                }
                // Parses the text form of a Real column as an int. A value with a fraction throws,
                // which ReadFile catches.
                mTestInfo.VoltageType = int.Parse(reader["FN_MonomerVol"].ToString()!);
                int type = int.Parse(reader["FN_TestType"].ToString()!);
                // Codes other than 204 and 221 leave Test at its TestInfo default.
                if (type == 204)//充电
                {
                    mTestInfo.Test = DataEnum.TestType.Charge;
                }
                else if (type == 221)//放电
                {
                    mTestInfo.Test = DataEnum.TestType.DisCharge;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Errors are logged and give false. A missing table, such as BattData1 in an older file,
        /// leaves the DataTable empty, and ParseFile then leaves the cells past 240 at their defaults.
        /// </summary>
        private bool FillTable(string tableName, DataTable table)
        {
            try
            {
                //调出数据库中的一条表格
                var cmd = new OleDbCommand(string.Format("Select * from {0}", tableName), mConnection);
                var adapter = new OleDbDataAdapter()
                {
                    SelectCommand = cmd,
                };
                // Fill adds the rows to the given table, which keeps them after the connection
                // closes.
                adapter.Fill(table);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// Maps the device label read from FN_TestInstrument to its enum value. Matching is exact
        /// and case-sensitive, and any other text, empty included, gives Undefine.
        /// GetTestDeviceName is its inverse.
        /// </summary>
        private DataEnum.DeviceType GetTestDevice(string deviceString)
        {
            switch(deviceString)
            {
                case "FBO4815-CT":
                    return DataEnum.DeviceType.FBO4815_CT;
                case "IDCE4815-CT":
                    return DataEnum.DeviceType.IDCE4815_CT;
                case"FBO2205-CT":
                    return DataEnum.DeviceType.FBO2205_CT;
                case"IDCE2205-CT":
                    return DataEnum.DeviceType.IDCE2205_CT;
                case "FBO2206-CT":
                    return DataEnum.DeviceType.FBO2206_CT;
                case "IDCE2206-CT":
                    return DataEnum.DeviceType.IDCE2206_CT;
                case "FBO4830-CT":
                    return DataEnum.DeviceType.FBO4830_CT;
                case "IDCE4830-CT":
                    return DataEnum.DeviceType.IDCE4830_CT;
                case "FBO6003-CT":
                    return DataEnum.DeviceType.FBO6003_CT;
                case "IDCE6003-CT":
                    return DataEnum.DeviceType.IDCE6003_CT;
                case "FBO6006-CT":
                    return DataEnum.DeviceType.FBO6006_CT;
                case "IDCE6006-CT":
                    return DataEnum.DeviceType.IDCE6006_CT;
                case "FBO60010-CT":
                    return DataEnum.DeviceType.FBO60010_CT;
                case "IDCE60010-CT":
                    return DataEnum.DeviceType.IDCE60010_CT;
                case "FBO1110-CT":
                    return DataEnum.DeviceType.FBO1110_CT;
                case "IDCE1110-CT":
                    return DataEnum.DeviceType.IDCE1110_CT;
                case "FBI-4548CT":
                    return DataEnum.DeviceType.FBI_4548CT;
                case "FBI-3048CT":
                    return DataEnum.DeviceType.FBI_3048CT;
                case "FBI-3015CT":
                    return DataEnum.DeviceType.FBI_3015CT;
                case "FBI-10480CT":
                    return DataEnum.DeviceType.FBI_10480CT;
                case "FBI-05480CT":
                    return DataEnum.DeviceType.FBI_05480CT;
                case "FBI-15480CT":
                    return DataEnum.DeviceType.FBI_15480CT;
                case "FBI-20480CT":
                    return DataEnum.DeviceType.FBI_20480CT;
                case "FBI-05240CT":
                    return DataEnum.DeviceType.FBI_05240CT;
                case "FBI-10240CT":
                    return DataEnum.DeviceType.FBI_10240CT;
                case "FBI-15240CT":
                    return DataEnum.DeviceType.FBI_15240CT;
                case "FBI-20240CT":
                    return DataEnum.DeviceType.FBI_20240CT;
                case "FBO2210-CT":
                    return DataEnum.DeviceType.FBO2210_CT;
                case "IDCE2210-CT":
                    return DataEnum.DeviceType.IDCE2210_CT;
                case "FBO2415-CT":
                    return DataEnum.DeviceType.FBO2415_CT;
                case "IDCE2415-CT":
                    return DataEnum.DeviceType.IDCE2415_CT;
                case "FBO1230-CT":
                    return DataEnum.DeviceType.FBO1230_CT;
                case "IDCE1230-CT":
                    return DataEnum.DeviceType.IDCE1230_CT;
                case "FBO840-CT":
                    return DataEnum.DeviceType.FBO840_CT;
                case "IDCE840-CT":
                    return DataEnum.DeviceType.IDCE840_CT;
                case "IDCE4815CT-MINI":
                    return DataEnum.DeviceType.IDCE4815CT_MINI;
                default:
                    return DataEnum.DeviceType.Undefine;
            }    
        }

        /// <summary>
        /// Inverse of GetTestDevice, used when writing. Undefine or any unlisted value writes an
        /// empty string, which reads back as Undefine.
        /// </summary>
        private static string GetTestDeviceName(DataEnum.DeviceType deviceEnum)
        {
            switch (deviceEnum)
            {
                case DataEnum.DeviceType.FBO4815_CT:
                    return "FBO4815-CT";
                case DataEnum.DeviceType.IDCE4815_CT:
                    return "IDCE4815-CT";
                case DataEnum.DeviceType.FBO2205_CT:
                    return "FBO2205-CT";
                case DataEnum.DeviceType.IDCE2205_CT:
                    return "IDCE2205-CT";
                case DataEnum.DeviceType.FBO2206_CT:
                    return "FBO2206-CT";
                case DataEnum.DeviceType.IDCE2206_CT:
                    return "IDCE2206-CT";
                case DataEnum.DeviceType.FBO4830_CT:
                    return "FBO4830-CT";
                case DataEnum.DeviceType.IDCE4830_CT:
                    return "IDCE4830-CT";
                case DataEnum.DeviceType.FBO6003_CT:
                    return "FBO6003-CT";
                case DataEnum.DeviceType.IDCE6003_CT:
                    return "IDCE6003-CT";
                case DataEnum.DeviceType.FBO6006_CT:
                    return "FBO6006-CT";
                case DataEnum.DeviceType.IDCE6006_CT:
                    return "IDCE6006-CT";
                case DataEnum.DeviceType.FBO60010_CT:
                    return "FBO60010-CT";
                case DataEnum.DeviceType.IDCE60010_CT:
                    return "IDCE60010-CT";
                case DataEnum.DeviceType.FBO1110_CT:
                    return "FBO1110-CT";
                case DataEnum.DeviceType.IDCE1110_CT:
                    return "IDCE1110-CT";
                case DataEnum.DeviceType.FBI_4548CT:
                    return "FBI-4548CT";
                case DataEnum.DeviceType.FBI_3048CT:
                    return "FBI-3048CT";
                case DataEnum.DeviceType.FBI_3015CT:
                    return "FBI-3015CT";
                case DataEnum.DeviceType.FBI_10480CT:
                    return "FBI-10480CT";
                case DataEnum.DeviceType.FBI_05480CT:
                    return "FBI-05480CT";
                case DataEnum.DeviceType.FBI_15480CT:
                    return "FBI-15480CT";
                case DataEnum.DeviceType.FBI_20480CT:
                    return "FBI-20480CT";
                case DataEnum.DeviceType.FBI_05240CT:
                    return "FBI-05240CT";
                case DataEnum.DeviceType.FBI_10240CT:
                    return "FBI-10240CT";
                case DataEnum.DeviceType.FBI_15240CT:
                    return "FBI-15240CT";
                case DataEnum.DeviceType.FBI_20240CT:
                    return "FBI-20240CT";
                case DataEnum.DeviceType.FBO2210_CT:
                    return "FBO2210-CT";
                case DataEnum.DeviceType.IDCE2210_CT:
                    return "IDCE2210-CT";
                case DataEnum.DeviceType.FBO2415_CT:
                    return "FBO2415-CT";
                case DataEnum.DeviceType.IDCE2415_CT:
                    return "IDCE2415-CT";
                case DataEnum.DeviceType.FBO1230_CT:
                    return "FBO1230-CT";
                case DataEnum.DeviceType.IDCE1230_CT:
                    return "IDCE1230-CT";
                case DataEnum.DeviceType.FBO840_CT:
                    return "FBO840-CT";
                case DataEnum.DeviceType.IDCE840_CT:
                    return "IDCE840-CT";
                case DataEnum.DeviceType.IDCE4815CT_MINI:
                    return "IDCE4815CT-MINI";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Each stop reason is accepted as either a Chinese or an English label, so a file written
        /// in either language reads back to the same enum value. Unmatched text gives Undefine.
        /// </summary>
        private DataEnum.StopType GetStopType(string type)
        {
            switch (type)
            {
                case "手动停止":
                case"Manual Stop":
                    return DataEnum.StopType.ManualStop;
                case "放电时间到":
                case "Discharge Time Up":
                    return DataEnum.StopType.DischargeTimeOver;
                case "放电容量到":
                case"Discharge Capacity Off":
                    return DataEnum.StopType.DischargeCapacityOver;
                case "单体下限到":
                case "Monomer Voltage Threshold":
                    return DataEnum.StopType.SingleVoltageLimit;
                case "组端下限到":
                case "Total Voltage Threshold":
                    return DataEnum.StopType.TotalVoltageLimit;
                case "市电中断":
                case "Utility Interrupt":
                    return DataEnum.StopType.UtilityInterrupt;
                case "内存不足":
                case "Out Of Memory":
                    return DataEnum.StopType.OutOfMemory;
                case "温度异常":
                case "Temperature Abnormal":
                    return DataEnum.StopType.TemperatureAbnormal;
                default:
                    return DataEnum.StopType.Undefine;
            }
        }

        /// <summary>
        /// Writes the English label for each listed reason, which GetStopType maps back: ManualStop
        /// writes "Manual Stop" and reads back as ManualStop. Undefine writes an empty string.
        /// </summary>
        private static string GetStopTypeName(DataEnum.StopType stopEnum)
        {
            switch (stopEnum)
            {
                case DataEnum.StopType.ManualStop:
                    return "Manual Stop";
                case DataEnum.StopType.DischargeTimeOver:
                    return "Discharge Time Up";
                case DataEnum.StopType.DischargeCapacityOver:
                    return "Discharge Capacity Off";
                case DataEnum.StopType.SingleVoltageLimit:
                    return "Monomer Voltage Threshold";
                case DataEnum.StopType.TotalVoltageLimit:
                    return "Total Voltage Threshold";
                case DataEnum.StopType.UtilityInterrupt:
                    return "Utility Interrupt";
                case DataEnum.StopType.OutOfMemory:
                    return "Out Of Memory";
                case DataEnum.StopType.TemperatureAbnormal:
                    return "Temperature Abnormal";
                default:
                    return string.Empty;
            }
        }
    }
}
