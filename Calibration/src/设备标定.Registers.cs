/*
 * Runs one variable-speed coast-down test on a worker thread and also handles the settings and
 * register pages of the same form. The test method follows the controller's work state through its
 * stages and samples speed, force and power during the timed stage. It then compares the four
 * segment times reported by igbt.igbt with the bzh_ccdt fields, fills the result grid and plots
 * the samples. The settings handlers store values in dyn.ini under startUpPath. The register
 * handlers come mostly in read/write pairs: a read copies a field of igbt.igbt into a control when
 * the device call succeeds, and a write parses the control text before sending it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using ini;
using Dynamometer;
using static Dynamometer.igbtParent;
using System.Windows.Forms.DataVisualization.Charting;

namespace Calibration
{
    public partial class 设备标定 : Form
    {
        #region 变速滑行


        /// <summary>
        /// Body of one coast-down run. It only watches the controller's state and does not drive
        /// the test, apart from calling exitCalibration at the end. It expects the work mode to be
        /// HX_WHBZH already and then waits through states BZH_0, BZH_1, BZH_2, BZH_3 and BZH_14 in
        /// that order. In any other work mode it returns at once, leaving every label, list and
        /// control as it was.
        /// </summary>
        void thread_bzh_process()
        {
            // The start timestamp is written before the work mode is checked, so it changes even
            // when the run is skipped.
            bzhstarttime = DateTime.Now;
            if (igbt.igbt.realdata.workmode == (byte)WORK_MODE.HX_WHBZH)
            {

                #region  数据备份
                // The seven sample lists are cleared together so that a run never mixes with the
                // one before it. They stay filled after this method returns, and the chart
                // callback further down reads them.
                bzh_speed_list.Clear();
                bzh_force_list.Clear();
                bzh_power_list.Clear();

                bzh_Time_list.Clear();
                bzh_IHP_list.Clear();
                bzh_PLHP_list.Clear();

                bzh_Status_list.Clear();
                #endregion

                // This only labels the speed range under test. For BZH_GB18285, indexes 0 and 1 show the
                // same range text. Any other index leaves the label unchanged.
                switch (bzh_item)
                {
                    case Dynamometer.igbtParent.BZH_STYLE.BZH_GB18285:
                        if (comboBoxBzh_QJ.SelectedIndex == 0)
                        {
                            Msg(labelItem, panelItem, "80.5km/h~8km/h", true);
                        }
                        else if (comboBoxBzh_QJ.SelectedIndex == 1)
                        {
                            Msg(labelItem, panelItem, "80.5km/h~8km/h", true);
                        }
                        else if (comboBoxBzh_QJ.SelectedIndex == 2)
                        {
                            Msg(labelItem, panelItem, "72.4km/h~16.1km/h", true);
                        }
                        else if (comboBoxBzh_QJ.SelectedIndex == 3)
                        {
                            Msg(labelItem, panelItem, "48.3km/h~16.1km/h", true);
                        }
                        break;
                    case Dynamometer.igbtParent.BZH_STYLE.BZH_JJF_CY:
                        Msg(labelItem, panelItem, "72.4km/h~16.1km/h", true);
                        break;
                    case Dynamometer.igbtParent.BZH_STYLE.BZH_JJF_QY:
                        Msg(labelItem, panelItem, "48.3km/h~16.1km/h", true);
                        break;
                }

                // Each status label is followed by a wait loop that polls workstate every 100 ms
                // and moves on only when the state is no longer the named value. There is no
                // timeout, so a controller that stays in BZH_0, BZH_1 or BZH_2 keeps this thread
                // waiting. A state that skips a stage makes the later loops fall straight through.
                Msg(labelTs, panelTs, "等待开始", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.BZH_0) Thread.Sleep(100);

                Msg(labelTs, panelTs, "加速中", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.BZH_1) Thread.Sleep(100);

                Msg(labelTs, panelTs, "减速", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.BZH_2) Thread.Sleep(100);

                Msg(labelTs, panelTs, "计时中", true);
                // One entry goes into each of the seven lists per pass, followed by a 20 ms sleep,
                // so index i in every list refers to the same moment. This gives at most about 50
                // samples per second, so a 10 s timed stage yields roughly 500 rows or fewer.
                // realdata_speed and realdata_force are fields of this class, and the other three
                // values are read directly from igbt.igbt.realdata.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.BZH_3)
                {
                    bzh_speed_list.Add(realdata_speed);
                    bzh_force_list.Add(realdata_force);
                    bzh_power_list.Add(igbt.igbt.realdata.thp);

                    bzh_Status_list.Add("计时中");
                    // Timestamps keep milliseconds, so samples 20 ms apart can still be told apart
                    // in the saved data.
                    bzh_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    bzh_IHP_list.Add(igbt.igbt.realdata.ihp);
                    bzh_PLHP_list.Add(igbt.igbt.realdata.plhp);

                    Thread.Sleep(20);
                }

                Msg(labelTs, panelTs, "等待滚筒停止", true);
                // The controller's glide time is scaled by 0.001 and read once, right after the
                // timed stage ends: a raw 12345 becomes 12.345.
                bzhglidetime = igbt.igbt.realdata.glidetime * 0.001;

                #region 计算处理

                //三段
                bzh_acdt1 = igbt.igbt.bzh_t1;
                // The measured segment times are copied from igbt.igbt only after timing has
                // finished. bzh_ccdt1 to bzh_ccdt4 are other fields of this class that these times
                // are compared against.
                bzh_acdt2 = igbt.igbt.bzh_t2;
                bzh_acdt3 = igbt.igbt.bzh_t3;
                bzh_acdt4 = igbt.igbt.bzh_t4;

                double xs1 = bzh_acdt1 - bzh_ccdt1;
                // Each jd is the signed deviation of the measured time from its bzh_ccdt value, as
                // a percentage rounded to one decimal. Example: measured 10.50 against 10.00 gives
                // xs 0.50 and jd 5.0, which fails a 4% limit. Measured 9.80 gives jd -2.0, which
                // Math.Abs turns into 2.0, so it passes the same limit. All four are computed
                // whatever the style, although each style shows only some of them.
                double jd1 = Math.Round((xs1 * 100d) / bzh_ccdt1, 1);
                double xs2 = bzh_acdt2 - bzh_ccdt2;
                double jd2 = Math.Round((xs2 * 100d) / bzh_ccdt2, 1);
                double xs3 = bzh_acdt3 - bzh_ccdt3;
                double jd3 = Math.Round((xs3 * 100d) / bzh_ccdt3, 1);
                double xs4 = bzh_acdt4 - bzh_ccdt4;
                double jd4 = Math.Round((xs4 * 100d) / bzh_ccdt4, 1);

                switch (bzh_item)
                {
                    case Dynamometer.igbtParent.BZH_STYLE.BZH_GB18285:
                        // For BZH_GB18285, index 0 fills all three rows. Index 1, 2 or 3 fills only row
                        // 0, 1 or 2 respectively. Rows that are not filled keep whatever they
                        // showed before. The pass limits are 4%, 2% and 3% for rows 0, 1 and 2.
                        if (comboBoxBzh_QJ.SelectedIndex == 0 || comboBoxBzh_QJ.SelectedIndex == 1)
                        {
                            // In every row filled below, column 3 holds the measured time with two
                            // decimals, column 4 the deviation with one decimal and column 6 the
                            // verdict. The limit test uses the rounded jd, so an exact deviation
                            // of 4.04 becomes 4.0 and passes, while 4.16 becomes 4.2 and fails.
                            setDataGridCellValue(dataGridBzh, 0, 3, bzh_acdt1.ToString("0.00"));
                            setDataGridCellValue(dataGridBzh, 0, 4, jd1.ToString("0.0"));
                            setDataGridCellValue(dataGridBzh, 0, 6, Math.Abs(jd1) > 4 ? "不合格" : "合格");
                        }

                        if (comboBoxBzh_QJ.SelectedIndex == 0 || comboBoxBzh_QJ.SelectedIndex == 2)
                        {
                            setDataGridCellValue(dataGridBzh, 1, 3, bzh_acdt2.ToString("0.00"));
                            setDataGridCellValue(dataGridBzh, 1, 4, jd2.ToString("0.0"));
                            setDataGridCellValue(dataGridBzh, 1, 6, Math.Abs(jd2) > 2 ? "不合格" : "合格");
                        }

                        if (comboBoxBzh_QJ.SelectedIndex == 0 || comboBoxBzh_QJ.SelectedIndex == 3)
                        {
                            setDataGridCellValue(dataGridBzh, 2, 3, bzh_acdt3.ToString("0.00"));
                            setDataGridCellValue(dataGridBzh, 2, 4, jd3.ToString("0.0"));
                            setDataGridCellValue(dataGridBzh, 2, 6, Math.Abs(jd3) > 3 ? "不合格" : "合格");
                        }
                        break;
                    // BZH_JJF_CY and BZH_JJF_QY each fill only row 0 with a 4% limit. BZH_JJF_CY uses the second
                    // segment time and BZH_JJF_QY the fourth. The first and third segments are not shown
                    // for these styles.
                    case Dynamometer.igbtParent.BZH_STYLE.BZH_JJF_CY:
                        setDataGridCellValue(dataGridBzh, 0, 3, bzh_acdt2.ToString("0.00"));
                        setDataGridCellValue(dataGridBzh, 0, 4, jd2.ToString("0.0"));
                        setDataGridCellValue(dataGridBzh, 0, 6, Math.Abs(jd2) > 4 ? "不合格" : "合格");
                        break;
                    case Dynamometer.igbtParent.BZH_STYLE.BZH_JJF_QY:
                        setDataGridCellValue(dataGridBzh, 0, 3, bzh_acdt4.ToString("0.00"));
                        setDataGridCellValue(dataGridBzh, 0, 4, jd4.ToString("0.0"));
                        setDataGridCellValue(dataGridBzh, 0, 6, Math.Abs(jd4) > 4 ? "不合格" : "合格");
                        break;
                }

                // Chart objects belong to the UI thread, so the update is queued with BeginInvoke.
                // That call returns without waiting, and this thread moves on to the BZH_14 wait
                // while the chart is drawn. The lambda reads the speed and power lists when it
                // runs, not when it is queued.
                chartBzh.BeginInvoke(new Action(() =>
                {
                    chartBzh.Series[0].Points.Clear();
                    chartBzh.Series[1].Points.Clear();

                    //X轴赋值
                    int n = bzh_speed_list.Count;
                    // The X axis is the sample index, not elapsed time, and spans 0 to the sample
                    // count, so 500 samples give an axis from 0 to 500. Series 0 plots speed and
                    // series 1 plots power against the same index. With no samples, both series
                    // stay empty and the maximum is 0.
                    chartBzh.ChartAreas[0].AxisX.Minimum = 0;
                    chartBzh.ChartAreas[0].AxisX.Maximum = n;

                    for (int i = 0; i < bzh_speed_list.Count; i++)
                    {
                        chartBzh.Series[0].Points.AddXY(i, bzh_speed_list[i]);
                        chartBzh.Series[1].Points.AddXY(i, bzh_power_list[i]);
                    }
                }));

                #endregion

                // This final wait covers the stage the label calls waiting for the rollers to
                // stop. The grid and chart have already been updated while it runs.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.BZH_14)
                {
                    Thread.Sleep(100);
                }

                Msg(labelTs, panelTs, "测试结束", true);
                // exitCalibration is called only after BZH_14 has ended. These five controls are
                // re-enabled only on this path, so a call in another work mode leaves them as they
                // were.
                igbt.igbt.exitCalibration();
                setControlEnable(listBox1, true);
                setControlEnable(comboBoxBzh_xh, true);
                setControlEnable(comboBoxBzh_QJ, true);
                setControlEnable(buttonBzh_start, true);
                setControlEnable(buttonLiftUp, true);
            }
        }
        #endregion

        #region 设置页

        /// <summary>
        /// Saves the chosen diesel coast-down range as its numeric index under section 寄生功率 in
        /// dyn.ini and updates plhpCyQj at once. initPlhpCyQj reads this value on the next start.
        /// The combo box item order therefore has to match the PLHP_CY_QJ values.
        /// </summary>
        private void buttonSet_PlhpCyQj_Click(object sender, EventArgs e)
        {
            plhpCyQj = (PLHP_CY_QJ)comboBoxSet_PlhpCyQj.SelectedIndex;
            ini.INIIO.WritePrivateProfileString("寄生功率", "柴油滑行区间", ((int)plhpCyQj).ToString(), startUpPath + "/dyn.ini");
            MessageBox.Show("保存成功，建议重新进入标定程序继续测试");
        }

        /// <summary>
        /// Loads the diesel coast-down range from dyn.ini, using "1" when the key is absent,
        /// selects that index in the combo box and then copies it to plhpCyQj. A stored value that
        /// is not an integer makes int.Parse throw, and an index outside the combo box's items
        /// makes the SelectedIndex assignment throw. Neither exception is caught here.
        /// </summary>
        void initPlhpCyQj()
        {
            StringBuilder rv = new StringBuilder();
            rv.Length = 100;
            ini.INIIO.GetPrivateProfileString("寄生功率", "柴油滑行区间", "1", rv, 2048, startUpPath + "/dyn.ini");
            this.comboBoxSet_PlhpCyQj.SelectedIndex = int.Parse(rv.ToString());
            plhpCyQj = (PLHP_CY_QJ)comboBoxSet_PlhpCyQj.SelectedIndex;
        }

        /// <summary>
        /// DIW_BZ takes the parsed value before the INI write. The result of
        /// WritePrivateProfileString is not checked, so the success message appears whenever
        /// parsing succeeds.
        /// </summary>
        private void buttonSet_DIW_BZ_Click(object sender, EventArgs e)
        {
            try
            {
                // If parsing fails, nothing is written and 格式有误 is shown. The value is
                // written with the current culture's number format.
                DIW_BZ = double.Parse(textBoxSet_DIW_BZ.Text);
                ini.INIIO.WritePrivateProfileString("DIW", "DIWBZ", DIW_BZ.ToString(), startUpPath + "/dyn.ini");
                MessageBox.Show("保存成功，建议重新进入标定程序继续测试");
            }
            catch { MessageBox.Show("格式有误"); }
        }

        /// <summary>
        /// DIWMP is stored in the same DIW section as DIWBZ. DIW_MP changes in memory as soon as
        /// parsing succeeds, whatever the outcome of the write.
        /// </summary>
        private void buttonSet_DIW_MP_Click(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the DIW_BZ save: on a parse failure the INI file is left unchanged
                // and the user sees 格式有误.
                DIW_MP = double.Parse(textBoxSet_DIW_MP.Text);
                ini.INIIO.WritePrivateProfileString("DIW", "DIWMP", DIW_MP.ToString(), startUpPath + "/dyn.ini");
                MessageBox.Show("保存成功，建议重新进入标定程序继续测试");
            }
            catch { MessageBox.Show("格式有误"); }
        }

        #endregion 

        #region OTHER页面

        /// <summary>
        /// Every read handler on this page works the same way. The matching igbt.igbt field is
        /// copied into the control only when the read call returns true. On false the control keeps
        /// its old text and 读取失败 is shown. Relay handlers pass RELAY_CONTENT plus their own
        /// register id.
        /// </summary>
        private void buttonReadRelay_liftup_Click(object sender, EventArgs e)
        {

            if (igbt.igbt.readReg(RELAY_CONTENT, RELAY_LIFTUP))
            {
                cbxRelay_liftup.Text = igbt.igbt.regrelayliftup.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        /// <summary>
        /// Write handlers parse the control text before calling the device. Text that is not
        /// numeric, or that falls outside 0 to 255 for byte.Parse, goes to the catch and shows 格式有误
        /// without calling setReg. A false return from setReg shows 保存失败. The catch takes every
        /// exception, so one thrown inside setReg also shows 格式有误.
        /// </summary>
        private void buttonWriteRelay_liftup_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(RELAY_CONTENT, RELAY_LIFTUP, byte.Parse(cbxRelay_liftup.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        /// <summary>
        /// Same read pattern for the lift-down relay, copied from regrelayliftdown.
        /// </summary>
        private void buttonReadRelay_liftdown_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(RELAY_CONTENT, RELAY_LIFTDOWN))
            {
                cbxRelay_liftdown.Text = igbt.igbt.regrelayliftdown.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        /// <summary>
        /// Lift-down relay value, accepted only as a byte.
        /// </summary>
        private void buttonWriteRelay_liftdown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(RELAY_CONTENT, RELAY_LIFTDOWN, byte.Parse(cbxRelay_liftdown.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        /// <summary>
        /// Motor-start relay read, copied from regrelaymotorstart.
        /// </summary>
        private void buttonReadRelay_motorstart_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(RELAY_CONTENT, RELAY_MOTORSTART))
            {
                cbxRelay_motorstart.Text = igbt.igbt.regrelaymotorstart.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        /// <summary>
        /// Motor-start relay write, same byte rule and messages as the lift-up write.
        /// </summary>
        private void buttonWriteRelay_motorstart_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(RELAY_CONTENT, RELAY_MOTORSTART, byte.Parse(cbxRelay_motorstart.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        /// <summary>
        /// Motor-power relay read, copied from regrelaymotorpower.
        /// </summary>
        private void buttonReadRelay_motorpower_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(RELAY_CONTENT, RELAY_MOTORPOWER))
            {
                cbxRelay_motorpower.Text = igbt.igbt.regrelaymotorpower.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteRelay_motorpower_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(RELAY_CONTENT, RELAY_MOTORPOWER, byte.Parse(cbxRelay_motorpower.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        /// <summary>
        /// Fan relay read, copied from regrelayfan.
        /// </summary>
        private void buttonReadRelay_fan_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(RELAY_CONTENT, RELAY_FAN))
            {
                cbxRelay_fan.Text = igbt.igbt.regrelayfan.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteRelay_fan_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(RELAY_CONTENT, RELAY_FAN, byte.Parse(cbxRelay_fan.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        /// <summary>
        /// The force1 to force4 controls map to relay registers RELAY_BRAKE1 to RELAY_BRAKE4 and
        /// read back through regrelaybrake1 to regrelaybrake4.
        /// </summary>
        private void buttonReadRelay_force1_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(RELAY_CONTENT, RELAY_BRAKE1))
            {
                cbxRelay_force1.Text = igbt.igbt.regrelaybrake1.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        /// <summary>
        /// Brake relay 1 write, byte only.
        /// </summary>
        private void buttonWriteRelay_force1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(RELAY_CONTENT, RELAY_BRAKE1, byte.Parse(cbxRelay_force1.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadRelay_force2_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(RELAY_CONTENT, RELAY_BRAKE2))
            {
                cbxRelay_force2.Text = igbt.igbt.regrelaybrake2.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteRelay_force2_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(RELAY_CONTENT, RELAY_BRAKE2, byte.Parse(cbxRelay_force2.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadRelay_force3_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(RELAY_CONTENT, RELAY_BRAKE3))
            {
                cbxRelay_force3.Text = igbt.igbt.regrelaybrake3.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        /// <summary>
        /// Brake relay 3 write, byte only.
        /// </summary>
        private void buttonWriteRelay_force3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(RELAY_CONTENT, RELAY_BRAKE3, byte.Parse(cbxRelay_force3.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadRelay_force4_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(RELAY_CONTENT, RELAY_BRAKE4))
            {
                cbxRelay_force4.Text = igbt.igbt.regrelaybrake4.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        /// <summary>
        /// Brake relay 4 write, byte only.
        /// </summary>
        private void buttonWriteRelay_force4_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(RELAY_CONTENT, RELAY_BRAKE4, byte.Parse(cbxRelay_force4.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }




        /// <summary>
        /// One getSpeedPID call provides all three gains, so the three boxes update together or not
        /// at all.
        /// </summary>
        private void buttonReadControl_speedpid_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.getSpeedPID())
            {
                tbxControl_speedkp.Text = igbt.igbt.regcontrolspeedkp.ToString();
                tbxControl_speedki.Text = igbt.igbt.regcontrolspeedki.ToString();
                tbxControl_speedkd.Text = igbt.igbt.regcontrolspeedkd.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }

        /// <summary>
        /// All three gains are parsed before writeSpeedPID is called, so one bad box stops the
        /// whole write. Nothing is sent even for the boxes that did parse.
        /// </summary>
        private void buttonWriteControl_speedpid_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.writeSpeedPID(float.Parse(tbxControl_speedkp.Text), float.Parse(tbxControl_speedki.Text), float.Parse(tbxControl_speedkd.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }
        /// <summary>
        /// The force loop gains follow the same all-or-nothing read as the speed gains.
        /// </summary>
        private void buttonReadControl_forcepid_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.getForcePID())
            {
                tbxControl_forcekp.Text = igbt.igbt.regcontrolforcekp.ToString();
                tbxControl_forceki.Text = igbt.igbt.regcontrolforceki.ToString();
                tbxControl_forcekd.Text = igbt.igbt.regcontrolforcekd.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        /// <summary>
        /// As with the speed gains, the force gains are sent together only after all three parse.
        /// </summary>
        private void buttonWriteControl_forcepid_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.writeForcePID(float.Parse(tbxControl_forcekp.Text), float.Parse(tbxControl_forceki.Text), float.Parse(tbxControl_forcekd.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadControl_modulestartvalue_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(CONTROL_CONTENT, CONTROL_ZLMK_STARTVALUE))
            {
                tbxControl_modulestartvalue.Text = igbt.igbt.regcontrolzlmkstartvalue.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteControl_modulestartvalue_Click(object sender, EventArgs e)
        {
            try
            {
                // int.Parse accepts values beyond the ushort range, and in C#'s default unchecked
                // context the cast keeps only the low 16 bits. So 70000 is sent as 4464 and -1 as
                // 65535. The max duty and max current writes below behave the same way.
                if (!igbt.igbt.setReg(CONTROL_CONTENT, CONTROL_ZLMK_STARTVALUE, (ushort)int.Parse(tbxControl_modulestartvalue.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadControl_minspeed_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(CONTROL_CONTENT, CONTROL_STARTSPEED))
            {
                tbxControl_minspeed.Text = igbt.igbt.regcontrolstartspeed.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteControl_minspeed_Click(object sender, EventArgs e)
        {
            try
            {
                // The entered speed is multiplied by 100 and the fraction dropped before sending,
                // so 5.5 is sent as 550. The read handler shows regcontrolstartspeed without
                // dividing back.
                if (!igbt.igbt.setReg(CONTROL_CONTENT, CONTROL_STARTSPEED, (ushort)(float.Parse(tbxControl_minspeed.Text) * 100)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadControl_maxpwmduty_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(CONTROL_CONTENT, CONTROL_MAXDUTY))
            {
                tbxControl_maxpwmduty.Text = igbt.igbt.regcontrolmaxduty.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteControl_maxpwmduty_Click(object sender, EventArgs e)
        {
            try
            {
                // Max PWM duty, sent as a whole number after the ushort cast.
                if (!igbt.igbt.setReg(CONTROL_CONTENT, CONTROL_MAXDUTY, (ushort)int.Parse(tbxControl_maxpwmduty.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadControl_maxA_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(CONTROL_CONTENT, CONTROL_MAXCURRENT))
            {
                tbxControl_maxA.Text = igbt.igbt.regcontrolmaxcurrent.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteControl_maxA_Click(object sender, EventArgs e)
        {
            try
            {
                // Max current, sent as a whole number after the ushort cast.
                if (!igbt.igbt.setReg(CONTROL_CONTENT, CONTROL_MAXCURRENT, (ushort)int.Parse(tbxControl_maxA.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadControl_lifttime_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(CONTROL_CONTENT, CONTROL_LIFTTIME))
            {
                tbxControl_lifttime.Text = igbt.igbt.regcontrollifttime.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteControl_lifttime_Click(object sender, EventArgs e)
        {
            try
            {
                // The entered value is multiplied by 0.1 and the fraction dropped, so 25 is sent
                // as 2 and 9 as 0. The read handler shows regcontrollifttime without scaling.
                if (!igbt.igbt.setReg(CONTROL_CONTENT, CONTROL_LIFTTIME, (ushort)(float.Parse(tbxControl_lifttime.Text) * 0.1)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadControl_motorstyle_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.getBPQMethod())
            {
                // The register value is used directly as the combo box index, so the item order
                // must match the controller's numbering. A value beyond the item count makes this
                // assignment throw, and nothing here catches it.
                cbxControl_motorstyle.SelectedIndex = igbt.igbt.regcontrolmotormode;
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteControl_motorstyle_Click(object sender, EventArgs e)
        {
            // There is no try block here. The index is cast straight to byte, so with nothing
            // selected (-1) the value 255 is sent.
            if (!igbt.igbt.writeBPQMethod((byte)cbxControl_motorstyle.SelectedIndex))
                MessageBox.Show("保存失败");
        }

        private void buttonReadControl_motorxh_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.getBPQXH())
            {
                // Same index mapping as the motor mode: the combo box item order must follow the
                // controller's model numbering.
                cbxControl_motorxh.SelectedIndex = igbt.igbt.regcontrolmotorxh;
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteControl_motorxh_Click(object sender, EventArgs e)
        {
            // Same cast as the motor mode write: an empty selection is sent as 255.
            if (!igbt.igbt.writeBPQXH((byte)cbxControl_motorxh.SelectedIndex))
                MessageBox.Show("保存失败");
        }

        private void buttonReadControl_motorCOM_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.getBPQCOM())
            {
                // bpq_COM is text and goes into the box unchanged.
                tbxControl_motorCOM.Text = igbt.igbt.bpq_COM;
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteControl_motorCOM_Click(object sender, EventArgs e)
        {
            // The port name is passed exactly as typed, with no format check in this handler.
            if (!igbt.igbt.writeBPQCOM(tbxControl_motorCOM.Text))
                MessageBox.Show("保存失败");
        }

        private void buttonReadControl_motorBaudrate_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.getBPQBAUDRATE())
            {
                tbxControl_motorBaudrate.Text = igbt.igbt.bpq_Baudrate;
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteControl_motorBaudrate_Click(object sender, EventArgs e)
        {
            // The baud rate is passed as text exactly as typed and is not parsed to a number here.
            if (!igbt.igbt.writeBPQBAUDRATE(tbxControl_motorBaudrate.Text))
                MessageBox.Show("保存失败");
        }

        private void buttonReadMachine_DIW_Click(object sender, EventArgs e)
        {
            // Both getDIW and writeDIW receive false as their second argument on this page.
            if (igbt.igbt.getDIW(false))
            {
                tbxMachine_DIW.Text = igbt.igbt.regmachineInertness.ToString();
            }
            else
            {
                MessageBox.Show("读取失败");
            }
        }
        private void buttonWriteMachine_DIW_Click(object sender, EventArgs e)
        {
            try
            {
                // The inertia value is parsed as float with the current culture's decimal
                // separator.
                if (!igbt.igbt.writeDIW(float.Parse(tbxMachine_DIW.Text), false))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }
        private void buttonReadMachine_plhp_Click(object sender, EventArgs e)
        {
            // The three loss coefficients A, B and C are read in one call.
            if (igbt.igbt.getPLHPxs(false))
            {
                tbxMachine_plhpa.Text = igbt.igbt.regmachineLossA.ToString();
                tbxMachine_plhpb.Text = igbt.igbt.regmachineLossB.ToString();
                tbxMachine_plhpc.Text = igbt.igbt.regmachineLossC.ToString();
            }
            else
            {
                MessageBox.Show("读取失败");
            }
        }
        private void buttonWriteMachine_plhp_Click(object sender, EventArgs e)
        {
            try
            {
                // A parse failure in any of the three coefficient boxes means none of them is
                // sent.
                if (!igbt.igbt.writePLHPxs(float.Parse(tbxMachine_plhpa.Text), float.Parse(tbxMachine_plhpb.Text), float.Parse(tbxMachine_plhpc.Text), false))
                {
                    MessageBox.Show("保存失败");
                }
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadVersion_inf_Click(object sender, EventArgs e)
        {
            // Version text has only a read handler. regverion is a string and goes into the box
            // unchanged.
            if (igbt.igbt.readReg(VERSION_CONTENT, VERSION_NAME))
            {
                tbxVersion_inf.Text = igbt.igbt.regverion;
            }
            else
            {
                MessageBox.Show("读取失败");
            }
        }

        private void buttonReadForce_count_Click(object sender, EventArgs e)
        {
            // The force channel count is read with its own getter instead of readReg, and its
            // write uses writeForceCount with a byte.
            if (igbt.igbt.getForceCount())
            {
                cbxForce_count.Text = igbt.igbt.regforcechcount.ToString();
            }
            else
            {
                MessageBox.Show("读取失败");
            }
        }

        private void buttonWriteForce_count_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.writeForceCount(byte.Parse(cbxForce_count.Text)))
                {
                    MessageBox.Show("保存失败");
                }
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_ch1_Click(object sender, EventArgs e)
        {
            // Force channel registers 1 to 4 are byte values under FORCE_CONTENT, so each write
            // accepts only 0 to 255.
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_CH1))
            {
                cbxForce_ch1.Text = igbt.igbt.regforcech1.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_ch1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_CH1, byte.Parse(cbxForce_ch1.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_ch2_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_CH2))
            {
                cbxForce_ch2.Text = igbt.igbt.regforcech2.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_ch2_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_CH2, byte.Parse(cbxForce_ch2.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_ch3_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_CH3))
            {
                cbxForce_ch3.Text = igbt.igbt.regforcech3.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_ch3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_CH3, byte.Parse(cbxForce_ch3.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_ch4_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_CH4))
            {
                cbxForce_ch4.Text = igbt.igbt.regforcech4.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_ch4_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_CH4, byte.Parse(cbxForce_ch4.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_xs1_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_XS1))
            {
                cbxForce_xs1.Text = igbt.igbt.regforcexs1.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_xs1_Click(object sender, EventArgs e)
        {
            try
            {
                // Coefficients xs1 to xs4 are parsed as float, so fractional values are accepted,
                // using the current culture's decimal separator.
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_XS1, float.Parse(cbxForce_xs1.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_xs2_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_XS2))
            {
                cbxForce_xs2.Text = igbt.igbt.regforcexs2.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_xs2_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_XS2, float.Parse(cbxForce_xs2.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_xs3_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_XS3))
            {
                cbxForce_xs3.Text = igbt.igbt.regforcexs3.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_xs3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_XS3, float.Parse(cbxForce_xs3.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_xs4_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_XS4))
            {
                cbxForce_xs4.Text = igbt.igbt.regforcexs4.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_xs4_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_XS4, float.Parse(cbxForce_xs4.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_zero1_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_ZERO1))
            {
                cbxForce_zero1.Text = igbt.igbt.regforcezero1.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_zero1_Click(object sender, EventArgs e)
        {
            try
            {
                // Zero offsets are parsed as short, which accepts -32768 to 32767 and so allows
                // negative offsets, unlike the byte registers above.
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_ZERO1, short.Parse(cbxForce_zero1.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_zero2_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_ZERO2))
            {
                cbxForce_zero2.Text = igbt.igbt.regforcezero2.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_zero2_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_ZERO2, short.Parse(cbxForce_zero2.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_zero3_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_ZERO3))
            {
                cbxForce_zero3.Text = igbt.igbt.regforcezero3.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_zero3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_ZERO3, short.Parse(cbxForce_zero3.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonReadForce_zero4_Click(object sender, EventArgs e)
        {
            if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_ZERO4))
            {
                cbxForce_zero4.Text = igbt.igbt.regforcezero4.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        private void buttonWriteForce_zero4_Click(object sender, EventArgs e)
        {
            try
            {
                // Zero offset 4 follows the same short rule, and read-back uses regforcezero4.
                if (!igbt.igbt.setReg(FORCE_CONTENT, FORCE_ZERO4, short.Parse(cbxForce_zero4.Text)))
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        #endregion
    }
}
