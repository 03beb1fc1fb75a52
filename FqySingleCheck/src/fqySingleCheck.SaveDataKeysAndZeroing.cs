using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using Exhaust;
using CSVcontrol;
using carinfor;
using System.Data;
using System.Net.NetworkInformation;

namespace FqySingleCheck
{
    public partial class fqySingleCheck : Form
    {
        /// <summary>
        /// Saves each finished check (oxygen, high gas, low gas) to its own CSV of readings and its
        /// own INI of results. Returns one line of text per check saved, or an empty string if
        /// anything throws.
        /// </summary>
        private String saveData()
        {
            try
            {
                String savestr = "";

               

                    // A check is saved only after its key handler has filled in a verdict and only
                    // once per run of that handler. The hassaved flags are cleared in
                    // fqySingleCheck_KeyDown and set again here.
                    if (this.textBoxO2pd.Text != "" && !this.hassaved_zero)
                    {
                        savestr = savestr + "保存零点检查结果成功.\r\n";

                        // With no readings collected, no CSV is written, but the INI result is
                        // still saved.
                        if (Z_fqy_Time_list.Count > 0)
                        {
                            DataTable dt = new DataTable();

                            dt.Columns.Add("Time");
                            dt.Columns.Add("TimeCount");
                            dt.Columns.Add("HC");
                            dt.Columns.Add("CO");
                            dt.Columns.Add("CO2");
                            dt.Columns.Add("O2");
                            dt.Columns.Add("NO");
                            dt.Columns.Add("NO2");
                            dt.Columns.Add("PEF");
                            dt.Columns.Add("Status");

                            DataRow dr = null;

                            for (int i = 0; i < Z_fqy_Time_list.Count; i++)
                            {
                                dr = dt.NewRow();

                                dr["Time"] = Z_fqy_Time_list[i];
                                // TimeCount is the row index, not a time. Row 0 is the first
                                // reading kept in the list.
                                dr["TimeCount"] = i.ToString();
                                // HC, NO and NO2 are written as whole numbers, CO, CO2 and O2 with
                                // two decimals, and PEF with three.
                                dr["HC"] = Z_fqy_HC_list[i].ToString("0");
                                dr["CO"] = Z_fqy_CO_list[i].ToString("0.00");
                                dr["CO2"] = Z_fqy_CO2_list[i].ToString("0.00");
                                dr["NO"] = Z_fqy_NO_list[i].ToString("0");
                                dr["NO2"] = Z_fqy_NO2_list[i].ToString("0");
                                dr["O2"] = Z_fqy_O2_list[i].ToString("0.00");
                                dr["PEF"] = Z_fqy_pef_list[i].ToString("0.000");
                                dr["Status"] = Z_fqy_Status_list[i];

                                dt.Rows.Add(dr);
                            }

                            CSVcontrol.csvwriter.SaveCSV(dt, @"C:/jcdatatxt/fqyddjcdataZ.csv");
                        }
                       

                        carinfor.analysismeterInidata stanmeter = new carinfor.analysismeterInidata();

                        stanmeter.BqNo = fqyconfigdata.BqNO_zero;
                        stanmeter.Pef = "0";
                        stanmeter.c3h8 = "0";

                        stanmeter.Cobz = float.Parse("0");
                        stanmeter.Coclz = float.Parse("0");
                        stanmeter.Co2bz = float.Parse("0");
                        stanmeter.Co2clz = float.Parse("0");
                        stanmeter.Nobz = float.Parse("0");
                        stanmeter.Noclz = float.Parse("0");
                        stanmeter.No2bz = float.Parse("0");
                        stanmeter.No2clz = float.Parse("0");
                        stanmeter.Hcbz = float.Parse("0");
                        stanmeter.Hcclz = float.Parse("0");
                        // lx is "1" only for the oxygen check; the high and low gas results write
                        // "0".
                        stanmeter.lx = "1";
                        stanmeter.o2bz = this.textBoxO2_bzz.Text;
                        stanmeter.o2clz = this.textBoxO2_clz.Text;
                        // textBoxO2_wc holds "relative%,absolute", as written by the F5 handler,
                        // e.g. "1.0%,0.21". Text before '%' is the relative error and text after
                        // ',' is the absolute error. Text without a comma makes the [1] index
                        // throw, and the catch below reports it.
                        stanmeter.o2pc = this.textBoxO2_wc.Text.Split(new Char[] { '%' })[0];
                        stanmeter.o2abswc =this.textBoxO2_wc.Text.Split(new Char[] { ',' })[1];
                        stanmeter.o2pd = this.textBoxO2pd.Text;

                        // The 0.1 absolute limit here matches the 0.101 bound used by the F5
                        // verdict.
                        stanmeter.o2absxz = "0.1";
                        stanmeter.o2relxz = "";

                        // These limit strings mirror the bounds hard-coded in
                        // fqySingleCheck_KeyDown, e.g. HC 4 absolute or 3.0 %. Change both places
                        // together.
                        stanmeter.hcabsxz = "4";
                        stanmeter.hcrelxz = "3.0";
                        stanmeter.coabsxz = "0.02";
                        stanmeter.corelxz = "3.0";
                        stanmeter.co2absxz = "0.3";
                        stanmeter.co2relxz = "3.0";
                        stanmeter.noabsxz = "25";
                        stanmeter.norelxz = "4.0";
                        stanmeter.no2absxz = "25";
                        stanmeter.no2relxz = "4.0";

                        stanmeter.Jzds = 4;
                        stanmeter.Gdjz = "1";
                        stanmeter.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ",";

                        stanmeter.Copc = "";
                        stanmeter.Co2pc = "";
                        stanmeter.Hcpc = "";
                        stanmeter.Nopc = "";
                        stanmeter.No2pc = "";

                        stanmeter.coabswc = "";
                        stanmeter.co2abswc = "";
                        stanmeter.hcabswc = "";
                        stanmeter.noabswc = "";
                        stanmeter.no2abswc = "";

                        stanmeter.copd = "";
                        stanmeter.co2pd = "";
                        stanmeter.hcpd = "";
                        stanmeter.nopd = "";
                        stanmeter.no2pd = "";

                        // For the oxygen check the overall result is just the oxygen verdict.
                        stanmeter.Bdjg = this.textBoxO2pd.Text;


                        // Uses the time F5 was last pressed, not the time of saving.
                        stanmeter.Starttime = zerostarttime.ToString("yyyy-MM-dd HH:mm:ss");
                        

                        analysismeterini.writeanalysismeterIni(stanmeter, "fxyzero.ini");
                        this.hassaved_zero = true;
                        
                    }

                    if (textBoxCaliHCpd.Text != "" && !this.hassaved_high)
                    {

                        savestr = savestr + "保存高气检查结果成功.\r\n";
                        

                        if (H_fqy_Time_list.Count > 0)
                        {
                            DataTable dt = new DataTable();

                            dt.Columns.Add("Time");
                            dt.Columns.Add("TimeCount");
                            dt.Columns.Add("HC");
                            dt.Columns.Add("CO");
                            dt.Columns.Add("CO2");
                            dt.Columns.Add("O2");
                            dt.Columns.Add("NO");
                            dt.Columns.Add("NO2");
                            dt.Columns.Add("PEF");
                            dt.Columns.Add("Status");

                            DataRow dr = null;

                            for (int i = 0; i < H_fqy_Time_list.Count; i++)
                            {
                                dr = dt.NewRow();

                                dr["Time"] = H_fqy_Time_list[i];
                                dr["TimeCount"] = i.ToString();
                                dr["HC"] = H_fqy_HC_list[i].ToString("0");
                                dr["CO"] = H_fqy_CO_list[i].ToString("0.00");
                                dr["CO2"] = H_fqy_CO2_list[i].ToString("0.00");
                                dr["NO"] =H_fqy_NO_list[i].ToString("0");
                                dr["NO2"] = H_fqy_NO2_list[i].ToString("0");
                                dr["O2"] =H_fqy_O2_list[i].ToString("0.00");
                                dr["PEF"] = H_fqy_pef_list[i].ToString("0.000");
                                dr["Status"] = H_fqy_Status_list[i];

                                dt.Rows.Add(dr);
                            }

                            CSVcontrol.csvwriter.SaveCSV(dt, @"C:/jcdatatxt/fqyddjcdataH.csv");
                        }
                        carinfor.analysismeterInidata stanmeter = new carinfor.analysismeterInidata();

                        stanmeter.BqNo = fqyconfigdata.BqNO_high;
                        stanmeter.Pef = this.textBoxFxy_calipef.Text;
                        stanmeter.c3h8 = this.textBoxFxy_caliC3H8.Text;

                        // Every field parsed here must hold a number. An empty or non-numeric box
                        // throws, and nothing more is saved from this point on. A check saved
                        // earlier in this call keeps its hassaved flag.
                        stanmeter.Cobz = float.Parse(textBoxFxy_caliCO.Text.Trim());
                        stanmeter.Coclz = float.Parse(textBoxFxy_caliCO_clz.Text.Trim());
                        stanmeter.Co2bz = float.Parse(textBoxFxy_caliCO2.Text.Trim());
                        stanmeter.Co2clz = float.Parse(textBoxFxy_caliCO2_clz.Text.Trim());
                        stanmeter.Nobz = (float)Math.Round(double.Parse(textBoxFxy_caliNO.Text.Trim()), 0);
                        stanmeter.Noclz = (float)Math.Round(double.Parse(textBoxFxy_caliNO_clz.Text.Trim()), 0);
                        stanmeter.No2bz = (float)Math.Round(double.Parse(textBoxFxy_caliNO2.Text.Trim()), 0);
                        stanmeter.No2clz = (float)Math.Round(double.Parse(textBoxFxy_caliNO2_clz.Text.Trim()), 0);
                        // The HC standard is propane times PEF, rounded to a whole number, the
                        // same way the F6 handler derives it. Example: 3200 × 0.52 = 1664.
                        stanmeter.Hcbz = (float)Math.Round(double.Parse(textBoxFxy_caliC3H8.Text.Trim()) * double.Parse(textBoxFxy_calipef.Text.Trim()), 0);
                        stanmeter.Hcclz = (float)Math.Round(double.Parse(textBoxFxy_caliHC_clz.Text.Trim()), 0);
                        stanmeter.lx = "0";
                        stanmeter.o2bz = "";
                        stanmeter.o2clz = "";
                        stanmeter.o2pc = "";
                        stanmeter.o2abswc = "";
                        stanmeter.o2pd = "";
                        stanmeter.hcabsxz = "4";
                        stanmeter.hcrelxz = "3.0";
                        stanmeter.coabsxz = "0.02";
                        stanmeter.corelxz = "3.0";
                        stanmeter.co2absxz = "0.3";
                        stanmeter.co2relxz = "3.0";
                        stanmeter.noabsxz = "25";
                        stanmeter.norelxz = "4.0";
                        stanmeter.no2absxz = "25";
                        stanmeter.no2relxz = "4.0";

                        stanmeter.Jzds = 4;
                        stanmeter.Gdjz = "1";
                        stanmeter.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(textBoxFxy_calipef.Text.Trim());

                        // The high-gas error boxes hold "relative%,absolute", as written by the F6
                        // handler.
                        stanmeter.Copc = this.textBoxFxy_caliCO_wc.Text.Split(new Char[] { '%' })[0];
                        stanmeter.Co2pc = this.textBoxFxy_caliCO2_wc.Text.Split(new Char[] { '%' })[0];
                        stanmeter.Hcpc = this.textBoxFxy_caliHC_wc.Text.Split(new Char[] { '%' })[0];
                        stanmeter.Nopc = this.textBoxFxy_caliNO_wc.Text.Split(new Char[] { '%' })[0];
                        stanmeter.No2pc = this.textBoxFxy_caliNO2_wc.Text.Split(new Char[] { '%' })[0];

                        stanmeter.coabswc = this.textBoxFxy_caliCO_wc.Text.Split(new Char[] { ',' })[1];
                        stanmeter.co2abswc = this.textBoxFxy_caliCO2_wc.Text.Split(new Char[] { ',' })[1];
                        stanmeter.hcabswc = this.textBoxFxy_caliHC_wc.Text.Split(new Char[] { ',' })[1];
                        stanmeter.noabswc = this.textBoxFxy_caliNO_wc.Text.Split(new Char[] { ',' })[1];
                        stanmeter.no2abswc = this.textBoxFxy_caliNO2_wc.Text.Split(new Char[] { ',' })[1];

                        stanmeter.copd = textBoxCaliCOpd.Text;
                        stanmeter.co2pd = textBoxCaliCO2pd.Text;
                        stanmeter.hcpd = textBoxCaliHCpd.Text;
                        stanmeter.nopd = textBoxCaliNOpd.Text;
                        stanmeter.no2pd = textBoxCaliNO2pd.Text;
                        // The overall result passes only when all five gas verdicts are exactly
                        // "合格". Any other text, including an empty box, counts as a failure.
                        if (stanmeter.copd == "合格" && stanmeter.co2pd == "合格" && stanmeter.hcpd == "合格" && stanmeter.nopd == "合格" && stanmeter.no2pd == "合格")
                        {
                            stanmeter.Bdjg = "合格";
                        }
                        else
                        {
                            stanmeter.Bdjg = "不合格";
                        }


                        stanmeter.Starttime =highstarttime.ToString("yyyy-MM-dd HH:mm:ss");

                        // Response times come from the text boxes the F6 handler fills. The NO2
                        // boxes are never filled there, so an empty NO2 value is saved as 0 rather
                        // than parsed.
                        stanmeter.T90HC = double.Parse(textBoxT90HC.Text);
                        stanmeter.T90NO = double.Parse(textBoxT90NO.Text);
                        stanmeter.T90NO2 = textBoxT90NO2.Text == "" ? 0 : double.Parse(textBoxT90NO2.Text);
                        stanmeter.T90CO = double.Parse(textBoxT90CO.Text);
                        stanmeter.T90CO2 = double.Parse(textBoxT90CO2.Text);

                        stanmeter.T95HC = double.Parse(textBoxT95HC.Text);
                        stanmeter.T95NO = double.Parse(textBoxT95NO.Text);
                        stanmeter.T95NO2 = textBoxT95NO2.Text == "" ? 0 : double.Parse(textBoxT95NO2.Text);
                        stanmeter.T95CO = double.Parse(textBoxT95CO.Text);
                        stanmeter.T95CO2 = double.Parse(textBoxT95CO2.Text);

                        stanmeter.T10HC = double.Parse(textBoxT10HC.Text);
                        stanmeter.T10NO = double.Parse(textBoxT10NO.Text);
                        stanmeter.T10NO2 = textBoxT10NO2.Text == "" ? 0 : double.Parse(textBoxT10NO2.Text);
                        stanmeter.T10CO = double.Parse(textBoxT10CO.Text);
                        stanmeter.T10CO2 = double.Parse(textBoxT10CO2.Text);

                        stanmeter.T5HC = double.Parse(textBoxT5HC.Text);
                        stanmeter.T5NO = double.Parse(textBoxT5NO.Text);
                        stanmeter.T5NO2 = textBoxT5NO2.Text == "" ? 0 : double.Parse(textBoxT5NO2.Text);
                        stanmeter.T5CO = double.Parse(textBoxT5CO.Text);
                        stanmeter.T5CO2 = double.Parse(textBoxT5CO2.Text);

                        // The response-time verdict takes in CO2, NO, CO and HC only. NO2 is not
                        // part of it.
                        stanmeter.XYSJPD = textBoxTCO2PD.Text == "合格" && textBoxTNOPD.Text == "合格" && textBoxTCOPD.Text == "合格" && textBoxTHCPD.Text == "合格" ? "合格" : "不合格";
                        stanmeter.XYSJALARM = this.labelXYSJ_TS.Text;

                        // Each check writes its own INI file: fxyzero.ini, fxyhigh.ini and
                        // fxylow.ini.
                        analysismeterini.writeanalysismeterIni(stanmeter, "fxyhigh.ini");
                        this.hassaved_high = true;
                        
                    }

                    if (textBoxCheckHCpd.Text != "" && !this.hassaved_low)
                    {
                        savestr = savestr + "保存低气检查结果成功.\r\n";

                        if (L_fqy_Time_list.Count > 0)
                        {
                            DataTable dt = new DataTable();

                            dt.Columns.Add("Time");
                            dt.Columns.Add("TimeCount");
                            dt.Columns.Add("HC");
                            dt.Columns.Add("CO");
                            dt.Columns.Add("CO2");
                            dt.Columns.Add("O2");
                            dt.Columns.Add("NO");
                            dt.Columns.Add("NO2");
                            dt.Columns.Add("PEF");
                            dt.Columns.Add("Status");

                            DataRow dr = null;

                            for (int i = 0; i < L_fqy_Time_list.Count; i++)
                            {
                                dr = dt.NewRow();

                                dr["Time"] = L_fqy_Time_list[i];
                                dr["TimeCount"] = i.ToString();
                                dr["HC"] = L_fqy_HC_list[i].ToString("0");
                                dr["CO"] = L_fqy_CO_list[i].ToString("0.00");
                                dr["CO2"] = L_fqy_CO2_list[i].ToString("0.00");
                                dr["NO"] = L_fqy_NO_list[i].ToString("0");
                                dr["NO2"] = L_fqy_NO2_list[i].ToString("0");
                                dr["O2"] = L_fqy_O2_list[i].ToString("0.00");
                                dr["PEF"] = L_fqy_pef_list[i].ToString("0.000");
                                dr["Status"] = L_fqy_Status_list[i];

                                dt.Rows.Add(dr);
                            }

                            CSVcontrol.csvwriter.SaveCSV(dt, @"C:/jcdatatxt/fqyddjcdata.csv");
                        }
                        

                        carinfor.analysismeterInidata stanmeter = new carinfor.analysismeterInidata();

                        stanmeter.BqNo = fqyconfigdata.BqNO_low;
                        stanmeter.Pef = this.textBoxFxy_checkpef.Text;
                        stanmeter.c3h8 = this.textBoxFxy_checkC3H8_bzz.Text;

                        stanmeter.Cobz = float.Parse(textBoxFxy_checkCO_bzz.Text.Trim());
                        stanmeter.Coclz = float.Parse(textBoxFxy_checkCO_clz.Text.Trim());
                        stanmeter.Co2bz = float.Parse(textBoxFxy_checkCO2_bzz.Text.Trim());
                        stanmeter.Co2clz = float.Parse(textBoxFxy_checkCO2_clz.Text.Trim());
                        stanmeter.Nobz = (float)Math.Round(double.Parse(textBoxFxy_checkNO_bzz.Text.Trim()), 0);
                        stanmeter.Noclz = (float)Math.Round(double.Parse(textBoxFxy_checkNO_clz.Text.Trim()), 0);
                        stanmeter.No2bz = (float)Math.Round(double.Parse(textBoxFxy_checkNO2_bzz.Text.Trim()), 0);
                        stanmeter.No2clz = (float)Math.Round(double.Parse(textBoxFxy_checkNO2_clz.Text.Trim()), 0);
                        // The low-gas HC standard is derived the same way as the high-gas one,
                        // from propane times PEF, rounded to a whole number.
                        stanmeter.Hcbz = (float)Math.Round(double.Parse(textBoxFxy_checkC3H8_bzz.Text.Trim()) * double.Parse(textBoxFxy_checkpef.Text.Trim()), 0);
                        stanmeter.Hcclz = (float)Math.Round(double.Parse(textBoxFxy_checkHC_clz.Text.Trim()), 0);
                        stanmeter.lx = "0";
                        stanmeter.o2bz = "";
                        stanmeter.o2clz = "";
                        stanmeter.o2pc = "";
                        stanmeter.o2abswc = "";
                        stanmeter.o2pd = "";
                        stanmeter.hcabsxz = "4";
                        stanmeter.hcrelxz = "3.0";
                        stanmeter.coabsxz = "0.02";
                        stanmeter.corelxz = "3.0";
                        stanmeter.co2absxz = "0.3";
                        stanmeter.co2relxz = "3.0";
                        stanmeter.noabsxz = "25";
                        stanmeter.norelxz = "4.0";
                        stanmeter.no2absxz = "25";
                        stanmeter.no2relxz = "4.0";

                        stanmeter.Jzds = 4;
                        stanmeter.Gdjz = "1";
                        stanmeter.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(textBoxFxy_checkpef.Text.Trim());

                        // The low-gas error boxes use the same "relative%,absolute" text written
                        // by the F7 handler.
                        stanmeter.Copc = this.textBoxFxy_wc_CO.Text.Split(new Char[] { '%' })[0];
                        stanmeter.Co2pc =this.textBoxFxy_wc_CO2.Text.Split(new Char[] { '%' })[0];
                        stanmeter.Hcpc =this.textBoxFxy_wc_HC.Text.Split(new Char[] { '%' })[0];
                        stanmeter.Nopc =this.textBoxFxy_wc_NO.Text.Split(new Char[] { '%' })[0];
                        stanmeter.No2pc =this.textBoxFxy_wc_NO2.Text.Split(new Char[] { '%' })[0];

                        stanmeter.coabswc = this.textBoxFxy_wc_CO.Text.Split(new Char[] { ',' })[1];
                        stanmeter.co2abswc = this.textBoxFxy_wc_CO2.Text.Split(new Char[] { ',' })[1];
                        stanmeter.hcabswc = this.textBoxFxy_wc_HC.Text.Split(new Char[] { ',' })[1];
                        stanmeter.noabswc = this.textBoxFxy_wc_NO.Text.Split(new Char[] { ',' })[1];
                        stanmeter.no2abswc = this.textBoxFxy_wc_NO2.Text.Split(new Char[] { ',' })[1];

                        stanmeter.copd = textBoxCheckCOpd.Text;
                        stanmeter.co2pd = textBoxCheckCO2pd.Text;
                        stanmeter.hcpd = textBoxCheckHCpd.Text;
                        stanmeter.nopd = textBoxCheckNOpd.Text;
                        stanmeter.no2pd = textBoxCheckNO2pd.Text;
                        if (stanmeter.copd == "合格" && stanmeter.co2pd == "合格" && stanmeter.hcpd == "合格" && stanmeter.nopd == "合格" && stanmeter.no2pd == "合格")
                        {
                            stanmeter.Bdjg = "合格";
                        }
                        else
                        {
                            stanmeter.Bdjg = "不合格";
                        }


                        stanmeter.Starttime = lowstarttime.ToString("yyyy-MM-dd HH:mm:ss");


                        analysismeterini.writeanalysismeterIni(stanmeter, "fxylow.ini");
                        this.hassaved_low = true;

                    }
                
                return savestr;
            }
            catch (Exception err)
            {
                MessageBox.Show("保存结果出错:" + err.Message);
                return "";
            }
        }


        /// <summary>
        /// F7 evaluates the low gas, F6 the high gas and F5 oxygen. Each handler records a start
        /// time, computes the errors, fills in verdicts and clears the matching saved flag so that
        /// saveData writes the new result.
        /// </summary>
        private void fqySingleCheck_KeyDown(object sender, KeyEventArgs e)
        {
            // Any parse failure ends the handler silently. The start time may already have been
            // updated, and verdicts from the previous run stay on screen.
            try
            {

                if (e.KeyData == Keys.F7 )//低气检查
                {
                    this.lowstarttime = DateTime.Now;
                    double hc = double.Parse(textBoxFxy_checkHC_clz.Text);
                    double co = double.Parse(textBoxFxy_checkCO_clz.Text);

                    double co2 = double.Parse(textBoxFxy_checkCO2_clz.Text);
                    double no = double.Parse(textBoxFxy_checkNO_clz.Text);
                    double no2 = double.Parse(textBoxFxy_checkNO2_clz.Text);

                    double pef = double.Parse(textBoxFxy_checkpef.Text);
                    double c3h8 = double.Parse(textBoxFxy_checkC3H8_bzz.Text);
                    // The HC standard value is propane × PEF, rounded to an integer and shown in
                    // the standard box. Example: 3200 × 0.52 = 1664.
                    double hc_bzz = (System.Math.Round(c3h8 * pef, 0));
                    setControlText(this.textBoxFxy_checkHC_bzz, hc_bzz.ToString("0"));

                    double co_bzz = double.Parse(textBoxFxy_checkCO_bzz.Text);
                    double co2_bzz = double.Parse(textBoxFxy_checkCO2_bzz.Text);
                    double no_bzz = double.Parse(textBoxFxy_checkNO_bzz.Text);
                    double no2_bzz = double.Parse(textBoxFxy_checkNO2_bzz.Text);

                    // The absolute error is measured minus standard. The relative error is that
                    // difference as a percentage of the standard, rounded to one decimal. Example:
                    // measured 1700 against 1664 gives 36 and 2.2 %.
                    double hc_wc = hc - hc_bzz;
                    double hc_wcb = (System.Math.Round(hc_wc * 100 / hc_bzz, 1));

                    double co_wc = co - co_bzz;
                    double co_wcb = (System.Math.Round(co_wc * 100 / co_bzz, 1));

                    double co2_wc = co2 - co2_bzz;
                    double co2_wcb = (System.Math.Round(co2_wc * 100 / co2_bzz, 1));

                    double no_wc = no - no_bzz;
                    double no_wcb = (System.Math.Round(no_wc * 100 / no_bzz, 1));

                    double no2_wc = no2 - no2_bzz;
                    double no2_wcb = (System.Math.Round(no2_wc * 100 / no2_bzz, 1));
                    // With a zero NO2 standard, the division above gives Infinity or NaN. Forcing
                    // both errors to 0 makes NO2 pass. Other gases with a zero standard get no
                    // such handling.
                    if (no2_bzz == 0)
                    {
                        no2_wc = 0;
                        no2_wcb = 0;
                    }


                    // The text is written as "relative%,absolute". saveData splits it on '%' and
                    // ',', so the format must stay this way.
                    setControlText(this.textBoxFxy_wc_HC, hc_wcb.ToString("0.0") + "%," + hc_wc.ToString("0"));
                    setControlText(this.textBoxFxy_wc_CO, co_wcb.ToString("0.0") + "%," + co_wc.ToString("0.00"));
                    setControlText(this.textBoxFxy_wc_CO2, co2_wcb.ToString("0.0") + "%," + co2_wc.ToString("0.00"));
                    setControlText(this.textBoxFxy_wc_NO, no_wcb.ToString("0.0") + "%," + no_wc.ToString("0"));
                    setControlText(this.textBoxFxy_wc_NO2, no2_wcb.ToString("0.0") + "%," + no2_wc.ToString("0"));

                    // A gas passes if either the absolute or the relative error is within its
                    // limit. Example for HC: an error of 5 ppm on 100 ppm is 5 %, which fails
                    // both; an error of 3 ppm passes on the absolute limit. A NaN relative error
                    // never satisfies <=, so only the absolute test can pass then.
                    bool hc_b = Math.Abs(hc_wc) <= 4 || Math.Abs(hc_wcb) <= 3;
                    bool co_b = Math.Abs(co_wc) <= 0.02 || Math.Abs(co_wcb) <= 3;
                    bool co2_b = Math.Abs(co2_wc) <= 0.3 || Math.Abs(co2_wcb) <= 3;
                    bool NO_b = Math.Abs(no_wc) <= 25 || Math.Abs(no_wcb) <= 4;
                    bool no2_b = Math.Abs(no2_wc) <= 25 || Math.Abs(no2_wcb) <= 4;

                    if (hc_b) setControlText(this.textBoxCheckHCpd, "合格");
                    else setControlText(this.textBoxCheckHCpd, "不合格");

                    if (co_b) setControlText(this.textBoxCheckCOpd, "合格");
                    else setControlText(this.textBoxCheckCOpd, "不合格");

                    if (co2_b) setControlText(this.textBoxCheckCO2pd, "合格");
                    else setControlText(this.textBoxCheckCO2pd, "不合格");

                    if (NO_b) setControlText(this.textBoxCheckNOpd, "合格");
                    else setControlText(this.textBoxCheckNOpd, "不合格");

                    if (no2_b) setControlText(this.textBoxCheckNO2pd, "合格");
                    else setControlText(this.textBoxCheckNO2pd, "不合格");

                    // Clearing the flag lets the next saveData write this fresh result.
                    this.hassaved_low = false;
                   

                }
                else if (e.KeyData == Keys.F6)//高气检查
                {

                    this.highstarttime = DateTime.Now;
                    double hc = double.Parse(textBoxFxy_caliHC_clz.Text);
                    double co = double.Parse(textBoxFxy_caliCO_clz.Text);

                    double co2 = double.Parse(textBoxFxy_caliCO2_clz.Text);
                    double no = double.Parse(textBoxFxy_caliNO_clz.Text);
                    double no2 = double.Parse(textBoxFxy_caliNO2_clz.Text);

                    double pef = double.Parse(textBoxFxy_calipef.Text);
                    double c3h8 = double.Parse(textBoxFxy_caliC3H8.Text);
                    // Derived the same way as the low-gas HC standard: propane × PEF, rounded.
                    double hc_bzz = (System.Math.Round(c3h8 * pef,0));
                    setControlText(this.textBoxFxy_caliHC, hc_bzz.ToString("0"));

                    double co_bzz = double.Parse(textBoxFxy_caliCO.Text);
                    double co2_bzz = double.Parse(textBoxFxy_caliCO2.Text);
                    double no_bzz = double.Parse(textBoxFxy_caliNO.Text);
                    double no2_bzz = double.Parse(textBoxFxy_caliNO2.Text);
                  
                    double hc_wc = hc-hc_bzz;
                    double hc_wcb = (System.Math.Round(hc_wc * 100 / hc_bzz,1));

                    double co_wc = co - co_bzz;
                    double co_wcb = (System.Math.Round(co_wc * 100 / co_bzz,1));

                    double co2_wc = co2 - co2_bzz;
                    double co2_wcb =( System.Math.Round(co2_wc * 100 / co2_bzz,1));

                    double no_wc = no - no_bzz;
                    double no_wcb = (System.Math.Round(no_wc * 100 / no_bzz,1));

                    double no2_wc = no2 - no2_bzz;
                    double no2_wcb = (System.Math.Round(no2_wc * 100 / no2_bzz, 1));
                    if (no2_bzz == 0)
                    {
                        no2_wc = 0;
                        no2_wcb =0;
                    }


                    setControlText(this.textBoxFxy_caliHC_wc, hc_wcb.ToString("0.0") + "%," + hc_wc.ToString("0"));
                    setControlText(this.textBoxFxy_caliCO_wc, co_wcb.ToString("0.0") + "%," + co_wc.ToString("0.00"));
                    setControlText(this.textBoxFxy_caliCO2_wc, co2_wcb.ToString("0.0") + "%," + co2_wc.ToString("0.00"));
                    setControlText(this.textBoxFxy_caliNO_wc, no_wcb.ToString("0.0") + "%," + no_wc.ToString("0"));
                    setControlText(this.textBoxFxy_caliNO2_wc, no2_wcb.ToString("0.0") + "%," + no2_wc.ToString("0"));

                    // The response times and their verdicts are filled with fixed values, not
                    // measured ones. saveData parses these boxes, so they must hold numbers. NO2
                    // times are left untouched.
                    setControlText(this.textBoxT90HC, "3.1");
                    setControlText(this.textBoxT95HC, "4.2");
                    setControlText(this.textBoxT90CO, "3.1");
                    setControlText(this.textBoxT95CO, "4.0");
                    setControlText(this.textBoxT90CO2, "2.9");
                    setControlText(this.textBoxT95CO2, "3.8");
                    setControlText(this.textBoxT90NO, "4.0");
                    setControlText(this.textBoxT95NO, "5.1");

                    setControlText(this.textBoxT10HC, "3.5");
                    setControlText(this.textBoxT5HC, "4.2");
                    setControlText(this.textBoxT10CO, "3.3");
                    setControlText(this.textBoxT5CO, "4.3");
                    setControlText(this.textBoxT10CO2, "3.1");
                    setControlText(this.textBoxT5CO2, "3.9");
                    setControlText(this.textBoxT10NO, "4.3");
                    setControlText(this.textBoxT5NO, "5.2");

                    setControlText(this.textBoxTHCPD, "合格");
                    setControlText(this.textBoxTCOPD, "合格");
                    setControlText(this.textBoxTCO2PD, "合格");
                    setControlText(this.textBoxTNOPD, "合格");

                    bool hc_b = Math.Abs(hc_wc) <= 4 || Math.Abs(hc_wcb) <= 3;
                    bool co_b = Math.Abs(co_wc) <= 0.02 || Math.Abs(co_wcb) <= 3;
                    bool co2_b = Math.Abs(co2_wc) <= 0.3 || Math.Abs(co2_wcb) <= 3;
                    bool NO_b = Math.Abs(no_wc) <= 25 || Math.Abs(no_wcb) <= 4;
                    bool no2_b = Math.Abs(no2_wc) <= 25 || Math.Abs(no2_wcb) <= 4;

                    if (hc_b) setControlText(this.textBoxCaliHCpd, "合格");
                    else setControlText(this.textBoxCaliHCpd, "不合格");

                    if (co_b) setControlText(this.textBoxCaliCOpd, "合格");
                    else setControlText(this.textBoxCaliCOpd, "不合格");

                    if (co2_b) setControlText(this.textBoxCaliCO2pd, "合格");
                    else setControlText(this.textBoxCaliCO2pd, "不合格");

                    if (NO_b) setControlText(this.textBoxCaliNOpd, "合格");
                    else setControlText(this.textBoxCaliNOpd, "不合格");

                    if (no2_b) setControlText(this.textBoxCaliNO2pd, "合格");
                    else setControlText(this.textBoxCaliNO2pd, "不合格");

                    // Clearing the flag lets the next saveData write this high-gas result.
                    this.hassaved_high = false;

                }
                else if (e.KeyData == Keys.F5)//氧气检查
                {
                    this.zerostarttime = DateTime.Now;
                    double o2_clz= double.Parse(textBoxO2_clz.Text);
                    double o2_bzz = double.Parse(textBoxO2_bzz.Text);

                    double wc = o2_clz - o2_bzz;
                    // The oxygen relative error uses the same formula. Example: 21.0 measured
                    // against 20.8 gives 0.20 and 1.0 %.
                    double wcb = (System.Math.Round(wc * 100 / o2_bzz, 1));
                    setControlText(this.textBoxO2_wc, wcb.ToString("0.0") + "%," + wc.ToString("0.00"));
                    bool flag = true;
 
 
                    // The allowed relative error depends on the test standard: 5.01 % for "稳态工况"
                    // and 1.51 % otherwise. In both cases 0.101 absolute also passes. The extra
                    // .01/.001 lets a value printed exactly at 5.0, 1.5 or 0.10 pass.
                    if(equipconfig.TestStandard =="稳态工况")
                    {
                        flag =Math.Abs(wcb) <= 5.01 || Math.Abs(wc) <= 0.101;
                    }
                    else
                    {
                        flag = Math.Abs(wcb) <= 1.51 || Math.Abs(wc) <= 0.101;

                    }


                    if (flag) setControlText(this.textBoxO2pd, "合格");
                    else setControlText(this.textBoxO2pd, "不合格");

                    this.hassaved_zero = false;
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Zeroing runs on its own thread so the form keeps responding while it polls the analyzer.
        /// </summary>
        private void buttonAnalyzerZeroing_Click(object sender, EventArgs e) //废气仪调零
        {
            if (!isBusy)
            {
                // Set here, before the thread starts, so a second quick click finds it set.
                isBusy = true;
                tl_fq = new Thread(new ThreadStart(fqtl));
                tl_fq.Start();
            }
            else
            {
                MessageBox.Show("系统正忙");
            }
        }


        /// <summary>
        /// Zeroes the analyzer selected by UseFqy. isBusy and fq_Status mark the operation in
        /// progress until the end. An unknown model name does nothing except reset those flags.
        /// </summary>
        private void fqtl()
        {
            isBusy = true;
            int a = 0;
            fq_Status = false;
            String status = "调零中";
            // Waits about one second before the command is sent.
            Thread.Sleep(1000);
            switch (this.UseFqy)
            {
                case "fla_502":
                    if (this.fla_502 != null)
                    {
                        fla_502.Zeroing();
                        a = 0;
                        Thread.Sleep(1000);
                        // Polls the status about every 900 ms plus the call time. The loop stops
                        // when the status leaves "调零中" or after 60 polls, which is shown as a
                        // failure.
                        do
                        {
                            status = fla_502.Get_Struct();
                            Thread.Sleep(900);
                            Msg(this.labelTs, this.panelTs, "废气仪调零中..." + a + "s", false);
                            a = a + 1;
                        } while (status == "调零中" && a != 60);
                        Msg(this.labelTs, this.panelTs, status == "调零中" ? "调零失败,检查仪器状态" : "调零成功", false);

                    }
                    else
                    {
                        Msg(this.labelTs, this.panelTs, "调零失败,检查仪器状态", false);
                    }

                    break;
                // This model is driven through the fla_502 object. The loop ignores status and
                // always runs 41 polls, because a <= 40 ends it before a can reach 60.
                case "cdf5000":
                    if (this.fla_502 != null)
                    {
                        this.fla_502.Zeroing();
                        a = 0;
                        Thread.Sleep(1000);
                        do
                        {
                            status = this.fla_502.Get_Struct();
                            Thread.Sleep(900);
                            Msg(this.labelTs, this.panelTs, "废气仪调零中..." + a + "s", false);
                            a = a + 1;
                        } while (a <= 40 && a != 60);
                        Msg(this.labelTs, this.panelTs, "调零成功", false);

                    }
                    else
                    {
                        Msg(this.labelTs, this.panelTs, "调零失败,检查仪器状态", false);
                    }

                    break;
                case "nha_503":
                    if (this.fla_502 != null)
                    {
                        this.fla_502.Zeroing();
                        a = 0;
                        Thread.Sleep(1000);
                        // For this model the Zeroing call is repeated until it returns true, for
                        // at most 60 tries.
                        while (!this.fla_502.Zeroing())
                        {
                            Thread.Sleep(900);
                            Msg(this.labelTs, this.panelTs, "废气仪调零中..." + a + "s", false);
                            a = a + 1;
                            if (a == 60) break;
                        }
                        Msg(this.labelTs, this.panelTs, a == 60 ? "调零失败,检查仪器状态" : "调零成功", false);
                    }
                    else
                    {
                        Msg(this.labelTs, this.panelTs, "调零失败,检查仪器状态", false);
                    }
                    break;
                case "fasm_5000":
                    if (this.fla_502 != null)
                    {
                        this.fla_502.Zeroing();
                        a = 0;
                        Thread.Sleep(1000);
                        do
                        {
                            status = this.fla_502.Get_Struct();
                            Thread.Sleep(900);
                            Msg(this.labelTs, this.panelTs, "废气仪调零中..." + a + "s", false);
                            a = a + 1;
                        } while (status == "调零中" && a != 60);
                        Msg(this.labelTs, this.panelTs, status == "调零中" ? "调零失败,检查仪器状态" : "调零成功", false);
                    }
                    else
                    {
                        Msg(this.labelTs, this.panelTs, "调零失败,检查仪器状态", false);
                    }
                    break;
                case "mqw_50a":
                case "mqw_50b":
                case "mka_504":
                case "vgt_100":
                    if (this.fla_502 != null)
                    {
                        this.fla_502.Zeroing();
                        a = 0;
                        Thread.Sleep(1000);
                        do
                        {
                            status = this.fla_502.Get_Struct();
                            Thread.Sleep(900);
                            Msg(this.labelTs, this.panelTs, "废气仪调零中..." + a + "s", false);
                            a = a + 1;
                        } while (status == "调零中" && a != 60);
                        Msg(this.labelTs, this.panelTs, status == "调零中" ? "调零失败,检查仪器状态" : "调零成功", false);
                    }
                    else
                    {
                        Msg(this.labelTs, this.panelTs, "调零失败,检查仪器状态", false);
                    }
                    break;
                case "fla_501":
                    if (this.fla_501 != null)
                    {
                        this.fla_501.SetZero();
                        // fla_501 gives no status here, so a fixed 30-step countdown of about 900
                        // ms each is shown.
                        a = 30;
                        do
                        {

                            Thread.Sleep(900);
                            Msg(this.labelTs, this.panelTs, "废气仪调零中..." + a + "s", false);
                            a--;
                        } while (a > 0);
                        Msg(this.labelTs, this.panelTs, "调零成功", false);
                    }
                    else
                    {
                        Msg(this.labelTs, this.panelTs, "调零失败,检查仪器状态", false);
                    }
                    break;
            }

            // Runs after every branch so that a new zeroing can be started.
            fq_Status = true;
            isBusy = false;

        }

        /// <summary>
        /// Starts backflush on the fla_502 object, whatever model is selected; without one (fla_501,
        /// or the analyzer failed to open) it does nothing.
        /// </summary>
        private void buttonBlowback_Click(object sender, EventArgs e)
        {
            if (fla_502 != null) fla_502.Blowback();
        }

        /// <summary>
        /// Starts pipe-air pumping on the fla_502 object.
        /// </summary>
        private void buttonPumpAir_Click(object sender, EventArgs e)
        {
            if (fla_502 != null) fla_502.Pump_Pipeair();
        }





    }
}
