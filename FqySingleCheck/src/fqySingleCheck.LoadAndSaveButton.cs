/*
 * Shows live analyser readings on this form, starts a zero-check routine, and saves finished check
 * results for three stages: zero, high gas and low gas. On load the form initialises equipment,
 * may start a background reading thread, and starts a UI timer that copies the shared
 * fxy_realdata_* fields onto labels. The zero button hands work to zero_process on its own thread,
 * guarded by the shared isBusy flag. The save handler writes each stage's sampled rows (the Z_, H_
 * and L_ lists) to CSV and its result fields to an INI file through analysismeterini. Each stage
 * is saved only when its judgement box is non-empty and its hassaved_* flag is false.
 */
using Exhaust;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using carinfor;
using CSVcontrol;

namespace FqySingleCheck
{
    public partial class fqySingleCheck : Form
    {
        private void fqySingleCheck_Load(object sender, EventArgs e)
        {
            // Both init calls run before the null test below, so the test sees whatever fla_502
            // and fla_501 hold after initialisation.
            initEquipment();
            initFqy();
            // The reading thread starts only if at least one of the two fields is non-null. The
            // timer starts either way, so the labels still refresh and show the current field
            // values even with no device.
            if (fla_502 != null || fla_501 != null)
            {
                // A background thread, so it ends with the program when the form closes.
                Thread th_Meter = new Thread(new ThreadStart(Fq_Detect));
                th_Meter.IsBackground = true;
                th_Meter.Start();
            }
            // The timer is started last, after the reading thread, so its ticks only read fields
            // that the init calls and the thread have had a chance to set.
            timer1.Start();
        }
        
        /// <summary>
        /// On each tick the handler reads the live fxy_realdata_* fields, which the background
        /// thread may be writing, and shows them as text.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // CO, CO2 and O2 use two decimals, HC, NO and NO2 are whole numbers, and PEF uses
            // three decimals. For example, an HC reading of 123.6 shows as "124".
            Msg(labelFxy_CO, panelFxy_CO, fxy_realdata_CO.ToString("0.00"), false);
            Msg(labelFxy_CO2, panelFxy_CO2, fxy_realdata_CO2.ToString("0.00"), false);
            Msg(labelFxy_O2, panelFxy_O2, fxy_realdata_O2.ToString("0.00"), false);
            Msg(labelFxy_HC, panelFxy_HC, fxy_realdata_HC.ToString("0"), false);
            Msg(labelFxy_NO, panelFxy_NO, fxy_realdata_NO.ToString("0"), false);
            Msg(labelFxy_NO2, panelFxy_NO2, fxy_realdata_NO2.ToString("0"), false);
            Msg(labelFxy_PEF, panelFxy_PEF, fxy_realdata_pef.ToString("0.000"), false);
            //实时显示时间
            labelDateTime.Text = "当前时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Starts the zero-check routine. isBusy is tested and set on the UI thread, so a second
        /// click of any handler that checks the flag is refused while it stays true.
        /// </summary>
        private void buttonZero_Click(object sender, EventArgs e)
        {
            if (isBusy)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
                return;
            }
            // This handler never clears isBusy or re-enables the buttons. Both stay as set here
            // until other code changes them.
            isBusy = true;
            setControlEnable(buttonStart, false);
            setControlEnable(buttonZero, false);
            setControlEnable(buttonHigh, false);
            setControlEnable(buttonLow, false);
            // th_zero keeps the default IsBackground of false, unlike the reading thread. It is a
            // foreground thread and keeps the process running until zero_process returns.
            th_zero = new Thread(new ThreadStart(zero_process));
            th_zero.Start();
        }

        /// <summary>
        /// Each of the three calibration or check buttons only sets isCali to true. Any work that
        /// follows depends on code that reads the flag.
        /// </summary>
        private void buttonO2_cali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }

        private void buttonFxy_cali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }

        private void buttonFxy_check_Click(object sender, EventArgs e)
        {
            isCali = true;
        }

        /// <summary>
        /// Saves up to three stages in the fixed order zero, high, low, and collects a success line
        /// for each stage saved. A stage runs only if its judgement text box is non-empty and its
        /// hassaved_* flag is false, so a second click skips stages already written.
        /// </summary>
        private void buttonSavedata_Click(object sender, EventArgs e)
        {
            // A single try covers all three stages. If a parse or index error occurs in a later
            // stage, the earlier stages are already written and flagged as saved, and only the
            // error message is shown.
            try
            {
                string info = "";
                // The zero stage is keyed on the O2 judgement box. The success line is added
                // before any write, so if a write fails the exception message is shown instead of
                // this text.
                if (this.textBoxO2pd.Text != "" && !hassaved_zero)
                {//零点分析仪
                    #region 保存零点测量数据
                    info += "保存零点检查结果成功.\r\n";
                    //保存数据
                    if (Z_fqy_Time_list.Count > 0)
                    {
                        // The CSV is built only when samples exist. With an empty time list, the
                        // INI below is still written.
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Time");
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("HC");//"HC\r\n(10^-6)"
                        dt.Columns.Add("CO");//CO\r\n(%)
                        dt.Columns.Add("CO2");//CO2\r\n(%)
                        dt.Columns.Add("O2");//O2\r\n(%)
                        dt.Columns.Add("NO");//NO\r\n(10^-6)
                        dt.Columns.Add("NO2");//NO2\r\n(10^-6)
                        dt.Columns.Add("PEF");//PEF
                        dt.Columns.Add("Status");//状态
                        DataRow newrow = null;
                        // The loop runs over the count of the time list and indexes every other Z_
                        // list with the same i. Each list must be at least as long as the time
                        // list, or an out-of-range exception ends the save.
                        for (int i = 0; i < Z_fqy_Time_list.Count; i++)
                        {
                            newrow = dt.NewRow();
                            newrow["Time"] = Z_fqy_Time_list[i];
                            // TimeCount is the zero-based row index, not a value taken from the
                            // samples.
                            newrow["TimeCount"] = i.ToString();
                            newrow["HC"] = Z_fqy_HC_list[i].ToString("0");//"HC\r\n(10^-6)"
                            newrow["CO"] = Z_fqy_CO_list[i].ToString("0.00");//CO\r\n(%)
                            newrow["CO2"] = Z_fqy_CO2_list[i].ToString("0.00");//CO2\r\n(%)
                            newrow["NO"] = Z_fqy_NO_list[i].ToString("0");//NO\r\n(10^-6)
                            newrow["NO2"] = Z_fqy_NO2_list[i].ToString("0");//NO2\r\n(10^-6)
                            newrow["O2"] = Z_fqy_O2_list[i].ToString("0.00");//O2\r\n(%)
                            newrow["PEF"] = Z_fqy_pef_list[i].ToString("0.000");//PEF
                            newrow["Status"] = Z_fqy_Status_list[i];//状态
                            dt.Rows.Add(newrow);
                        }
                        // Each stage writes to its own fixed path, so zero, high and low rows go
                        // to separate files.
                        csvwriter.SaveCSV(dt, "C:/jcdatatxt/fqyddjcdataZ.csv");
                    }
                    //保存分析仪数据
                    analysismeterInidata data = new analysismeterInidata();
                    data.BqNo = fqyconfigdata.BqNO_zero;
                    // For the zero stage, every gas field except O2 is written as zero or an empty
                    // string, and lx is "1". The high and low stages use lx "0".
                    data.Pef = "0";
                    data.c3h8 = "0";
                    data.Cobz = 0;
                    data.Coclz = 0;
                    data.Co2bz = 0;
                    data.Co2clz = 0;
                    data.Nobz = 0;
                    data.Noclz = 0;
                    data.No2bz = 0;
                    data.No2clz = 0;
                    data.Hcbz = 0;
                    data.Hcclz = 0;
                    data.lx = "1";
                    // The O2 values are copied as raw text, with no parsing, so this section never
                    // throws on them.
                    data.o2bz = textBoxO2_bzz.Text;
                    data.o2clz = textBoxO2_clz.Text;
                    // Takes the text before the first '%'. For example, "2.5%,0.1" gives "2.5".
                    // Text with no '%' is copied whole.
                    data.o2pc = textBoxO2_wc.Text.Split('%')[0];//k值，百分比表示
                    // Takes the second comma-separated field, so "2.5%,0.1" gives "0.1". If there
                    // is no comma, index 1 does not exist and the exception is reported by the
                    // catch.
                    data.o2abswc = textBoxO2_wc.Text.Split(',')[1];//偏差 out - in
                    data.o2pd = textBoxO2pd.Text;
                    data.o2absxz = "0.1";
                    data.o2relxz = "";

                    // The same limit strings appear in all three stages. A change to one limit has
                    // to be made in each section to keep the files consistent.
                    data.hcabsxz = "4";
                    data.hcrelxz = "3.0";
                    data.coabsxz = "0.02";
                    data.corelxz = "3.0";
                    data.co2absxz = "0.3";
                    data.co2relxz = "3.0";
                    data.noabsxz = "25";
                    data.norelxz = "4.0";
                    data.no2absxz = "25";
                    data.no2relxz = "4.0";

                    data.Jzds = 4;
                    data.Gdjz = "1";
                    // Bzsm is a timestamp followed by a comma. The high and low stages append
                    // their PEF value after the comma.
                    data.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ",";

                    data.Copc = "";
                    data.Co2pc = "";
                    data.Hcpc = "";
                    data.Nopc = "";
                    data.No2pc = "";
                    data.coabswc = "";
                    data.co2abswc = "";
                    data.hcabswc = "";
                    data.noabswc = "";
                    data.no2abswc = "";
                    data.copd = "";
                    data.co2pd = "";
                    data.hcpd = "";
                    data.nopd = "";
                    data.no2pd = "";
                    // For the zero stage, the overall result is the O2 judgement text itself, not
                    // a combined test.
                    data.Bdjg = textBoxO2pd.Text;
                    // zerostarttime is read here as it stands. The start time comes from the
                    // shared field, not from the moment of saving.
                    data.Starttime = zerostarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    analysismeterini.writeanalysismeterIni(data, "fxyzero.ini");
                    // The flag is set only after the INI write returns. A failing write leaves it
                    // false, so the stage is tried again on the next click.
                    hassaved_zero = true;
                    #endregion
                }
                // The high stage is keyed on the HC judgement box. Its samples go to the H_ lists
                // and its INI goes to a separate file.
                if (this.textBoxCaliHCpd.Text != ""&& !hassaved_high)
                {//高气点检查结果
                    #region 保存高气点测量数据
                    info += "保存高气检查结果成功.\r\n";
                    //保存数据
                    if (H_fqy_Time_list.Count > 0)
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Time");
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("HC");//"HC\r\n(10^-6)"
                        dt.Columns.Add("CO");//CO\r\n(%)
                        dt.Columns.Add("CO2");//CO2\r\n(%)
                        dt.Columns.Add("O2");//O2\r\n(%)
                        dt.Columns.Add("NO");//NO\r\n(10^-6)
                        dt.Columns.Add("NO2");//NO2\r\n(10^-6)
                        dt.Columns.Add("PEF");//PEF
                        dt.Columns.Add("Status");//状态
                        DataRow newrow = null;
                        for (int i = 0; i < H_fqy_Time_list.Count; i++)
                        {
                            newrow = dt.NewRow();
                            newrow["Time"] = H_fqy_Time_list[i];
                            newrow["TimeCount"] = i.ToString();
                            newrow["HC"] = H_fqy_HC_list[i].ToString("0");//"HC\r\n(10^-6)"
                            newrow["CO"] = H_fqy_CO_list[i].ToString("0.00");//CO\r\n(%)
                            newrow["CO2"] = H_fqy_CO2_list[i].ToString("0.00");//CO2\r\n(%)
                            newrow["NO"] = H_fqy_NO_list[i].ToString("0");//NO\r\n(10^-6)
                            newrow["NO2"] = H_fqy_NO2_list[i].ToString("0");//NO2\r\n(10^-6)
                            newrow["O2"] = H_fqy_O2_list[i].ToString("0.00");//O2\r\n(%)
                            newrow["PEF"] = H_fqy_pef_list[i].ToString("0.000");//PEF
                            newrow["Status"] = H_fqy_Status_list[i];//状态
                            dt.Rows.Add(newrow);
                        }
                        csvwriter.SaveCSV(dt, "C:/jcdatatxt/fqyddjcdataH.csv");
                    }
                    //保存分析仪数据
                    analysismeterInidata data = new analysismeterInidata();
                    data.BqNo = fqyconfigdata.BqNO_high;
                    data.Pef = textBoxFxy_calipef.Text;
                    data.c3h8 = textBoxFxy_caliC3H8.Text;
                    // float.Parse uses the current culture. Empty or non-numeric text throws, and
                    // the catch below reports it. CO and CO2 keep their decimals.
                    data.Cobz = float.Parse(textBoxFxy_caliCO.Text.Trim());
                    data.Coclz = float.Parse(textBoxFxy_caliCO_clz.Text.Trim());
                    data.Co2bz = float.Parse(textBoxFxy_caliCO2.Text.Trim());
                    data.Co2clz = float.Parse(textBoxFxy_caliCO2_clz.Text.Trim());
                    // NO, NO2 and HC values are parsed as double and rounded to whole numbers.
                    // Math.Round defaults to rounding halves to even, so 305.5 gives 306 and 304.5
                    // gives 304.
                    data.Nobz = (float)Math.Round(double.Parse(textBoxFxy_caliNO.Text.Trim()));
                    data.Noclz = (float)Math.Round(double.Parse(textBoxFxy_caliNO_clz.Text.Trim()));
                    data.No2bz = (float)Math.Round(double.Parse(textBoxFxy_caliNO2.Text.Trim()));
                    data.No2clz = (float)Math.Round(double.Parse(textBoxFxy_caliNO2_clz.Text.Trim()));
                    // The HC value is the C3H8 value times PEF, rounded. For example, 200 times
                    // 0.500 gives 100, and 201 times 0.5 gives 100.5, which rounds to 100.
                    data.Hcbz = (float)Math.Round(double.Parse(textBoxFxy_caliC3H8.Text.Trim()) * double.Parse(textBoxFxy_calipef.Text.Trim()));
                    data.Hcclz = (float)Math.Round(double.Parse(textBoxFxy_caliHC_clz.Text.Trim()));
                    data.lx = "0";
                    data.o2bz = "";
                    data.o2clz = "";
                    data.o2pc = "";
                    data.o2abswc = "";
                    data.o2pd = "";

                    data.hcabsxz = "4";
                    data.hcrelxz = "3.0";
                    data.coabsxz = "0.02";
                    data.corelxz = "3.0";
                    data.co2absxz = "0.3";
                    data.co2relxz = "3.0";
                    data.noabsxz = "25";
                    data.norelxz = "4.0";
                    data.no2absxz = "25";
                    data.no2relxz = "4.0";

                    data.Jzds = 4;
                    data.Gdjz = "1";
                    // The PEF text is parsed and printed back as a float, so "0.500" appears as
                    // "0.5" after the comma.
                    data.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(textBoxFxy_calipef.Text.Trim());
                    // Each error box is split twice. The part before '%' goes to the *pc field,
                    // and the part after the first comma goes to the *abswc field.
                    data.Copc = textBoxFxy_caliCO_wc.Text.Split('%')[0];//k值，百分比表示
                    data.Co2pc = textBoxFxy_caliCO2_wc.Text.Split('%')[0];
                    data.Hcpc = textBoxFxy_caliHC_wc.Text.Split('%')[0];
                    data.Nopc = textBoxFxy_caliNO_wc.Text.Split('%')[0];
                    data.No2pc = textBoxFxy_caliNO2_wc.Text.Split('%')[0];
                    data.coabswc = textBoxFxy_caliCO_wc.Text.Split(',')[1];//偏差 out - in
                    data.co2abswc = textBoxFxy_caliCO2_wc.Text.Split(',')[1];
                    data.hcabswc = textBoxFxy_caliHC_wc.Text.Split(',')[1];
                    data.noabswc = textBoxFxy_caliNO_wc.Text.Split(',')[1];
                    data.no2abswc = textBoxFxy_caliNO2_wc.Text.Split(',')[1];
                    data.copd = textBoxCaliCOpd.Text;
                    data.co2pd = textBoxCaliCO2pd.Text;
                    data.hcpd = textBoxCaliHCpd.Text;
                    data.nopd = textBoxCaliNOpd.Text;
                    data.no2pd = textBoxCaliNO2pd.Text;
                    // The result is "合格" only if all five gas judgements equal that exact text.
                    // Any other value, including an empty box, gives "不合格".
                    if (data.copd == "合格" && 
                        data.co2pd == "合格" && 
                        data.hcpd == "合格" && 
                        data.nopd == "合格"&&
                        data.no2pd=="合格")
                    {
                        data.Bdjg = "合格";
                    }
                    else
                    {
                        data.Bdjg = "不合格";
                    }

                    data.Starttime = highstarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    // The T90, T95, T10 and T5 boxes for HC, NO, CO and CO2 must hold numbers, or
                    // the save throws. Only the NO2 boxes accept empty text, which is stored as 0.
                    data.T90HC = double.Parse(textBoxT90HC.Text);
                    data.T90NO = double.Parse(textBoxT90NO.Text);
                    data.T90NO2 = textBoxT90NO2.Text == "" ? 0 : double.Parse(textBoxT90NO2.Text);
                    data.T90CO = double.Parse(textBoxT90CO.Text);
                    data.T90CO2 = double.Parse(textBoxT90CO2.Text);

                    data.T95HC = double.Parse(textBoxT95HC.Text);
                    data.T95NO = double.Parse(textBoxT95NO.Text);
                    data.T95NO2 = textBoxT95NO2.Text == "" ? 0 : double.Parse(textBoxT95NO2.Text);
                    data.T95CO = double.Parse(textBoxT95CO.Text);
                    data.T95CO2 = double.Parse(textBoxT95CO2.Text);

                    data.T10HC = double.Parse(textBoxT10HC.Text);
                    data.T10NO = double.Parse(textBoxT10NO.Text);
                    data.T10NO2 = textBoxT10NO2.Text == "" ? 0 : double.Parse(textBoxT10NO2.Text);
                    data.T10CO = double.Parse(textBoxT10CO.Text);
                    data.T10CO2 = double.Parse(textBoxT10CO2.Text);

                    data.T5HC = double.Parse(textBoxT5HC.Text);
                    data.T5NO = double.Parse(textBoxT5NO.Text);
                    data.T5NO2 = textBoxT5NO2.Text == "" ? 0 : double.Parse(textBoxT5NO2.Text);
                    data.T5CO = double.Parse(textBoxT5CO.Text);
                    data.T5CO2 = double.Parse(textBoxT5CO2.Text);
                    // XYSJPD combines only the CO2, NO, CO and HC response judgements. It is "合格"
                    // only if all four equal that text, and the NO2 box is not checked.
                    data.XYSJPD = textBoxTCO2PD.Text == "合格"

                        && this.textBoxTNOPD.Text == "合格"

                        && textBoxTCOPD.Text == "合格"

                        && textBoxTHCPD.Text == "合格"
                        ? "合格" : "不合格";

                    // The text of labelXYSJ_TS is stored as shown on screen.
                    data.XYSJALARM = labelXYSJ_TS.Text;
                    analysismeterini.writeanalysismeterIni(data, "fxyhigh.ini");
                    hassaved_high = true;
                    #endregion
                }
                // The low stage is keyed on the low-check HC judgement box. It mirrors the high
                // stage but reads the check boxes and the L_ lists, with no response-time fields.
                if (this.textBoxCheckHCpd.Text != ""&& !hassaved_low)
                {
                    #region 保存低气检查数据
                    info += "保存低气检查结果成功.\r\n";
                    //保存数据
                    if (L_fqy_Time_list.Count > 0)
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Time");
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("HC");//"HC\r\n(10^-6)"
                        dt.Columns.Add("CO");//CO\r\n(%)
                        dt.Columns.Add("CO2");//CO2\r\n(%)
                        dt.Columns.Add("O2");//O2\r\n(%)
                        dt.Columns.Add("NO");//NO\r\n(10^-6)
                        dt.Columns.Add("NO2");//NO2\r\n(10^-6)
                        dt.Columns.Add("PEF");//PEF
                        dt.Columns.Add("Status");//状态
                        DataRow newrow = null;
                        for (int i = 0; i < L_fqy_Time_list.Count; i++)
                        {
                            newrow = dt.NewRow();
                            newrow["Time"] = L_fqy_Time_list[i];
                            newrow["TimeCount"] = i.ToString();
                            newrow["HC"] = L_fqy_HC_list[i].ToString("0");//"HC\r\n(10^-6)"
                            newrow["CO"] = L_fqy_CO_list[i].ToString("0.00");//CO\r\n(%)
                            newrow["CO2"] = L_fqy_CO2_list[i].ToString("0.00");//CO2\r\n(%)
                            newrow["NO"] = L_fqy_NO_list[i].ToString("0");//NO\r\n(10^-6)
                            newrow["NO2"] = L_fqy_NO2_list[i].ToString("0");//NO2\r\n(10^-6)
                            newrow["O2"] = L_fqy_O2_list[i].ToString("0.00");//O2\r\n(%)
                            newrow["PEF"] = L_fqy_pef_list[i].ToString("0.000");//PEF
                            newrow["Status"] = L_fqy_Status_list[i];//状态
                            dt.Rows.Add(newrow);
                        }
                        // The low-stage CSV path has no stage suffix, unlike the zero and high
                        // files.
                        csvwriter.SaveCSV(dt, "C:/jcdatatxt/fqyddjcdata.csv");
                    }
                    //保存分析仪数据
                    analysismeterInidata data = new analysismeterInidata();
                    data.BqNo = fqyconfigdata.BqNO_low;
                    data.Pef = textBoxFxy_checkpef.Text;
                    data.c3h8 = textBoxFxy_checkC3H8_bzz.Text;
                    data.Cobz = float.Parse(textBoxFxy_checkCO_bzz.Text.Trim());
                    data.Coclz = float.Parse(textBoxFxy_checkCO_clz.Text.Trim());
                    data.Co2bz = float.Parse(textBoxFxy_checkCO2_bzz.Text.Trim());
                    data.Co2clz = float.Parse(textBoxFxy_checkCO2_clz.Text.Trim());
                    data.Nobz = (float)Math.Round(double.Parse(textBoxFxy_checkNO_bzz.Text.Trim()));
                    data.Noclz = (float)Math.Round(double.Parse(textBoxFxy_checkNO_clz.Text.Trim()));
                    data.No2bz = (float)Math.Round(double.Parse(textBoxFxy_checkNO2_bzz.Text.Trim()));
                    data.No2clz = (float)Math.Round(double.Parse(textBoxFxy_checkNO2_clz.Text.Trim()));
                    // Same product as the high stage: the C3H8 value times the check PEF, rounded
                    // half to even to a whole number.
                    data.Hcbz = (float)Math.Round(double.Parse(textBoxFxy_checkC3H8_bzz.Text.Trim()) * double.Parse(textBoxFxy_checkpef.Text.Trim()));
                    data.Hcclz = (float)Math.Round(double.Parse(textBoxFxy_checkHC_clz.Text.Trim()));
                    data.lx = "0";
                    data.o2bz = "";
                    data.o2clz = "";
                    data.o2pc = "";
                    data.o2abswc = "";
                    data.o2pd = "";

                    data.hcabsxz = "4";
                    data.hcrelxz = "3.0";
                    data.coabsxz = "0.02";
                    data.corelxz = "3.0";
                    data.co2absxz = "0.3";
                    data.co2relxz = "3.0";
                    data.noabsxz = "25";
                    data.norelxz = "4.0";
                    data.no2absxz = "25";
                    data.no2relxz = "4.0";

                    data.Jzds = 4;
                    data.Gdjz = "1";
                    // As in the high stage, the timestamp is followed by the check PEF, printed as
                    // a parsed float.
                    data.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(textBoxFxy_checkpef.Text.Trim());
                    data.Copc = textBoxFxy_wc_CO.Text.Split('%')[0];//k值，百分比表示
                    data.Co2pc = textBoxFxy_wc_CO2.Text.Split('%')[0];
                    data.Hcpc = textBoxFxy_wc_HC.Text.Split('%')[0];
                    data.Nopc = textBoxFxy_wc_NO.Text.Split('%')[0];
                    data.No2pc = textBoxFxy_wc_NO2.Text.Split('%')[0];
                    data.coabswc = textBoxFxy_wc_CO.Text.Split(',')[1];//偏差 out - in
                    data.co2abswc = textBoxFxy_wc_CO2.Text.Split(',')[1];
                    data.hcabswc = textBoxFxy_wc_HC.Text.Split(',')[1];
                    data.noabswc = textBoxFxy_wc_NO.Text.Split(',')[1];
                    data.no2abswc = textBoxFxy_wc_NO2.Text.Split(',')[1];
                    data.copd = textBoxCheckCOpd.Text;
                    data.co2pd = textBoxCheckCO2pd.Text;
                    data.hcpd = textBoxCheckHCpd.Text;
                    data.nopd = textBoxCheckNOpd.Text;
                    data.no2pd = textBoxCheckNO2pd.Text;
                    // Same five-way test as the high stage. One judgement that is not "合格",
                    // including an empty one, makes the result "不合格".
                    if (data.copd == "合格" && data.co2pd == "合格" && data.hcpd == "合格" && data.nopd == "合格" && data.no2pd == "合格")
                    {
                        data.Bdjg = "合格";
                    }
                    else
                    {
                        data.Bdjg = "不合格";
                    }

                    data.Starttime = lowstarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    // The flag below is set only if this write returns without throwing.
                    analysismeterini.writeanalysismeterIni(data, "fxylow.ini");
                    hassaved_low = true;
                    #endregion
                }
                // info stays empty when every stage was skipped, either because its judgement box
                // is empty or because it was already saved.
                if (info == "")
                    MessageBox.Show("没有可保存的结果，请先进行相关测试");
                else
                    MessageBox.Show(info);
            }
            catch (Exception ex)
            {
                // Parse, split-index and write failures all end up here. Stages saved before the
                // failure keep their hassaved_* flags set to true.
                MessageBox.Show("保存结果出错:" + ex.Message);
            }
        }

    }
}
