/*
 * Event handlers for the calibration form's device-parameter, manual-control and timed-test pages,
 * all talking to the dynamometer through igbt.igbt. The read/write handlers follow one pattern: a
 * read copies a device value into a text box, and a write parses the text box and sends it, with
 * failures shown in message boxes. A start click resets the shared xsgl state and runs
 * thread_xsgl_process on a worker thread. That thread steps through five panels, drives the power
 * up, samples speed and power for 300 seconds, ramps down and appends a result row, while the stop
 * handlers abort whichever test thread is running. The DIW handlers store values in dyn.ini and
 * can re-run the page initialisers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

using ini;
using carinfor;
using Dynamometer;
using static Dynamometer.igbtParent;

namespace Calibration
{
    public partial class 设备标定 : System.Windows.Forms.Form
    {
        /// <summary>
        /// 读取滚筒直径和脉冲数
        /// </summary>
        private void buttonReadSpeed_para_Click(object sender, EventArgs e)
        {
            // getDiameter reports success and, when it succeeds, leaves the values in
            // regspeeddiameter and regspeedpulsecount, which are then read back from the same
            // object.
            if (igbt.igbt.getDiameter())
            {
                // The diameter is shown with one decimal place (for example 218.0), while the
                // pulse count is shown as a whole number.
                this.tbxSpeed_diameter.Text = igbt.igbt.regspeeddiameter.ToString("0.0");
                this.tbxSpeed_pulse.Text = igbt.igbt.regspeedpulsecount.ToString();
            }
            else
                MessageBox.Show("读取失败");
        }
        /// <summary>
        /// 设置滚筒直径和脉冲数
        /// </summary>
        private void buttonWriteSpeed_para_Click(object sender, EventArgs e)
        {
            // Any exception reaches the 格式有误 message, whether it comes from float.Parse, int.Parse
            // or from writeSpeedPara itself. Only a false return from the write gives 保存失败, and a
            // successful write shows nothing.
            try
            {
            if (igbt.igbt.writeSpeedPara(float.Parse(this.tbxSpeed_diameter.Text),int.Parse(this.tbxSpeed_pulse.Text)))
                {
                }
                else
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }
        /// <summary>
        /// 读取速度系数
        /// </summary>
        private void buttonReadSpeed_xs_Click(object sender, EventArgs e)
        {
            // readReg takes a content group and a register and, on success, the value appears in
            // regspeedxs; the other readReg handlers follow the same pattern with their own
            // property.
            if (igbt.igbt.readReg(SPEED_CONTENT, SPEED_XS))
            {
                this.tbxSpeed_xs.Text = igbt.igbt.regspeedxs.ToString();

            }
            else
                MessageBox.Show("读取失败");
        }
        /// <summary>
        /// 设置速度系数
        /// </summary>
        private void buttonWriteSpeed_xs_Click(object sender, EventArgs e)
        {
            try
            {
                // setReg uses the same group/register pair as the read above, so a value written
                // here can be checked with the read button.
                if (igbt.igbt.setReg(SPEED_CONTENT, SPEED_XS, float.Parse(this.tbxSpeed_xs.Text)))
                {
                }
                else
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }
        /// <summary>
        /// 获取电机系数
        /// </summary>
        private void buttonReadControl_motorxs_Click(object sender, EventArgs e)
        {
            // getBPQXS fills bpqxs, which is shown with two decimals (for example 1.25).
            if (igbt.igbt.getBPQXS()) 
            {
                this.tbxControl_motorxs.Text = igbt.igbt.bpqxs.ToString("0.00");

            }
            else
                MessageBox.Show("读取失败");
            
        }
        /// <summary>
        /// 设置电机系数
        /// </summary>
        private void buttonWriteControl_motorxs_Click(object sender, EventArgs e)
        {
            try
            {
                // A text box value that float.Parse rejects goes to the catch and shows 格式有误
                // instead of being sent.
                if (igbt.igbt.writeBPQXS(float.Parse(this.tbxControl_motorxs.Text)))
                {
                }
                else
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }
        /// <summary>
        /// 启动连续读取
        /// </summary>
        private void buttonStartContinuousRead_Click(object sender, EventArgs e)
        {

            // This only issues the request; the values that come back are read elsewhere from
            // igbt.igbt.realdata.
            igbt.igbt.getContinousRealData();
        }

        /// <summary>
        /// Sends exitControl three times, 50 ms apart, which blocks the calling thread for about
        /// 100 ms.
        /// </summary>
        private void exitControlThrice()
        {
            igbt.igbt.exitControl(); Thread.Sleep(50);
            igbt.igbt.exitControl(); Thread.Sleep(50);
            igbt.igbt.exitControl();
        }
        /// <summary>
        /// 寄存器固化
        /// </summary>
        private void buttonSaveRegToEEPROM_Click(object sender, EventArgs e)
        {
            // Both outcomes are reported; whether the registers were stored depends only on the
            // bool returned.
            if (igbt.igbt.saveRegToEEPROM())
            {
                MessageBox.Show("固化成功");
            }
            else
                MessageBox.Show("固化失败");
        }

        private void buttonBzh_stop_Click(object sender, EventArgs e)
        {
            // Aborting the worker first means the exitCalibration call below cannot be followed by
            // further commands from that thread.
            if (th_bzh != null && th_bzh.IsAlive)
                th_bzh.Abort();
            Msg(labelTs, panelTs, "停止测试", true);
            igbt.igbt.exitCalibration();
            // Re-enables the controls that the matching start button disabled, so the user can
            // change the selection again.
            setControlEnable(listBox1, true);
            setControlEnable(comboBoxBzh_xh, true);
            setControlEnable(comboBoxBzh_QJ, true);
            setControlEnable(buttonBzh_start, true);
            setControlEnable(buttonLiftUp, true);
        }

        private void buttonReadControl_comfreq_Click(object sender, EventArgs e)
        {
            // The frequency read fills regcontrolfrequency; writing it back below is limited to 0
            // to 255 by byte.Parse.
            if (igbt.igbt.readReg(CONTROL_CONTENT, CONTROL_FREQUENCY))
            {
                this.tbxControl_comfreq.Text = igbt.igbt.regcontrolfrequency.ToString();

            }
            else
                MessageBox.Show("读取失败");
        }

        private void buttonWriteControl_comfreq_Click(object sender, EventArgs e)
        {
            try
            {
                // The frequency is sent as a byte: a value above 255 is reported as 格式有误.
                if (igbt.igbt.setReg(CONTROL_CONTENT, CONTROL_FREQUENCY, byte.Parse(this.tbxControl_comfreq.Text)))
                {
                }
                else
                    MessageBox.Show("保存失败");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonXysj_stop_Click(object sender, EventArgs e)
        {
            // Same stop sequence as the bzh page, applied to th_xysj and to that page's controls,
            // including its data grid.
            if (th_xysj != null && th_xysj.IsAlive)
                th_xysj.Abort();
            Msg(labelTs, panelTs, "停止测试", true);
            igbt.igbt.exitCalibration();
            setControlEnable(listBox1, true);
            setControlEnable(comboBoxXysj_xh, true);
            setControlEnable(dataGridViewXysj, true);
            setControlEnable(buttonXysj_start, true);
            setControlEnable(buttonLiftUp, true);
        }




        private void checkBoxJzhx_yjz_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box fills fixed presets (IHP 12, start speed 48, end speed 32) and
            // locks them. Unchecking unlocks the boxes but keeps whatever values they hold. In
            // both cases the grid is rebuilt from the current values.
            if (checkBoxJzhx_yjz.Checked)
            {
                this.textBoxJzhx_InputIHP.Text = "12";
                this.textBoxJzhx_startspeed.Text = "48";
                this.textBoxJzhx_endspeed.Text = "32";
                this.textBoxJzhx_endspeed.ReadOnly = true;
                this.textBoxJzhx_startspeed.ReadOnly = true;
                this.textBoxJzhx_InputIHP.ReadOnly = true;
            }
            else
            {
                this.textBoxJzhx_endspeed.ReadOnly = false;
                this.textBoxJzhx_startspeed.ReadOnly = false;
                this.textBoxJzhx_InputIHP.ReadOnly = false;
            }
            initDataGridJzhx();
        }

        private void textBoxJzhx_yjzvalue_Validated(object sender, EventArgs e)
        {
            // Runs after the value box passes validation, so the grid always reflects the value
            // that was accepted.
            initDataGridJzhx();
        }

        private void comboBoxForce_chanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Channels with index 0 to 3 are labelled in newtons and index 4 and above in
            // kilograms; for example index 5 gives 标准值(kg):.
            now_forcechanel = this.comboBoxForce_chanel.SelectedIndex;
            if (now_forcechanel < 4)
                labelForce_unit.Text = "标准值(N)";
            else
                labelForce_unit.Text = "标准值(kg):";
        }

        private void tabPage1_Enter(object sender, EventArgs e)
        {
            // isReadingForce is true only while this tab is entered, and Leave clears it again.
            isReadingForce = true;
        }

        private void tabPage1_Leave(object sender, EventArgs e)
        {
            isReadingForce = false;
        }

        /// <summary>
        /// 显示校验工况表时初始化
        /// </summary>
        private void init_Xsgl()
        {
            // When the radio button was not already checked, this raises
            // radioButtonXsgl_Zx_CheckedChanged, which sets xsgl_power_set to 120 and updates its
            // label.
            radioButtonXsgl_Zx.Checked = true;
        }

        private void buttonXsgl_savedata_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows.Count is tested first so that an empty grid shows 没有可以保存的结果 instead of
                // saving blank arrays.
                if(dataGridViewXsgl.Rows.Count >0)
                {
                    // The fields are assigned on an unassigned local, so xsglData is a struct
                    // whose three arrays are always length 10 regardless of the row count.
                    xsglData xsgldata;
                    xsgldata.testtime = new string[10];
                    xsgldata.testdata = new string[10];
                    xsgldata.testpd = new string[10];
                    int n = dataGridViewXsgl.Rows.Count;
                    // Only the first 10 rows are saved; for example, with 13 rows, rows 10 to 12
                    // are dropped.
                    if (n > 10)
                        n = 10;
                    for(int i=0;i<n;i++)
                    {
                        try
                        {
                            // Column 6 holds the timestamp, columns 1 to 4 are joined with "|"
                            // (for example "72.3|120|121.5|300"), and column 5 holds the verdict.
                            // A null cell throws inside the inner try, which leaves that field and
                            // the later fields of the same row null while the other rows are still
                            // saved.
                            xsgldata.testtime[i] = dataGridViewXsgl[6, i].Value.ToString();
                            xsgldata.testdata[i] = dataGridViewXsgl[1, i].Value.ToString() + "|" + dataGridViewXsgl[2, i].Value.ToString() + "|" + dataGridViewXsgl[3, i].Value.ToString() + "|" + dataGridViewXsgl[4, i].Value.ToString();
                            xsgldata.testpd[i] = dataGridViewXsgl[5, i].Value.ToString();
                        }
                        catch
                        {
                        }
                    }
                    // Only a true return is reported to the user.
                    if(inertnesscontrol.writeXsglData(xsgldata))
                    {
                        MessageBox.Show("保存成功");
                    }
                }
                else
                {
                    MessageBox.Show("没有可以保存的结果");
                }
            }
            catch
            {
                MessageBox.Show("数据格式有误");
            }
        }

        private void thread_xsgl_process()
        {
            // Panel colours are changed through Invoke because this method runs on th_xsgl, not on
            // the UI thread.
            panelStep1.Invoke(
         (Action)(() =>
         {
             panelStep1.BackColor = Color.Green;
         }));
            Msg(labelTs, panelTs, "合适档位加速至70以上", true);
            // Step 1 polls realdata.speed every 500 ms and shows the live value, continuing only
            // once it reaches 70.
            while (igbt.igbt.realdata.speed < 70)
            {
                Msg(labelTs, panelTs, "合适档位加速至70以上 " + igbt.igbt.realdata.speed.ToString("0.0"), true);
                Thread.Sleep(500);
            }
            panelStep1.Invoke(
         (Action)(() =>
         {
             panelStep1.BackColor = Color.Gray;
         }));

            panelStep2.Invoke(
         (Action)(() =>
         {
             panelStep2.BackColor = Color.Green;
         }));
            Msg(labelTs, panelTs, "开始加载功率", true);
            Thread.Sleep(1000);
            if (radioButtonXsgl_Zx.Checked)
            {
                // The ramp goes up in one-second steps. With the 120 target it sends i*10+2,
                // giving 12, 22, … 122. With the other target it sends i*7+2 over 8 steps, giving
                // 9, 16, … 58.
                for (int i = 1; i <= 12; i++)
                {
                    Msg(labelTs, panelTs, "功率加载中.." + (12 - i).ToString("0"), true);
                    igbt.igbt.startPowerControl(i * 10 + 2);
                    Thread.Sleep(1000);
                }
            }
            else
            {
                for (int i = 1; i <= 8; i++)
                {
                    Msg(labelTs, panelTs, "功率加载中.." + (8 - i).ToString("0"), true);
                    igbt.igbt.startPowerControl(i * 7 + 2);
                    Thread.Sleep(1000);
                }
            }
            panelStep2.Invoke(
       (Action)(() =>
        {
            panelStep2.BackColor = Color.Gray;
        }));
            panelStep3.Invoke(
       (Action)(() =>
        {
            panelStep3.BackColor = Color.Green;
        }));
            Msg(labelTs, panelTs, "开始倒计时", true);
            Thread.Sleep(1000);
            //开始计时
            xsgl_starttime = DateTime.Now;
            // The remaining time is recomputed from the wall clock on each pass, not by counting
            // down, so the 800 ms sleeps do not make the 300 seconds drift.
            xsgl_seconds_left = 300;
            while(xsgl_seconds_left>0)
            {
                xsgl_nowtime = DateTime.Now;
                TimeSpan ts = xsgl_nowtime - xsgl_starttime;
                int seconds = (int)ts.TotalSeconds;
                xsgl_seconds_left = 300 - seconds;
                // Every pass appends one power sample and one speed sample, and the averages
                // computed after the loop are taken over these lists.
                list_xsgl_power.Add(igbt.igbt.realdata.ihp);
                list_xsgl_speed.Add(igbt.igbt.realdata.speed);
                // Formatted as minutes:seconds; for example, 125 seconds elapsed leaves 175, which
                // is shown as 2:55.
                Msg(labelXsgl_time, panelXsgl_time, (xsgl_seconds_left / 60).ToString("0") + ":" + (xsgl_seconds_left % 60).ToString("00"), true);
                Thread.Sleep(800);
            }
            panelStep3.Invoke(
       (Action)(() =>
        {
            panelStep3.BackColor = Color.Gray;
        }));
            panelStep4.Invoke(
                   (Action)(() =>
                    {
                        panelStep4.BackColor = Color.Green;
                    }));
            Msg(labelTs, panelTs, "倒计时结束，正在撤销加载", true);
            Thread.Sleep(1000);
            // The power comes down in the same number of steps it went up. The 120 case sends
            // (12-i)*10, giving 110, 100, … 0, and the other case sends (8-i)*7, giving 49, 42, …
            // 0, so the last value sent is 0.
            if (radioButtonXsgl_Zx.Checked)
            {
                for (int i = 1; i <= 12; i++)
                {
                    Msg(labelTs, panelTs, "撤销加载中.." + (12 - i).ToString("0"), true);
                    igbt.igbt.startPowerControl((12 - i) * 10);
                    Thread.Sleep(1000);
                }
            }
            else
            {
                for (int i = 1; i <= 8; i++)
                {
                    Msg(labelTs, panelTs, "撤销加载中.." + (8 - i).ToString("0"), true);
                    igbt.igbt.startPowerControl((8 - i) * 7);
                    Thread.Sleep(1000);
                }
            }
            igbt.igbt.exitCalibration();
            panelStep4.Invoke(
     (Action)(() =>
     {
         panelStep4.BackColor = Color.Gray;
     }));
            panelStep5.Invoke(
    (Action)(() =>
    {
        panelStep5.BackColor = Color.Green;
    }));

            //计算结果
            Msg(labelTs, panelTs, "测试完成,请减速停车", true);
            Thread.Sleep(1000);
            
            // The lists were cleared by the start handler, so the averages cover only this run's
            // countdown samples.
            double speed = list_xsgl_speed.Average();
            double power = list_xsgl_power.Average();
            // The test passes when the average power is at least the target; for example, 121.4
            // against 120 gives 合格.
            bool result = power >= xsgl_power_set;
            dataGridViewXsgl.Invoke(
            (Action)(() =>
            {
                // Rows.Add runs through Invoke on the UI thread, and the cells are then filled
                // through setDataGridCellValue.
                dataGridViewXsgl.Rows.Add(1);
            }));
            // xsgl_index sets the row that is filled (row index xsgl_index - 1), the row Rows.Add
            // has just appended; it is advanced after the row is filled.
            setDataGridCellValue(dataGridViewXsgl, xsgl_index - 1, 0, xsgl_index.ToString());
            setDataGridCellValue(dataGridViewXsgl, xsgl_index - 1, 1, speed.ToString("0.0"));
            setDataGridCellValue(dataGridViewXsgl, xsgl_index - 1, 2, xsgl_power_set.ToString());
            setDataGridCellValue(dataGridViewXsgl, xsgl_index - 1, 3, power.ToString());
            // The duration column is always the fixed 300 seconds of the countdown, not a measured
            // time.
            setDataGridCellValue(dataGridViewXsgl, xsgl_index - 1, 4, "300");
            setDataGridCellValue(dataGridViewXsgl, xsgl_index - 1, 5, result ? "合格" : "不合格");
            setDataGridCellValue(dataGridViewXsgl, xsgl_index - 1, 6, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            xsgl_index++;

            // These steps undo the start handler's changes: the calibration is exited and the
            // controls it disabled are re-enabled.
            igbt.igbt.exitCalibration();
            setControlEnable(listBox1, true);
            setControlEnable(buttonXsgl_start, true);
            setControlEnable(buttonLiftUp, true);
            setControlEnable(groupBoxXsgl, true);
           
        }

        private void buttonXsgl_start_Click(object sender, EventArgs e)
        {
            // The test is refused unless the device reports IDLE work mode, so it cannot start
            // while another control mode is active.
            if(igbt.igbt.realdata.workmode!=(byte)WORK_MODE.IDLE)
            {
                MessageBox.Show("测功机正忙，请先停止其他测试","提醒");
                return;
            }
            // All five step panels are reset to grey here because the thread only turns them green
            // and then grey one at a time.
            panelStep1.BackColor = Color.Gray;
            panelStep2.BackColor = Color.Gray;
            panelStep3.BackColor = Color.Gray;
            panelStep4.BackColor = Color.Gray;
            panelStep5.BackColor = Color.Gray;
            // The countdown, sample lists and displayed 5:00 are reset before the thread starts,
            // so the thread never reads the previous run's values.
            xsgl_seconds_left = 300;
            xsgl_starttime = DateTime.Now;
            xsgl_nowtime = DateTime.Now;
            list_xsgl_speed.Clear();
            list_xsgl_power.Clear();
            Msg(labelXsgl_time, panelXsgl_time, "5:00", true);
            // Any earlier xsgl thread still alive is aborted before a new one replaces the th_xsgl
            // reference.
            if (th_xsgl != null && th_xsgl.IsAlive)
            {
                th_xsgl.Abort();
            }
            th_xsgl = new Thread(thread_xsgl_process);
            th_xsgl.Start();
            // These controls stay disabled until the thread finishes or the stop button re-enables
            // them.
            setControlEnable(listBox1, false);
            setControlEnable(buttonXsgl_start, false);
            setControlEnable(buttonLiftUp, false);
            setControlEnable(groupBoxXsgl, false);
        }

        private void buttonXsgl_stop_Click(object sender, EventArgs e)
        {
            // Same stop sequence as the other pages, applied to th_xsgl, its start button and its
            // option group.
            if (th_xsgl != null && th_xsgl.IsAlive)
                th_xsgl.Abort();
            Msg(labelTs, panelTs, "停止测试", true);
            igbt.igbt.exitCalibration();
            setControlEnable(listBox1, true);
            setControlEnable(buttonXsgl_start, true);
            setControlEnable(buttonLiftUp, true);
            setControlEnable(groupBoxXsgl, true);
        }

        private void radioButtonXsgl_Zx_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButtonXsgl_Zx.Checked)
            {
                // The checked option sets a target of 120 and the other option sets 56. The worker
                // thread uses the same radio button to choose its ramp, and its peak values are
                // 122 and 58.
                xsgl_power_set = 120;
            }
            else
            {
                xsgl_power_set = 56;
            }
            Msg(labelXsgl_gl, panelXsgl_gl, xsgl_power_set.ToString(), true);
        }

        private void labelItemMaxForce_Click(object sender, EventArgs e)
        {
          
        }

        private void checkBoxSaveDyn_CheckedChanged(object sender, EventArgs e)
        {
            // This sets a static flag on INIIO, so the setting applies beyond this form instance.
            ini.INIIO.isSaveDyn = checkBoxSaveDyn.Checked;
        }

        private void buttonStartSpeedControl_Click(object sender, EventArgs e)
        {
            try
            {
                // The target is parsed as double and narrowed to float for the device, and a text
                // box value that fails to parse shows the message instead.
                double speed = Double.Parse(textBoxSpeedValue.Text);
                igbt.igbt.startSpeedControl((float)speed);
            }
            catch
            {
                MessageBox.Show("请输入正确目标速度值");
            }
           
        }

        private void buttonSetSpeedValue_Click(object sender, EventArgs e)
        {
            try
            {
                double speed = Double.Parse(textBoxSpeedValue.Text);
                // This handler only changes the target value, while the start handler above begins
                // speed control.
                if (igbt != null)
                    igbt.igbt.setSpeedControlValue((float)speed);
            }
            catch
            {
                MessageBox.Show("请输入正确目标速度值");
            }
        }

        private void buttonExitSpeedControl_Click(object sender, EventArgs e)
        {
            igbt.igbt.exitControl();
        }

        private void buttonStartForceControl_Click(object sender, EventArgs e)
        {
            try
            {
                // ushort.Parse accepts only 0 to 65535, so a negative or too large force gives the
                // error message.
                ushort force = ushort.Parse(textBoxForceValue.Text);
                igbt.igbt.startForceControl(force);
            }
            catch
            {
                MessageBox.Show("请输入正确目标力值");
            }
            
        }

        private void buttonSetForceValue_Click(object sender, EventArgs e)
        {
            try
            {
                // This updates the target of force control that is already running, and the start
                // button above begins it.
                ushort force = ushort.Parse(textBoxForceValue.Text);
                if (igbt != null)
                    igbt.igbt.setForceControlValue(force);
            }
            catch
            {
                MessageBox.Show("请输入正确目标力值");
            }
        }

        private void buttonExitForceControl_Click(object sender, EventArgs e)
        {
            // Force and speed control are both left through the same exitControl call.
            igbt.igbt.exitControl();
        }

        private void buttonSet_DIW_10CBBZ_Click(object sender, EventArgs e)
        {
            try
            {
                // The field is assigned only after parsing succeeds, so bad input leaves both the
                // field and dyn.ini unchanged.
                DIW_10CBZX_BZ = double.Parse(textBoxSet_DIW_10CBBZ.Text);
                // The value is written to the DIW section of dyn.ini in the start-up folder under
                // the key 10CB_ZX_DIWBZ.
                INIIO.WritePrivateProfileString("DIW", "10CB_ZX_DIWBZ", DIW_10CBZX_BZ.ToString(), startUpPath + "/dyn.ini");
                MessageBox.Show("保存成功，建议重新进入标定程序继续测试");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonSet_DIW_10CBMP_Click(object sender, EventArgs e)
        {
            try
            {
                DIW_10CBZX_MP = double.Parse(textBoxSet_DIW_10CBMP.Text);
                // Same write as the one above, stored under the key 10CB_ZX_DIWMP.
                INIIO.WritePrivateProfileString("DIW", "10CB_ZX_DIWMP", DIW_10CBZX_MP.ToString(), startUpPath + "/dyn.ini");
                MessageBox.Show("保存成功，建议重新进入标定程序继续测试");
            }
            catch
            {
                MessageBox.Show("格式有误");
            }
        }

        private void buttonSet_10CBLX_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected index maps straight onto DCG10CB_LX (0 QX, 1 ZX), so the
                // combo box items have to stay in enum order.
                Dcg10cb_lx = (DCG10CB_LX)comboBox10CBLX.SelectedIndex;
                // The enum's integer value is stored, so a later read has to parse this number
                // back into DCG10CB_LX.
                INIIO.WritePrivateProfileString("DIW", "DCG10CB_LX", ((int)Dcg10cb_lx).ToString(), startUpPath + "/dyn.ini");
                // The page initialisers run again so the pages pick up the new type without
                // reopening the form. init_Xsgl re-selects the first xsgl option.
                initDIW();
                initGl();
                initJzhx();
                initBzh();
                initJsgl();
                initXysj();
                init_Xsgl();
                MessageBox.Show("保存成功，建议重新进入标定程序继续测试");
            }
            catch
            {

            }
        }
       
  
    }
}
