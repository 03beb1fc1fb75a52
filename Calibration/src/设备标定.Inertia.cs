/*
 * Runs the dynamometer's inertia (DIW) coast-down calibration and starts its parasitic-loss
 * coast-down, driving the controller through igbt.igbt and writing results into dataGridViewGl.
 * Each of three items pairs a no-load coast-down (thread_0N_process) with a loaded one
 * (thread_1170N_process). Both poll the controller's workstate, average the force sampled during
 * the timing state, and keep force and time in per-item fields, so whichever run of a pair
 * finishes second computes that item's DIW. Once all three DIW values are non-zero, their mean is
 * judged against DIW_MP and put in the DIW text box, which the save handler can write back to the
 * controller. gl_item, set by the once and all sequences, picks which item a run fills, and the
 * stop handler aborts the glide threads and leaves calibration mode.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dynamometer;
using System.Threading;
using static Dynamometer.igbtParent;
namespace Calibration
{
    public partial class 设备标定 : Form
    {
        //保存DIW
        private void buttonGl_saveDIW_Click(object sender, EventArgs e)
        {
            // Any exception thrown inside this block, not only a bad number from the parse, ends
            // in the same format-error message.
            try
            {
                float diw_temp = float.Parse(textBoxGl_averageDIW.Text);
                // DIW_SC and the standard values change only after the controller confirms the
                // write, so a failed write leaves the screen's DIW unchanged.
                if (igbt.igbt.writeDIW(diw_temp, false))
                {
                    DIW_SC = diw_temp;
                    // The order matters: the standard values are rebuilt from the new DIW_SC
                    // first, then the selected model's ranges are recomputed from them, and only
                    // then is the correction-status grid refreshed.
                    initBzh();//初始化DIW标准值
                    //设置实测DIW范围和重量范围
                    comboBoxBzh_xh_SelectedIndexChanged(sender, e);
                    //刷新此项校正状态
                    initDataGridJzhx();
                    MessageBox.Show("保存成功", "提示");
                }
                else
                {
                    MessageBox.Show("保存失败", "提示");
                }
            }
            catch
            {
                MessageBox.Show("系数格式不正确，保存失败", "提示");
            }

        }
        //重新读取dIW
        private void buttonGl_readDIW_Click(object sender, EventArgs e)
        {
            // On success the controller's value arrives in regmachineInertness, which becomes the
            // local DIW_SC and is shown to three decimals.
            if (igbt.igbt.getDIW(false))
            {
                DIW_SC = igbt.igbt.regmachineInertness;
                textBoxGl_averageDIW.Text = DIW_SC.ToString("0.000");
            }
            else
            {
                MessageBox.Show("读取参数失败", "提示");
            }
        }
        //零点时进程
        void thread_0N_process()
        {
            // A failed start leaves calibration mode and re-enables the controls right away, so
            // the operator can retry without pressing stop.
            if (!igbt.igbt.startGlKzhx())
            {
                Msg(labelTs, panelTs, "开始测试失败", true);
                igbt.igbt.exitCalibration();
                setControlEnable(listBox1, true);
                setControlEnable(comboBoxGl_xh, true);
                setControlEnable(buttonGl_start0N, true);
                setControlEnable(buttonGl_start1170N, true);
                setControlEnable(buttonGl_startonce, true);
                setControlEnable(buttonGl_startall, true);
                setControlEnable(buttonLiftUp, true);
                return;
            }
            // The waits, the measurement and the final re-enabling of controls all sit inside this
            // check, so they happen only when the controller reports the no-load coast-down mode
            // right after the start.
            if (igbt.igbt.realdata.workmode == (byte)WORK_MODE.HX_GLKZHX)
            {
                switch (gl_item)
                {
                    case 0:
                        {
                            Msg(labelItem, panelItem, "第一次空载", true);
                        }; break;
                    case 1:
                        {
                            Msg(labelItem, panelItem, "第二次空载", true);
                        }; break;
                    case 2:
                        {
                            Msg(labelItem, panelItem, "第三次空载", true);
                        }; break;
                }
                // Cleared per run so the average below covers only the timing phase of this run
                // and not samples left over from an earlier one.
                gl_force_list.Clear();
                Msg(labelTs, panelTs, "等待开始", true);
                //等待台架从零速起动
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.JJHX_GLKZHX_0)
                {
                    // Each wait polls the shared realdata every 100 ms and moves on as soon as the
                    // controller reports a different state, which gives the fixed order: start,
                    // accelerate, decelerate, timing.
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "加速至56km/h中", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.JJHX_GLKZHX_1)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "减速", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.JJHX_GLKZHX_2)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "计时中", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.JJHX_GLKZHX_3)
                {
                    // realdata_force is sampled every 20 ms for as long as the timing state lasts;
                    // the mean of these samples becomes the run's force.
                    gl_force_list.Add(realdata_force);
                    Thread.Sleep(20);
                }
                Msg(labelTs, panelTs, "等待滚筒停止", true);
                // No sample is taken if the controller leaves state 3 before the first 20 ms one;
                // the run then records nothing, and the ending below still runs.
                if (gl_force_list.Count > 0)
                {
                    double gl_force = gl_force_list.Average();
                    // glidetime is scaled by 0.001 and shown with two decimals; it is read once,
                    // after the timing state has ended.
                    double gl_time = igbt.igbt.realdata.glidetime * 0.001;
                    switch (gl_item)
                    {
                        case 0:
                            {
                                gl_t1_1 = gl_time;
                                gl_f1_1 = gl_force;
                                //先显示数据
                                setDataGridCellValue(dataGridViewGl, 0, 1, gl_f1_1.ToString("0.0"));
                                setDataGridCellValue(dataGridViewGl, 0, 2, gl_t1_1.ToString("0.00"));

                                // A stored value of 0 stands for "not yet measured", so DIW for an
                                // item is computed only once both the no-load and the loaded runs
                                // of that item have results, whichever ran first.
                                if (gl_f2_1 != 0 && gl_t2_1 != 0)//当前滑行力值和滑行时间都不为空时
                                {
                                    // DIW = (F2 - F1) * t1 * t2 * 3.6 / (32 * (t1 - t2)), rounded
                                    // to one decimal. With F1 = 100, F2 = 1200, t1 = 30 and t2 =
                                    // 12, this gives 1100 * 360 * 3.6 / 576 = 2475.0. The same
                                    // formula is repeated for every item in both run methods, so a
                                    // change must be made in all six places.
                                    DIW1 = Math.Round((gl_f2_1 - gl_f1_1) * gl_t1_1 * gl_t2_1 * 3.6 / (32 * (gl_t1_1 - gl_t2_1)), 1);
                                    setDataGridCellValue(dataGridViewGl, 1, 3, DIW1.ToString("0.0"));
                                }
                            }; break;
                        case 1:
                            {
                                gl_t1_2 = gl_time;
                                gl_f1_2 = gl_force;
                                setDataGridCellValue(dataGridViewGl, 2, 1, gl_f1_2.ToString("0.0"));
                                setDataGridCellValue(dataGridViewGl, 2, 2, gl_t1_2.ToString("0.00"));
                                if (gl_f2_2 != 0 && gl_t2_2 != 0)
                                {
                                    DIW2 = Math.Round((gl_f2_2 - gl_f1_2) * gl_t1_2 * gl_t2_2 * 3.6 / (32 * (gl_t1_2 - gl_t2_2)), 1);
                                    setDataGridCellValue(dataGridViewGl, 3, 3, DIW2.ToString("0.0"));
                                }
                            }; break;
                        case 2:
                            {
                                gl_t1_3 = gl_time;
                                gl_f1_3 = gl_force;
                                setDataGridCellValue(dataGridViewGl, 4, 1, gl_f1_3.ToString("0.0"));
                                setDataGridCellValue(dataGridViewGl, 4, 2, gl_t1_3.ToString("0.00"));
                                if (gl_f2_3 != 0 && gl_t2_3 != 0)
                                {
                                    DIW3 = Math.Round((gl_f2_3 - gl_f1_3) * gl_t1_3 * gl_t2_3 * 3.6 / (32 * (gl_t1_3 - gl_t2_3)), 1);
                                    setDataGridCellValue(dataGridViewGl, 5, 3, DIW3.ToString("0.0"));
                                }
                            }; break;
                    }
                    // The mean is judged only when all three items have a DIW; each run that
                    // completes a pair rechecks this, so the verdict appears after whichever run
                    // finishes the third pair.
                    if (DIW1 != 0 && DIW2 != 0 && DIW3 != 0)
                    {
                        DIW_average = Math.Round((DIW1 + DIW2 + DIW3) / 3, 1);
                        // kcc is the absolute difference from the nominal DIW_MP and abz_c is that
                        // difference as a percentage. For example, a mean of 907.2 against 900
                        // gives kcc = 7.2 and abz_c = 0.8.
                        double kcc = DIW_average - DIW_MP;
                        double abz_c = Math.Round(kcc * 100 / DIW_MP, 1);
                        // Which rule applies depends on configuration. With JCXLX == 1 or the
                        // "简易瞬态" standard, the percentage must be strictly under 2, so 0.8%
                        // passes. Otherwise the absolute difference must be at most 4.5, so the
                        // same 7.2 fails.
                        if (equipconfig.JCXLX == 1||equipconfig.TestStandard=="简易瞬态")
                        {

                            if (Math.Abs(abz_c ) < 2)
                                gl_pd = true;
                            else
                                gl_pd = false;
                        }
                        else
                        {
                            if (Math.Abs(kcc) <= 4.5)
                                gl_pd = true;
                            else
                                gl_pd = false;
                        }
                        // Row 6 holds the summary: the mean in column 3, the percentage in 6, the
                        // absolute difference in 7 and the verdict in 9.
                        setDataGridCellValue(dataGridViewGl, 6, 3, DIW_average.ToString("0.0"));
                        setDataGridCellValue(dataGridViewGl, 6, 6, abz_c.ToString("0.0"));
                        setDataGridCellValue(dataGridViewGl, 6, 7, kcc.ToString("0.0"));
                        setDataGridCellValue(dataGridViewGl, 6, 9, gl_pd ? "合格" : "不合格");
                        setControltText(textBoxGl_averageDIW, DIW_average.ToString("0.0"));
                    }
                }
                // State 14 is the "wait for rollers to stop" phase shown above; calibration is
                // exited only after it ends, so the controller is not taken out of the test while
                // the rollers still turn.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.JJHX_GLKZHX_14)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "测试结束", true);
                igbt.igbt.exitCalibration();
                setControlEnable(listBox1, true);
                setControlEnable(comboBoxGl_xh, true);
                setControlEnable(buttonGl_start0N, true);
                setControlEnable(buttonGl_start1170N, true);
                setControlEnable(buttonGl_startonce, true);
                setControlEnable(buttonGl_startall, true);
                setControlEnable(buttonLiftUp, true);
            }


        }
        //1170N 加载进程
        void thread_1170N_process()
        {
            // A wear value of DiWear scales the 1170 N target by 1 + DiWear / DIW_MP, but only
            // when it is non-zero and within ±40; any other value leaves the factor at 1. For
            // example, DiWear = 18 with DIW_MP = 900 gives 1.02, so the target is 1193.4,
            // truncated to 1193 by the UInt16 cast.
            if (dyncompentdata.DiWear != 0 && dyncompentdata.DiWear <= 40 && dyncompentdata.DiWear >= -40)
            {
                force_compent_xs = 1 + dyncompentdata.DiWear / DIW_MP;
            }
            else
                force_compent_xs = 1;
            // The first argument matches the 59 km/h shown in the acceleration prompt below. The
            // brake PWM comes from configuration and is cast to ushort.
            if (!igbt.igbt.startHlhx(59, 48, 16, (UInt16)(1170 * force_compent_xs), true, (ushort)equipconfig.BrakePWM))
            {
                Msg(labelTs, panelTs, "开始测试失败", true);
                igbt.igbt.exitCalibration();
                setControlEnable(listBox1, true);
                setControlEnable(comboBoxGl_xh, true);
                setControlEnable(buttonGl_start0N, true);
                setControlEnable(buttonGl_start1170N, true);
                setControlEnable(buttonGl_startonce, true);
                setControlEnable(buttonGl_startall, true);
                setControlEnable(buttonLiftUp, true);
                return;
            }
            // As in the no-load run, everything after the start, including re-enabling the
            // controls, depends on the controller reporting the loaded coast-down mode.
            if (igbt.igbt.realdata.workmode == (byte)WORK_MODE.HX_HLHX)
            {
                switch (gl_item)
                {
                    case 0:
                        {
                            Msg(labelItem, panelItem, "第一次加载", true);
                        }; break;
                    case 1:
                        {
                            Msg(labelItem, panelItem, "第二次加载", true);
                        }; break;
                    case 2:
                        {
                            Msg(labelItem, panelItem, "第三次加载", true);
                        }; break;
                }
                gl_force_list.Clear();
                Msg(labelTs, panelTs, "等待开始", true);
                //等待台架从零速起动
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.HLHX_0)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "加速至59km/h中", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.HLHX_1)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "减速", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.HLHX_2)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "计时中", true);
                // The loaded run samples force in the same way as the no-load run, so both halves
                // of a pair are averages over their own timing phase.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.HLHX_3)
                {
                    gl_force_list.Add(realdata_force);
                    Thread.Sleep(20);
                }
                Msg(labelTs, panelTs, "等待滚筒停止", true);
                if (gl_force_list.Count > 0)
                {
                    double gl_force = gl_force_list.Average();
                    double gl_time = igbt.igbt.realdata.glidetime * 0.001;
                    switch (gl_item)
                    {
                        case 0:
                            {
                                // Loaded results go into the gl_t2/gl_f2 fields and the odd grid
                                // rows 1, 3 and 5. The item's DIW lands in the same row and column
                                // as when the no-load run finishes the pair.
                                gl_t2_1 = gl_time;
                                gl_f2_1 = gl_force;
                                setDataGridCellValue(dataGridViewGl, 1, 1, gl_f2_1.ToString("0.0"));
                                setDataGridCellValue(dataGridViewGl, 1, 2, gl_t2_1.ToString("0.00"));
                                if (gl_f1_1 != 0 && gl_t1_1 != 0)//当前滑行力值和滑行时间都不为空时
                                {
                                    DIW1 = Math.Round((gl_f2_1 - gl_f1_1) * gl_t1_1 * gl_t2_1 * 3.6 / (32 * (gl_t1_1 - gl_t2_1)), 1);
                                    setDataGridCellValue(dataGridViewGl, 1, 3, DIW1.ToString("0.0"));
                                }
                            }; break;
                        case 1:
                            {
                                gl_t2_2 = gl_time;
                                gl_f2_2 = gl_force;
                                setDataGridCellValue(dataGridViewGl, 3, 1, gl_f2_2.ToString("0.0"));
                                setDataGridCellValue(dataGridViewGl, 3, 2, gl_t2_2.ToString("0.00"));
                                if (gl_f1_2 != 0 && gl_t1_2 != 0)
                                {
                                    DIW2 = Math.Round((gl_f2_2 - gl_f1_2) * gl_t1_2 * gl_t2_2 * 3.6 / (32 * (gl_t1_2 - gl_t2_2)), 1);
                                    setDataGridCellValue(dataGridViewGl, 3, 3, DIW2.ToString("0.0"));
                                }
                            }; break;
                        case 2:
                            {
                                gl_t2_3 = gl_time;
                                gl_f2_3 = gl_force;
                                setDataGridCellValue(dataGridViewGl, 5, 1, gl_f2_3.ToString("0.0"));
                                setDataGridCellValue(dataGridViewGl, 5, 2, gl_t2_3.ToString("0.00"));
                                if (gl_f1_3 != 0 && gl_t1_3 != 0)
                                {
                                    DIW3 = Math.Round((gl_f2_3 - gl_f1_3) * gl_t1_3 * gl_t2_3 * 3.6 / (32 * (gl_t1_3 - gl_t2_3)), 1);
                                    setDataGridCellValue(dataGridViewGl, 5, 3, DIW3.ToString("0.0"));
                                }
                            }; break;
                    }
                    // This summary block matches the no-load run's, so the verdict rules must be
                    // kept the same in both methods.
                    if (DIW1 != 0 && DIW2 != 0 && DIW3 != 0)
                    {
                        DIW_average = Math.Round((DIW1 + DIW2 + DIW3) / 3, 1);
                        double kcc = DIW_average - DIW_MP;
                        double abz_c = Math.Round(kcc * 100 / DIW_MP, 1);
                        if (equipconfig.JCXLX == 1||equipconfig.TestStandard=="简易瞬态")
                        {
                            if (Math.Abs(abz_c ) < 2)
                                gl_pd = true;
                            else
                                gl_pd = false;
                        }
                        else
                        {
                            if (Math.Abs(kcc) <= 4.5)
                                gl_pd = true;
                            else
                                gl_pd = false;
                        }
                        setDataGridCellValue(dataGridViewGl, 6, 3, DIW_average.ToString("0.0"));
                        setDataGridCellValue(dataGridViewGl, 6, 6, abz_c.ToString("0.0"));
                        setDataGridCellValue(dataGridViewGl, 6, 7, kcc.ToString("0.0"));
                        setDataGridCellValue(dataGridViewGl, 6, 9, gl_pd ? "合格" : "不合格");

                        setControltText(textBoxGl_averageDIW, DIW_average.ToString("0.0"));
                    }
                }
                // HLHX_14 plays the same roller-stop role here as JJHX_GLKZHX_14 does for the
                // no-load run.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.HLHX_14)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "测试结束", true);
                igbt.igbt.exitCalibration();
                setControlEnable(listBox1, true);
                setControlEnable(comboBoxGl_xh, true);
                setControlEnable(buttonGl_start0N, true);
                setControlEnable(buttonGl_start1170N, true);
                setControlEnable(buttonGl_startonce, true);
                setControlEnable(buttonGl_startall, true);
                setControlEnable(buttonLiftUp, true);
            }
        }
        //停止按钮
        private void buttonGl_stop_Click(object sender, EventArgs e)
        {
            // Only the four glide threads are aborted here; the parasitic-loss thread and its
            // controls are left as they are.
            if (th_gl_0N != null && th_gl_0N.IsAlive)
                th_gl_0N.Abort();
            if (th_gl_1170N != null && th_gl_1170N.IsAlive)
                th_gl_1170N.Abort();
            if (th_gl_once != null && th_gl_once.IsAlive)
                th_gl_once.Abort();
            if (th_gl_all != null && th_gl_all.IsAlive)
                th_gl_all.Abort();
            // Calibration is exited after the threads are aborted so that an aborted run cannot go
            // on polling or writing results after the controller has left the test.
            igbt.igbt.exitCalibration();
            Msg(labelTs, panelTs, "停止测试", true);
            setControlEnable(listBox1, true);
            setControlEnable(comboBoxGl_xh, true);
            setControlEnable(buttonGl_start0N, true);
            setControlEnable(buttonGl_start1170N, true);
            setControlEnable(buttonGl_startonce, true);
            setControlEnable(buttonGl_startall, true);
            setControlEnable(buttonLiftUp, true);
        }
        void thread_once_process()
        {
            // If no item or an index above 2 is selected, every switch falls through: both runs
            // still drive the controller, but no label is shown and no result is stored.
            gl_item = comboBoxGl_xh.SelectedIndex;
            thread_0N_process();
            thread_1170N_process();
        }
        void thread_all_process()
        {
            // Each pair runs no-load first and then loaded, with a one-second pause before each
            // start. A run whose start fails simply returns, so the sequence still goes on to the
            // next run.
            gl_item = 0;
            Thread.Sleep(1000);
            thread_0N_process();
            Thread.Sleep(1000);
            thread_1170N_process();
            gl_item = 1;
            Thread.Sleep(1000);
            thread_0N_process();
            Thread.Sleep(1000);
            thread_1170N_process();
            gl_item = 2;
            Thread.Sleep(1000);
            thread_0N_process();
            Thread.Sleep(1000);
            thread_1170N_process();
        }
        //寄生功率校正开始按钮
        private void buttonJsgl_start_Click(object sender, EventArgs e)
        {
            // The combo box index is cast straight to PLHP_STYLE, so the item order in the box
            // must match the enum order.
            jsgl_item = (PLHP_STYLE)comboBoxJsgl_xh.SelectedIndex;
            // A new coast-down is refused while the controller is in any mode other than IDLE,
            // which includes a glide calibration still running.
            if (igbt.igbt.realdata.workmode != (byte)WORK_MODE.IDLE)
            {
                MessageBox.Show("测功机正忙，请先停止其他测试", "提醒");
            }
            else
            {
                float startv = 0, starttimerv = 0, endv = 0;

                // Each item sets the coast start, timing start and end speeds for the parasitic
                // coast-down. PLHP_GB3847 takes its values from the selected range setting.
                if (jsgl_item == PLHP_STYLE.PLHP_GB3847)
                {
                    // The 80–10 range sets 84/80/10 km/h; any other value of plhpCyQj uses
                    // 104/100/10.
                    if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                    {
                        startv = 84;
                        starttimerv = 80;
                        endv = 10;
                    }
                    else
                    {
                        startv = 104;
                        starttimerv = 100;
                        endv = 10;
                    }
                }
                else if (jsgl_item == PLHP_STYLE.PLHP_HJT_HZ)
                {
                    startv = 96;
                    starttimerv = 92;
                    endv = 12;
                }
                else if (jsgl_item == PLHP_STYLE.PLHP_GB18285_ASM)
                {
                    startv = 64;
                    starttimerv = 60;
                    endv = 8;
                }
                else if (jsgl_item == PLHP_STYLE.PLHP_GB18285_VMAS)
                {
                    startv = 64;
                    starttimerv = 60;
                    endv = 8;
                }
                else if (jsgl_item == PLHP_STYLE.PLHP_JJF)
                {
                    startv = 59;
                    starttimerv = 54;
                    endv = 46;
                }
                else
                {
                    MessageBox.Show("开始测试失败，项目无效", "提醒");
                    return;
                }
                // If the controller refuses the start, no thread is created and the controls stay
                // enabled.
                if (!igbt.igbt.startJsglhx(jsgl_item, startv, starttimerv, endv, true, (ushort)equipconfig.BrakePWM))
                {
                    MessageBox.Show("开始测试失败，请检查后重新开始", "提醒");
                    return;
                }
                else
                {
                    //开始测试后的操作
                    th_jsgl = new Thread(new ThreadStart(thread_jsgl_process));
                    // The controls are disabled only after the worker thread has started.
                    th_jsgl.Start();
                    setControlEnable(listBox1, false);
                    setControlEnable(comboBoxJsgl_xh, false);
                    setControlEnable(buttonJsgl_start, false);
                    setControlEnable(buttonLiftUp, false);
                }
            }
        }
    }
}
