/*
 * Handles the stop, save and reload actions of the dynamometer coast-down (parasitic loss) page of
 * the calibration form. The stop handler aborts the test thread th_jsgl and calls exitCalibration
 * through the shared static igbt. The save handler first writes the sampled jsgl_* lists to a CSV
 * file. Then, for the curve chosen in comboBoxJsgl_xh, it checks that the grid has a result in
 * each needed row and writes column 4 of each row into PLHP.ini under the key held in column 2.
 * For the GB3847, ASM and VMAS curves it also fills plhp_cy or plhp_qy and writes a parasitic
 * record through parasiticcontrol. The reload handler reads the same INI keys back into column 4,
 * so both handlers depend on the grid rows keeping the same key order.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using Dynamometer;
using System.Text;

using System.Data;
using CSVcontrol;
using carinfor;
using ini;

namespace Calibration
{
    public partial class 设备标定 : System.Windows.Forms.Form
    {
        //测功机滑行
        private System.Threading.Thread th_jsgl = null;
        /// <summary>
        /// Curve type cast from comboBoxJsgl_xh.SelectedIndex at the start of save and reload. The
        /// combo's item order must match the PLHP_STYLE enum order, or the cast picks the wrong
        /// case.
        /// </summary>
        private igbtParent.PLHP_STYLE jsgl_item;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button buttonLiftUp;
        private System.Windows.Forms.ComboBox comboBoxJsgl_xh;
        private System.Windows.Forms.Button buttonJsgl_start;
        private System.Windows.Forms.DataGridView dataGridViewJsgl;

        private System.Windows.Forms.Panel panelTs;
        private System.Windows.Forms.Label labelTs;

        /// <summary>
        /// Static, so every instance of this form shares one controller. Its inner igbt object
        /// provides exitCalibration and the per-interval start and end times read when saving.
        /// </summary>
        public static igbtControl igbt = null;

        private void buttonJsgl_stop_Click(object sender, System.EventArgs e)
        {
            // The IsAlive check skips the abort when no thread was assigned or the thread has
            // already finished, so clicking stop twice does not act on a dead thread.
            if (th_jsgl != null && th_jsgl.IsAlive)
                th_jsgl.Abort();

            Msg(this.labelTs, this.panelTs, "停止测试", true);
            // exitCalibration is called whether or not a thread was aborted above.
            igbt.igbt.exitCalibration();
            // Passes the list, the curve selector, the start button and the lift button to
            // setControlEnable with true, so the page can be used again after stopping.
            setControlEnable(listBox1, true);
            setControlEnable(comboBoxJsgl_xh, true);
            setControlEnable(buttonJsgl_start, true);
            setControlEnable(buttonLiftUp, true);
        }

        private void buttonJsgl_savedata_Click(object sender, System.EventArgs e)
        {
            // The raw sample dump runs only when jsgl_speed_list exists. It runs before the grid
            // checks below, so the CSV is written even when saving the curve result is later
            // refused.
            if (jsgl_speed_list != null)
            {
                // Numeric values are formatted as they go in: force to whole numbers, and speed,
                // power, IHP and PLHP to two decimals. Time and Status are stored as they are.
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("TimeCount");
                dataTable.Columns.Add("Torque");
                dataTable.Columns.Add("Velocity");
                dataTable.Columns.Add("Power");
                dataTable.Columns.Add("Force");
                dataTable.Columns.Add("Time");
                dataTable.Columns.Add("IHP");
                dataTable.Columns.Add("PLHP");
                dataTable.Columns.Add("Status");
                DataRow dr = null;
                // The row count follows jsgl_speed_list, and the force, power, IHP, PLHP, time and
                // status lists are read at the same index, so each must hold at least as many
                // entries. TimeCount is only the sample index, so three samples give 0, 1 and 2.
                for (int i = 0; i < jsgl_speed_list.Count; i++)
                {
                    dr = dataTable.NewRow();
                    dr["TimeCount"] = i.ToString();
                    dr["Torque"] = jsgl_force_list[i].ToString("0");
                    dr["Velocity"] = jsgl_speed_list[i].ToString("0.00");
                    dr["Power"] = jsgl_power_list[i].ToString("0.00");
                    dr["Force"] = jsgl_force_list[i].ToString("0");
                    dr["IHP"] = jsgl_IHP_list[i].ToString("0.00");
                    dr["PLHP"] = jsgl_PLHP_list[i].ToString("0.00");
                    dr["Time"] = jsgl_Time_list[i];
                    dr["Status"] = jsgl_Status_list[i];
                    dataTable.Rows.Add(dr);
                }
                // The output path is fixed and does not depend on the curve type or the test time.
                csvwriter.SaveCSV(dataTable, "C:/jcdatatxt/Parasiticdata.csv");
            }

            //保存
            jsgl_item = (igbtParent.PLHP_STYLE)this.comboBoxJsgl_xh.SelectedIndex;
            // A SelectedIndex of -1, or one that matches no case, falls to default and writes
            // nothing. The success message at the end is still shown.
            switch (jsgl_item)
            {

                case igbtParent.PLHP_STYLE.PLHP_GB3847://GB3847曲线的泄放功率
                    // plhpCyQj selects the GB3847 layout. The 80 km/h variant has six rows with
                    // centre speeds 70 down to 20; the other variant has eight rows, 90 down to
                    // 20.
                    if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)  //按照空转最大车速为80计算
                    {
                        // Every row is checked before anything is written, so an unfinished grid
                        // leaves PLHP.ini and plhp_cy untouched. Both column 4 and column 3, which
                        // is later joined into Hxsj, must be non-empty.
                        for (int i = 0; i < 6; i++)
                        {
                            if (dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "" || dataGridViewJsgl.Rows[i].Cells[3].Value.ToString() == "")
                            {
                                MessageBox.Show("未完成测试，不能保存结果", "提示");
                                return;
                            }
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                            string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                            // The offset of two lines this six-point run up with the eight-slot
                            // 100 km/h layout. Row 0 (70 km/h) goes to slot 2 and row 5 (20 km/h)
                            // to slot 7, and slots 0 and 1 keep their earlier values.
                            plhp_cy[i + 2] = double.Parse(value);
                            // isDCG10CBZX selects between two separate GB3847 sections. The key is
                            // the row label from column 2, and the value is written as the grid
                            // text, not as the parsed double.
                            INIIO.WritePrivateProfileString(isDCG10CBZX ? "GB3847_DCG10CBZX" : "GB3847", key, value, startUpPath + "/PLHP.ini");
                        }

                        // A new record is built on every save. Sdqj and Mysd are fixed strings
                        // that match the six rows in order, and the Acdt and Plhp 40/24 fields are
                        // left empty for this curve.
                        parasiticdata = new parasitic();
                        parasiticdata.Diw = DIW_SC.ToString();
                        parasiticdata.Starttime = jsglStarttime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        parasiticdata.Sdqj = "80-60,70-50,60-40,50-30,40-20,30-10";
                        parasiticdata.Mysd = "70,60,50,40,30,20";
                        parasiticdata.Acdt40 = "";
                        parasiticdata.Acdt24 = "";
                        parasiticdata.Plhp40 = "";
                        parasiticdata.Plhp24 = "";

                        // Uses the controller's interval times 3 to 8, the same two-slot offset as
                        // plhp_cy. They are joined in row order with millisecond precision.
                        parasiticdata.kssj = igbt.igbt.plhp_starttime3.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime4.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime5.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                            "," + igbt.igbt.plhp_starttime6.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime7.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime8.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        parasiticdata.jssj = igbt.igbt.plhp_endtime3.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime4.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime5.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                            "," + igbt.igbt.plhp_endtime6.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime7.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime8.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        // Overwrites the Diw set above, so the stored value always has one
                        // decimal; for example, 907 becomes 907.0.
                        parasiticdata.Diw = DIW_SC.ToString("0.0");
                        // Hxsj joins column 3 and Jsgl joins column 4 of the six rows, comma
                        // separated, so entry n of each matches interval n of Sdqj.
                        parasiticdata.Hxsj = dataGridViewJsgl.Rows[0].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[1].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[2].Cells[3].Value.ToString() +
                            "," + dataGridViewJsgl.Rows[3].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[4].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[5].Cells[3].Value.ToString();
                        parasiticdata.Jsgl = dataGridViewJsgl.Rows[0].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[1].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[2].Cells[4].Value.ToString() +
                            "," + dataGridViewJsgl.Rows[3].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[4].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[5].Cells[4].Value.ToString();
                        // Ljhxsj stores jsglGlideTime to two decimals. Bz combines the start time,
                        // to the second, with the unformatted DIW.
                        parasiticdata.Ljhxsj = jsglGlideTime.ToString("0.00");
                        parasiticdata.Bz = jsglStarttime.ToString("yyyy-MM-dd HH:mm:ss") + "," + DIW_SC.ToString();
                        // Bdjg gets the same fixed text on every save, whatever the measured
                        // values are.
                        parasiticdata.Bdjg = "合格";
                        parasiticdata.lx = "LUGDOWN80";
                        // lx tags the record with the layout its comma lists follow, and
                        // writeParasiticIni receives the whole record at once.
                        parasiticcontrol.writeParasiticIni(parasiticdata);
                    }
                    else  //按照空转最大车速为100计算
                    {
                        // The same all-rows-first check as the 80 km/h branch, here over eight
                        // rows.
                        for (int i = 0; i < 8; i++)
                        {
                            if (dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "" || dataGridViewJsgl.Rows[i].Cells[3].Value.ToString() == "")
                            {
                                MessageBox.Show("未完成测试，不能保存结果", "提示");
                                return;
                            }
                        }
                        for (int i = 0; i < 8; i++)   //GB 3847传入速度90，80，70,60,50,40,30,20各点泄放功率
                        {
                            string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                            string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                            // In the 100 km/h layout, row i goes straight into slot i, covering 90
                            // down to 20 km/h.
                            plhp_cy[i] = double.Parse(value);
                            INIIO.WritePrivateProfileString(isDCG10CBZX ? "GB3847_DCG10CBZX" : "GB3847", key, value, startUpPath + "/PLHP.ini");
                        }

                        // The same record as the 80 km/h case, widened to eight intervals from
                        // 100-80 down to 30-10.
                        parasiticdata = new parasitic();
                        parasiticdata.Diw = DIW_SC.ToString();
                        parasiticdata.Starttime = jsglStarttime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        parasiticdata.Sdqj = "100-80,90-70,80-60,70-50,60-40,50-30,40-20,30-10";
                        parasiticdata.Mysd = "90,80,70,60,50,40,30,20";
                        parasiticdata.Acdt40 = "";
                        parasiticdata.Acdt24 = "";
                        parasiticdata.Plhp40 = "";
                        parasiticdata.Plhp24 = "";

                        // All eight interval times, 1 to 8, are used here with no offset, matching
                        // plhp_cy slots 0 to 7.
                        parasiticdata.kssj = igbt.igbt.plhp_starttime1.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime2.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime3.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                            "," + igbt.igbt.plhp_starttime4.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime5.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime6.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                            "," + igbt.igbt.plhp_starttime7.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime8.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        parasiticdata.jssj = igbt.igbt.plhp_endtime1.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime2.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime3.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                            "," + igbt.igbt.plhp_endtime4.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime5.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime6.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime7.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime8.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        parasiticdata.Diw = DIW_SC.ToString("0.0");
                        // Eight-entry joins of columns 3 and 4 over rows 0 to 7, in the order of
                        // Sdqj.
                        parasiticdata.Hxsj = dataGridViewJsgl.Rows[0].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[1].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[2].Cells[3].Value.ToString() +
                            "," + dataGridViewJsgl.Rows[3].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[4].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[5].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[6].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[7].Cells[3].Value.ToString();
                        parasiticdata.Jsgl = dataGridViewJsgl.Rows[0].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[1].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[2].Cells[4].Value.ToString() +
                            "," + dataGridViewJsgl.Rows[3].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[4].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[5].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[6].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[7].Cells[4].Value.ToString();
                        parasiticdata.Ljhxsj = jsglGlideTime.ToString("0.00");
                        parasiticdata.Bz = jsglStarttime.ToString("yyyy-MM-dd HH:mm:ss") + "," + DIW_SC.ToString();
                        parasiticdata.Bdjg = "合格";
                        parasiticdata.lx = "LUGDOWN100";
                        parasiticcontrol.writeParasiticIni(parasiticdata);
                    }
                    break;

                case igbtParent.PLHP_STYLE.PLHP_HJT_HZ://HJT曲线的泄放功率
                    // HJT checks only column 4 of its ten rows, because column 4 is the only
                    // column this case writes.
                    for (int i = 0; i < 10; i++)
                    {
                        if (dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "")
                        {
                            MessageBox.Show("未完成测试，不能保存结果", "提示");
                            return;
                        }
                    }
                    // HJT results go only to PLHP.ini; neither plhp array is changed, and no
                    // parasitic record is written for this curve.
                    for (int i = 0; i < 10; i++)
                    {
                        string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                        string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                        INIIO.WritePrivateProfileString(isDCG10CBZX ? "HJT_DCG10CBZX" : "HJT", key, value, startUpPath + "/PLHP.ini");
                    }
                    break;

                case igbtParent.PLHP_STYLE.PLHP_GB18285_ASM://QC/T 825-2010 ASM曲线的泄放功率
                    // ASM and VMAS share the GB18285 section and the plhp_qy array, so saving
                    // either one replaces what the other stored.
                    for (int i = 0; i < 6; i++)
                    {
                        if (dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "" || dataGridViewJsgl.Rows[i].Cells[3].Value.ToString() == "")
                        {
                            MessageBox.Show("未完成测试，不能保存结果", "提示");
                            return;
                        }
                    }
                    for (int i = 0; i < 6; i++)
                    {
                        string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                        string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                        // plhp_qy takes the six rows in order with no offset, filling slots 0 to
                        // 5.
                        plhp_qy[i] = double.Parse(value);
                        INIIO.WritePrivateProfileString(isDCG10CBZX ? "GB18285_DCG10CBZX" : "GB18285", key, value, startUpPath + "/PLHP.ini");
                    }



                    parasiticdata = new parasitic();
                    parasiticdata.Diw = DIW_SC.ToString();
                    parasiticdata.Starttime = jsglStarttime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    // Six ASM intervals. Mysd gives their centre speeds in the same order; for
                    // example, 60-40 pairs with 50 and 50-30 pairs with 40.
                    parasiticdata.Sdqj = "60-40,58-38,50-30,42-22,35-15,24-8";
                    parasiticdata.Mysd = "50,48,40,32,25,16";
                    // Rows 2 and 4 are picked out. By Mysd, row 2 is the 40 km/h point and row 4
                    // the 25 km/h point. Their column 3 values fill the Acdt pair and their column
                    // 4 values fill the Plhp pair.
                    parasiticdata.Acdt40 = dataGridViewJsgl.Rows[2].Cells[3].Value.ToString();
                    parasiticdata.Acdt24 = dataGridViewJsgl.Rows[4].Cells[3].Value.ToString();
                    parasiticdata.Plhp40 = dataGridViewJsgl.Rows[2].Cells[4].Value.ToString();
                    parasiticdata.Plhp24 = dataGridViewJsgl.Rows[4].Cells[4].Value.ToString();
                    parasiticdata.kssj = igbt.igbt.plhp_starttime1.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime2.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime3.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime4.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime5.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime6.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    parasiticdata.jssj = igbt.igbt.plhp_endtime1.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime2.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime3.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime4.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime5.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime6.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    parasiticdata.Diw = DIW_SC.ToString("0.0");
                    parasiticdata.Hxsj = dataGridViewJsgl.Rows[0].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[1].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[2].Cells[3].Value.ToString() + "," +
                        dataGridViewJsgl.Rows[3].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[4].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[5].Cells[3].Value.ToString();
                    parasiticdata.Jsgl = dataGridViewJsgl.Rows[0].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[1].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[2].Cells[4].Value.ToString() + "," +
                        dataGridViewJsgl.Rows[3].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[4].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[5].Cells[4].Value.ToString();
                    parasiticdata.Ljhxsj = jsglGlideTime.ToString("0.00");
                    parasiticdata.Bz = jsglStarttime.ToString("yyyy-MM-dd HH:mm:ss") + "," + DIW_SC.ToString();
                    parasiticdata.Bdjg = "合格";
                    parasiticdata.lx = "ASM";
                    parasiticcontrol.writeParasiticIni(parasiticdata);
                    break;

                case igbtParent.PLHP_STYLE.PLHP_GB18285_VMAS://QC/T 825-2010 VMAS曲线的泄放功率
                    for (int i = 0; i < 6; i++)
                    {
                        if (dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "" || dataGridViewJsgl.Rows[i].Cells[3].Value.ToString() == "")
                        {
                            MessageBox.Show("未完成测试，不能保存结果", "提示");
                            return;
                        }
                    }
                    for (int i = 0; i < 6; i++)
                    {
                        string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                        string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                        plhp_qy[i] = double.Parse(value);
                        INIIO.WritePrivateProfileString(isDCG10CBZX ? "GB18285_DCG10CBZX" : "GB18285", key, value, startUpPath + "/PLHP.ini");
                    }


                    parasiticdata = new parasitic();
                    parasiticdata.Diw = DIW_SC.ToString();
                    parasiticdata.Starttime = jsglStarttime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    // The record matches the ASM one except for the last interval, 22-10 instead
                    // of 24-8, and the lx tag.
                    parasiticdata.Sdqj = "60-40,58-38,50-30,42-22,35-15,22-10";
                    parasiticdata.Mysd = "50,48,40,32,25,16";
                    parasiticdata.Acdt40 = dataGridViewJsgl.Rows[2].Cells[3].Value.ToString();
                    parasiticdata.Acdt24 = dataGridViewJsgl.Rows[4].Cells[3].Value.ToString();
                    parasiticdata.Plhp40 = dataGridViewJsgl.Rows[2].Cells[4].Value.ToString();
                    parasiticdata.Plhp24 = dataGridViewJsgl.Rows[4].Cells[4].Value.ToString();
                    
                    parasiticdata.kssj = igbt.igbt.plhp_starttime1.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime2.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime3.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                        "," + igbt.igbt.plhp_starttime4.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime5.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_starttime6.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    parasiticdata.jssj = igbt.igbt.plhp_endtime1.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime2.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime3.ToString("yyyy-MM-dd HH:mm:ss.fff") + 
                        "," + igbt.igbt.plhp_endtime4.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime5.ToString("yyyy-MM-dd HH:mm:ss.fff") + "," + igbt.igbt.plhp_endtime6.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    parasiticdata.Diw = DIW_SC.ToString("0.0");
                    parasiticdata.Hxsj = dataGridViewJsgl.Rows[0].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[1].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[2].Cells[3].Value.ToString() + "," + 
                        dataGridViewJsgl.Rows[3].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[4].Cells[3].Value.ToString() + "," + dataGridViewJsgl.Rows[5].Cells[3].Value.ToString();
                    parasiticdata.Jsgl = dataGridViewJsgl.Rows[0].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[1].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[2].Cells[4].Value.ToString() + 
                        "," + dataGridViewJsgl.Rows[3].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[4].Cells[4].Value.ToString() + "," + dataGridViewJsgl.Rows[5].Cells[4].Value.ToString();
                    parasiticdata.Ljhxsj = jsglGlideTime.ToString("0.00");
                    parasiticdata.Bz = jsglStarttime.ToString("yyyy-MM-dd HH:mm:ss") + "," + DIW_SC.ToString();
                    parasiticdata.Bdjg = "合格";
                    parasiticdata.lx = "VMAS";
                    parasiticcontrol.writeParasiticIni(parasiticdata);
                    break;
              
                case igbtParent.PLHP_STYLE.PLHP_JJF://测功机闭环控制泄放功率

                    // JJF has a single row, so these one-pass loops check and write only row 0.
                    for (int i = 0; i < 1; i++)
                    {
                        if (dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "")
                        {
                            MessageBox.Show("未完成测试，不能保存结果", "提示");
                            return;
                        }
                    }
                    for (int i = 0; i < 1; i++)
                    {
                        string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                        string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                        // Written to the JJF1221 section only; no plhp array or parasitic record
                        // follows.
                        INIIO.WritePrivateProfileString(isDCG10CBZX ? "JJF1221_DCG10CBZX" : "JJF1221", key, value, startUpPath + "/PLHP.ini");
                    }
                    break;

                default:
                    break;
            }
            // Shown after any case that did not return early, including default.
            MessageBox.Show("保存成功", "提示");
        }

        /// <summary>
        /// Reload path: reads each row's key from column 2 and puts the stored value into column 4,
        /// or 0.0 when the key is missing. It uses the same section choice as the save handler.
        /// </summary>
        private void buttonJsgl_predata_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Setting Length to 100 makes sure the builder has room for the 100-character buffer
            // size passed to GetPrivateProfileString below.
            sb.Length = 100;

            //取数据
            jsgl_item = (igbtParent.PLHP_STYLE)this.comboBoxJsgl_xh.SelectedIndex;
            // Row counts mirror the save handler: 6 or 8 for GB3847, 10 for HJT, 6 for ASM and
            // VMAS, and 1 for JJF. The grid must already have that many rows with keys in column
            // 2.
            switch (jsgl_item)
            {
                case igbtParent.PLHP_STYLE.PLHP_GB3847:          //GB3847曲线的泄放功率
                    if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)  //按照空转最大车速为80计算
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                            string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                            // The same sb is reused for every row. Each call replaces its
                            // contents, so sb.ToString() returns only the current key's value.
                            INIIO.GetPrivateProfileString(isDCG10CBZX ? "GB3847_DCG10CBZX" : "GB3847", key, "0.0", sb, 100, startUpPath + "/PLHP.ini");
                            // Only column 4 is refreshed and column 3 is left as it was. Saving
                            // GB3847, ASM or VMAS after a reload therefore still needs column 3 to
                            // be filled.
                            setDataGridCellValue(dataGridViewJsgl, i, 4, sb.ToString());
                        }
                    }
                    else  //按照空转最大车速为100计算
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                            string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                            INIIO.GetPrivateProfileString(isDCG10CBZX ? "GB3847_DCG10CBZX" : "GB3847", key, "0.0", sb, 100, startUpPath + "/PLHP.ini");
                            setDataGridCellValue(dataGridViewJsgl, i, 4, sb.ToString());
                        }
                    }
                    break;

                case igbtParent.PLHP_STYLE.PLHP_HJT_HZ://HJT曲线的泄放功率

                    for (int i = 0; i < 10; i++)
                    {
                        string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                        string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                        // Reads from the HJT section, or its DCG10CBZX variant, for all ten rows.
                        INIIO.GetPrivateProfileString(isDCG10CBZX ? "HJT_DCG10CBZX" : "HJT", key, "0.0", sb, 100, startUpPath + "/PLHP.ini");
                        setDataGridCellValue(dataGridViewJsgl, i, 4, sb.ToString());
                    }
                    break;

                case igbtParent.PLHP_STYLE.PLHP_GB18285_ASM://QC/T 825-2010 ASM曲线的泄放功率
                    for (int i = 0; i < 6; i++)   //取6个点
                    {
                        string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                        string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                        INIIO.GetPrivateProfileString(isDCG10CBZX ? "GB18285_DCG10CBZX" : "GB18285", key, "0.0", sb, 100, startUpPath + "/PLHP.ini");
                        setDataGridCellValue(dataGridViewJsgl, i, 4, sb.ToString());
                    }
                    break;

                // VMAS reads the same GB18285 section as ASM, so both show whichever of the two
                // curves was saved last.
                case igbtParent.PLHP_STYLE.PLHP_GB18285_VMAS://QC/T 825-2010 VMAS曲线的泄放功率
                    for (int i = 0; i < 6; i++)  //取6个点
                    {
                        string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                        string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                        INIIO.GetPrivateProfileString(isDCG10CBZX ? "GB18285_DCG10CBZX" : "GB18285", key, "0.0", sb, 100, startUpPath + "/PLHP.ini");
                        setDataGridCellValue(dataGridViewJsgl, i, 4, sb.ToString());
                    }
                    break;

                case igbtParent.PLHP_STYLE.PLHP_JJF://测功机闭环控制泄放功率

                    for (int i = 0; i < 1; i++)
                    {
                        string key = dataGridViewJsgl.Rows[i].Cells[2].Value.ToString();
                        string value = dataGridViewJsgl.Rows[i].Cells[4].Value.ToString();
                        // Only row 0 is filled, from the JJF1221 section or its DCG10CBZX variant.
                        INIIO.GetPrivateProfileString(isDCG10CBZX ? "JJF1221_DCG10CBZX" : "JJF1221", key, "0.0", sb, 100, startUpPath + "/PLHP.ini");
                        setDataGridCellValue(dataGridViewJsgl, i, 4, sb.ToString());
                    }
                    break;

                default:
                    break;
            }
        }
    }
}
