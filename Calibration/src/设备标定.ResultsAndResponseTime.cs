/*
 * Save handlers, start handlers and one worker thread for the calibration form's inertia
 * compensation, drum coast-down, variable-load and response-time tests. The save handlers read
 * results from their DataGridView and build a record object (inertness, glide, bzglide or
 * xysjData), which a control object writes out. The coast-down, variable-load and response-time
 * save handlers also dump any per-sample lists to a CSV under C:/jcdatatxt. Each start handler
 * refuses to run unless igbt.igbt reports IDLE work mode, then starts a test, launches a worker
 * thread and disables the form's controls. thread_xysj_process steps through the XYSJHX work
 * states, samples two load phases and computes response time, settling time and maximum force.
 * buttonXysj_savedata_Click relies on the fields and text boxes that thread fills, so it must run
 * after the thread has finished.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using carinfor;
using Dynamometer;
using CSVcontrol;

namespace Calibration
{
    /// <summary>
    /// 设备标定类
    /// </summary>
    public partial class 设备标定 : Form
    {
        #region 动态误差补偿
        /// <summary>
        /// 保存惯性功率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGl_savedata_Click(object sender, EventArgs e)
        {
            // The guard checks only row 6, column 9, which is copied into Pd and Bdjg. Any other
            // cell read below may still be null or non-numeric, and then ToString or double.Parse
            // throws into the catch, which shows the same failure message.
            if(dataGridViewGl.Rows[6].Cells[9].Value != null && dataGridViewGl.Rows[6].Cells[9].Value.ToString() != "")
            {
                try
                {
                    // A new record is built on every save, so no value from an earlier save
                    // carries over into the written data.
                    inertnessdata = new inertness();
                    // TestMethod, T1power, T2power, StartSpeed and EndSpeed are fixed literals and
                    // are not read from the grid.
                    inertnessdata.TestMethod = "0";
                    inertnessdata.T1power = "0.00";
                    inertnessdata.T2power = "1170";
                    inertnessdata.StartSpeed = "48";
                    inertnessdata.EndSpeed = "16";
                    // Rows 0, 2 and 4 supply the first set of three runs and rows 1, 3 and 5 the
                    // second set. Column 1 goes to the force fields, column 2 to the Acd fields
                    // and column 3 to the Diw fields.
                    inertnessdata.force1_1 = dataGridViewGl.Rows[0].Cells[1].Value.ToString();
                    inertnessdata.force1_2 = dataGridViewGl.Rows[2].Cells[1].Value.ToString();
                    inertnessdata.force1_3 = dataGridViewGl.Rows[4].Cells[1].Value.ToString();
                    inertnessdata.force2_1 = dataGridViewGl.Rows[1].Cells[1].Value.ToString();
                    inertnessdata.force2_2 = dataGridViewGl.Rows[3].Cells[1].Value.ToString();
                    inertnessdata.force2_3 = dataGridViewGl.Rows[5].Cells[1].Value.ToString();
                    inertnessdata.Acd1_1 = dataGridViewGl.Rows[0].Cells[2].Value.ToString();
                    inertnessdata.Acd1_2 = dataGridViewGl.Rows[2].Cells[2].Value.ToString();
                    inertnessdata.Acd1_3 = dataGridViewGl.Rows[4].Cells[2].Value.ToString();
                    // Acd1 is the plain mean of the three first-set values rounded to two
                    // decimals. For example, 1.20, 1.25 and 1.31 sum to 3.76, and 3.76 / 3 =
                    // 1.2533 is stored as "1.25". Acd2 below is built the same way from rows 1, 3
                    // and 5.
                    inertnessdata.Acd1 = ((double.Parse(inertnessdata.Acd1_1) + double.Parse(inertnessdata.Acd1_2)+ double.Parse(inertnessdata.Acd1_3))/3.0).ToString("0.00");
                    inertnessdata.Acd2_1 = dataGridViewGl.Rows[1].Cells[2].Value.ToString();
                    inertnessdata.Acd2_2 = dataGridViewGl.Rows[3].Cells[2].Value.ToString();
                    inertnessdata.Acd2_3 = dataGridViewGl.Rows[5].Cells[2].Value.ToString();
                    inertnessdata.Acd2 = ((double.Parse(inertnessdata.Acd2_1) + double.Parse(inertnessdata.Acd2_2)+ double.Parse(inertnessdata.Acd2_3))/3.0).ToString("0.00");
                    // Diw_1 to Diw_3 are read only from the second-set rows (1, 3, 5); the
                    // first-set rows have no Diw copied.
                    inertnessdata.Diw_1 = dataGridViewGl.Rows[1].Cells[3].Value.ToString();
                    inertnessdata.Diw_2 = dataGridViewGl.Rows[3].Cells[3].Value.ToString();
                    inertnessdata.Diw_3 = dataGridViewGl.Rows[5].Cells[3].Value.ToString();
                    // Diw and Diw_sc both come from row 6, column 3, while Diw_bc comes from row
                    // 6, column 5.
                    inertnessdata.Diw = dataGridViewGl.Rows[6].Cells[3].Value.ToString();
                    inertnessdata.Diw_bc = dataGridViewGl.Rows[6].Cells[5].Value.ToString();
                    inertnessdata.Diw_sc = dataGridViewGl.Rows[6].Cells[3].Value.ToString();
                    inertnessdata.Pd = dataGridViewGl.Rows[6].Cells[9].Value.ToString();
                    // Wc is Diw_sc minus Diw_bc with two decimals and may be negative. For
                    // example, 910.0 − 907.5 is stored as "2.50".
                    inertnessdata.Wc = (double.Parse(inertnessdata.Diw_sc) - double.Parse(inertnessdata.Diw_bc)).ToString("0.00");
                    inertnessdata.Hxsj = "0.00";
                    inertnessdata.Bz = "";
                    inertnessdata.Bdjg = dataGridViewGl.Rows[6].Cells[9].Value.ToString();
                    // The record is written only after every field has been filled. If any earlier
                    // step throws, control jumps to the catch and nothing is written.
                    inertnesscontrol.writeInertnessIni(inertnessdata);
                    MessageBox.Show("保存成功");
                }
                catch
                {
                    MessageBox.Show("保存失败，请先完成测试");
                }
            }
            else
            {
                MessageBox.Show("保存失败，请先完成测试");
            }
        }

        #endregion
        #region 转鼓滑行试验

        /// <summary>
        /// 保存指定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonJzhx_savedata_Click(object sender, EventArgs e)
        {
            //保存测试数据
            if (dataGridViewJzhx.Rows.Count > 0)
            {
                // Only row 0, column 2 is checked. The later rows and columns are read without
                // null checks, and there is no try block in this handler, so an empty cell further
                // down throws out of the click handler.
                if (dataGridViewJzhx.Rows[0].Cells[2].Value != null && dataGridViewJzhx.Rows[0].Cells[2].Value.ToString() != "")
                {
                    // 保存文件
                    if (jzhx_speed_list != null)
                    {
                        //保存CSV格式
                        DataTable dt = new DataTable();
                        // In this CSV the Time column comes first, whereas the variable-load and
                        // response-time CSVs put Time after Force.
                        dt.Columns.Add("Time");
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("Torque");
                        dt.Columns.Add("Velocity");
                        dt.Columns.Add("Power");
                        dt.Columns.Add("Force");
                        dt.Columns.Add("IHP");
                        dt.Columns.Add("PLHP");
                        dt.Columns.Add("Status");
                        DataRow dr = null;
                        // The loop count comes from jzhx_speed_list, and the other jzhx lists are
                        // indexed with the same i, so each must hold at least as many entries.
                        // Torque and Force are both taken from jzhx_force_list, formatted with no
                        // decimals.
                        for (int i = 0; i < jzhx_speed_list.Count; i++)
                        {
                            dr = dt.NewRow();
                            dr["TimeCount"] = i.ToString();
                            dr["Torque"] = jzhx_force_list[i].ToString("0");
                            dr["Velocity"] = jzhx_speed_list[i].ToString("0.00");
                            dr["Power"] = jzhx_power_list[i].ToString("0.00");
                            dr["Force"] = jzhx_force_list[i].ToString("0");
                            dr["IHP"] = jzhx_IHP_list[i].ToString("0.00");
                            dr["PLHP"] = jzhx_PLHP_list[i].ToString("0.00");
                            dr["Time"] = jzhx_Time_list[i];
                            dr["Status"] = jzhx_Status_list[i];
                            dt.Rows.Add(dr);
                        }
                        // The CSV goes to a fixed path and overwrites whatever SaveCSV finds
                        // there. It is written before the fuel type is checked, so it is saved
                        // even when the INI save is refused below.
                        csvwriter.SaveCSV(dt, "C:/jcdatatxt/glidedata.csv");
                    }
                    // The glide record is built even when jzhx_speed_list is null; in that case
                    // only the INI data is written, with no CSV.
                    glidedata = new glide();

                    // The checked radio button selects the interval set. The first branch is split
                    // further by plhpCyQj, while the second branch has a single fixed two-interval
                    // set.
                    if (radioButtonJzhx_cy.Checked)
                    {
                        // PLHP_80_10 uses six grid rows (0–5); any other plhpCyQj value uses eight
                        // rows (0–7). In each case hxqj, mysd and every joined field have the same
                        // number of comma-separated entries, in row order, so position n of each
                        // string refers to the same interval.
                        if(plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                        {
                            glidedata.lx = "LUGDOWN80";
                            // Each mysd entry is the midpoint of the matching hxqj range, e.g.
                            // 80-60 gives 70 and 30-10 gives 20.
                            glidedata.hxqj = "80-60,70-50,60-40,50-30,40-20,30-10";
                            glidedata.mysd = "70,60,50,40,30,20";
                            // The grid columns map to fields as follows: column 2 to plhp, 3 to
                            // ihp, 4 to ccdt, 5 to acdt, 6 to wc and 8 to pd. Each field joins its
                            // column's values with commas.
                            glidedata.plhp = dataGridViewJzhx.Rows[0].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[2].Value.ToString();
                            glidedata.ihp = dataGridViewJzhx.Rows[0].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[3].Value.ToString();
                            // acdt is assigned before ccdt but reads the higher column (5 versus
                            // 4), so keep the column indices, not the assignment order, in mind
                            // when changing these.
                            glidedata.acdt = dataGridViewJzhx.Rows[0].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[5].Value.ToString();
                            glidedata.ccdt = dataGridViewJzhx.Rows[0].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[4].Value.ToString();
                            glidedata.wc = dataGridViewJzhx.Rows[0].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[6].Value.ToString();
                            glidedata.pd = dataGridViewJzhx.Rows[0].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[8].Value.ToString();
                            // Any row whose verdict contains "不合格" makes the whole result "不合格";
                            // for example, "合格,合格,不合格,合格,合格,合格" gives "不合格". The test looks for
                            // the longer string because "合格" is itself a substring of "不合格" and
                            // would match every row.
                            glidedata.bdjg = glidedata.pd.Contains("不合格") ? "不合格" : "合格";
                            glidedata.diw = DIW_SC.ToString();
                            glidedata.glidetime = jzhxglidetime.ToString("0.00");
                            // The start time comes from jzhxStarttime, which is set elsewhere,
                            // while endtime is taken at the moment of saving rather than from the
                            // test.
                            glidedata.starttime = jzhxStarttime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                            glidedata.endtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        }
                        else
                        {
                            // The eight-interval set: hxqj runs from 100-80 down to 30-10, and
                            // each mysd entry is again the midpoint of its range.
                            glidedata.lx = "LUGDOWN100";
                            glidedata.hxqj = "100-80,90-70,80-60,70-50,60-40,50-30,40-20,30-10";
                            glidedata.mysd = "90,80,70,60,50,40,30,20";
                            // This branch reads rows 6 and 7 as well, so the grid must hold at
                            // least eight rows or the Rows indexer throws.
                            glidedata.plhp = dataGridViewJzhx.Rows[0].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[6].Cells[2].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[7].Cells[2].Value.ToString();
                            glidedata.ihp = dataGridViewJzhx.Rows[0].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[6].Cells[3].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[7].Cells[3].Value.ToString();
                            glidedata.acdt = dataGridViewJzhx.Rows[0].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[6].Cells[5].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[7].Cells[5].Value.ToString();
                            glidedata.ccdt = dataGridViewJzhx.Rows[0].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[6].Cells[4].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[7].Cells[4].Value.ToString();
                            glidedata.wc = dataGridViewJzhx.Rows[0].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[6].Cells[6].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[7].Cells[6].Value.ToString();
                            glidedata.pd = dataGridViewJzhx.Rows[0].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[1].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[2].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[3].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[4].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[5].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[6].Cells[8].Value.ToString()
                                + "," + dataGridViewJzhx.Rows[7].Cells[8].Value.ToString();
                            glidedata.bdjg = glidedata.pd.Contains("不合格") ? "不合格" : "合格";
                            glidedata.diw = DIW_SC.ToString();
                            glidedata.glidetime = jzhxglidetime.ToString("0.00");
                            glidedata.starttime = jzhxStarttime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                            glidedata.endtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        }
                        // xz and the write step are shared by both diesel interval sets, so they
                        // sit after the inner if/else.
                        glidedata.xz = jzhx_xz.ToString("0.0");
                        glidecontrol.writeGlideIni(glidedata);
                        MessageBox.Show("保存成功");
                    }
                    else if (radioButtonJzhx_qyl.Checked)
                    {
                        // The two-interval set uses grid rows 0 and 1 only. 40 and 25 are the
                        // midpoints of 50-30 and 35-15.
                        glidedata.lx = "GAS";
                        glidedata.hxqj = "50-30,35-15";
                        glidedata.mysd = "40,25";
                        glidedata.plhp = dataGridViewJzhx.Rows[0].Cells[2].Value.ToString()
                            + "," + dataGridViewJzhx.Rows[1].Cells[2].Value.ToString();
                        glidedata.ihp = dataGridViewJzhx.Rows[0].Cells[3].Value.ToString()
                            + "," + dataGridViewJzhx.Rows[1].Cells[3].Value.ToString();
                        glidedata.acdt = dataGridViewJzhx.Rows[0].Cells[5].Value.ToString()
                            + "," + dataGridViewJzhx.Rows[1].Cells[5].Value.ToString();
                        glidedata.ccdt = dataGridViewJzhx.Rows[0].Cells[4].Value.ToString()
                            + "," + dataGridViewJzhx.Rows[1].Cells[4].Value.ToString();
                        glidedata.wc = dataGridViewJzhx.Rows[0].Cells[6].Value.ToString()
                            + "," + dataGridViewJzhx.Rows[1].Cells[6].Value.ToString();
                        glidedata.pd = dataGridViewJzhx.Rows[0].Cells[8].Value.ToString()
                            + "," + dataGridViewJzhx.Rows[1].Cells[8].Value.ToString();
                        glidedata.bdjg = glidedata.pd.Contains("不合格") ? "不合格" : "合格";
                        glidedata.diw = DIW_SC.ToString();
                        glidedata.glidetime = jzhxglidetime.ToString("0.00");
                        glidedata.starttime = jzhxStarttime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        glidedata.endtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        glidedata.xz = jzhx_xz.ToString("0.0");
                        // This path repeats the diesel tail: it formats xz, writes through
                        // glidecontrol and reports success.
                        glidecontrol.writeGlideIni(glidedata);
                        MessageBox.Show("保存成功");
                    }
                    else
                    {
                        // Reached when neither radio button is checked; the CSV above has already
                        // been written at this point.
                        MessageBox.Show("保存失败，请选择柴油或者汽油进行测试");
                    }
                }
                else
                {
                    // The first result cell is empty, so nothing is saved, not even the CSV.
                    MessageBox.Show("没有有效数据进行保存，请先完成试验");
                }
            }
            else
            {
                // The grid has no rows at all.
                MessageBox.Show("没有有效数据进行保存，请先完成试验");
            }
        }
        #endregion
        #region  变载荷试验
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonBzh_savedata_Click(object sender, EventArgs e)
        {
            // The selected combo index is compared with a BZH_STYLE value, so the combo item order
            // must match the enum order; only the GB18285 style can be saved.
            if (comboBoxBzh_xh.SelectedIndex == (int)igbtParent.BZH_STYLE.BZH_GB18285)
            {
                // Only row 0, column 3 is checked before rows 0–2 of columns 2, 3, 4 and 6 are
                // read below without null checks.
                if (dataGridBzh.Rows[0].Cells[3].Value != null && dataGridBzh.Rows[0].Cells[3].Value.ToString() != "")
                {
                    //保存测试数据
                    if (bzh_speed_list != null)
                    {
                        //保存CSV格式
                        DataTable dt = new DataTable();
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("Torque");
                        dt.Columns.Add("Velocity");
                        dt.Columns.Add("Power");
                        dt.Columns.Add("Force");
                        dt.Columns.Add("Time");
                        dt.Columns.Add("IHP");
                        dt.Columns.Add("PLHP");
                        dt.Columns.Add("Status");
                        DataRow dr = null;
                        // The null check is on bzh_speed_list, but the loop count comes from
                        // bzh_force_list. Every bzh list is indexed by the same i, so all of them
                        // must be at least that long.
                        for (int i = 0; i < bzh_force_list.Count; i++)
                        {
                            dr = dt.NewRow();
                            dr["TimeCount"] = i.ToString();
                            dr["Torque"] = bzh_force_list[i].ToString("0");
                            dr["Velocity"] = bzh_speed_list[i].ToString("0.00");
                            dr["Power"] = bzh_power_list[i].ToString("0.00");
                            dr["Force"] = bzh_force_list[i].ToString("0");
                            dr["IHP"] = bzh_IHP_list[i].ToString("0.00");
                            dr["PLHP"] = bzh_PLHP_list[i].ToString("0.00");
                            dr["Time"] = bzh_Time_list[i];
                            dr["Status"] = bzh_Status_list[i];
                            dt.Rows.Add(dr);
                        }
                        // This is a fixed output path, separate from the coast-down CSV.
                        csvwriter.SaveCSV(dt, "C:/jcdatatxt/BzGlidedata.csv");
                    }
                    bzglidedata = new bzglide();
                    // Three fixed speed intervals match grid rows 0–2. The joined fields take
                    // column 3 for acdt, 2 for ccdt, 4 for wc and 6 for pd.
                    bzglidedata.hxqj = "80.5-8.0,72.4-16.1,61.1-43.4";
                    bzglidedata.acdt = dataGridBzh.Rows[0].Cells[3].Value.ToString() + "," + dataGridBzh.Rows[1].Cells[3].Value.ToString() + "," + dataGridBzh.Rows[2].Cells[3].Value.ToString();
                    bzglidedata.ccdt = dataGridBzh.Rows[0].Cells[2].Value.ToString() + "," + dataGridBzh.Rows[1].Cells[2].Value.ToString() + "," + dataGridBzh.Rows[2].Cells[2].Value.ToString();
                    bzglidedata.wc = dataGridBzh.Rows[0].Cells[4].Value.ToString() + "," + dataGridBzh.Rows[1].Cells[4].Value.ToString() + "," + dataGridBzh.Rows[2].Cells[4].Value.ToString();
                    bzglidedata.pd = dataGridBzh.Rows[0].Cells[6].Value.ToString() + "," + dataGridBzh.Rows[1].Cells[6].Value.ToString() + "," + dataGridBzh.Rows[2].Cells[6].Value.ToString();
                    bzglidedata.diw = DIW_SC.ToString();
                    // The same substring rule as the coast-down save: one "不合格" row fails the
                    // whole result.
                    bzglidedata.bdjg = bzglidedata.pd.Contains("不合格") ? "不合格" : "合格";
                    bzglidedata.starttime = bzhstarttime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    bzglidedata.endtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    // bzhglidetime uses default ToString formatting, unlike the coast-down save,
                    // which formats to two decimals.
                    bzglidedata.glidetime = bzhglidetime.ToString();
                    // xz is a fixed string with one entry per interval in hxqj order.
                    bzglidedata.xz = "4.0,2.0,3.0";
                    // The record is written through bzglidecontrol only after all fields are set.
                    bzglidecontrol.writeBzGlideIni(bzglidedata);
                    MessageBox.Show("保存成功");
                }
                else
                {
                    MessageBox.Show("保存失败，请先进行测试");
                }
            }
            else
            {
                MessageBox.Show("保存失败，请选择GB18285进行测试");
            }
        }

        /// <summary>
        /// Starts a variable-load coast-down on the dynamometer with the selected style and hands
        /// monitoring to thread_bzh_process on a new thread.
        /// </summary>
        private void buttonBzh_start_Click(object sender, EventArgs e)
        {
            // A test is started only from IDLE work mode, so two tests never drive the dynamometer
            // at once from this form.
            if(igbt.igbt.realdata.workmode != (byte)WORK_MODE.IDLE)
            {
                MessageBox.Show("测功机正忙，请先停止其他测试", "提醒");
                return;
            }
            try
            {
                // The combo's selected index is taken directly as the BZH_STYLE value passed to
                // startBzhhx.
                bzh_item = (igbtParent.BZH_STYLE)comboBoxBzh_xh.SelectedIndex;
            }
            catch
            {
                MessageBox.Show("输入格式有误", "提醒");
                return;
            }
            // A compensation percentage is applied only when it is non-zero and within -15 to 15
            // inclusive. Anything else, including 0 and values such as 20 or -16, leaves the
            // factor at 1.0 so the force is passed through unscaled. For example, BrakeWear = 5 gives
            // 1.05 and BrakeWear = -3 gives 0.97.
            if (dyncompentdata.BrakeWear != 0 && dyncompentdata.BrakeWear <= 15.0 && dyncompentdata.BrakeWear >= -15.0)
            {
                force_compent_xs = 1.0 + dyncompentdata.BrakeWear*0.01;
            }
            else
                force_compent_xs = 1.0;
            //启动测试
            if (!igbt.igbt.startBzhhx(bzh_item, 0, 0, 0,true, (ushort)equipconfig.BrakePWM, (float)force_compent_xs))
            {
                // If startBzhhx reports failure, the handler returns before starting a thread, so
                // every control stays enabled.
                MessageBox.Show("开始测试失败，请检查后重新开始", "提醒");
                return;
            }
            // Monitoring runs on its own thread so the UI thread is not blocked while the test
            // runs. UI updates from there go through helpers such as setControlEnable and Msg.
            th_bzh = new Thread(thread_bzh_process);
            th_bzh.Start();

            // These controls are disabled only after the test and thread have started, which
            // blocks selecting another item or raising the lift mid-test.
            setControlEnable(listBox1, false);
            setControlEnable(comboBoxBzh_xh, false);
            setControlEnable(comboBoxBzh_QJ, false);
            setControlEnable(buttonBzh_start, false);
            setControlEnable(buttonLiftUp, false);
        }
        #endregion
        #region 稳速与匀速试验
        /// <summary>
        /// 开始稳定车速准备（响应时间）测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXysj_start_Click(object sender, EventArgs e)
        {
            // Same IDLE check as the variable-load start: a busy dynamometer refuses the new test.
            if (igbt.igbt.realdata.workmode != (byte)WORK_MODE.IDLE)
            {
                MessageBox.Show("测功机正忙，请先停止其他测试", "提醒");
                return;
            }
            // 项目号：GB18285与JJF表的第n行为项目n，GB3847表的两行为项目9、10
            int row = dataGridViewXysj.SelectedRows.Count > 0 ? dataGridViewXysj.SelectedRows[0].Index : 0;
            // Index 2 offsets by 9 and any other index by 1. For example, index 2 with row 1
            // selected gives item 10, and index 0 with row 3 selected gives item 4. With no
            // selected row, row 0 is used, giving item 9 or item 1.
            xysj_item = (byte)(comboBoxXysj_xh.SelectedIndex == 2 ? row + 9 : row + 1);
            // startXysj receives the item number, true and the brake PWM from equipconfig. On
            // failure the handler returns with the controls still enabled.
            if (!igbt.igbt.startXysj(xysj_item, true, (ushort)equipconfig.BrakePWM))
            {
                MessageBox.Show("开始测试失败，请检查后重新开始", "提醒");
                return;
            }
            th_xysj = new Thread(thread_xysj_process);
            th_xysj.Start();
            // These controls stay disabled until thread_xysj_process re-enables them after the
            // roller-stop wait at the end of the test.
            setControlEnable(listBox1, false);
            setControlEnable(comboBoxXysj_xh, false);
            setControlEnable(dataGridViewXysj, false);
            setControlEnable(buttonXysj_start, false);
            setControlEnable(buttonLiftUp, false);
        }

        /// <summary>
        /// 稳定车速准备测试线程：初负荷段（状态3）与末负荷段（状态4）的记录，切换后力的响应时间、稳定时间与最大力
        /// </summary>
        void thread_xysj_process()
        {
            // workmode is checked once, when the thread starts. If it is not HX_XYSJHX at that
            // moment, the thread returns at once and does not re-enable the controls.
            if (igbt.igbt.realdata.workmode == (byte)WORK_MODE.HX_XYSJHX)
            {
                // Both list sets are cleared before sampling so no earlier run's data mixes in.
                // buttonXysj_savedata_Click later reads these same lists.
                xysj_speed_list.Clear(); xysj_force_list.Clear(); xysj_power_list.Clear(); xysj_time_list.Clear();
                xysj_IHP_list.Clear(); xysj_PLHP_list.Clear(); xysj_Time_list.Clear(); xysj_Status_list.Clear();
                xysj_speed_list2.Clear(); xysj_force_list2.Clear(); xysj_power_list2.Clear(); xysj_time_list2.Clear();
                xysj_IHP_list2.Clear(); xysj_PLHP_list2.Clear(); xysj_Time_list2.Clear(); xysj_Status_list2.Clear();
                // The chart lists are always changed under lock_showxysj, so any reader that takes
                // the same lock sees them in a consistent state.
                lock (lock_showxysj)
                {
                    xysj_chart_force.Clear();
                    xysj_chart_time.Clear();
                }
                Msg(labelItem, panelItem, "项目" + xysj_item.ToString(), true);
                Msg(labelTs, panelTs, "等待开始", true);
                // Each wait loop polls every 100 ms and exits as soon as workstate holds any other
                // value, not necessarily the next state in sequence.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.XYSJHX_0)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "加速中", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.XYSJHX_1)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "减速", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.XYSJHX_2)
                {
                    Thread.Sleep(100);
                }
                // 初负荷段：记录至切换车速
                Msg(labelTs, panelTs, "初负荷", true);
                // starttime marks the first moment state 3 is observed; initial-load sample times
                // are counted from here.
                DateTime starttime = DateTime.Now;
                // Samples are taken about every 10 ms plus loop overhead, so the spacing between
                // entries in xysj_time_list is not exact.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.XYSJHX_3)
                {
                    int ms = (int)(DateTime.Now - starttime).TotalMilliseconds;
                    xysj_force_list.Add(igbt.igbt.realdata.force);
                    xysj_speed_list.Add(igbt.igbt.realdata.speed);
                    xysj_power_list.Add(igbt.igbt.realdata.thp);
                    xysj_IHP_list.Add(igbt.igbt.realdata.ihp);
                    xysj_PLHP_list.Add(igbt.igbt.realdata.plhp);
                    xysj_time_list.Add(ms);
                    xysj_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    xysj_Status_list.Add("初负荷");
                    lock (lock_showxysj)
                    {
                        xysj_chart_force.Add(igbt.igbt.realdata.force);
                        // The chart time axis is in seconds, while xysj_time_list stores
                        // milliseconds.
                        xysj_chart_time.Add(ms * 0.001);
                    }
                    Thread.Sleep(10);
                }
                // 末负荷段：时间从切换时刻起算（ms）
                Msg(labelTs, panelTs, "末负荷", true);
                // switchtime marks the first observation of state 4. xysj_time_list2 counts
                // milliseconds from here, and the response and settling times below are read from
                // it.
                DateTime switchtime = DateTime.Now;
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.XYSJHX_4)
                {
                    int ms = (int)(DateTime.Now - switchtime).TotalMilliseconds;
                    xysj_force_list2.Add(igbt.igbt.realdata.force);
                    xysj_speed_list2.Add(igbt.igbt.realdata.speed);
                    xysj_power_list2.Add(igbt.igbt.realdata.thp);
                    xysj_IHP_list2.Add(igbt.igbt.realdata.ihp);
                    xysj_PLHP_list2.Add(igbt.igbt.realdata.plhp);
                    xysj_time_list2.Add(ms);
                    xysj_Time_list2.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    xysj_Status_list2.Add("末负荷");
                    lock (lock_showxysj)
                    {
                        xysj_chart_force.Add(igbt.igbt.realdata.force);
                        // Final-load chart points are offset by the length of the initial-load
                        // phase so the curve continues without a jump. For example, a 2.5 s first
                        // phase and a sample 120 ms after the switch plot at 2.62 s.
                        xysj_chart_time.Add((switchtime - starttime).TotalSeconds + ms * 0.001);
                    }
                    Thread.Sleep(10);
                }
                Msg(labelTs, panelTs, "等待滚筒停止", true);
                // Results are computed only when both phases produced at least one sample;
                // otherwise the result text boxes keep their previous content.
                if (xysj_force_list.Count > 0 && xysj_force_list2.Count > 0)
                {
                    // 切换车速、切换前后的力与功率；响应时间为力走完切换量的90%/95%所用时间，稳定时间为力进入末负荷±2%后不再离开的时间，最大力取响应之后
                    xysj_speed = Math.Round(xysj_speed_list2[0], 1);
                    // The start force is the last initial-load sample and the end force is the
                    // last final-load sample, so the step is measured between the two phase ends.
                    xysj_startforce = xysj_force_list[xysj_force_list.Count - 1];
                    xysj_endforce = xysj_force_list2[xysj_force_list2.Count - 1];
                    // Power is force × speed / 3600 using the switch speed. For example, 1800 at
                    // 40.0 gives 20.0.
                    xysj_startpower = xysj_startforce * xysj_speed / 3600;
                    xysj_endpower = xysj_endforce * xysj_speed / 3600;
                    // This is the force 90% of the way through the step; for example, a step from
                    // 1000 to 2000 gives 1900.
                    xysj_xyforce = xysj_startforce + 0.9 * (xysj_endforce - xysj_startforce);
                    // The value -1 means the threshold has not been reached yet. The response
                    // times stay -1 if the normalized rate never reaches 0.9 or 0.95, while
                    // settling time and maximum force start from 0.
                    xysj_xysj90 = -1;
                    xysj_xysj = -1;
                    xysj_wdsj = 0;
                    xysj_maxfxz = 0;
                    for (int i = 0; i < xysj_force_list2.Count; i++)
                    {
                        // rate is the fraction of the step completed and works in either
                        // direction. For a step from 1000 to 2000, a sample of 1960 gives 0.96.
                        // For a step from 2000 to 1000, a sample of 1040 gives −960 / −1000 =
                        // 0.96. Both cases pass the 0.9 and 0.95 thresholds.
                        double rate = (xysj_force_list2[i] - xysj_startforce) / (xysj_endforce - xysj_startforce);
                        if (xysj_xysj90 < 0 && rate >= 0.9) xysj_xysj90 = xysj_time_list2[i];
                        if (xysj_xysj < 0 && rate >= 0.95) xysj_xysj = xysj_time_list2[i];
                        // Every sample outside ±2% of the end force moves the settling time to the
                        // next sample's time, so the final value is when the force last re-entered
                        // the band. For example, with an end force of 2000 (band ±40), if index 12
                        // is the last sample outside, wdsj becomes time_list2[13]. If the last
                        // sample is itself outside, its own time is used.
                        if (Math.Abs(xysj_force_list2[i] - xysj_endforce) > 0.02 * xysj_endforce) xysj_wdsj = i + 1 < xysj_time_list2.Count ? xysj_time_list2[i + 1] : xysj_time_list2[i];
                        // The maximum is taken only from the 90% point onward, so values before
                        // the response point do not count.
                        if (xysj_xysj90 >= 0 && xysj_force_list2[i] > xysj_maxfxz) xysj_maxfxz = xysj_force_list2[i];
                    }
                    // The maximum force is expressed as a percentage of the end force. For
                    // example, 2080 against 2000 gives 104.0, which passes the ≤105 limit.
                    double maxforcerate = Math.Round(xysj_maxfxz * 100 / xysj_endforce, 1);
                    // The 300 ms and 600 ms limits here are the same values saved later as xysjxz
                    // and wdsjxz.
                    setControltText(textBoxXysj_xysj, xysj_xysj.ToString("0"));
                    setControltText(textBoxXysj_xysjpd, xysj_xysj <= 300 ? "合格" : "不合格");
                    setControltText(textBoxXysj_wdsj, xysj_wdsj.ToString("0"));
                    setControltText(textBoxXysj_wdsjpd, xysj_wdsj <= 600 ? "合格" : "不合格");
                    setControltText(textBoxXysj_maxf, xysj_maxfxz.ToString("0"));
                    setControltText(textBoxXysj_maxforcerate, maxforcerate.ToString("0.0"));
                    setControltText(textBoxXysj_maxfpd, maxforcerate <= 105 ? "合格" : "不合格");
                    // The 90% response time is only displayed in the item label; it is not saved
                    // with the results.
                    Msg(labelItem, panelItem, "90%响应时间" + xysj_xysj90.ToString("0") + "ms", true);
                }
                // The thread waits out state 14, during which the roller is stopping, before
                // leaving calibration and re-enabling the controls disabled at start.
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.XYSJHX_14)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "测试结束", true);
                igbt.igbt.exitCalibration();
                setControlEnable(listBox1, true);
                setControlEnable(comboBoxXysj_xh, true);
                setControlEnable(dataGridViewXysj, true);
                setControlEnable(buttonXysj_start, true);
                setControlEnable(buttonLiftUp, true);
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXysj_savedata_Click(object sender, EventArgs e)
        {
            // Only combo indices 0 and 2 can be saved; the table comment at the start handler
            // names index 2 as GB3847.
            if (comboBoxXysj_xh.SelectedIndex == 0 || comboBoxXysj_xh.SelectedIndex == 2)
            {
                // The response-time text box is filled only by thread_xysj_process, so an empty
                // box means no completed run produced results.
                if (textBoxXysj_xysj.Text != "")
                {
                    //保存测试数据
                    if (jsgl_speed_list != null)
                    {
                        //保存CSV格式
                        DataTable dt = new DataTable();
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("Torque");
                        dt.Columns.Add("Velocity");
                        dt.Columns.Add("Power");
                        dt.Columns.Add("Force");
                        dt.Columns.Add("Time");
                        dt.Columns.Add("IHP");
                        dt.Columns.Add("PLHP");
                        dt.Columns.Add("Status");
                        DataRow dr = null;
                        // Writing the CSV depends on jsgl_speed_list not being null, but the rows
                        // themselves come from the two xysj list sets, initial load first.
                        for (int i = 0; i < xysj_force_list.Count; i++)
                        {
                            dr = dt.NewRow();
                            dr["TimeCount"] = i.ToString();
                            dr["Torque"] = xysj_force_list[i].ToString("0");
                            dr["Velocity"] = xysj_speed_list[i].ToString("0.00");
                            dr["Power"] = xysj_power_list[i].ToString("0.00");
                            dr["Force"] = xysj_force_list[i].ToString("0");
                            dr["IHP"] = xysj_IHP_list[i].ToString("0.00");
                            dr["PLHP"] = xysj_PLHP_list[i].ToString("0.00");
                            dr["Time"] = xysj_Time_list[i];
                            dr["Status"] = xysj_Status_list[i];
                            dt.Rows.Add(dr);
                        }
                        // Final-load rows follow the initial-load rows. TimeCount restarts at 0
                        // for them, and the Status column ("初负荷" or "末负荷") tells the two phases
                        // apart.
                        for (int i = 0; i < xysj_force_list2.Count; i++)
                        {
                            dr = dt.NewRow();
                            dr["TimeCount"] = i.ToString();
                            dr["Torque"] = xysj_force_list2[i].ToString("0");
                            dr["Velocity"] = xysj_speed_list2[i].ToString("0.00");
                            dr["Power"] = xysj_power_list2[i].ToString("0.00");
                            dr["Force"] = xysj_force_list2[i].ToString("0");
                            dr["IHP"] = xysj_IHP_list2[i].ToString("0.00");
                            dr["PLHP"] = xysj_PLHP_list2[i].ToString("0.00");
                            dr["Time"] = xysj_Time_list2[i];
                            dr["Status"] = xysj_Status_list2[i];
                            dt.Rows.Add(dr);
                        }
                        // This is a fixed path, overwritten on each save.
                        csvwriter.SaveCSV(dt, "C:/jcdatatxt/Xysj.csv");
                    }
                    xysjdata = new xysjData();
                    // Speed, forces and powers come from the fields the thread computed, while
                    // response time, settling time, maximum force and its verdict come from the
                    // text boxes the thread filled.
                    xysjdata.Sd = xysj_speed.ToString();
                    xysjdata.StartForce = xysj_startforce.ToString("0");
                    xysjdata.EndForce = xysj_endforce.ToString("0");
                    xysjdata.StartPower = xysj_startpower.ToString("0.0");
                    xysjdata.EndPower = xysj_endpower.ToString("0.0");
                    xysjdata.XyTime = textBoxXysj_xysj.Text;
                    xysjdata.WdTime = textBoxXysj_wdsj.Text;
                    // lx stores the item number computed in buttonXysj_start_Click.
                    xysjdata.lx = xysj_item.ToString();
                    // Only exactly "不合格" counts as a fail; any other text, including an empty box,
                    // is saved as "合格".
                    xysjdata.xysjpd = textBoxXysj_xysjpd.Text == "不合格" ? "不合格" : "合格";
                    xysjdata.wdsjpd = textBoxXysj_wdsjpd.Text == "不合格" ? "不合格" : "合格";
                    xysjdata.maxforce = textBoxXysj_maxf.Text;
                    // maxforcexz receives xysj_maxfxz, the maximum force itself, with default
                    // formatting, whereas maxforce holds the text box value rounded to an integer.
                    xysjdata.maxforcexz = xysj_maxfxz.ToString();
                    xysjdata.maxfpd = textBoxXysj_maxfpd.Text;
                    // These fixed limits match the thresholds used to judge the results in
                    // thread_xysj_process.
                    xysjdata.xysjxz = "300";
                    xysjdata.wdsjxz = "600";
                    // The overall result fails if any one of the three verdicts fails.
                    xysjdata.Bdjg = (xysjdata.xysjpd == "不合格" || xysjdata.wdsjpd == "不合格" || xysjdata.maxfpd == "不合格")?"不合格":"合格";
                    // A new xysjControl is created for each save, and its writeBzGlideIni method
                    // writes the response-time record.
                    xysjControl xysjcontrol = new xysjControl();
                    xysjcontrol.writeBzGlideIni(xysjdata);
                    MessageBox.Show("保存成功");
                }
                else
                    MessageBox.Show("保存失败，请先完成测试");
            }
            else
            {
                // Reached for index 1 or when no test type is selected.
                MessageBox.Show("保存失败，请选择GB3847或者GB18285进行测试");
            }
        }

        #endregion
    }
}
