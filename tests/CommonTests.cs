/*
 * Tests the carinfor settings readers and writers, CSVwriter and the MatrixEquation fit against
 * real files under D:/环检配置文件/ and C:/jcdatatxt/. The read tests check values parsed from the
 * shipped ini files. The write tests save a record and read each key back through the key helper.
 * The CSV and fit tests compare exact output. The parsing test rewrites fqyconfig.ini and changes
 * the thread culture, then puts both back.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using carinfor;
using CSVcontrol;
using Xunit;

namespace Tests
{
    // The carinfor readers and writers, CSVwriter and MatrixEquation, in the working folder test.sh
    // seeds from config/ (D:/环检配置文件, C:/jcdatatxt are folders there).
    public class CommonTests
    {
        const string settings = "D:/环检配置文件/";

        /// <summary>
        /// Reads one key through INIIO with "?" as the default. A key absent from the file comes
        /// back as "?", while a key written with an empty value comes back as "".
        /// </summary>
        static string key(string file, string section, string name)
        {
            StringBuilder sb = new StringBuilder(2048);
            ini.INIIO.GetPrivateProfileString(section, name, "?", sb, 2048, settings + file);
            return sb.ToString();
        }

        [Fact]
        public void shipped_settings_are_read_into_the_records()
        {
            equipmentConfigInfdata equip = new configIni().getEquipConfigIni();
            Assert.True(equip.Cgjifpz);
            Assert.Equal("COM3", equip.Cgjck);
            Assert.Equal("v8.1", equip.igbtVersion);
            Assert.Equal("fla_502", equip.Fqyxh);
            Assert.Equal("稳态工况", equip.TestStandard);
            Assert.Equal(10012, equip.CGJ_ServerPort);
            Assert.Equal(1.0, equip.lambdaXs);
            RotateConfigData rotate = new configIni().getRotateConfigIni();
            Assert.True(rotate.ZsjIsEnable_ZD);
            Assert.Equal("鸣泉转速计", rotate.ZsjXh_ZD);
            Assert.Equal(3000, new fqyconfigIni().getfqyConfigIni().No_high);
            Assert.Equal(0.52, new fqyconfigIni().getNOfxyConfigIni().PEF);
        }

        [Fact]
        public void settings_parse_invariant_and_a_missing_key_gives_the_default()
        {
            string file = settings + "fqyconfig.ini";
            string shipped = File.ReadAllText(file);
            // The culture and the file text are captured before the try, so finally can restore
            // both even when an assertion fails.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Only three keys are written: PEF with a dot decimal, a boolean in upper case and
                // one string key. Every other field must fall back to its default.
                File.WriteAllText(file, "[config]\r\nPEF=0.495\r\nIsCheckNO2=TRUE\r\nBqNO_low=B7\r\n");
                // de-DE uses a comma as its decimal separator. PEF still reading as 0.495 shows
                // that numbers are parsed independently of the thread culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                fqyconfigInfdata data = new fqyconfigIni().getfqyConfigIni();
                Assert.Equal(0.495, data.PEF);
                Assert.True(data.IsCheckNO2);
                Assert.Equal("B7", data.BqNO_low);
                // BqNO_high and Co_high are not in the file: a missing string reads as "" and a
                // missing number as 0.
                Assert.Equal("", data.BqNO_high);
                Assert.Equal(0, data.Co_high);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.WriteAllText(file, shipped);
            }
        }

        [Fact]
        public void records_are_written_as_ini_files_with_a_key_per_field()
        {
            // The file is deleted first, so the assertions see only what this write produced.
            File.Delete(settings + "fxytest.ini");
            analysismeterInidata data = new analysismeterInidata();
            data.Cobz = 0.5f;
            data.Jzds = 4;
            data.copd = "合格";
            data.T90CO = 6.5;
            new analysismeterIni().writeanalysismeterIni(data, "fxytest.ini");
            Assert.Equal("0.5", key("fxytest.ini", "analysismeterInidata", "Cobz"));
            Assert.Equal("4", key("fxytest.ini", "analysismeterInidata", "Jzds"));
            Assert.Equal("合格", key("fxytest.ini", "analysismeterInidata", "copd"));
            Assert.Equal("6.5", key("fxytest.ini", "analysismeterInidata", "T90CO"));
            // Bdjg was never set, yet it reads "" rather than the helper's "?". The writer
            // therefore writes a key for every field, unset ones included.
            Assert.Equal("", key("fxytest.ini", "analysismeterInidata", "Bdjg"));

            noxMeter nox = new noxMeter();
            nox.nopd = true;
            nox.starttime = new DateTime(2024, 5, 6, 7, 8, 9);
            new noxMeterIni().writeCheckIni(nox, "noxtest.ini");
            // The bool is written in lower case and the DateTime as yyyy-MM-dd HH:mm:ss.
            Assert.Equal("true", key("noxtest.ini", "noxMeter", "nopd"));
            Assert.Equal("2024-05-06 07:08:09", key("noxtest.ini", "noxMeter", "starttime"));

            xsglData xsgl;
            xsgl.testtime = new string[] { "1.2", "2.3" };
            xsgl.testdata = new string[] { "50|3|3.1|1.2", null };
            xsgl.testpd = new string[] { "合格", "不合格" };
            Assert.True(new inertnessControl().writeXsglData(xsgl));
            // The array is stored as comma-joined text. The null second entry leaves an empty item
            // after the comma.
            Assert.Equal("50|3|3.1|1.2,", key("xsglData.ini", "xsglData", "testdata"));
        }

        [Fact]
        public void SaveCSV_writes_header_and_rows_creating_the_folder_and_replacing_the_file()
        {
            string path = "C:/jcdatatxt/csvtest/sub/data.csv";
            if (Directory.Exists("C:/jcdatatxt/csvtest"))
                Directory.Delete("C:/jcdatatxt/csvtest", true);
            DataTable dt = new DataTable();
            dt.Columns.Add("时间");
            dt.Columns.Add("CO\r\n(%)");
            dt.Rows.Add("12:00:01", "0.50");
            dt.Rows.Add("12:00:02", "0.51");
            new CSVwriter().SaveCSV(dt, path);
            // Cells are separated by commas and lines end in CR LF. The header cell containing a
            // line break is quoted; plain cells are not.
            Assert.Equal("时间,\"CO\r\n(%)\"\r\n12:00:01,0.50\r\n12:00:02,0.51\r\n", File.ReadAllText(path));

            dt.Rows.RemoveAt(0);
            csvwriter.SaveCSV(dt, path);
            // With the first row removed, only one data row remains, so the second save replaces
            // the file instead of appending to it.
            Assert.Equal("时间,\"CO\r\n(%)\"\r\n12:00:02,0.51\r\n", File.ReadAllText(path));
        }

        [Fact]
        public void MatrixEquation_fits_ascending_coefficients()
        {
            // P = 0.002·v² + 0.05·v + 1.2 at the speeds of a coast-down grid
            double[] v = { 90, 80, 70, 60, 50, 40, 30, 20 };
            double[] p = new double[v.Length];
            for (int i = 0; i < v.Length; i++)
                p[i] = 0.002 * v[i] * v[i] + 0.05 * v[i] + 1.2;
            // Degree 2 fits p = a0 + a1·v + a2·v² and returns the coefficients from the constant
            // upward: 1.2, 0.05 and 0.002 to six decimals.
            double[] r = new MatrixEquation.MatrixEquation(v, p, 2).GetResult();
            Assert.Equal(3, r.Length);
            Assert.Equal(1.2, r[0], 6);
            Assert.Equal(0.05, r[1], 6);
            Assert.Equal(0.002, r[2], 6);

            // points on a straight line give a zero square term
            double[] line = { 3, 5, 7, 9, 11, 13 };
            double[] x = { 1, 2, 3, 4, 5, 6 };
            // The points follow y = 2x + 1 (x = 1 gives 3, x = 6 gives 13), so the fit returns 1,
            // 2 and a zero square term.
            r = new MatrixEquation.MatrixEquation(x, line, 2).GetResult();
            Assert.Equal(1, r[0], 6);
            Assert.Equal(2, r[1], 6);
            Assert.Equal(0, r[2], 6);
        }
    }
}
