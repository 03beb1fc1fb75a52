/*
 * Tests the tachometer calibration form through FormRunner, feeding it engine speeds by writing
 * the ZS key of instruments.ini. addPoint writes a speed, picks a checkpoint, types the standard
 * speed and waits until the form's reading matches before adding the row. cell reads the result
 * grid back on the UI thread. The tests cover the start-up error for an unknown model, the dial
 * for each speed source, the ±50/min rule on the standard, the 1 % pass limit per point and saving
 * the nine points to CSV.
 */
using System.IO;
using System.Windows.Forms;
using ini;
using Xunit;
using 转速计校准;

namespace Tests
{
    /// <summary>
    /// The tachometer calibration program as it starts, with the engine speed set in instruments.ini.
    /// </summary>
    public class rotateMeterCaliTests
    {
        static void engineSpeed(int rpm)
        {
            INIIO.WritePrivateProfileString("engine", "ZS", rpm.ToString(), "instruments.ini");
        }

        static FormRunner start()
        {
            return FormRunner.Start(() => new rotateMeterCali());
        }

        static void addPoint(FormRunner r, int index, string standard, int measured)
        {
            engineSpeed(measured);
            // Choosing a checkpoint fills the standard box with its target, so the typed standard
            // has to be set after it.
            r.Do(() => r.Field<ComboBox>("comboBoxZs_checkpoint").SelectedIndex = index);
            r.SetText("textBoxZs_bzz", standard);
            // Waiting on realdata_Zs makes the added row use the new speed, not the one left from
            // the previous point.
            Assert.True(r.WaitFor(() => FormRunner.FieldOf(r.form, "realdata_Zs").Equals(measured)));
            r.Click("buttonZs_add");
        }

        static string cell(FormRunner r, int row, int col)
        {
            // Convert.ToString turns an empty cell's null into an empty string, which the tests
            // compare against.
            return r.Get(() => System.Convert.ToString(r.Field<DataGridView>("dataGridViewZs").Rows[row].Cells[col].Value));
        }

        [Fact]
        public void a_tachometer_model_the_code_does_not_know_is_reported_once_at_start()
        {
            string file = "D:/环检配置文件/rotateconfig.ini";
            // The whole file is kept and written back in finally, so the unknown model is removed
            // even when the assertion fails.
            string shipped = File.ReadAllText(file);
            INIIO.WritePrivateProfileString("config", "ZsjXh_DY", "未知转速计", file);
            try
            {
                using (FormRunner r = start())
                    Assert.Equal("点烟器转速计串口打开失败.\r\n", r.Dialog());
            }
            finally
            {
                File.WriteAllText(file, shipped);
            }
        }

        [Fact]
        public void the_dial_shows_the_speed_of_the_chosen_source()
        {
            using (FormRunner r = start())
            {
                // With the shipped model no box comes up at start.
                Assert.Null(r.Dialog(timeoutMs: 500));
                int rpm = 1000;
                foreach (string source in new[] { "废气仪", "烟度计", "振动式", "点烟器", "OBD转速计" })
                {
                    rpm += 300;
                    engineSpeed(rpm);
                    r.Do(() => r.Field<ComboBox>("comboBoxZSJ").Text = source);
                    // The dial shows thousands of rpm: 1300 gives 1.3, then 1.6 and so on, 300
                    // more for each source.
                    Assert.True(r.WaitFor(() => r.Field<controller.mySpeedMeter>("mySpeedMeterZS").Metervalue == rpm * 0.001), source);
                }
            }
        }

        [Fact]
        public void a_typed_standard_speed_more_than_50_off_the_checkpoint_is_reset()
        {
            using (FormRunner r = start())
            {
                r.Do(() => r.Field<ComboBox>("comboBoxZs_checkpoint").SelectedIndex = 2);
                Assert.Equal("2000", r.Text("textBoxZs_bzz"));
                r.SetText("textBoxZs_bzz", "2040");
                // Validated is raised through Post, which doesn't wait, because the message box it
                // may raise blocks the form's thread.
                r.Post(() => FormRunner.Raise(r.Field<TextBox>("textBoxZs_bzz"), "OnValidated", System.EventArgs.Empty));
                Assert.Null(r.Dialog(timeoutMs: 500));
                // 2040 is 40 off the 2000 checkpoint, within 50, so it stays; 2051 is 51 off and
                // is reset.
                Assert.Equal("2040", r.Text("textBoxZs_bzz"));
                r.SetText("textBoxZs_bzz", "2051");
                r.Post(() => FormRunner.Raise(r.Field<TextBox>("textBoxZs_bzz"), "OnValidated", System.EventArgs.Empty));
                Assert.Equal("请将转速控制到目标转速±50/min范围内", r.Dialog());
                Assert.True(r.WaitFor(() => r.Field<TextBox>("textBoxZs_bzz").Text == "2000"));
                r.SetText("textBoxZs_bzz", "");
                r.Post(() => FormRunner.Raise(r.Field<TextBox>("textBoxZs_bzz"), "OnValidated", System.EventArgs.Empty));
                // An empty standard is no number, and it is reported rather than reset.
                Assert.Equal("标准转速输入有误", r.Dialog());
            }
        }

        [Fact]
        public void a_standard_speed_off_the_checkpoint_or_not_a_number_adds_no_row()
        {
            using (FormRunner r = start())
            {
                // 1600 is 100 off the 1500 checkpoint, so the standard is reset and row 1 stays
                // empty.
                addPoint(r, 1, "1600", 1512);
                Assert.Equal("请将转速控制到目标转速±50/min范围内", r.Dialog());
                Assert.True(r.WaitFor(() => r.Field<TextBox>("textBoxZs_bzz").Text == "1500"));
                Assert.Equal("", cell(r, 1, 1));
                addPoint(r, 0, "", 705);
                Assert.Equal("标准转速输入有误", r.Dialog());
                Assert.Equal("", cell(r, 0, 6));
            }
        }

        [Fact]
        public void a_point_passes_within_one_percent_and_fails_beyond()
        {
            using (FormRunner r = start())
            {
                // 1515 on 1500 is 15, or 1.0 %, just within the 1.0 limit; 2022 on 2000 is 22, or
                // 1.1 %, and fails.
                addPoint(r, 1, "1500", 1515);
                addPoint(r, 2, "2000", 2022);
                Assert.Equal(new[] { "1500", "1515", "15", "1", "1.0", "合格" }, new[] { cell(r, 1, 1), cell(r, 1, 2), cell(r, 1, 3), cell(r, 1, 4), cell(r, 1, 5), cell(r, 1, 6) });
                Assert.Equal(new[] { "22", "1.1", "不合格" }, new[] { cell(r, 2, 3), cell(r, 2, 4), cell(r, 2, 6) });
            }
        }

        [Fact]
        public void save_refuses_until_all_nine_points_are_in_then_writes_the_csv()
        {
            string csv = "C:/jcdatatxt/rotatespeed.csv";
            File.Delete(csv);
            using (FormRunner r = start())
            {
                int[] table = { 700, 1500, 2000, 2500, 3000, 2500, 2000, 1500, 700 };
                // Only the first eight checkpoints are filled, each 5 over its standard.
                for (int i = 0; i < 8; i++)
                    addPoint(r, i, table[i].ToString(), table[i] + 5);
                r.Click("buttonSave");
                Assert.Equal("项目9还未完成测试，不能保存结果", r.Dialog());
                Assert.False(File.Exists(csv));

                addPoint(r, 8, "700", 705);
                r.Click("buttonSave");
                Assert.Equal("保存成功", r.Dialog());
                string[] lines = File.ReadAllLines(csv);
                // The header plus nine rows; the last is 705 on 700: 5, or 0.71 %, shown as 0.7.
                Assert.Equal(10, lines.Length);
                Assert.StartsWith("序号,标准值,实测值,绝对误差,相对误差,限值,结果", lines[0]);
                Assert.Equal("9,700,705,5,0.7,1.0,合格", lines[9]);
            }
        }
    }
}
