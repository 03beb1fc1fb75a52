/*
 * Event handlers and helpers for the force and speed calibration pages of the 设备标定 dynamometer
 * form. Two timers poll the `igbt` device object: one shows live speed, force, power, glide time,
 * work mode and state, and the other shows the selected force channel while `isReadingForce` is
 * set. Combo-box handlers rebuild the reference tables for the glide, parasitic-power and
 * response-time tests. Button handlers calibrate and write force coefficients, log force and speed
 * check points, and start the background test threads. Calls that may come from worker threads go
 * through `BeginInvoke`, so those UI updates run later on the form's thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using CSVcontrol;


using System.Threading;
using System.Diagnostics.Eventing;


using System.Resources;
using MatrixEquation;

using carinfor;
using Dynamometer;
using static Dynamometer.igbtParent;

namespace Calibration
{
    public partial class 设备标定 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets `Enabled` on any control from any thread. Off the UI thread the change is queued
        /// with `BeginInvoke` and the method returns before it takes effect. On the UI thread it is
        /// applied at once.
        /// </summary>
        public void setControlEnable(Control control, bool enable)
        {
            if (control.InvokeRequired)
            {
                Action<bool> act_setenable = x => control.Enabled = x;
                // 使用控件的BeginInvoke(委托,参数列表)来实现跨线程访问
                control.BeginInvoke(act_setenable, new object[] { enable });
            }
            else
            {
                control.Enabled = enable;

            }
        }

        /// <summary>
        /// Same pattern as `setControlEnable`, applied to `Text`. A caller on a worker thread
        /// cannot assume the text has changed when this returns.
        /// </summary>
        public void setControltText(Control control, String s)
        {
            if (control.InvokeRequired)
            {
                Action<String> act_settext = x => control.Text = x;
                // 使用控件的BeginInvoke(委托,参数列表)来实现跨线程访问
                control.BeginInvoke(act_settext, new object[] { s });
            }
            else
            {
                control.Text = s;
            }
        }

        /// <summary>
        /// Writes a string into one cell, addressed by row and column index. Off the UI thread the
        /// write is queued through `label2`'s `BeginInvoke`, so it runs on the thread that owns
        /// `label2`. An out-of-range index throws when the delegate runs, not at the call site.
        /// </summary>
        public void setDataGridCellValue(DataGridView dgv,
            int rowindx, int cellindex, String value)
        {
            if (dgv.InvokeRequired)
            {
                Action<int, int, string> act_setgridcell = (r,c,x) => dgv.Rows[r].Cells[c].Value = x;
                label2.BeginInvoke(act_setgridcell, new object[] { rowindx, cellindex, value });
            }
            else
            {
                dgv.Rows[rowindx].Cells[cellindex].Value = value;
            }
        }




        /// <summary>
        /// Always marshals through the form's `BeginInvoke`, even from the UI thread, so the form's
        /// handle must already exist. The text update is queued before the re-centering, so
        /// `Msg_Position` runs after the new text is in place.
        /// </summary>
        public void Msg(Label Msgowner,Panel Msgfather, string Msgstr, Boolean IsDisplay)
        {
            this.BeginInvoke(new wtlsb(Msg_Show), Msgowner, Msgstr, IsDisplay);
            this.BeginInvoke(new wtlp(Msg_Position), Msgowner, Msgfather);
        }

        /// <summary>
        /// Queues only a text change, with no re-centering, for labels that keep a fixed position.
        /// </summary>
        public void Label_Msg(Label Msgowner, string Msgstr)
        {
            this.BeginInvoke(new wtlm(Label_Show), Msgowner, Msgstr); 
                 
        } 

        public void Label_Show(Label Msgowner, string Msgstr)
        {
            Msgowner.Text = Msgstr;
        }

        /// <summary>
        /// Runs on the UI thread through `Msg`. Only the label text is changed here.
        /// </summary>
        public void Msg_Show(Label Msgowner, string Msgstr, Boolean Update_DB)
        {
            Msgowner.Text = Msgstr;
        }

        /// <summary>
        /// Centers the label horizontally in its panel and keeps its Y position. For example, a
        /// panel 200 wide and a label 80 wide gives X = (200 − 80) / 2 = 60. A label as wide as or
        /// wider than the panel is pinned at X = 0, not given a negative offset.
        /// </summary>
        public void Msg_Position(Label Msgowner, Panel Msgfather)
        {
            if (Msgowner.Width < Msgfather.Width)
                Msgowner.Location = new System.Drawing.Point((Msgfather.Width - Msgowner.Width) / 2, Msgowner.Location.Y);
            else
                Msgowner.Location = new System.Drawing.Point(0, Msgowner.Location.Y);
        }


        /// <summary>
        /// Live force readout for the force calibration page, active only while `isReadingForce` is
        /// true and a device object exists.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (isReadingForce)
            {
                if (igbt != null)
                {
                    // On firmware "v10.3" the per-channel force block is fetched from the device
                    // on every tick, and the value shown follows `now_forcechanel`. Other versions
                    // show the single force value from `realdata`.
                    if (equipconfig.igbtVersion == "v10.3")
                    {
                        igbt.igbt.readForceData();                                                 
                        // Selections 0–3 show force1–force4. Selections 4 and 5 show force3 and
                        // force4, the same hardware channels that `buttonForce_cali_Click`
                        // calibrates for those selections (index − 1). Any other value leaves the
                        // label unchanged.
                        switch (now_forcechanel)
                        {
                            case 0:
                                Msg(labelForce_scz, panelForce_scz, igbt.igbt.forcedata.force1.ToString("0"), true);
                                break;
                            case 1:
                                Msg(labelForce_scz, panelForce_scz, igbt.igbt.forcedata.force2.ToString("0"), true);
                                break;
                            case 2:
                                Msg(labelForce_scz, panelForce_scz, igbt.igbt.forcedata.force3.ToString("0"), true);
                                break;
                            case 3:
                                Msg(labelForce_scz, panelForce_scz, igbt.igbt.forcedata.force4.ToString("0"), true);
                                break;
                            case 4:
                                Msg(labelForce_scz, panelForce_scz, igbt.igbt.forcedata.force3.ToString("0"), true);
                                break;
                            case 5:
                                Msg(labelForce_scz, panelForce_scz, igbt.igbt.forcedata.force4.ToString("0"), true);
                                break;
                        }
                    }
                    else
                    {

                        Msg(labelForce_scz, panelForce_scz, igbt.igbt.realdata.force.ToString("0"), true);
                    }

                }
            }
        }

        /// <summary>
        /// Main status refresh. It reads the latest `realdata` snapshot, derives force and power,
        /// and pushes them to the labels and meters. The clock label is updated even when no device
        /// object exists.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (igbt != null)
            {
                realdata_speed = igbt.igbt.realdata.speed;

                // In the three coast-down work modes `HX_HLHX`, `HX_HGLHX` and `HX_WHBZH`, the raw
                // force is divided by `force_compent_xs` before display. The cast to short
                // truncates toward zero.
                if (igbt.igbt.realdata.workmode == (byte)WORK_MODE.HX_HLHX || igbt.igbt.realdata.workmode == (byte)WORK_MODE.HX_HGLHX || igbt.igbt.realdata.workmode == (byte)WORK_MODE.HX_WHBZH)
                {
                    realdata_force = (short)(igbt.igbt.realdata.force / force_compent_xs);
                }
                else
                {
                    realdata_force = (short)(igbt.igbt.realdata.force);
                }
                // Power in kW is speed (km/h) divided by 3.6 to get m/s, times force in N, times
                // 0.001, rounded to 3 decimals. For example, 50 km/h and 1000 N give 50 × 1000 ×
                // 0.001 / 3.6 = 13.889.
                realdata_power = Math.Round(realdata_speed * realdata_force*0.001/3.6, 3);

                Msg(labelForce, panelForce, realdata_force.ToString("0"), true);
                Msg(labelPower, panelPower, realdata_power.ToString("0.00"), true);
                // `glidetime` is scaled by 0.001 before display, so a raw 12345 shows as "12.35".
                Msg(labelSlideTime, panelSlideTime, (igbt.igbt.realdata.glidetime * 0.001).ToString("0.00"), true);
                Msg(labelWorkMode, panelWorkMode, igbt.igbt.realdata.workmode.ToString("0"), true);
                Msg(labelWorkState, panelWorkState, igbt.igbt.realdata.workstate.ToString("0"), true);

                mySpeedMeter1.Metervalue = realdata_speed;
                // The progress meter shows `pwmvalue` divided by 163.83.
                myProgress1.MeterValue = igbt.igbt.realdata.pwmvalue / 163.83;
            }
            labelDateTime.Text = "当前时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            
        }

        /// <summary>
        /// Rebuilds the coast-down (glide) reference table whenever the standard changes. Each row
        /// holds fixed start and end speeds, the stored CCDT value for that band and its tolerance.
        /// The ACDT, error and result columns stay empty for the test to fill in later.
        /// </summary>
        private void comboBoxBzh_xh_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable myDataTable = new DataTable();
            DataRow myDataRow = null;
            myDataTable.Columns.Add("初速度(km/h)");
            myDataTable.Columns.Add("末速度(km/h)");
            myDataTable.Columns.Add("CCDT(s)");
            myDataTable.Columns.Add("ACDT(s)");
            myDataTable.Columns.Add("误差(%)");
            myDataTable.Columns.Add("限值(%)");
            myDataTable.Columns.Add("结果");

            // GB18285 uses three speed bands, each with its own limit and each paired with
            // `bzh_ccdt1`–`bzh_ccdt3`. The JJF_CY branch reuses the 72.4–16.1 band and `bzh_ccdt2`
            // with a 4.0 limit. JJF_QY uses 48.3–16.1 with `bzh_ccdt4`.
            if (comboBoxBzh_xh.SelectedIndex == (int)igbtParent.BZH_STYLE.BZH_GB18285)
            {
                myDataRow = myDataTable.NewRow();
                myDataRow["初速度(km/h)"] = (80.5).ToString();
                myDataRow["末速度(km/h)"] = (8).ToString();
                myDataRow["CCDT(s)"] = bzh_ccdt1.ToString("0.000");
                myDataRow["限值(%)"] = "4.0";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["初速度(km/h)"] = (72.4).ToString();
                myDataRow["末速度(km/h)"] = (16.1).ToString();
                myDataRow["CCDT(s)"] = bzh_ccdt2.ToString("0.000");
                myDataRow["限值(%)"] = "2.0";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["初速度(km/h)"] = (61.1).ToString();
                myDataRow["末速度(km/h)"] = (43.4).ToString();
                myDataRow["CCDT(s)"] = bzh_ccdt3.ToString("0.000");
                myDataRow["限值(%)"] = "3.0";
                myDataTable.Rows.Add(myDataRow);
            }
            else if (comboBoxBzh_xh.SelectedIndex == (int)igbtParent.BZH_STYLE.BZH_JJF_CY)
            {
                myDataRow = myDataTable.NewRow();
                myDataRow["初速度(km/h)"] = (72.4).ToString();
                myDataRow["末速度(km/h)"] = (16.1).ToString();
                myDataRow["CCDT(s)"] = bzh_ccdt2.ToString("0.000");
                myDataRow["限值(%)"] = "4.0";
                myDataTable.Rows.Add(myDataRow);
            }
            else if (comboBoxBzh_xh.SelectedIndex == (int)igbtParent.BZH_STYLE.BZH_JJF_QY)
            {
                myDataRow = myDataTable.NewRow();
                myDataRow["初速度(km/h)"] = (48.3).ToString();
                myDataRow["末速度(km/h)"] = (16.1).ToString();
                myDataRow["CCDT(s)"] = bzh_ccdt4.ToString("0.000");
                myDataRow["限值(%)"] = "4.0";
                myDataTable.Rows.Add(myDataRow);
            }
            // Any other selection, including no selection, binds a table with headers only. Each
            // selection change replaces the whole table, so any earlier results are dropped.
            dataGridBzh.DataSource = myDataTable;
        }

        /// <summary>
        /// Rebuilds the parasitic-power table for the selected standard. Each row holds a
        /// coast-down speed band and the nominal speed at its midpoint. The coast time and power
        /// columns are left blank for the test to fill.
        /// </summary>
        private void comboBoxJsgl_xh_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable myDataTable = new DataTable();
            DataRow myDataRow = null;
            myDataTable.Columns.Add("序号");
            myDataTable.Columns.Add("速度区间(km/h)");
            myDataTable.Columns.Add("名义速度(km/h)");
            myDataTable.Columns.Add("滑行时间(s)");
            myDataTable.Columns.Add("寄生功率(kW)");
            if (comboBoxJsgl_xh.SelectedIndex == (int)igbtParent.PLHP_STYLE.PLHP_GB3847)
            {

                // GB3847 overlapping 20 km/h bands stepping by 10. In the 80_10 range, i runs 0..5
                // and gives 80-60 (nominal 70) down to 30-10 (nominal 20), six rows. Otherwise i
                // runs 0..7 and gives 100-80 (nominal 90) down to 30-10, eight rows.
                if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        myDataRow = myDataTable.NewRow();
                        myDataRow["序号"] = (i + 1).ToString();
                        myDataRow["速度区间(km/h)"] = ((80 - i * 10).ToString() + "-" + (80 - (i + 2) * 10).ToString());
                        myDataRow["名义速度(km/h)"] = (80 - (i + 1) * 10).ToString();
                        myDataTable.Rows.Add(myDataRow);
                    }
                }
                else
                {
                    for (int i = 0; i < 8; i++)
                    {
                        myDataRow = myDataTable.NewRow();
                        myDataRow["序号"] = (i + 1).ToString();
                        myDataRow["速度区间(km/h)"] = ((100 - i * 10).ToString() + "-" + (100 - (i + 2) * 10).ToString());
                        myDataRow["名义速度(km/h)"] = (100 - (i + 1) * 10).ToString();
                        myDataTable.Rows.Add(myDataRow);
                    }
                }
            }
            else if (comboBoxJsgl_xh.SelectedIndex == (int)igbtParent.PLHP_STYLE.PLHP_HJT_HZ)
            {
                // Ten adjacent 8 km/h bands. i = 0 gives 92-84 with nominal 88, and i = 9 gives
                // 20-12 with nominal 16.
                for (int i = 0; i < 10; i++)
                {
                    myDataRow = myDataTable.NewRow();
                    myDataRow["序号"] = (i + 1).ToString();
                    myDataRow["速度区间(km/h)"] = ((92 - i * 8).ToString() + "-" + (92 - (i + 1) * 8).ToString());
                    myDataRow["名义速度(km/h)"] = (88 - i * 8).ToString();
                    myDataTable.Rows.Add(myDataRow);
                }
            }
            else if (comboBoxJsgl_xh.SelectedIndex == (int)igbtParent.PLHP_STYLE.PLHP_GB18285_ASM)
            {
                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "1";
                myDataRow["速度区间(km/h)"] = "60-40";
                myDataRow["名义速度(km/h)"] = "50";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "2";
                myDataRow["速度区间(km/h)"] = "58-38";
                myDataRow["名义速度(km/h)"] = "48";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "3";
                myDataRow["速度区间(km/h)"] = "50-30";
                myDataRow["名义速度(km/h)"] = "40";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "4";
                myDataRow["速度区间(km/h)"] = "42-22";
                myDataRow["名义速度(km/h)"] = "32";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "5";
                myDataRow["速度区间(km/h)"] = "35-15";
                myDataRow["名义速度(km/h)"] = "25";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();

                myDataRow["序号"] = "6";
                myDataRow["速度区间(km/h)"] = "24-8";
                myDataRow["名义速度(km/h)"] = "16";
                myDataTable.Rows.Add(myDataRow);
            }
            else if (comboBoxJsgl_xh.SelectedIndex == (int)igbtParent.PLHP_STYLE.PLHP_GB18285_VMAS)
            {
                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "1";
                myDataRow["速度区间(km/h)"] = "60-40";
                myDataRow["名义速度(km/h)"] = "50";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "2";
                myDataRow["速度区间(km/h)"] = "58-38";
                myDataRow["名义速度(km/h)"] = "48";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "3";
                myDataRow["速度区间(km/h)"] = "50-30";
                myDataRow["名义速度(km/h)"] = "40";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "4";
                myDataRow["速度区间(km/h)"] = "42-22";
                myDataRow["名义速度(km/h)"] = "32";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "5";
                myDataRow["速度区间(km/h)"] = "35-15";
                myDataRow["名义速度(km/h)"] = "25";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();

                myDataRow["序号"] = "6";
                myDataRow["速度区间(km/h)"] = "22-10";
                myDataRow["名义速度(km/h)"] = "16";
                myDataTable.Rows.Add(myDataRow);
            }
            else if (comboBoxJsgl_xh.SelectedIndex == (int)igbtParent.PLHP_STYLE.PLHP_JJF)
            {
                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "1";
                myDataRow["速度区间(km/h)"] = "54-46";
                myDataRow["名义速度(km/h)"] = "50";
                myDataTable.Rows.Add(myDataRow); 
            }
            dataGridViewJsgl.DataSource = myDataTable;
        }

        /// <summary>
        /// Rebuilds the response-time test table and shows or hides the extra result fields for the
        /// selected standard. Each row is a step at constant speed from an initial load or braking
        /// force to a final one. Rows come in pairs, the second reversing the first.
        /// </summary>
        private void comboBoxXysj_xh_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable myDataTable = new DataTable();
            DataRow myDataRow = null;
            myDataTable.Columns.Add("序号");
            myDataTable.Columns.Add("速度(km/h)");
            myDataTable.Columns.Add("初负荷(kW)");
            myDataTable.Columns.Add("初制动力(N)");
            myDataTable.Columns.Add("末负荷(kW)");
            myDataTable.Columns.Add("末制动力(N)");
            // Index 2 gets two 40 km/h steps between 14.7 and 19.1 kW, and its first row is
            // preselected. Every other index, including −1, gets the eight-row table.
            if (comboBoxXysj_xh.SelectedIndex == 2)
            {
                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "1";
                myDataRow["速度(km/h)"] = "40";
                myDataRow["初负荷(kW)"] = "14.7";
                myDataRow["初制动力(N)"] = "1323.0";
                myDataRow["末负荷(kW)"] = "19.1";
                myDataRow["末制动力(N)"] = "1719.0";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "2";
                myDataRow["速度(km/h)"] = "40";
                myDataRow["初负荷(kW)"] = "19.1";
                myDataRow["初制动力(N)"] = "1719.0";
                myDataRow["末负荷(kW)"] = "14.7";
                myDataRow["末制动力(N)"] = "1323.0";
                myDataTable.Rows.Add(myDataRow);
                dataGridViewXysj.DataSource = myDataTable;
                // 选中某行
                dataGridViewXysj.Rows[0].Selected = true;
            }
            else
            {
                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "1";
                myDataRow["速度(km/h)"] = "16";
                myDataRow["初负荷(kW)"] = "4";
                myDataRow["初制动力(N)"] = "900";
                myDataRow["末负荷(kW)"] = "7";
                myDataRow["末制动力(N)"] = "1575";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "2";
                myDataRow["速度(km/h)"] = "16";
                myDataRow["初负荷(kW)"] = "7";
                myDataRow["初制动力(N)"] = "1575";
                myDataRow["末负荷(kW)"] = "4";
                myDataRow["末制动力(N)"] = "900";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "3";
                myDataRow["速度(km/h)"] = "24";
                myDataRow["初负荷(kW)"] = "12";
                myDataRow["初制动力(N)"] = "1800";
                myDataRow["末负荷(kW)"] = "16";
                myDataRow["末制动力(N)"] = "2400";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "4";
                myDataRow["速度(km/h)"] = "24";
                myDataRow["初负荷(kW)"] = "16";
                myDataRow["初制动力(N)"] = "2400";
                myDataRow["末负荷(kW)"] = "12";
                myDataRow["末制动力(N)"] = "1800";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "5";
                myDataRow["速度(km/h)"] = "40";
                myDataRow["初负荷(kW)"] = "15";
                myDataRow["初制动力(N)"] = "1350";
                myDataRow["末负荷(kW)"] = "19";
                myDataRow["末制动力(N)"] = "1710";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "6";
                myDataRow["速度(km/h)"] = "40";
                myDataRow["初负荷(kW)"] = "19";
                myDataRow["初制动力(N)"] = "1710";
                myDataRow["末负荷(kW)"] = "15";
                myDataRow["末制动力(N)"] = "1350";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "7";
                myDataRow["速度(km/h)"] = "48";
                myDataRow["初负荷(kW)"] = "4";
                myDataRow["初制动力(N)"] = "300";
                myDataRow["末负荷(kW)"] = "12";
                myDataRow["末制动力(N)"] = "900";
                myDataTable.Rows.Add(myDataRow);

                myDataRow = myDataTable.NewRow();
                myDataRow["序号"] = "8";
                myDataRow["速度(km/h)"] = "48";
                myDataRow["初负荷(kW)"] = "12";
                myDataRow["初制动力(N)"] = "900";
                myDataRow["末负荷(kW)"] = "4";
                myDataRow["末制动力(N)"] = "300";
                myDataTable.Rows.Add(myDataRow);
                dataGridViewXysj.DataSource = myDataTable;
                // Row 4 (序号 5, the 40 km/h step from 15 to 19 kW) is preselected. The grid must
                // already hold the bound rows, which is why this comes after `DataSource`.
                dataGridViewXysj.Rows[4].Selected = true;
            }
            // Index 1 shows the extra 95% and maximum-force fields and uses a 200 ms limit label.
            // Indices 0 and 2 hide them and use 300 ms. With no selection (−1), visibility and the
            // limit text stay as they were.
            if (comboBoxXysj_xh.SelectedIndex == 0)
            {
                labelItem95.Visible = false;
                labelXz95.Visible = false;
                labelItemMaxForce.Visible = false;
                labelXysj_maxfxz.Visible = false;
                textBoxXysj_xysj.Visible = false;
                textBoxXysj_xysjpd.Visible = false;

                textBoxXysj_maxf.Visible = false;
                textBoxXysj_maxforcerate.Visible = false;
                labelXysj_maxforcerate.Visible = false;
                textBoxXysj_maxfpd.Visible = false;
                labelXz90.Text = "≤300ms";
            }
            else if (comboBoxXysj_xh.SelectedIndex == 1)
            {
                labelItem95.Visible = true;
                labelXz95.Visible = true;

                labelItemMaxForce.Visible = true;
                labelXysj_maxfxz.Visible = true;
                textBoxXysj_xysj.Visible = true;
                textBoxXysj_xysjpd.Visible = true;

                textBoxXysj_maxf.Visible = true;
                textBoxXysj_maxforcerate.Visible = true;
                labelXysj_maxforcerate.Visible = true;
                textBoxXysj_maxfpd.Visible = true;
                labelXz90.Text = "≤200ms";
            }
            else if (comboBoxXysj_xh.SelectedIndex == 2)
            {
                labelItem95.Visible = false;
                labelXz95.Visible = false;
                labelItemMaxForce.Visible = false;
                labelXysj_maxfxz.Visible = false;
                textBoxXysj_xysj.Visible = false;
                textBoxXysj_xysjpd.Visible = false;
                textBoxXysj_maxf.Visible = false;
                textBoxXysj_maxfpd.Visible = false;

                textBoxXysj_maxforcerate.Visible = false;
                labelXysj_maxforcerate.Visible = false;
                labelXz90.Text = "≤300ms";
            }

        }

        /// <summary>
        /// Closes the device connection when the form closes, if one was opened.
        /// </summary>
        private void 设备标定_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (igbt != null)
            {
                igbt.igbt.closeIgbt();
            }
        }


        /// <summary>
        /// Calibrates one force channel against the standard value in `textBoxForce_bzz`. The value
        /// must parse as a 16-bit integer. Any exception, whether from parsing or a failing device
        /// call, ends in the same format-error box.
        /// </summary>
        private void buttonForce_cali_Click(object sender, EventArgs e)
        {
            try
            {
                short value = short.Parse(textBoxForce_bzz.Text);
                string demarcateinfo = "";
                // Selections 0–3 address hardware channels 1–4. Selections 4 and 5 address
                // channels 3 and 4. For example, index 5 gives (byte)(5 − 1) = 4.
                if (comboBoxForce_chanel.SelectedIndex <= 3)
                {
                    igbt.igbt.demarcateForce((byte)(comboBoxForce_chanel.SelectedIndex + 1), value, out demarcateinfo);
                    // Except on firmware "v10.3" and "v9.1", the chosen channel number is also
                    // written to the `FORCE_CONTENT`/`FORCE_CH1` register after calibrating.
                    // Channels reached through selections 4 and 5 skip this write.
                    if (equipconfig.igbtVersion != "v10.3" && equipconfig.igbtVersion != "v9.1")
                    {

                        igbt.igbt.setReg(FORCE_CONTENT, FORCE_CH1, (byte)(comboBoxForce_chanel.SelectedIndex + 1));//float 通道切换系数
                    }
                }
                else
                {
                    igbt.igbt.demarcateForce((byte)(comboBoxForce_chanel.SelectedIndex - 1), value, out demarcateinfo);
                }
                // Shows the four coefficients held in `regforcexs1`–`regforcexs4` after
                // calibration, and then the device's result text.
                textBoxForce_xs1.Text = igbt.igbt.regforcexs1.ToString("0.000");
                textBoxForce_xs2.Text = igbt.igbt.regforcexs2.ToString("0.000");
                textBoxForce_xs3.Text = igbt.igbt.regforcexs3.ToString("0.000");
                textBoxForce_xs4.Text = igbt.igbt.regforcexs4.ToString("0.000");
                MessageBox.Show(demarcateinfo);
            }
            catch
            {
                MessageBox.Show("标准值格式有误", "错误");
            }
        }

        /// <summary>
        /// Loads the force coefficients from the device, trying `readForceData` up to three times.
        /// The first success fills the four boxes and enables the calibrate button. If all three
        /// fail or an exception is thrown, a warning appears and calibration stays disabled until a
        /// read succeeds.
        /// </summary>
        private void buttonForce_readxs_Click(object sender, EventArgs e)
        {
            try
            {
                if (igbt.igbt.readForceData())
                {
                    textBoxForce_xs1.Text = igbt.igbt.regforcexs1.ToString("0.000");
                    textBoxForce_xs2.Text = igbt.igbt.regforcexs2.ToString("0.000");
                    textBoxForce_xs3.Text = igbt.igbt.regforcexs3.ToString("0.000");
                    textBoxForce_xs4.Text = igbt.igbt.regforcexs4.ToString("0.000");
                    buttonForce_cali.Enabled = true;
                }
                else if (igbt.igbt.readForceData())
                {
                    textBoxForce_xs1.Text = igbt.igbt.regforcexs1.ToString("0.000");
                    textBoxForce_xs2.Text = igbt.igbt.regforcexs2.ToString("0.000");
                    textBoxForce_xs3.Text = igbt.igbt.regforcexs3.ToString("0.000");
                    textBoxForce_xs4.Text = igbt.igbt.regforcexs4.ToString("0.000");
                    buttonForce_cali.Enabled = true;
                }
                else if (igbt.igbt.readForceData())
                {
                    textBoxForce_xs1.Text = igbt.igbt.regforcexs1.ToString("0.000");
                    textBoxForce_xs2.Text = igbt.igbt.regforcexs2.ToString("0.000");
                    textBoxForce_xs3.Text = igbt.igbt.regforcexs3.ToString("0.000");
                    textBoxForce_xs4.Text = igbt.igbt.regforcexs4.ToString("0.000");
                    buttonForce_cali.Enabled = true;
                }
                else
                {
                    MessageBox.Show("初始化扭力系数失败，请检查重新点击\"读取\"按钮","警告");
                    buttonForce_cali.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("初始化扭力系数失败，请检查重新点击\"读取\"按钮","警告");
                buttonForce_cali.Enabled = false;
            }
        }

        /// <summary>
        /// Logs one force check point. It compares the device's current raw force with the standard
        /// value and appends a row with the absolute and percentage error and a pass/fail mark.
        /// </summary>
        private void buttonForce_add_Click(object sender, EventArgs e)
        {
            try
            {
                int value = int.Parse(textBoxForce_bzz.Text);
                int force_scz = igbt.igbt.realdata.force;

                int force_wc = force_scz - value;
                // Percentage error, rounded to one decimal. For example, standard 1000 and
                // measured 1012 give an error of 12 and 1.2%. Against the 1.0 tolerance of item 0,
                // that row is 不合格. The division is in floating point, so a standard of 0 yields
                // Infinity or NaN rather than an exception.
                double force_line = Math.Round(force_wc * 100.0 / (value * 1.0),1);
                double force_bzwc = 1.0;
                // Item 0 and any unmatched index keep a 1.0% tolerance. Item 1 allows 2.0%.
                if (comboBoxForceItem.SelectedIndex == 0)
                {
                    force_bzwc = 1.0;
                }
                else if (comboBoxForceItem.SelectedIndex == 1)
                {
                    force_bzwc = 2.0;
                }

                dataGridViewForce.Rows.Add(1);
                int newindex = dataGridViewForce.Rows.Count - 1;
                // The first logged row calls `createTorqueCalibXML` with stage "1" and an empty
                // value. The second and third rows pass stage "2" and the measured force. Rows
                // after the third make no call.
                if (newindex == 0)
                {
                    neusoftBoxData.createTorqueCalibXML(equipconfig.EISID, "1", "5", "");                   
                }
                else if (newindex == 1)
                {
                    neusoftBoxData.createTorqueCalibXML(equipconfig.EISID, "2", "5", force_scz.ToString());  
                }
                else if (newindex == 2)
                {
                    neusoftBoxData.createTorqueCalibXML(equipconfig.EISID, "2", "5", force_scz.ToString()); 
                }
                dataGridViewForce.Rows[newindex].Cells[0].Value = (newindex + 1).ToString();
                dataGridViewForce.Rows[newindex].Cells[1].Value = value.ToString();
                dataGridViewForce.Rows[newindex].Cells[2].Value = force_scz.ToString();
                dataGridViewForce.Rows[newindex].Cells[3].Value = force_wc.ToString();
                dataGridViewForce.Rows[newindex].Cells[4].Value = force_line.ToString("0.0");
                dataGridViewForce.Rows[newindex].Cells[5].Value = force_bzwc.ToString("0.0");
                dataGridViewForce.Rows[newindex].Cells[6].Value = Math.Abs(force_line) > force_bzwc ? "不合格" : "合格";
                // Columns 7–9 copy the current text of coefficient boxes 1–3 as they stand,
                // whether or not those values have been written to the device.
                dataGridViewForce.Rows[newindex].Cells[7].Value = textBoxForce_xs1.Text;
                dataGridViewForce.Rows[newindex].Cells[8].Value = textBoxForce_xs2.Text;
                dataGridViewForce.Rows[newindex].Cells[9].Value = textBoxForce_xs3.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show("标定点数据有误，请检查！", "系统提示");
            }
        }

        /// <summary>
        /// Deletes the first selected row and renumbers the rows after it. Row i moves up to index
        /// i − 1, so its 1-based number becomes i. For example, deleting index 1 out of 4 rows
        /// renumbers old indexes 2 and 3 to "2" and "3". Renumbering happens before `RemoveAt`,
        /// while those indexes are still valid.
        /// </summary>
        private void buttonForce_delete_Click(object sender, EventArgs e)
        {
            if (dataGridViewForce.Rows.Count > 0)
            {
                if (dataGridViewForce.SelectedRows.Count > 0)
                {
                    int selectedindex = dataGridViewForce.SelectedRows[0].Index;
                    for (int i = selectedindex + 1; i < dataGridViewForce.Rows.Count; i++)
                    {
                        dataGridViewForce.Rows[i].Cells[0].Value = i.ToString();
                    }
                    dataGridViewForce.Rows.RemoveAt(selectedindex);
                }
            }
            
        }

        /// <summary>
        /// Writes the edited coefficient for channel 1. A parse failure or device exception shows
        /// the format-error box. The three handlers below do the same for channels 2–4.
        /// </summary>
        private void buttonForce_writexs1_Click(object sender, EventArgs e)
        {
            try
            {
                igbt.igbt.writeForceXs(1,float.Parse(textBoxForce_xs1.Text));
            }
            catch
            {
                MessageBox.Show("系数格式有误", "错误");
            }

            
        }

        private void buttonForce_writexs2_Click(object sender, EventArgs e)
        {
            try
            {
                igbt.igbt.writeForceXs(2, float.Parse(textBoxForce_xs2.Text));
            }
            catch
            {
                MessageBox.Show("系数格式有误", "错误");
            }


        }

        private void buttonForce_writexs3_Click(object sender, EventArgs e)
        {
            try
            {
                igbt.igbt.writeForceXs(3, float.Parse(textBoxForce_xs3.Text));
            }
            catch
            {
                MessageBox.Show("系数格式有误", "错误");
            }
        }

        private void buttonForce_writexs4_Click(object sender, EventArgs e)
        {
            try
            {
                igbt.igbt.writeForceXs(4, float.Parse(textBoxForce_xs4.Text));
            }
            catch
            {
                MessageBox.Show("系数格式有误", "错误");
            }
        }

        /// <summary>
        /// Clears every logged force check point. It makes no device call.
        /// </summary>
        private void buttonForce_deleteall_Click(object sender, EventArgs e)
        {
            dataGridViewForce.Rows.Clear();
        }

        /// <summary>
        /// Logs one speed check point. It compares the device's current speed with the standard in
        /// `textBoxSpeed_bzz` and appends a row with the error, percentage error and tolerance.
        /// </summary>
        private void buttonSpeed_add_Click(object sender, EventArgs e)
        {
            try
            {
                double value = double.Parse(textBoxSpeed_bzz.Text);
                double speed_scz = igbt.igbt.realdata.speed;

                double speed_wc = speed_scz - value;
                // Items 0 and 2, and any unmatched index, allow 0.2. Item 1 allows 0.5.
                double speed_bzwc = 0.2;
                if (comboBoxSpeedItem.SelectedIndex == 0)
                {
                    speed_bzwc = 0.2;
                }
                else if (comboBoxSpeedItem.SelectedIndex == 1)
                {
                    speed_bzwc = 0.5;
                }
                else if (comboBoxSpeedItem.SelectedIndex == 2)
                {
                    speed_bzwc = 0.2;
                }

                double speed_line = Math.Round(speed_wc * 100.0 / (value * 1.0),1);
                dataGridViewSpeed.Rows.Add(1);
                int newindex = dataGridViewSpeed.Rows.Count - 1;
                // The first row calls `createVelocityCalibXML` with stage "1" and no value. The
                // second and third rows pass stage "2" and the measured speed to two decimals.
                // Later rows make no call.
                if (newindex == 0)
                {
                    neusoftBoxData.createVelocityCalibXML(equipconfig.EISID, "1", "");
                }
                else if (newindex == 1)
                {
                    neusoftBoxData.createVelocityCalibXML(equipconfig.EISID, "2", speed_scz.ToString("0.00"));  
                }
                else if(newindex==2)
                {
                    neusoftBoxData.createVelocityCalibXML(equipconfig.EISID, "2", speed_scz.ToString("0.00")); 
                }
                dataGridViewSpeed.Rows[newindex].Cells[0].Value = (newindex + 1).ToString();
                dataGridViewSpeed.Rows[newindex].Cells[1].Value = value.ToString("0.00");
                dataGridViewSpeed.Rows[newindex].Cells[2].Value = speed_scz.ToString("0.00");
                dataGridViewSpeed.Rows[newindex].Cells[3].Value = speed_wc.ToString("0.00");
                dataGridViewSpeed.Rows[newindex].Cells[4].Value = speed_line.ToString("0.0");
                dataGridViewSpeed.Rows[newindex].Cells[5].Value = speed_bzwc.ToString("0.00");
                // Unlike the force check, pass/fail uses the absolute error, not the percentage.
                // For example, standard 50.00 and measured 50.15 give 0.15 (0.3%), which is within
                // 0.2 and marked 合格.
                dataGridViewSpeed.Rows[newindex].Cells[6].Value = Math.Abs(speed_wc) > speed_bzwc ? "不合格" : "合格";

            }
            catch (Exception ex)
            {
                MessageBox.Show("标定点数据有误，请检查！", "系统提示");
            }

        }

        /// <summary>
        /// Starts the motor at the speed set-point parsed from `textBoxSpeed_sdz`.
        /// </summary>
        private void buttonSpeed_start_Click(object sender, EventArgs e)
        {
            igbt.igbt.turnOnMotor(float.Parse(textBoxSpeed_sdz.Text));
        }

        /// <summary>
        /// Deletes the selected speed row and renumbers later rows the same way as the force table.
        /// </summary>
        private void buttonSpeed_delete_Click(object sender, EventArgs e)
        {
            if (dataGridViewSpeed.Rows.Count > 0)
            {
                if (dataGridViewSpeed.SelectedRows.Count > 0)
                {
                    int selectedindex = dataGridViewSpeed.SelectedRows[0].Index;
                    for (int i = selectedindex + 1; i < dataGridViewSpeed.Rows.Count; i++)
                    {
                        dataGridViewSpeed.Rows[i].Cells[0].Value = i.ToString();
                    }
                    dataGridViewSpeed.Rows.RemoveAt(selectedindex);
                }
            }
        }

        private void buttonSpeed_deleteall_Click(object sender, EventArgs e)
        {
            dataGridViewSpeed.Rows.Clear();
        }

        /// <summary>
        /// Stops the motor started by `buttonSpeed_start_Click`.
        /// </summary>
        private void buttonSpeed_stop_Click(object sender, EventArgs e)
        {
            igbt.igbt.turnOffMotor();
        }

        /// <summary>
        /// Computes a speed from `d` and `n` as `d` × `n` × 3.14 × 0.001 × 3.6 / 60, shown to two
        /// decimals. For example, d = 218 and n = 1000 give 41.0712, shown as "41.07". Non-numeric
        /// input throws from the parse calls.
        /// </summary>
        private void buttonSpeed_calcu_Click(object sender, EventArgs e)
        {
            double d = double.Parse(textBoxSpeed_d.Text);
            int n = int.Parse(textBoxSpeed_n.Text);
            double v=d*n*3.14*0.001*3.6/60;
            textBoxSpeed_v.Text = v.ToString("0.00");
        }



        /// <summary>
        /// Starts the full test run on a new thread, but only while the dynamometer reports `IDLE`.
        /// The thread is started first, and then the selector and start buttons are disabled so no
        /// second run can begin from this page.
        /// </summary>
        private void buttonGl_startall_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.realdata.workmode != (byte)WORK_MODE.IDLE)
            {
                MessageBox.Show("测功机正忙，请先停止其他测试", "提醒");
                return;
            }
            th_gl_all = new Thread(new ThreadStart(thread_all_process));
            th_gl_all.Start();
            setControlEnable(listBox1, false);
            setControlEnable(comboBoxGl_xh, false);
            setControlEnable(buttonGl_start0N, false);
            setControlEnable(buttonGl_start1170N, false);
            setControlEnable(buttonGl_startonce, false);
            setControlEnable(buttonGl_startall, false);
            setControlEnable(buttonLiftUp, false);
        }

        /// <summary>
        /// Same guard and lockout as the full run, but starts `thread_once_process` on
        /// `th_gl_once`.
        /// </summary>
        private void buttonGl_startonce_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.realdata.workmode != (byte)WORK_MODE.IDLE)
            {
                MessageBox.Show("测功机正忙，请先停止其他测试", "提醒");
                return;
            }
            th_gl_once = new Thread(new ThreadStart(thread_once_process));
            th_gl_once.Start();
            setControlEnable(listBox1, false);
            setControlEnable(comboBoxGl_xh, false);
            setControlEnable(buttonGl_start0N, false);
            setControlEnable(buttonGl_start1170N, false);
            setControlEnable(buttonGl_startonce, false);
            setControlEnable(buttonGl_startall, false);
            setControlEnable(buttonLiftUp, false);
        }

        /// <summary>
        /// Stores the selected test item in `gl_item` before the busy check, so it is updated even
        /// when the start is refused. Then it runs `thread_1170N_process` with the same lockout.
        /// </summary>
        private void buttonGl_start1170N_Click(object sender, EventArgs e)
        {
            gl_item = comboBoxGl_xh.SelectedIndex;

            if (igbt.igbt.realdata.workmode != (byte)WORK_MODE.IDLE)
            {
                MessageBox.Show("测功机正忙，请先停止其他测试", "提醒");
                return;
            }
            th_gl_1170N = new Thread(new ThreadStart(thread_1170N_process));
            th_gl_1170N.Start();

            setControlEnable(listBox1, false);
            setControlEnable(comboBoxGl_xh, false);
            setControlEnable(buttonGl_start0N, false);
            setControlEnable(buttonGl_start1170N, false);
            setControlEnable(buttonGl_startonce, false);
            setControlEnable(buttonGl_startall, false);
            setControlEnable(buttonLiftUp, false);

        }

        /// <summary>
        /// Same as the 1170 N start, but runs `thread_0N_process` on `th_gl_0N`. It also records
        /// `gl_item` before checking that the dynamometer is idle.
        /// </summary>
        private void buttonGl_start0N_Click(object sender, EventArgs e)
        {
            gl_item = comboBoxGl_xh.SelectedIndex;
            if (igbt.igbt.realdata.workmode != (byte)WORK_MODE.IDLE)
            {
                MessageBox.Show("测功机正忙，请先停止其他测试", "提醒");
                return;
            }
            th_gl_0N = new Thread(new ThreadStart(thread_0N_process));
            th_gl_0N.Start();

            setControlEnable(listBox1, false);
            setControlEnable(comboBoxGl_xh, false);
            setControlEnable(buttonGl_start0N, false);
            setControlEnable(buttonGl_start1170N, false);
            setControlEnable(buttonGl_startonce, false);
            setControlEnable(buttonGl_startall, false);
            setControlEnable(buttonLiftUp, false);
        }


    }
}
