/*
 * Event handlers and worker threads for a dynamometer calibration form, covering parasitic-loss
 * curve fitting, the inertia coastdown test, braking, lift control and export of torque and speed
 * calibration tables. The fitting handler reads measured points from dataGridViewJsgl, fits a
 * quadratic through MatrixEquation, plots the measured and fitted curves and shows the
 * coefficients, which the read and save handlers exchange with the controller through igbt.igbt.
 * The coastdown start handler requires an idle controller, works out the target inertia and a
 * clutch-wear factor, starts the controller run and then hands off to thread_jzhx_process. That
 * worker polls igbt.igbt.realdata.workstate, samples data, fills the result grid and re-enables
 * the controls. buttonJzhx_stop_Click and the worker share th_jzhx, the jzhx_* lists and the
 * enable state of the same controls.
 */
using Dynamometer;
using MatrixEquation;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace Calibration
{
    /// <summary>
    /// 设备标定主窗口
    /// </summary>
    public partial class 设备标定 : Form
    {
        //寄生损耗功率计算
        private void buttonJsgl_calcu_Click(object sender, EventArgs e)
        {
            // Both series are cleared first, so each press redraws from scratch. The branch chosen
            // by jsgl_item, and for PLHP_GB3847 also by plhpCyQj, sets how many grid rows are
            // read: 6 for GB3847 with PLHP_80_10, 8 for GB3847 otherwise, 10 for PLHP_HJT_HZ, and
            // 6 for each GB18285 case.
            this.chartJsgl.Series["实际曲线"].Points.Clear();
            this.chartJsgl.Series["拟合曲线"].Points.Clear();
            // The combo box index is cast straight to the enum, so the order of the combo items
            // has to match the numeric values of igbtParent.PLHP_STYLE.
            this.jsgl_item = (igbtParent.PLHP_STYLE)this.comboBoxJsgl_xh.SelectedIndex;
            switch (this.jsgl_item)
            {
                case igbtParent.PLHP_STYLE.PLHP_GB3847:
                    // plhpCyQj chooses between the 6-row and the 8-row table; both branches then
                    // run the same fit.
                    if (this.plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                    {
                        double[] d = new double[6];
                        double[] d1 = new double[6];
                        for (int i = 0; i < 6; i++)
                        {
                            // Each of the first six rows must have text in column 4 before
                            // anything is plotted or fitted. The first empty one shows a message
                            // and returns, leaving the chart cleared and the coefficients, text
                            // boxes and saved data untouched.
                            if (this.dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "")
                            {
                                MessageBox.Show("未完成测试，不能拟合曲线", "提示");
                                return;
                            }
                        }
                        for (int j = 0; j < 6; j++)
                        {
                            // Column 2 becomes the x value (d1) and column 4 the y value (d). Each
                            // pair is also added to the measured series as a point.
                            string v = this.dataGridViewJsgl.Rows[j].Cells[2].Value.ToString();
                            string v_1 = this.dataGridViewJsgl.Rows[j].Cells[4].Value.ToString();
                            d[j] = double.Parse(v_1);
                            d1[j] = double.Parse(v);
                            this.chartJsgl.Series["实际曲线"].Points.Add(new DataPoint(d1[j], d[j]));
                        }
                        // The x and y arrays go to MatrixEquation with 2 as the third argument,
                        // and three values are read back. The code takes result[0] as the constant
                        // c, result[1] as b and result[2] as a, matching the evaluation a*k*k +
                        // b*k + c below.
                        this.jsglqx_matrix = new MatrixEquation.MatrixEquation(d1, d, 2);
                        double[] result = this.jsglqx_matrix.GetResult();
                        this.plhp_c = (float)result[0];
                        this.plhp_b = (float)result[1];
                        this.plhp_a = (float)result[2];
                        // The fitted curve is sampled at k = 10, 20, ..., 90, nine points. For
                        // example, with a = 0.001, b = 0.02 and c = 1, the point at k = 50 is
                        // 0.001*2500 + 0.02*50 + 1 = 4.5.
                        for (int k = 10; k <= 90; k += 10)
                        {
                            double num = (double)this.plhp_a * k * k + (double)this.plhp_b * k + this.plhp_c;
                            this.chartJsgl.Series["拟合曲线"].Points.Add(new DataPoint(k, num));
                        }
                        // The coefficients are shown with five decimals. buttonJsgl_savepara_Click
                        // parses these text boxes rather than the plhp_ fields, so the rounded
                        // text is what gets written.
                        this.textBoxJsgl_a.Text = this.plhp_a.ToString("0.00000");
                        this.textBoxJsgl_b.Text = this.plhp_b.ToString("0.00000");
                        this.textBoxJsgl_c.Text = this.plhp_c.ToString("0.00000");
                    }
                    else
                    {
                        double[] d = new double[8];
                        double[] d1 = new double[8];
                        // Same flow as the 6-row branch, over the first eight rows.
                        for (int i = 0; i < 8; i++)
                        {
                            if (this.dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "")
                            {
                                MessageBox.Show("未完成测试，不能拟合曲线", "提示");
                                return;
                            }
                        }
                        for (int j = 0; j < 8; j++)
                        {
                            string v = this.dataGridViewJsgl.Rows[j].Cells[2].Value.ToString();
                            string v_1 = this.dataGridViewJsgl.Rows[j].Cells[4].Value.ToString();
                            d[j] = double.Parse(v_1);
                            d1[j] = double.Parse(v);
                            this.chartJsgl.Series["实际曲线"].Points.Add(new DataPoint(d1[j], d[j]));
                        }
                        this.jsglqx_matrix = new MatrixEquation.MatrixEquation(d1, d, 2);
                        double[] result = this.jsglqx_matrix.GetResult();
                        this.plhp_c = (float)result[0];
                        this.plhp_b = (float)result[1];
                        this.plhp_a = (float)result[2];
                        for (int k = 10; k <= 90; k += 10)
                        {
                            double num = (double)this.plhp_a * k * k + (double)this.plhp_b * k + this.plhp_c;
                            this.chartJsgl.Series["拟合曲线"].Points.Add(new DataPoint(k, num));
                        }
                        this.textBoxJsgl_a.Text = this.plhp_a.ToString("0.00000");
                        this.textBoxJsgl_b.Text = this.plhp_b.ToString("0.00000");
                        this.textBoxJsgl_c.Text = this.plhp_c.ToString("0.00000");

                    }
                    break;
                case igbtParent.PLHP_STYLE.PLHP_HJT_HZ:
                    {
                        // Same flow again, over ten rows.
                        double[] d = new double[10];
                        double[] d1 = new double[10];
                        for (int i = 0; i < 10; i++)
                        {
                            if (this.dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "")
                            {
                                MessageBox.Show("未完成测试，不能拟合曲线", "提示");
                                return;
                            }
                        }
                        for (int j = 0; j < 10; j++)
                        {
                            string v = this.dataGridViewJsgl.Rows[j].Cells[2].Value.ToString();
                            string v_1 = this.dataGridViewJsgl.Rows[j].Cells[4].Value.ToString();
                            d[j] = double.Parse(v_1);
                            d1[j] = double.Parse(v);
                            this.chartJsgl.Series["实际曲线"].Points.Add(new DataPoint(d1[j], d[j]));
                            
                        }
                        this.jsglqx_matrix = new MatrixEquation.MatrixEquation(d1, d, 2);
                        double[] result = this.jsglqx_matrix.GetResult();
                        this.plhp_c = (float)result[0];
                        this.plhp_b = (float)result[1];
                        this.plhp_a = (float)result[2];
                        for (int k = 10; k <= 90; k += 10)
                        {
                            double num = (double)this.plhp_a * k * k + (double)this.plhp_b * k + this.plhp_c;
                            this.chartJsgl.Series["拟合曲线"].Points.Add(new DataPoint(k, num));
                        }
                        this.textBoxJsgl_a.Text = this.plhp_a.ToString("0.00000");
                        this.textBoxJsgl_b.Text = this.plhp_b.ToString("0.00000");
                        this.textBoxJsgl_c.Text = this.plhp_c.ToString("0.00000");
                        break;
                    }
                // The ASM and VMAS cases both run the same six-row fit.
                case igbtParent.PLHP_STYLE.PLHP_GB18285_ASM:
                    {
                        double[] d = new double[6];
                        double[] d1 = new double[6];
                        for (int i = 0; i < 6; i++)
                        {
                            if (this.dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "")
                            {
                                MessageBox.Show("未完成测试，不能拟合曲线", "提示");
                                return;
                            }
                        }
                        for (int j = 0; j < 6; j++)
                        {
                            string v = this.dataGridViewJsgl.Rows[j].Cells[2].Value.ToString();
                            string v_1 = this.dataGridViewJsgl.Rows[j].Cells[4].Value.ToString();
                            d[j] = double.Parse(v_1);
                            d1[j] = double.Parse(v);
                            this.chartJsgl.Series["实际曲线"].Points.Add(new DataPoint(d1[j], d[j]));
                           
                        }
                        this.jsglqx_matrix = new MatrixEquation.MatrixEquation(d1, d, 2);
                        double[] result = this.jsglqx_matrix.GetResult();
                        this.plhp_c = (float)result[0];
                        this.plhp_b = (float)result[1];
                        this.plhp_a = (float)result[2];
                        for (int k = 10; k <= 90; k += 10)
                        {
                            double num = (double)this.plhp_a * k * k + (double)this.plhp_b * k + this.plhp_c;
                            this.chartJsgl.Series["拟合曲线"].Points.Add(new DataPoint(k, num));
                        }
                        this.textBoxJsgl_a.Text = this.plhp_a.ToString("0.00000");
                        this.textBoxJsgl_b.Text = this.plhp_b.ToString("0.00000");
                        this.textBoxJsgl_c.Text = this.plhp_c.ToString("0.00000");
                        break;
                    }
                case igbtParent.PLHP_STYLE.PLHP_GB18285_VMAS:
                    {
                        double[] d = new double[6];
                        double[] d1 = new double[6];
                        for (int i = 0; i < 6; i++)
                        {
                            if (this.dataGridViewJsgl.Rows[i].Cells[4].Value.ToString() == "")
                            {
                                MessageBox.Show("未完成测试，不能拟合曲线", "提示");
                                return;
                            }
                        }
                        for (int j = 0; j < 6; j++)
                        {
                            string v = this.dataGridViewJsgl.Rows[j].Cells[2].Value.ToString();
                            string v_1 = this.dataGridViewJsgl.Rows[j].Cells[4].Value.ToString();
                            d[j] = double.Parse(v_1);
                            d1[j] = double.Parse(v);
                            this.chartJsgl.Series["实际曲线"].Points.Add(new DataPoint(d1[j], d[j]));
                        }
                        this.jsglqx_matrix = new MatrixEquation.MatrixEquation(d1, d, 2);
                        double[] result = this.jsglqx_matrix.GetResult();
                        this.plhp_c = (float)result[0];
                        this.plhp_b = (float)result[1];
                        this.plhp_a = (float)result[2];
                        for (int k = 10; k <= 90; k += 10)
                        {
                            double num = (double)this.plhp_a * k * k + (double)this.plhp_b * k + this.plhp_c;
                            this.chartJsgl.Series["拟合曲线"].Points.Add(new DataPoint(k, num));
                        }
                        this.textBoxJsgl_a.Text = this.plhp_a.ToString("0.00000");
                        this.textBoxJsgl_b.Text = this.plhp_b.ToString("0.00000");
                        this.textBoxJsgl_c.Text = this.plhp_c.ToString("0.00000");
                        break;
                    }
                // PLHP_JJF returns before the save call, so nothing is fitted or saved for it.
                case igbtParent.PLHP_STYLE.PLHP_JJF:
                    MessageBox.Show("该项测试不能拟合曲线", "提示");
                    return;
                    
            }
            // Reached after any completed fit, and also when jsgl_item matches none of the cases.
            // The call is given vibrationdata, not the new coefficients.
            igbt.igbt.saveDynVbrationData(this.vibrationdata);
        }
        //读取p曲线系数
        private void buttonJsgl_readpara_Click(object sender, EventArgs e)
        {
            // getPLHPxs reports success as a bool. Only on true are regmachineLossA, B and C
            // copied into the plhp_ fields and the text boxes, so a failed read leaves the
            // displayed values as they were. isDCG10CBZX is passed through unchanged, as in the
            // write call.
            if (igbt.igbt.getPLHPxs(isDCG10CBZX))
            {
                this.plhp_a = igbt.igbt.regmachineLossA;
                this.plhp_b = igbt.igbt.regmachineLossB;
                this.plhp_c = igbt.igbt.regmachineLossC;
                this.textBoxJsgl_a.Text = this.plhp_a.ToString("0.00000");
                this.textBoxJsgl_b.Text = this.plhp_b.ToString("0.00000");
                this.textBoxJsgl_c.Text = this.plhp_c.ToString("0.00000");
            }
            else
            {
                MessageBox.Show("读取参数失败", "提示");
            }
        }
        //保存p曲线系数
        private void buttonJsgl_savepara_Click(object sender, EventArgs e)
        {
            // All three coefficients must parse as float before writePLHPxs is called. The bare
            // catch turns any exception in the block, from parsing or from the write call, into
            // the format-error message.
            try
            {
                float a = float.Parse(this.textBoxJsgl_a.Text),
                    b = float.Parse(this.textBoxJsgl_b.Text),
                    c = float.Parse(this.textBoxJsgl_c.Text);
                if (igbt.igbt.writePLHPxs(a, b, c, isDCG10CBZX))
                {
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
        private void tabPage5_Enter(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Starts a coastdown run. It resets the result grid, refuses to run unless the controller
        /// reports IDLE, and reads speeds and inertia from the controls that match the checked
        /// radio button. It then computes force_compent_xs, asks the controller to start and
        /// launches the worker thread.
        /// </summary>
        private void buttonJzhx_start_Click(object sender, EventArgs e)
        {
            // The grid is reset before the idle check, so pressing start while the controller is
            // busy still clears the shown results.
            this.initDataGridJzhx();
            if (igbt.igbt.realdata.workmode != (byte)WORK_MODE.IDLE)
            {
                MessageBox.Show("测功机正忙，请先停止其他测试", "提醒");
                return;
            }
            else
            {   //判断是惯量还是滑行方式
                // A parse failure in this block aborts the start with a message before anything is
                // sent to the controller. If no radio button is checked, jzhx_style, jzhx_startv
                // and jzhx_ihp keep their earlier values.
                try
                {
                   this.jzhx_starttimerv = float.Parse(this.textBoxJzhx_startspeed.Text);
                   this.jzhx_endv = float.Parse(this.textBoxJzhx_endspeed.Text);
                   if (this.radioButtonJzhx_cy.Checked)
                   {
                       this.jzhx_style = igbtParent.JZHX_STYLE.JZHX_GB3847;
                       // For GB3847 and custom runs, the start speed is the timing start speed
                       // plus 6; for example, a timing start of 50 gives a jzhx_startv of 56. For
                       // GB18285 it is fixed at 60, whatever was typed.
                       this.jzhx_startv = this.jzhx_starttimerv + 6;
                       this.jzhx_ihp = float.Parse(this.comboBoxJzhx_CyIHP.Text);
                   }
                   else if (this.radioButtonJzhx_qyl.Checked)
                   {
                       this.jzhx_style = igbtParent.JZHX_STYLE.JZHX_GB18285;
                       this.jzhx_startv = 60;
                       this.jzhx_ihp = float.Parse(this.comboBoxJzhx_QyIHP.Text);
                   }
                   else if (this.radioButtonJzhx_input.Checked)
                   {
                       this.jzhx_style = igbtParent.JZHX_STYLE.JZHX_CUSTOMIZE;
                       this.jzhx_startv = this.jzhx_starttimerv + 6;
                       this.jzhx_ihp = float.Parse(this.textBoxJzhx_InputIHP.Text);
                   }
                }
                catch
                {
                    MessageBox.Show("输入格式有误", "提醒");
                    return;
                }
                if (this.radioButtonJzhx_input.Checked)
                {
                    // The factor is 1 + w*0.01 + w*P*0.01/ihp, where w is the stored clutch wear
                    // and P a parasitic-loss value. It applies only when w is nonzero and between
                    // -15 and 15; otherwise the factor is 1. Example: w = 5, P = 2 and ihp = 10
                    // give 1 + 0.05 + 0.01 = 1.06.
                    if (dyncompentdata.ClutchWear != 0d && dyncompentdata.ClutchWear <= 15 && dyncompentdata.ClutchWear >= -15)
                    {
                        // The average is replaced straight away: timing start speeds above 60 use
                        // plhp_qy[0], and all others use plhp_qy[1].
                        double tmpPLHP = (plhp_qy[0] + plhp_qy[1]) / 2d;
                        if (jzhx_starttimerv > 60)
                            tmpPLHP = plhp_qy[0];
                        else
                            tmpPLHP = plhp_qy[1];
                        this.force_compent_xs = 1 + dyncompentdata.ClutchWear * 0.01 + dyncompentdata.ClutchWear * tmpPLHP * 0.01 / jzhx_ihp;
                    }
                    else
                        force_compent_xs = 1d;                

                }
                else if (this.radioButtonJzhx_cy.Checked)
                {
                    // The three inertia choices are tested by separate if statements on the exact
                    // combo text. Text other than "10", "20" or "30" sets nothing, so
                    // force_compent_xs keeps whatever value it already had.
                    if (this.comboBoxJzhx_CyIHP.Text =="10")
                    {
                        if (dyncompentdata.ClutchWearCy10 != 0d && dyncompentdata.ClutchWearCy10 <= 15 && dyncompentdata.ClutchWearCy10 >= -15)
                        {
                            double tmpPLHP = 0d;
                            // On this path P is plhp_cy[5] with PLHP_80_10 and plhp_cy[4]
                            // otherwise. The same choice repeats for the 20 and 30 cases, each
                            // with its own stored wear value.
                            if(plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                                tmpPLHP = plhp_cy[5];
                            else
                                tmpPLHP = plhp_cy[4];
                            this.force_compent_xs = 1 + dyncompentdata.ClutchWearCy10 * 0.01 + dyncompentdata.ClutchWearCy10 * tmpPLHP * 0.01 / jzhx_ihp;

                        }
                        else
                            force_compent_xs = 1d;
                    }
                    if (this.comboBoxJzhx_CyIHP.Text == "20")
                    {
                        if (dyncompentdata.ClutchWearCy20 != 0d && dyncompentdata.ClutchWearCy20 <= 15 && dyncompentdata.ClutchWearCy20 >= -15)
                        {
                            double tmpPLHP = 0d;
                            if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                                tmpPLHP = plhp_cy[5];
                            else
                                tmpPLHP = plhp_cy[4];
                            this.force_compent_xs = 1 + dyncompentdata.ClutchWearCy20 * 0.01 + dyncompentdata.ClutchWearCy20 * tmpPLHP * 0.01 / jzhx_ihp;

                        }
                        else
                            force_compent_xs = 1d;
                    }
                    if (this.comboBoxJzhx_CyIHP.Text == "30")
                    {
                        if (dyncompentdata.ClutchWearCy30 != 0d && dyncompentdata.ClutchWearCy30 <= 15 && dyncompentdata.ClutchWearCy30 >= -15)
                        {
                            double tmpPLHP = 0d;
                            if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                                tmpPLHP = plhp_cy[5];
                            else
                                tmpPLHP = plhp_cy[4];
                            this.force_compent_xs = 1 + dyncompentdata.ClutchWearCy30 * 0.01 + dyncompentdata.ClutchWearCy30 * tmpPLHP * 0.01 / jzhx_ihp;

                        }
                        else
                            force_compent_xs = 1d;
                    }
                }
                else if (this.radioButtonJzhx_qyl.Checked)
                {
                    // For GB18285, P is always the mean of plhp_qy[0] and plhp_qy[1]. Each inertia
                    // choice, "4", "11" and "15", has its own stored wear value, and other text
                    // leaves force_compent_xs unchanged.
                    if (this.comboBoxJzhx_QyIHP.Text == "4")
                    {
                        if (dyncompentdata.ClutchWearQy4 != 0d && dyncompentdata.ClutchWearQy4 <= 15 && dyncompentdata.ClutchWearQy4 >= -15)
                        {
                            double tmpPLHP = (plhp_qy[0] + plhp_qy[1]) / 2d;
                            this.force_compent_xs = 1 + dyncompentdata.ClutchWearQy4 * 0.01 + dyncompentdata.ClutchWearQy4 * tmpPLHP * 0.01 / jzhx_ihp;

                        }
                        else
                            force_compent_xs = 1d;
                    }
                    else if (this.comboBoxJzhx_QyIHP.Text == "11")
                    {
                        if (dyncompentdata.ClutchWearQy11 != 0d && dyncompentdata.ClutchWearQy11 <= 15 && dyncompentdata.ClutchWearQy11 >= -15)
                        {
                            double tmpPLHP = (plhp_qy[0] + plhp_qy[1]) / 2d;
                            this.force_compent_xs = 1 + dyncompentdata.ClutchWearQy11 * 0.01 + dyncompentdata.ClutchWearQy11 * tmpPLHP * 0.01 / jzhx_ihp;

                        }
                        else
                            force_compent_xs = 1d;
                    }
                    else if (this.comboBoxJzhx_QyIHP.Text == "15")
                    {
                        if (dyncompentdata.ClutchWearQy15 != 0d && dyncompentdata.ClutchWearQy15 <= 15 && dyncompentdata.ClutchWearQy15 >= -15)
                        {
                            double tmpPLHP = (plhp_qy[0] + plhp_qy[1]) / 2d;
                            this.force_compent_xs = 1 + dyncompentdata.ClutchWearQy15 * 0.01 + dyncompentdata.ClutchWearQy15 * tmpPLHP * 0.01 / jzhx_ihp;

                        }
                        else
                            force_compent_xs = 1d;
                    }
                }
                // Both calls send the same speeds, the compensated inertia jzhx_ihp *
                // force_compent_xs cast to float, and BrakePWM cast to ushort. They differ only in
                // the fifth argument, 0 for custom runs and 1 otherwise. With an ihp of 10 and a
                // factor of 1.06, the controller receives 10.6.
                if (this.radioButtonJzhx_input.Checked)
                {
                    if (!igbt.igbt.startHglhx(this.jzhx_style, this.jzhx_startv, jzhx_starttimerv, jzhx_endv, 0, (float)(jzhx_ihp * force_compent_xs), true, (ushort)equipconfig.BrakePWM))
                    {
                        // A false return shows a message and returns before any worker is started
                        // or any control is disabled.
                        MessageBox.Show("开始测试失败，请检查后重新开始", "提醒");
                        return;
                    }
                }
                else
                {
                    if (!igbt.igbt.startHglhx(this.jzhx_style, this.jzhx_startv, jzhx_starttimerv, jzhx_endv, 1, (float)(jzhx_ihp * force_compent_xs), true, (ushort)equipconfig.BrakePWM))
                    {
                        MessageBox.Show("开始测试失败，请检查后重新开始", "提醒");
                        return;
                    }
                }
                // The worker thread is started only after startHglhx succeeds. Its first check
                // needs workmode to already read HX_HGLHX, otherwise it returns at once and leaves the
                // controls disabled.
                th_jzhx = new Thread(thread_jzhx_process);
                th_jzhx.Start();
                // These controls stay disabled until the worker finishes its run or
                // buttonJzhx_stop_Click re-enables them. The worker thread uses the same
                // setControlEnable calls to undo this.
                this.setControlEnable(this.listBox1, false);
                this.setControlEnable(this.groupBoxJzhx_xh, false);
                this.setControlEnable(this.buttonJzhx_start, false);
                this.setControlEnable(this.textBoxJzhx_startspeed, false);
                this.setControlEnable(this.textBoxJzhx_endspeed, false);
                this.setControlEnable(this.textBoxJzhx_InputIHP, false);
                this.setControlEnable(this.comboBoxJzhx_CyIHP, false);
                this.setControlEnable(this.comboBoxJzhx_QyIHP, false);
                this.setControlEnable(this.buttonLiftUp, false);
            }
        }

        // 惯性当量滑行测试线程
        void thread_jzhx_process()
        {
            // The start time is recorded before the mode check, so it changes even when the worker
            // returns at once.
            jzhxStarttime = System.DateTime.Now;
            //进入预热状态
            if (igbt.igbt.realdata.workmode == (byte)WORK_MODE.HX_HGLHX)
            {
                // The sample lists are cleared only after the controller has confirmed HX_HGLHX mode,
                // so a run that aborts keeps the previous run's data.
                jzhx_speed_list.Clear();
                jzhx_force_list.Clear();
                jzhx_power_list.Clear();
                jzhx_Time_list.Clear();
                jzhx_IHP_list.Clear();
                jzhx_PLHP_list.Clear();
                jzhx_Status_list.Clear();
                // Only the range label depends on the style; JZHX_CUSTOMIZE shows no range text.
                switch (this.jzhx_style)
                {
                    case (igbtParent.JZHX_STYLE.JZHX_GB3847):
                        if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                            this.Msg(labelItem, panelItem, "80km/h~10km/h", true);
                        else
                            this.Msg(labelItem, panelItem, "100km/h~10km/h", true);
                        break;
                    case (igbtParent.JZHX_STYLE.JZHX_GB18285):
                        this.Msg(labelItem, panelItem, "50km/h~15km/h", true);
                        break;
                }
                this.Msg(labelTs, panelTs, "等待开始", true);
                // Each wait loop polls every 100 ms with no timeout. It ends as soon as workstate
                // differs from its stage, so a stage the controller skips passes straight through
                // to the next message.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.HGLHX_0)
                {
                    System.Threading.Thread.Sleep(100);
                }
                this.Msg(labelTs, panelTs, "加速中", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.HGLHX_1)
                {
                    System.Threading.Thread.Sleep(100);
                }
                this.Msg(labelTs, panelTs, "减速", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.HGLHX_2)
                {
                    System.Threading.Thread.Sleep(100);
                }
                this.Msg(labelTs, panelTs, "计时中", true);
                // While the state is HGLHX_3, one sample is appended to all seven lists on each
                // pass, then the thread sleeps 20 ms. The lists therefore stay the same length,
                // and index i in each refers to the same pass; a 10 s timing phase gives at most
                // about 500 samples.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.HGLHX_3)
                {
                    // Speed and force come from the form's realdata_speed and realdata_force
                    // fields. Power, IHP and PLHP are read from igbt.igbt.realdata on the same
                    // pass.
                    this.jzhx_speed_list.Add(this.realdata_speed);
                    this.jzhx_force_list.Add(this.realdata_force);
                    this.jzhx_power_list.Add(igbt.igbt.realdata.thp);
                    this.jzhx_Status_list.Add("计时中");
                    // Timestamps are stored as text with millisecond precision.
                    this.jzhx_Time_list.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    this.jzhx_IHP_list.Add(igbt.igbt.realdata.ihp);
                    this.jzhx_PLHP_list.Add(igbt.igbt.realdata.plhp);
                    System.Threading.Thread.Sleep(20);
                }
                this.Msg(labelTs, panelTs, "等待滚筒停止", true);
                // The glide time reported by the controller is multiplied by 0.001 before it is
                // stored; only JZHX_CUSTOMIZE uses it below.
                this.jzhxglidetime = igbt.igbt.realdata.glidetime * 0.001;
                switch (this.jzhx_style)
                {
                    case (igbtParent.JZHX_STYLE.JZHX_GB3847):
                        // All eight controller times are copied for GB3847. With PLHP_80_10, only
                        // jzhx_acdt[2] to [7] reach grid rows 0 to 5; otherwise [0] to [7] fill
                        // rows 0 to 7.
                        this.jzhx_acdt[0] = igbt.igbt.jzhx_t1;
                        this.jzhx_acdt[1] = igbt.igbt.jzhx_t2;
                        this.jzhx_acdt[2] = igbt.igbt.jzhx_t3;
                        this.jzhx_acdt[3] = igbt.igbt.jzhx_t4;
                        this.jzhx_acdt[4] = igbt.igbt.jzhx_t5;
                        this.jzhx_acdt[5] = igbt.igbt.jzhx_t6;
                        this.jzhx_acdt[6] = igbt.igbt.jzhx_t7;
                        this.jzhx_acdt[7] = igbt.igbt.jzhx_t8;
                        if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                        {
                            for (int i = 0; i < 6; i++)
                            {
                                this.setDataGridCellValue(this.dataGridViewJzhx, i, 5, this.jzhx_acdt[i + 2].ToString("0.00"));
                                double dt = this.jzhx_acdt[i + 2] - this.jzhx_ccdt[i + 2];
                                // The deviation is (measured - reference) * 100 / reference,
                                // rounded to one decimal, and a row passes when its absolute value
                                // is not above jzhx_xz. Example: measured 10.20 and reference
                                // 10.00 give 2.0, which passes when jzhx_xz is 2 or more. The
                                // results go to columns 5, 6 and 8.
                                double jgzd = System.Math.Round(dt * 100 / this.jzhx_ccdt[i + 2], 1);
                                string bhg = (System.Math.Abs(jgzd) > this.jzhx_xz) ? "不合格" : "合格";
                                this.setDataGridCellValue(this.dataGridViewJzhx, i, 6, jgzd.ToString("0.0"));
                                this.setDataGridCellValue(this.dataGridViewJzhx, i, 8, bhg);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                this.setDataGridCellValue(this.dataGridViewJzhx, i, 5, this.jzhx_acdt[i].ToString("0.00"));
                                double dt = this.jzhx_acdt[i] - this.jzhx_ccdt[i];
                                double jgzd = System.Math.Round(dt * 100 / this.jzhx_ccdt[i], 1);
                                string bhg = (System.Math.Abs(jgzd) > this.jzhx_xz) ? "不合格" : "合格";
                                this.setDataGridCellValue(this.dataGridViewJzhx, i, 6, jgzd.ToString("0.0"));
                                this.setDataGridCellValue(this.dataGridViewJzhx, i, 8, bhg);
                            }
                        }
                        
                        break;
                    case (igbtParent.JZHX_STYLE.JZHX_GB18285):
                        // GB18285 compares two times, in grid rows 0 and 1, with the same
                        // deviation rule.
                        this.jzhx_acdt[0] = igbt.igbt.jzhx_t1;
                        this.jzhx_acdt[1] = igbt.igbt.jzhx_t2;
                        
                        for (int i = 0; i < 2; i++)
                        {
                            this.setDataGridCellValue(this.dataGridViewJzhx, i, 5, this.jzhx_acdt[i].ToString("0.00"));
                            double dt = this.jzhx_acdt[i] - this.jzhx_ccdt[i];
                            double jgzd = System.Math.Round(dt * 100 / this.jzhx_ccdt[i], 1); ;
                            string bhg = (System.Math.Abs(jgzd) > this.jzhx_xz) ? "不合格" : "合格";
                            this.setDataGridCellValue(this.dataGridViewJzhx, i, 6, jgzd.ToString("0.0"));
                            this.setDataGridCellValue(this.dataGridViewJzhx, i, 8, bhg);
                        }
                        break;
                    case (igbtParent.JZHX_STYLE.JZHX_CUSTOMIZE):
                        // The custom run has a single row, whose measured value is the whole glide
                        // time.
                        jzhx_acdt[0] = jzhxglidetime;
                        for (int i = 0; i < 1; i++)
                        {
                            this.setDataGridCellValue(this.dataGridViewJzhx, i, 5, this.jzhx_acdt[i].ToString("0.00"));
                            double dt = this.jzhx_acdt[i] - this.jzhx_ccdt[i];
                            double jgzd = System.Math.Round(dt * 100 / this.jzhx_ccdt[i], 1); ;
                            string bhg = (System.Math.Abs(jgzd) > this.jzhx_xz) ? "不合格" : "合格";
                            this.setDataGridCellValue(this.dataGridViewJzhx, i, 6, jgzd.ToString("0.0"));
                            this.setDataGridCellValue(this.dataGridViewJzhx, i, 8, bhg);
                        }
                        break;
                }
                //显示数据到图上
                this.chartJzhx.BeginInvoke(new Action(() =>
                {
                    this.chartJzhx.Series[0].Points.Clear();
                    this.chartJzhx.Series[1].Points.Clear();
                    int plotdatacount = this.jzhx_speed_list.Count;
                    this.chartJzhx.ChartAreas[0].AxisX.Minimum = 0d;
                    this.chartJzhx.ChartAreas[0].AxisX.Maximum = plotdatacount;
                    //取实际工况数据
                    for (int i = 0; i < this.jzhx_speed_list.Count; i++)
                    {
                        this.chartJzhx.Series[0].Points.AddXY(i, jzhx_speed_list[i]);
                        this.chartJzhx.Series[1].Points.AddXY(i, jzhx_power_list[i]);
                    }
                }));
                // The run ends only after the controller leaves HGLHX_14. exitCalibration is
                // called before the controls are re-enabled.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.HGLHX_14)
                {
                    System.Threading.Thread.Sleep(100);
                }
                this.Msg(labelTs, panelTs, "测试结束", true);
                igbt.igbt.exitCalibration();
                this.setControlEnable(this.listBox1, true);
                this.setControlEnable(this.groupBoxJzhx_xh, true);
                this.setControlEnable(this.buttonJzhx_start, true);
                this.setControlEnable(this.textBoxJzhx_startspeed, true);
                this.setControlEnable(this.textBoxJzhx_endspeed, true);
                this.setControlEnable(this.textBoxJzhx_InputIHP, true);
                this.setControlEnable(this.comboBoxJzhx_CyIHP, true);
                this.setControlEnable(this.comboBoxJzhx_QyIHP, true);
                this.setControlEnable(this.buttonLiftUp, true);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Aborts the worker only when one exists and is still running. It then leaves calibration
        /// mode and re-enables the controls, whether or not a worker was running.
        /// </summary>
        private void buttonJzhx_stop_Click(object sender, EventArgs e)
        {
            if(th_jzhx!=null)
                if(th_jzhx.IsAlive)
                    th_jzhx.Abort();
            this.Msg(labelTs, panelTs, "停止测试", true);
            igbt.igbt.exitCalibration();
            this.setControlEnable(this.listBox1, true);
            this.setControlEnable(this.groupBoxJzhx_xh, true);
            this.setControlEnable(this.buttonJzhx_start, true);
            this.setControlEnable(this.textBoxJzhx_startspeed, true);
            this.setControlEnable(this.textBoxJzhx_endspeed, true);
            this.setControlEnable(this.textBoxJzhx_InputIHP, true);
            this.setControlEnable(this.comboBoxJzhx_CyIHP, true);
            this.setControlEnable(this.comboBoxJzhx_QyIHP, true);
            this.setControlEnable(this.buttonLiftUp, true);
        }

        /// <summary>
        /// The grid is rebuilt only when the changed control belongs to the checked test type. The
        /// three Validated handlers below follow the same rule and react only in custom mode.
        /// </summary>
        private void comboBoxJzhx_CyIHP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.radioButtonJzhx_cy.Checked)
                this.initDataGridJzhx();
        }

        private void comboBoxJzhx_QyIHP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.radioButtonJzhx_qyl.Checked)
                this.initDataGridJzhx();
        }

        private void textBoxJzhx_InputIHP_Validated(object sender, EventArgs e)
        {
            if (this.radioButtonJzhx_input.Checked)
                this.initDataGridJzhx();
        }

        private void textBoxJzhx_startspeed_Validated(object sender, EventArgs e)
        {
            if (this.radioButtonJzhx_input.Checked)
                this.initDataGridJzhx();
        }

        private void textBoxJzhx_endspeed_Validated(object sender, EventArgs e)
        {
            if (this.radioButtonJzhx_input.Checked)
                this.initDataGridJzhx();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This handler and the two lift handlers send their command straight to igbt.igbt and,
        /// unlike the coastdown start, do not look at workmode.
        /// </summary>
        private void buttonClearForce_Click(object sender, EventArgs e)
        {
            igbt.igbt.clearForce();
        }

        private void buttonLiftUp_Click(object sender, EventArgs e)
        {
            igbt.igbt.liftup();
        }

        private void buttonLiftDown_Click(object sender, EventArgs e)
        {
            igbt.igbt.liftdown();
        }

        private void buttonBrake_Click(object sender, EventArgs e)
        {
            // Braking runs on its own thread because thread_brake_process polls the controller in
            // a loop until the stop completes.
            th_brake = new Thread(thread_brake_process);
            th_brake.Start();
        }

        void thread_brake_process()
        {
            // exitCalibration and the stopped message follow only a successful startBrake; on
            // failure, only the failure message is shown.
            if(igbt.igbt.startBrake((ushort)equipconfig.BrakePWM))
            {
                this.Msg(labelTs, panelTs, "快速停机", true);
                // Waits with no timeout until the controller reports the Brake_15 state, or until a
                // coast worker that saw the stop has already left the brake mode.
                while (igbt.igbt.realdata.workstate != (int)WORK_STATE.Brake_15 && igbt.igbt.realdata.workmode == (int)WORK_MODE.BRAK_CAL)
                {
                    System.Threading.Thread.Sleep(100);
                }
                igbt.igbt.exitCalibration();
                this.Msg(labelTs, panelTs, "已停机", true);
            }
            else
            {
                this.Msg(labelTs, panelTs, "启动停机失败", true);
            }
        }

        /// <summary>
        /// Copies a grid into a DataTable with one column per grid column, named after that
        /// column's Name, and one row per grid row. Each cell is converted with Convert.ToString,
        /// which gives an empty string for a null cell value.
        /// </summary>
        public System.Data.DataTable GetDgvToTable(DataGridView dgv)
        {
             DataTable dt = new DataTable();
             for (int count = 0; count < dgv.Columns.Count; count++)
             {
                 DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                 dt.Columns.Add(dc);
             }
             for (int count = 0; count < dgv.Rows.Count; count++)
             {
                 DataRow dr = dt.NewRow();
                 for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                 {
                     dr[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                 }
                 dt.Rows.Add(dr);
             }
             return dt;
        }

        private void buttonForce_savedata_Click(object sender, EventArgs e)
        {
            // At least five grid rows are needed before the torque XML is created and the table is
            // written to TorqueCal.csv. With fewer rows, only a prompt is shown and nothing is
            // written.
            if (this.dataGridViewForce.Rows.Count >= 5)
            {
                //自动生成一个标定XML
                carinfor.neusoftBoxData.createTorqueCalibXML(equipconfig.EISID, "3", "5","");
                //写csv文件
                DataTable dt = GetDgvToTable(dataGridViewForce);
                CSVcontrol.csvwriter.SaveCSV(dt, @"C:/jcdatatxt/TorqueCal.csv");
                MessageBox.Show("保存成功", "系统提示！");
            }
            else { MessageBox.Show("扭力标定至少需要5组数据，请继续标定。", "系统提示！"); }
            
           
        }

        private void buttonSpeed_savedata_Click(object sender, EventArgs e)
        {
            // Speed calibration needs at least three rows and otherwise follows the same save path
            // as torque, writing SpeedCal.csv.
            if (this.dataGridViewSpeed.Rows.Count >= 3)
            {
                //自动生成一个标定XML
                carinfor.neusoftBoxData.createVelocityCalibXML(equipconfig.EISID, "3", "");
                //写csv文件
                DataTable dt = GetDgvToTable(dataGridViewSpeed);
                CSVcontrol.csvwriter.SaveCSV(dt, @"C:/jcdatatxt/SpeedCal.csv");
                MessageBox.Show("保存成功", "系统提示！");
            }
            else { MessageBox.Show("速度标定至少需要3组数据，请继续标定", "系统提示！"); }
            
        }
    }
}
