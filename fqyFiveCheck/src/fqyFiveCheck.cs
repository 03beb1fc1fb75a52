/*
 * Runs a five-point gas check of an exhaust analyzer from a Windows form: a leak check, a zero-gas
 * check with an optional O2 calibration, and checks against bottles of known concentration.
 * initEquipment opens one analyzer over a serial port, and a background thread in Fq_Detect then
 * keeps copying its latest readings into the fxy_realdata_* fields. The UI timer and the worker
 * threads of each check read those fields. Each check runs on its own thread; isBusy keeps a
 * second job from starting, and fq_Status pauses the reading loop while a job talks to the
 * analyzer directly. Per-second samples go into parallel lists, and the pass or fail results are
 * written to text boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using CSVcontrol;
using Exhaust;
using carinfor;


namespace fqyFiveCheck
{
    public partial class fqyFiveCheck : Form

    {
        public fqyFiveCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// After initEquipment, at most one of fla_501 and fla_502 is non-null. Null means the
        /// model is not configured, is unknown, or its port failed to open.
        /// </summary>
        Fla502 fla_502 = null;
        Fla501 fla_501 = null;
        /// <summary>
        /// Selects the branch used for zeroing and O2 calibration. It keeps "fla_502" until
        /// initEquipment runs, and becomes "" for a model name not in its list.
        /// </summary>
        string UseFqy = "fla_502";
        configIni configini = new configIni();
        fqyconfigIni fqyconfigini = new fqyconfigIni();
        /// <summary>
        /// Replaced by initFqy. Its PEF value is what Fq_Detect stores as the PEF for mqw_50a and
        /// mqw_511, in place of a reading from the analyzer.
        /// </summary>
        fqyconfigInfdata fqyconfigdata = new fqyconfigInfdata();
        /// <summary>
        /// Replaced by initEquipment. Its raw Fqyxh picks the reading path in Fq_Detect and the
        /// leak-check path, and TestStandard picks the O2 tolerance.
        /// </summary>
        equipmentConfigInfdata equipconfig = new equipmentConfigInfdata();
        analysismeterIni analysismeterini = new analysismeterIni();
        public delegate void wtlsb(Label Msgowner, String Msgstr, bool Update_DB);
        public delegate void wtlp(Label Msgowner, Panel Msgfather);
        public delegate void wtlm(Label Msgowner, String Msgstr);

        #region 废气仪数据
        //废气仪数据,由数据检测线程写入
        private double fxy_realdata_CO = 0;
        private double fxy_realdata_CO2 = 0;
        private double fxy_realdata_O2 = 0;
        private double fxy_realdata_HC = 0;
        private double fxy_realdata_NO = 0;
        private double fxy_realdata_NO2 = 0;
        private double fxy_realdata_pef = 0;
        private double fxy_realdata_wd = 0;
        private double fxy_realdata_sd = 0;
        private double fxy_realdata_dqy = 0;
        private double fxy_realdata_zs = 0;
        /// <summary>
        /// While true, Fq_Detect polls the analyzer. Zeroing, leak checks and calibration set it
        /// false so their own commands are not interleaved with the polling, and set it true again
        /// at the end.
        /// </summary>
        private bool fq_Status = true;
        /// <summary>
        /// Set by each job thread when it starts and cleared when it finishes. The button handlers
        /// read it to refuse a second job.
        /// </summary>
        private bool isBusy = false;
        /// <summary>
        /// Reset to false when a zero or low check starts. Once it becomes true, the check's
        /// waiting loop breaks early; in the zero check it also triggers the calibration.
        /// </summary>
        private bool isCali = false;
        /// <summary>
        /// Each start time is stamped when its check begins.
        /// </summary>
        private DateTime leakstarttime = DateTime.Now;//检漏开始时间
        private DateTime zerostarttime = DateTime.Now;//零点开始时间
        private DateTime lowstarttime = DateTime.Now;//低标开始时间
        private DateTime midlowstarttime = DateTime.Now;//中低标开始时间
        private DateTime midhighstarttime = DateTime.Now;//中高标开始时间
        private DateTime highstarttime = DateTime.Now;//高标开始时间
        /// <summary>
        /// Each check sets its flag back to false when it finishes, so that a fresh result counts
        /// as not yet saved.
        /// </summary>
        private bool hassaved_leak = false;//检漏已经保存过
        private bool hassaved_zero = false;//零点测试已经保存过
        private bool hassaved_low = false;//低标测试已经保存过
        private bool hassaved_midlow = false;//中低标测试已经保存过
        private bool hassaved_midhigh = false;//中高标测试已经保存过
        private bool hassaved_high = false;//高标测试已经保存过
        /// <summary>
        /// Job threads are kept in fields so that buttonStop_Click can abort any that is still
        /// running.
        /// </summary>
        private Thread tl_fq = null;//废气仪调零线程
        private Thread th_leak, th_zero, th_low, th_midlow, th_midhigh, th_high, th_singlecheck;
        //废气仪数据　零点　数组
        private List<double> Z_fqy_HC_list = new List<double>();
        private List<double> Z_fqy_CO_list = new List<double>();
        private List<double> Z_fqy_CO2_list = new List<double>();
        private List<double> Z_fqy_O2_list = new List<double>();
        private List<double> Z_fqy_NO_list = new List<double>();
        private List<double> Z_fqy_NO2_list = new List<double>();
        private List<double> Z_fqy_pef_list = new List<double>();
        private List<string> Z_fqy_Time_list = new List<string>();
        private List<string> Z_fqy_Status_list = new List<string>();
        //废气仪数据　低标　数组
        private List<double> L_fqy_HC_list = new List<double>();
        private List<double> L_fqy_CO_list = new List<double>();
        private List<double> L_fqy_CO2_list = new List<double>();
        private List<double> L_fqy_O2_list = new List<double>();
        private List<double> L_fqy_NO_list = new List<double>();
        private List<double> L_fqy_NO2_list = new List<double>();
        private List<double> L_fqy_pef_list = new List<double>();
        private List<string> L_fqy_Time_list = new List<string>();
        private List<string> L_fqy_Status_list = new List<string>();
        //废气仪数据　中低标　数组
        private List<double> ML_fqy_HC_list = new List<double>();
        private List<double> ML_fqy_CO_list = new List<double>();
        private List<double> ML_fqy_CO2_list = new List<double>();
        private List<double> ML_fqy_O2_list = new List<double>();
        private List<double> ML_fqy_NO_list = new List<double>();
        private List<double> ML_fqy_NO2_list = new List<double>();
        private List<double> ML_fqy_pef_list = new List<double>();
        private List<string> ML_fqy_Time_list = new List<string>();
        private List<string> ML_fqy_Status_list = new List<string>();
        //废气仪数据　中高标　数组
        private List<double> MH_fqy_HC_list = new List<double>();
        private List<double> MH_fqy_CO_list = new List<double>();
        private List<double> MH_fqy_CO2_list = new List<double>();
        private List<double> MH_fqy_O2_list = new List<double>();
        private List<double> MH_fqy_NO_list = new List<double>();
        private List<double> MH_fqy_NO2_list = new List<double>();
        private List<double> MH_fqy_pef_list = new List<double>();
        private List<string> MH_fqy_Time_list = new List<string>();
        private List<string> MH_fqy_Status_list = new List<string>();
        //废气仪数据　高标　数组
        private List<double> H_fqy_HC_list = new List<double>();
        private List<double> H_fqy_CO_list = new List<double>();
        private List<double> H_fqy_CO2_list = new List<double>();
        private List<double> H_fqy_O2_list = new List<double>();
        private List<double> H_fqy_NO_list = new List<double>();
        private List<double> H_fqy_NO2_list = new List<double>();
        private List<double> H_fqy_pef_list = new List<double>();
        private List<string> H_fqy_Time_list = new List<string>();
        private List<string> H_fqy_Status_list = new List<string>();
        #endregion

        /// <summary>
        /// 初始化设备配置: reads the station settings and opens the configured analyzer. UseFqy is
        /// the path the zeroing, calibration and gas commands below take: the models that share
        /// the fla_502 reading path in Fq_Detect take "fla_502", the others their own name.
        /// </summary>
        public void initEquipment()
        {
            // The equipment settings are loaded before the switch because the model name, port and
            // port settings all come from them.
            equipconfig = this.configini.getEquipConfigIni();
            bool cg = true;
            try
            {
                // When no analyzer is configured, both analyzers stay null and cg stays true, so
                // no error message is shown.
                if (equipconfig.Fqyifpz)
                {
                    string fqyxh = equipconfig.Fqyxh.ToLower();
                    switch (fqyxh)
                    {
                        case "fla_512":
                        case "fla_612":
                        case "fla_502":
                        case "nha_509":
                        case "nha_506":
                            UseFqy = "fla_502";
                            break;
                        case "nha_503":
                        case "cdf5000":
                        case "fasm_5000":
                        case "mqw_50a":
                        case "mqw_50b":
                        case "mka_504":
                        case "vgt_100":
                        case "mqw_511":
                        case "fla_501":
                            UseFqy = fqyxh;
                            break;
                        default:
                            // An unknown model creates no analyzer and shows no message. Only the
                            // reading loop's default branch and the button handlers will run.
                            UseFqy = "";
                            break;
                    }
                    // fla_501 has its own driver type. Every other recognised model, including the
                    // ones mapped to "fla_502", is driven through Fla502, which is built with the
                    // raw model name.
                    if (UseFqy == "fla_501")
                    {
                        fla_501 = new Fla501();
                        if (fla_501.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz) == false)
                        {
                            fla_501 = null;
                            cg = false;
                        }
                    }
                    else if (UseFqy != "")
                    {
                        fla_502 = new Fla502(equipconfig.Fqyxh);
                        // Only these three models receive the isNhSelfUse setting.
                        if (fqyxh == "nha_509" || fqyxh == "nha_503" || fqyxh == "cdf5000")
                            fla_502.isNhSelfUse = equipconfig.isFqyNhSelfUse;
                        if (fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz) == false)
                        {
                            fla_502 = null;
                            cg = false;
                        }
                        else
                            fla_502.lambdaXs = equipconfig.lambdaXs;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception drops both analyzers, so the rest of the form sees the same state
                // as a failed port open.
                fla_502 = null;
                fla_501 = null;
                cg = false;
            }
            // One message covers a failed open and an exception alike.
            if (!cg)
                MessageBox.Show("废气仪串口打开失败.");
        }

        /// <summary>
        /// 初始化废气仪: fills the O2 reference and the bottle values of the four gas levels from
        /// the gas configuration. NO2 is not checked (references 0) under the steady-state
        /// standard, on mqw models or when the configuration turns it off.
        /// </summary>
        private void initFqy()
        {
            fqyconfigdata = this.fqyconfigini.getfqyConfigIni();
            // The zeroed NO2 references are later used by low_process, where a zero reference
            // makes the NO2 error 0 and therefore a pass.
            if (equipconfig.TestStandard == "稳态工况" || equipconfig.Fqyxh.Contains("mqw") || !fqyconfigdata.IsCheckNO2)
            {
                fqyconfigdata.No2_low = 0;
                fqyconfigdata.No2_midlow = 0;
                fqyconfigdata.No2_midhigh = 0;
                fqyconfigdata.No2_high = 0;
            }
            // HC, CO, CO2 and O2 are shown with two decimals, and NO and NO2 as whole numbers. The
            // checks parse these boxes again, so the reference they use is the rounded text, or
            // whatever the user typed in its place.
            this.textBoxO2_bzz.Text = fqyconfigdata.O2_zero.ToString("0.00");
            this.tbxC3H8_l_bzz.Text = fqyconfigdata.Hc_low.ToString("0.00");
            this.tbxCO_l_bzz.Text = fqyconfigdata.Co_low.ToString("0.00");
            this.tbxCO2_l_bzz.Text = fqyconfigdata.Co2_low.ToString("0.00");
            this.tbxNO_l_bzz.Text = fqyconfigdata.No_low.ToString("0");
            this.tbxNO2_l_bzz.Text = fqyconfigdata.No2_low.ToString("0");
            this.tbxC3H8_ml_bzz.Text = fqyconfigdata.Hc_midlow.ToString("0.00");
            this.tbxCO_ml_bzz.Text = fqyconfigdata.Co_midlow.ToString("0.00");
            this.tbxCO2_ml_bzz.Text = fqyconfigdata.Co2_midlow.ToString("0.00");
            this.tbxNO_ml_bzz.Text = fqyconfigdata.No_midlow.ToString("0");
            this.tbxNO2_ml_bzz.Text = fqyconfigdata.No2_midlow.ToString("0");
            this.tbxC3H8_mh_bzz.Text = fqyconfigdata.Hc_midhigh.ToString("0.00");
            this.tbxCO_mh_bzz.Text = fqyconfigdata.Co_midhigh.ToString("0.00");
            this.tbxCO2_mh_bzz.Text = fqyconfigdata.Co2_midhigh.ToString("0.00");
            this.tbxNO_mh_bzz.Text = fqyconfigdata.No_midhigh.ToString("0");
            this.tbxNO2_mh_bzz.Text = fqyconfigdata.No2_midhigh.ToString("0");
            this.tbxC3H8_h_bzz.Text = fqyconfigdata.Hc_high.ToString("0.00");
            this.tbxCO_h_bzz.Text = fqyconfigdata.Co_high.ToString("0.00");
            this.tbxCO2_h_bzz.Text = fqyconfigdata.Co2_high.ToString("0.00");
            this.tbxNO_h_bzz.Text = fqyconfigdata.No_high.ToString("0");
            this.tbxNO2_h_bzz.Text = fqyconfigdata.No2_high.ToString("0");
        }


        /// <summary>
        /// Background polling loop that never returns. It ends only with the process, because the
        /// form starts it as a background thread. It chooses the reading path from the raw model
        /// name, not from UseFqy.
        /// </summary>
        public void Fq_Detect()
        {
            while (true)
            {

                // While fq_Status is false, the loop only sleeps 50 ms and checks again, so a job
                // can talk to the analyzer without competing reads.
                if (fq_Status == true)
                {
                    // nha_506 appears here but nha_509 and the others map through the same case.
                    // mqw_50a and mqw_511 read gas values the same way but take their PEF from the
                    // configuration.
                    switch (equipconfig.Fqyxh.ToLower())
                    {
                        case "fla_512":
                        case "fla_612":
                        case "nha_509":
                        case "fla_502":
                        case "cdf5000":
                        case "nha_503":
                        case "nha_506":
                        case "mqw_50b":
                        case "mka_504":
                        case "fasm_5000":
                        case "vgt_100":

                            if (fla_502 != null)
                            {
                                // With a connected analyzer, each pass takes at least 750 ms of
                                // sleeps (500 + 100 + 100 + 50), so the fields refresh a little
                                // more often than the one-second sampling of the checks.
                                Thread.Sleep(500);
                                Fla502_data one = fla_502.GetData();
                                Thread.Sleep(100);
                                fxy_realdata_pef = fla_502.Getdata_PEF();
                                Thread.Sleep(100);
                                fxy_realdata_CO = one.CO;
                                fxy_realdata_CO2 = one.CO2;
                                fxy_realdata_O2 = one.O2;
                                fxy_realdata_HC = one.HC;
                                fxy_realdata_NO = one.NO;
                                fxy_realdata_NO2 = one.NO2;

                                fxy_realdata_wd = one.HJWD;
                                fxy_realdata_sd = one.SD;
                                fxy_realdata_dqy = one.HJYL;
                                fxy_realdata_zs = one.ZS;

                            }
                            else
                                Thread.Sleep(500);


                            break;
                        case "mqw_50a":



                            if (fla_502 != null)
                            {
                                Thread.Sleep(500);
                                Fla502_data one = fla_502.GetData();
                                Thread.Sleep(100);
                                // The configured PEF is stored as if it were a reading, so the low
                                // check multiplies the HC reference by this fixed value for these
                                // models.
                                fxy_realdata_pef = fqyconfigdata.PEF;
                                Thread.Sleep(100);
                                fxy_realdata_CO = one.CO;
                                fxy_realdata_CO2 = one.CO2;
                                fxy_realdata_O2 = one.O2;
                                fxy_realdata_HC = one.HC;
                                fxy_realdata_NO = one.NO;
                                fxy_realdata_NO2 = one.NO2;

                                fxy_realdata_wd = one.HJWD;
                                fxy_realdata_sd = one.SD;
                                fxy_realdata_dqy = one.HJYL;
                                fxy_realdata_zs = one.ZS;

                            }
                            else
                                Thread.Sleep(500);


                            break;
                        case "mqw_511":



                            if (fla_502 != null)
                            {
                                Thread.Sleep(500);
                                Fla502_data one = fla_502.GetData();
                                Thread.Sleep(100);
                                fxy_realdata_pef = fqyconfigdata.PEF;
                                Thread.Sleep(100);
                                fxy_realdata_CO = one.CO;
                                fxy_realdata_CO2 = one.CO2;
                                fxy_realdata_O2 = one.O2;
                                fxy_realdata_HC = one.HC;
                                fxy_realdata_NO = one.NO;
                                fxy_realdata_NO2 = one.NO2;

                                fxy_realdata_wd = one.HJWD;
                                fxy_realdata_sd = one.SD;
                                fxy_realdata_dqy = one.HJYL;
                                fxy_realdata_zs = one.ZS;

                            }
                            else
                                Thread.Sleep(500);


                            break;
                        case "fla_501":
                            if (fla_501 != null)
                            {
                                Thread.Sleep(500);
                                Fla501_data fla501_data = fla_501.Get_Data();

                                fxy_realdata_pef = fla_501.Getdata_PEF();
                                Thread.Sleep(100);

                                fxy_realdata_CO = fla501_data.CO;
                                fxy_realdata_CO2 = fla501_data.CO2;
                                fxy_realdata_O2 = fla501_data.O2;
                                fxy_realdata_HC = fla501_data.HC;
                                fxy_realdata_NO = fla501_data.NO;
                                // This driver gives no NO2 value, so 0 is stored and the NO2 box
                                // shows 0.
                                fxy_realdata_NO2 = 0;

                                fxy_realdata_wd = fla501_data.HJWD;
                                fxy_realdata_sd = fla501_data.SD;
                                fxy_realdata_dqy = fla501_data.HJYL;
                                fxy_realdata_zs = fla501_data.ZS;
                            }
                            else
                                Thread.Sleep(500);

                            break;

                        // A model without a reading path just waits, and the fxy_realdata_* fields
                        // keep their initial value of 0.
                        default:
                            Thread.Sleep(500);
                            break;
                    }

                }

                // Short pause on every pass, including while paused by fq_Status, so the loop
                // never spins at full speed.
                Thread.Sleep(50);
            }
        }

        private void fqyFiveCheck_Load(object sender, EventArgs e)
        {
            // initEquipment must run first, because initFqy reads the model name and TestStandard
            // it loads.
            initEquipment();
            initFqy();
            // The reading thread starts only when an analyzer was opened. Otherwise every
            // displayed value stays 0.
            if (fla_502 != null || fla_501 != null)
            {
                Thread th_detect = new Thread(Fq_Detect);
                th_detect.IsBackground = true;
                th_detect.Start();

            }

            // The timer starts whether or not an analyzer is present, so the time label updates
            // even without one.
            this.timer1.Start();


        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shows the latest values written by the reading thread, with CO, CO2 and O2 at two
            // decimals.
            this.Msg(labelFxy_CO, panelFxy_CO, fxy_realdata_CO.ToString("0.00"), false);
            this.Msg(labelFxy_CO2, panelFxy_CO2, fxy_realdata_CO2.ToString("0.00"), false);
            this.Msg(labelFxy_O2, panelFxy_O2, fxy_realdata_O2.ToString("0.00"), false);
            // HC, NO and NO2 are shown as whole numbers and PEF with three decimals.
            this.Msg(labelFxy_HC, panelFxy_HC, fxy_realdata_HC.ToString("0"), false);
            this.Msg(labelFxy_NO, panelFxy_NO, fxy_realdata_NO.ToString("0"), false);
            this.Msg(labelFxy_NO2, panelFxy_NO2, fxy_realdata_NO2.ToString("0"), false);
            this.Msg(labelFxy_PEF, panelFxy_PEF, fxy_realdata_pef.ToString("0.000"), false);
            labelDateTime.Text = "当前时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }


        private void buttonAnalyzerZeroing_Click(object sender, EventArgs e)
        {
            // The zeroing thread is not a background thread. If it is left running, it keeps the
            // process alive until its loop ends.
            if (!isBusy)
            {
                tl_fq = new Thread(new ThreadStart(fqtl));
                tl_fq.Start();
            }
            else
            {
                MessageBox.Show("系统正忙");
            }
        }
        /// <summary>
        /// Zeroing job. It stops polling, sends the zero command for the model chosen in UseFqy,
        /// and then waits while counting the seconds on the status label. mqw_511 and "" have no
        /// branch, so only the flags change for them.
        /// </summary>
        private void fqtl()
        {
            isBusy = true;
            int j = 0;
            ///废气仪调零

            fq_Status = false;
            string tlpd = "调零中";
            // Leaves time for a reading pass that has already passed its fq_Status check to finish
            // before the zero command is sent.
            Thread.Sleep(1000);
            switch (UseFqy)
            {
                case "fla_502":
                    if (fla_502 != null)
                    {

                        fla_502.Zeroing();
                        j = 0;

                        Thread.Sleep(1000);
                        // Polls the status once per loop and stops when it is no longer "调零中" or
                        // after 60 polls, roughly a minute. "调零成功" is shown after the loop
                        // whichever way it ended.
                        while (tlpd == "调零中")
                        {
                            tlpd = fla_502.Get_Struct();
                            Thread.Sleep(900);
                            this.Msg(labelTs, panelTs, "废气仪调零中..." + j.ToString() + "s");
                            j = j + 1;
                            if (j == 60) break;
                        }

                        this.Msg(labelTs, panelTs, "调零成功");

                    }
                    else
                        this.Msg(labelTs, panelTs, "调零失败,检查仪器状态");
                    break;
                case "cdf5000":
                    if (fla_502 != null)
                    {

                        fla_502.Zeroing();
                        j = 0;

                        Thread.Sleep(1000);
                        // This loop does not look at the status it reads. It runs while j ≤ 40,
                        // which is 41 polls of about one second each, so the j == 60 test is never
                        // reached.
                        do
                        {
                            tlpd = fla_502.Get_Struct();
                            Thread.Sleep(900);
                            this.Msg(labelTs, panelTs, "废气仪调零中..." + j.ToString() + "s");
                            j = j + 1;
                            if (j == 60) break;
                        } while (j <= 40);



                        this.Msg(labelTs, panelTs, "调零成功");

                    }
                    else
                        this.Msg(labelTs, panelTs, "调零失败,检查仪器状态");
                    break;

                case "nha_503":
                    if (fla_502 != null)
                    {

                        fla_502.Zeroing();
                        j = 0;


                        Thread.Sleep(1000);
                        // For nha_503, the zero command is re-sent on every pass until it returns
                        // true, for at most 60 passes.
                        while (fla_502.Zeroing() == false)
                        {
                            Thread.Sleep(900);
                            this.Msg(labelTs, panelTs, "废气仪调零中..." + j.ToString() + "s");
                            j = j + 1;
                            if (j == 60) break;
                        }



                        this.Msg(labelTs, panelTs, "调零成功");

                    }
                    else
                        this.Msg(labelTs, panelTs, "调零失败,检查仪器状态");
                    break;
                case "fasm_5000":
                    if (fla_502 != null)
                    {

                        fla_502.Zeroing();
                        j = 0;
                        Thread.Sleep(1000);
                        while (tlpd == "调零中")
                        {
                            tlpd = fla_502.Get_Struct();
                            Thread.Sleep(900);
                            this.Msg(labelTs, panelTs, "废气仪调零中..." + j.ToString() + "s");
                            j = j + 1;
                            if (j == 60) break;
                        }

                        this.Msg(labelTs, panelTs, "调零成功");

                    }
                    else
                        this.Msg(labelTs, panelTs, "调零失败,检查仪器状态");
                    break;

                case "mqw_50a":
                case "mqw_50b":
                case "mka_504":
                case "vgt_100":
                    if (fla_502 != null)
                    {

                        fla_502.Zeroing();
                        j = 0;
                        Thread.Sleep(1000);
                        while (tlpd == "调零中")
                        {
                            tlpd = fla_502.Get_Struct();
                            Thread.Sleep(900);
                            this.Msg(labelTs, panelTs, "废气仪调零中..." + j.ToString() + "s");
                            j = j + 1;
                            if (j == 60) break;
                        }

                        this.Msg(labelTs, panelTs, "调零成功");

                    }
                    else
                        this.Msg(labelTs, panelTs, "调零失败,检查仪器状态");
                    break;
                case "fla_501":
                    if (fla_501 != null)
                    {

                        fla_501.SetZero();
                        // fla_501 is not polled. The job just counts down 30 waits of 900 ms after
                        // SetZero.
                        j = 30;


                        while (j > 0)
                        {
                            Thread.Sleep(900);
                            this.Msg(labelTs, panelTs, "废气仪调零中..." + j.ToString() + "s");
                            j--;

                        }

                        this.Msg(labelTs, panelTs, "调零成功");

                    }
                    else
                        this.Msg(labelTs, panelTs, "调零失败,检查仪器状态");
                    break;


            }


            // Polling resumes and the busy flag clears only after the chosen branch has finished
            // waiting.
            fq_Status = true;
            isBusy = false;


        }


        /// <summary>
        /// These manual valve and pump buttons send their command straight to fla_502. They do not
        /// check isBusy or pause the reading loop.
        /// </summary>
        private void buttonBlowback_Click(object sender, EventArgs e)
        {
            fla_502.Blowback();
        }

        private void buttonPumpPipeAir_Click(object sender, EventArgs e)
        {
            fla_502.Pump_Pipeair();
        }

        private void buttonTestGas_Click(object sender, EventArgs e)
        {
            fla_502.Open_testGas();
        }

        private void buttonStandardGas_Click(object sender, EventArgs e)
        {
            fla_502.Open_standardGas();
        }

        private void buttonZeroGas_Click(object sender, EventArgs e)
        {
            fla_502.Open_zeroGas();
        }

        private void buttonStopBlowback_Click(object sender, EventArgs e)
        {
            fla_502.StopBlowback();
        }

        private void buttonLeakCheck_Click(object sender, EventArgs e)
        {
            // Like the other job buttons, the isBusy check here only covers jobs started from
            // another button. The job sets isBusy itself once its thread is running.
            if (!isBusy)
            {
                th_leak = new Thread(new ThreadStart(leakcheck_process));
                th_leak.Start();
            }
            else
            {
                MessageBox.Show("系统正忙");
            }
        }

        /// <summary>
        /// Leak-check job. The leak command is sent first, and then the result is polled in a way
        /// that depends on the raw model name. Each branch shows "合格" or "不合格" in LabelFQYJL and
        /// the detailed text in textBoxFxy_jljg.
        /// </summary>
        private void leakcheck_process()
        {
            leakstarttime = DateTime.Now;

            isBusy = true;
            // Polling pauses for the whole check, because the loops below read the leak status
            // through the same driver.
            fq_Status = false;
            bool isJlhg = true;
            Msg(labelTs, panelTs, "开始检漏");
            fla_502.Leak_check();
            Thread.Sleep(100);
            //检漏测试
            if (equipconfig.Fqyxh.ToLower() == "fasm_5000")
            {
                // For fasm_5000, waitSuccessAnswer returns 0 while waiting. The loop has no time
                // limit, and pdjl counts the polls only for display.
                int pdjl = 0;
                int pdjl1 = 0;
                while (pdjl1 == 0)
                {
                    pdjl1 = fla_502.waitSuccessAnswer();
                    Msg(labelTs, panelTs, "检漏中..." + pdjl.ToString() + "s");
                    setControlText(textBoxFxy_jljg, "检漏中..." + pdjl.ToString() + "s");
                    pdjl++;
                    Thread.Sleep(900);
                }

                // 1 means no leak and -1 means too much leak. Any other non-zero value is reported
                // as a failed check.
                if (pdjl1 == 1)
                {
                    setControlText(textBoxFxy_jljg, "无泄漏");
                    setControlText(LabelFQYJL, "合格");
                    Msg(labelTs, panelTs, "检漏完毕");

                }

                else if (pdjl1 == -1)
                {
                    setControlText(textBoxFxy_jljg, "泄漏超标");
                    setControlText(LabelFQYJL, "不合格");
                    Msg(labelTs, panelTs, "检漏完毕");

                }

                else
                {
                    setControlText(textBoxFxy_jljg, "泄漏超标");
                    setControlText(LabelFQYJL, "不合格");
                    Msg(labelTs, panelTs, "检漏失败");
                    isJlhg = false;

                }
            }
            else if (equipconfig.Fqyxh.ToLower() == "fla_502")     //检漏测试
            {
                // fla_502 reads its leak status with Get_fla502leckStruct. The loop ends only when
                // it gets one of the two result strings, so any other reply keeps it waiting, one
                // second at a time.
                int pdjl = 0;
                bool isTestSuccess = false;
                while (isTestSuccess == false)
                {
                    string data = fla_502.Get_fla502leckStruct();
                    if (data == "无泄漏")
                    {
                        setControlText(textBoxFxy_jljg, "无泄漏");
                        setControlText(LabelFQYJL, "合格");
                        Msg(labelTs, panelTs, "检漏完毕");
                        isTestSuccess = true;
                    }

                    else if (data == "泄漏超标")
                    {
                        setControlText(textBoxFxy_jljg, "泄漏超标");
                        setControlText(LabelFQYJL, "不合格");
                        Msg(labelTs, panelTs, "检漏完毕");
                        isJlhg = false;
                        isTestSuccess = true;
                    }
                    else
                    {
                        setControlText(textBoxFxy_jljg, "检漏中..." + pdjl.ToString() + "s");
                        Msg(labelTs, panelTs, "检漏中..." + pdjl.ToString() + "s");
                        pdjl++;
                        Thread.Sleep(900);
                    }
                }


            }

            else if (equipconfig.Fqyxh.ToLower().Equals("cdf5000"))
            {
                // cdf5000 uses the same status call and loop as fla_502.
                int pdjl = 0;
                bool isTestSuccess = false;
                while (isTestSuccess == false)
                {
                    string data = fla_502.Get_fla502leckStruct();
                    if (data == "无泄漏")
                    {
                        setControlText(textBoxFxy_jljg, "无泄漏");
                        setControlText(LabelFQYJL, "合格");
                        Msg(labelTs, panelTs, "检漏完毕");
                        isTestSuccess = true;
                    }

                    else if (data == "泄漏超标")
                    {
                        setControlText(textBoxFxy_jljg, "泄漏超标");
                        setControlText(LabelFQYJL, "不合格");
                        Msg(labelTs, panelTs, "检漏完毕");
                        isJlhg = false;
                        isTestSuccess = true;
                    }
                    else
                    {
                        setControlText(textBoxFxy_jljg, "检漏中..." + pdjl.ToString() + "s");
                        Msg(labelTs, panelTs, "检漏中..." + pdjl.ToString() + "s");
                        pdjl++;
                        Thread.Sleep(900);
                    }
                }


            }
            else if (equipconfig.Fqyxh.ToLower() == "fla_501" || equipconfig.Fqyxh.ToLower() == "mqw_511")
            {

            }
            else
            {
                // The remaining models poll with Get_leakTestStruct and end on the same two result
                // strings. fla_501 and mqw_511 skip polling entirely and go straight to the flag
                // reset below.
                int pdjl = 0;
                bool isTestSuccess = false;
                while (isTestSuccess == false)
                {
                    string data = fla_502.Get_leakTestStruct();
                    if (data == "无泄漏")
                    {
                        setControlText(textBoxFxy_jljg, "无泄漏");
                        setControlText(LabelFQYJL, "合格");
                        Msg(labelTs, panelTs, "检漏完毕");
                        isTestSuccess = true;
                    }

                    else if (data == "泄漏超标")
                    {
                        setControlText(textBoxFxy_jljg, "泄漏超标");
                        setControlText(LabelFQYJL, "不合格");
                        Msg(labelTs, panelTs, "检漏完毕");
                        isJlhg = false;
                        isTestSuccess = true;
                    }
                    else
                    {
                        setControlText(textBoxFxy_jljg, "检漏中..." + pdjl.ToString() + "s");
                        Msg(labelTs, panelTs, "检漏中..." + pdjl.ToString() + "s");
                        pdjl++;
                        Thread.Sleep(900);
                    }
                }

            }
            // The flags are reset only when the thread reaches the end. An aborted check leaves
            // them for buttonStop_Click to reset.
            hassaved_leak = false;
            this.isBusy = false;
            fq_Status = true;
        }

        /// <summary>
        /// Aborts every job thread that is still alive, including the five-step sequence. An
        /// aborted thread does not reach its own closing steps, so this handler re-enables the
        /// buttons, clears isBusy and resumes polling for it.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {

            if (th_zero != null && th_zero.IsAlive)
            {
                th_zero.Abort();
            }

            if (th_low != null && th_low.IsAlive)
            {
                th_low.Abort();
            }

            if (th_midlow != null && th_midlow.IsAlive)
            {
                th_midlow.Abort();
            }
            if (th_midhigh != null && th_midhigh.IsAlive)
            {
                th_midhigh.Abort();
            }

            if (th_high != null && th_high.IsAlive)
            {
                th_high.Abort();
            }

            if (tl_fq != null && tl_fq.IsAlive)
            {
                tl_fq.Abort();
            }

            if (th_leak != null && th_leak.IsAlive)
            {
                th_leak.Abort();
            }

            if (th_singlecheck != null && th_singlecheck.IsAlive)
            {
                th_singlecheck.Abort();
            }

            // Re-enables every check button, because an aborted check never runs its own re-enable
            // steps.
            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonMidLow, true);
            isBusy = false;
            fq_Status = true;
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fqyFiveCheck_FormClosing(object sender, FormClosingEventArgs e)
        {

            // With manual saving the user only confirms exit. Otherwise saving is attempted first,
            // and an empty result asks for confirmation before exiting. Environment.Exit ends the
            // process; a saved result just closes the form.
            if (equipconfig.ManualSaveData)
            {
                // Environment.Exit ends the whole process at once, including any non-background
                // job thread still running.
                if (DialogResult.OK == MessageBox.Show("确认退出？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    System.Environment.Exit(0);
                else
                    e.Cancel = true;
            }
            else
            {
                // saveData runs every time a close is attempted while manual saving is off.
                if (saveData() == "")
                {
                    if (DialogResult.OK == MessageBox.Show("未完成五点检查，确认退出？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        System.Environment.Exit(0);
                    else
                        e.Cancel = true;
                }
            }

        }



        /// <summary>
        /// Zero-gas check. It opens the zero gas, samples for about a minute, and judges the O2
        /// reading against the O2 reference. If O2 is out of tolerance, it offers a calibration and
        /// then judges again.
        /// </summary>
        private void zero_process()
        {
            // All nine zero lists are cleared together so that they stay index-aligned for this
            // run only.
            Z_fqy_HC_list.Clear();
            Z_fqy_CO_list.Clear();
            Z_fqy_CO2_list.Clear();
            Z_fqy_O2_list.Clear();
            Z_fqy_NO_list.Clear();
            Z_fqy_NO2_list.Clear();
            Z_fqy_pef_list.Clear();
            Z_fqy_Time_list.Clear();
            Z_fqy_Status_list.Clear();
            zerostarttime = DateTime.Now;

            this.Msg(labelItem, panelItem, "零点检查");


            // The calibrate button stays hidden unless the first O2 judgement fails.
            this.isCali = false;
            this.setControlVisible(buttonO2_cali, false);

            // fla_501 uses its own gas command, and all other models open the zero-gas valve
            // through fla_502.
            if (UseFqy == "fla_501")
            {
                fla_501.openbang();
            }
            else
            {
                fla_502.Open_zeroGas();
            }


            // i runs from 60 down to 0, giving 61 samples about one second apart. The sample after
            // the loop makes 62 entries in each list.
            int i = 60;
            while (i >= 0)
            {
                Z_fqy_HC_list.Add(fxy_realdata_HC);
                Z_fqy_CO_list.Add(fxy_realdata_CO);
                Z_fqy_CO2_list.Add(fxy_realdata_CO2);
                Z_fqy_O2_list.Add(fxy_realdata_O2);
                Z_fqy_NO_list.Add(fxy_realdata_NO);
                Z_fqy_NO2_list.Add(fxy_realdata_NO2);
                Z_fqy_pef_list.Add(fxy_realdata_pef);
                Z_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Z_fqy_Status_list.Add("通零气中");

                Msg(labelTs, panelTs, "开始通入零气，等待数据稳定 " + i);
                Thread.Sleep(1000);
                i--;
            }

            // The final sample is labelled "通零气完毕" and is taken at the moment the O2 value is
            // judged.
            Z_fqy_HC_list.Add(fxy_realdata_HC);
            Z_fqy_CO_list.Add(fxy_realdata_CO);
            Z_fqy_CO2_list.Add(fxy_realdata_CO2);
            Z_fqy_O2_list.Add(fxy_realdata_O2);
            Z_fqy_NO_list.Add(fxy_realdata_NO);
            Z_fqy_NO2_list.Add(fxy_realdata_NO2);
            Z_fqy_pef_list.Add(fxy_realdata_pef);
            Z_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Z_fqy_Status_list.Add("通零气完毕");

            try
            {
                // The reading is rounded to two decimals before it is compared with the O2
                // reference parsed from textBoxO2_bzz.
                double yjcs = Math.Round(fxy_realdata_O2, 2);
                double o2xjbz = double.Parse(this.textBoxO2_bzz.Text.Trim());
                double o2wcz = yjcs - o2xjbz;
                // Relative error in percent, to one decimal place. For example, a reference of
                // 20.8 and a reading of 20.5 give o2wcz = -0.30 and o2wc = -1.4.
                double o2wc = Math.Round(o2wcz * 100 / o2xjbz, 1);
                setControlText(textBoxO2_clz, yjcs.ToString("0.00"));
                setControlText(textBoxO2_wc, o2wc.ToString("0.0") + "%" + "," + o2wcz.ToString("0.00"));

                bool o2pd = true;
                // O2 passes if the absolute error is within 0.1 or the relative error is within 5%
                // under the steady-state standard, or within 1.5% otherwise. The example above, at
                // -1.4%, passes either way.
                if (equipconfig.TestStandard == "稳态工况")
                {
                    o2pd = Math.Abs(o2wc) <= 5.01 || Math.Abs(o2wcz) <= 0.101;
                }
                else
                {
                    o2pd = Math.Abs(o2wc) <= 1.51 || Math.Abs(o2wcz) <= 0.101;
                }

                if (o2pd) setControlText(textBoxO2pd, "合格");
                else setControlText(textBoxO2pd, "不合格");
                // After a failed judgement, the calibrate button is shown for up to 31 one-second
                // waits. The loop stops early once isCali becomes true.
                if (!o2pd)
                {
                    i = 30;
                    while (i >= 0)
                    {
                        this.setControlVisible(buttonO2_cali, true);
                        Msg(labelTs, panelTs, "数值" + yjcs + "不在规定中差范围内，请进行调整 " + i);
                        Thread.Sleep(1000);
                        // isCali is checked after each one-second sleep, so a calibration request
                        // is noticed within about a second.
                        if (isCali)
                        {
                            break;
                        }
                        i--;
                    }



                    if (isCali)
                    {
                        // These UseFqy values calibrate through Demarcate. "fla_502" here also
                        // covers every model that initEquipment maps to it.
                        if (UseFqy == "fla_502" || UseFqy == "cdf5000" || UseFqy == "nha_503")
                        {
                            fq_Status = false;


                            // Only O2 gets a value: the O2 reference from the text box. All other
                            // bottle values are 0.
                            fla_502.Set_standardGas(0, 0, 0, o2xjbz, 0, 0);
                            this.Msg(labelTs, panelTs, "开始标定氧气");
                            string start = fla_502.Demarcate();
                            Thread.Sleep(100);

                            // Demarcate is called every 100 ms until it returns something other
                            // than "标定中" or "仪器通讯失败". There is no limit on the number of calls,
                            // and the final string is not inspected.
                            while (true)
                            {
                                Thread.Sleep(100);
                                start = fla_502.Demarcate();
                                if (start == "标定中" || start == "仪器通讯失败")
                                {
                                    this.Msg(labelTs, panelTs, "正在标定");
                                }
                                else
                                {
                                    break;
                                }
                            }

                            this.Msg(labelTs, panelTs, "标定完成");
                            // The zero gas is reopened after calibration, and polling resumes
                            // before the 31-second settling wait, so the second judgement uses
                            // fresh readings.
                            fla_502.Open_zeroGas();
                            Thread.Sleep(1000);


                            fq_Status = true;

                            i = 30;
                            while (i >= 0)
                            {
                                this.Msg(labelTs, panelTs, "标定完成等待数据稳定 " + i);

                                Thread.Sleep(1000);
                                i--;
                            }
                        }
                        else if (UseFqy == "fasm_5000" || UseFqy == "mqw_50a" || UseFqy == "mqw_50b" || UseFqy == "mka_504" || UseFqy == "vgt_100")
                        {
                            // For these models, Set_standardGas alone performs the calibration,
                            // and its boolean result decides the message. Polling pauses around
                            // the call.
                            fq_Status = false;
                            Thread.Sleep(500);
                            if (fla_502.Set_standardGas(0, 0, 0, o2xjbz, 0, 0)) this.Msg(labelTs, panelTs, "标定成功", true);
                            else this.Msg(labelTs, panelTs, "标定失败", true);
                            fq_Status = true;
                            Thread.Sleep(500);
                            i = 30;
                            while (i >= 0)
                            {
                                this.Msg(labelTs, panelTs, "标定完成等待数据稳定 " + i);

                                Thread.Sleep(1000);
                                i--;
                            }
                        }
                        else
                        {
                            // Any other model, including fla_501, gets only this message and goes
                            // on to the second judgement without calibrating.
                            this.Msg(labelTs, panelTs, "该型号无法进行标定", true);
                        }
                    }

                }

                // The second judgement always runs, even when the first one passed. This time the
                // reading is used unrounded, and the measured box shows its full default
                // formatting.
                yjcs = fxy_realdata_O2;
                o2xjbz = double.Parse(this.textBoxO2_bzz.Text.Trim());
                o2wcz = yjcs - o2xjbz;
                o2wc = Math.Round(o2wcz * 100 / o2xjbz, 1);
                setControlText(textBoxO2_clz, yjcs.ToString());
                setControlText(textBoxO2_wc, o2wc.ToString("0.0") + "%" + "," + o2wcz.ToString("0.00"));

                o2pd = true;

                if (equipconfig.TestStandard == "稳态工况")
                {
                    o2pd = Math.Abs(o2wc) <= 5.01 || Math.Abs(o2wcz) <= 0.101;
                }
                else
                {
                    o2pd = Math.Abs(o2wc) <= 1.51 || Math.Abs(o2wcz) <= 0.101;
                }

                if (o2pd) setControlText(textBoxO2pd, "合格");
                else setControlText(textBoxO2pd, "不合格");
            }
            catch (Exception er)
            {
                MessageBox.Show("标准值输入有误:" + er.Message);
            }
            // The gas is stopped after the judgement, so a reference that does not parse still
            // stops it.
            fla_502.StopBlowback();
            // The closing steps below run even when parsing failed, because the catch above only
            // shows a message.
            this.Msg(labelTs, panelTs, "零点检查完毕", true);
            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonMidLow, true);
            this.Msg(labelZero, panelZero, "零气：完毕");
            // Marks the new zero result as not yet saved and lets another job start.
            hassaved_zero = false;
            isBusy = false;
        }

        /// <summary>
        /// Runs the five gas checks one after another on a single thread, pausing with a message
        /// box before each step. zero_process and low_process each clear isBusy at their end, even
        /// though the sequence carries on.
        /// </summary>
        private void single_process()
        {
            MessageBox.Show("即将开始零气检查");
            zero_process();

            MessageBox.Show("即将开始低气检查");
            low_process();

            MessageBox.Show("即将开始中低气检查");
            midlow_process();

            MessageBox.Show("即将开始中高气检查");
            midhigh_process();

            MessageBox.Show("即将开始高气检查");
            high_process();
        }



        /// <summary>
        /// Low-gas check. It opens the check gas, samples while the readings settle, and then
        /// compares HC, CO, CO2, NO and NO2 with the low-bottle values. The HC reference is
        /// converted with the PEF reading.
        /// </summary>
        private void low_process()
        {
            L_fqy_HC_list.Clear();
            L_fqy_CO_list.Clear();
            L_fqy_CO2_list.Clear();
            L_fqy_O2_list.Clear();
            L_fqy_NO_list.Clear();
            L_fqy_NO2_list.Clear();
            L_fqy_pef_list.Clear();
            L_fqy_Time_list.Clear();
            L_fqy_Status_list.Clear();
            lowstarttime = DateTime.Now;

            this.Msg(labelItem, panelItem, "低气检查");
            // isCali is reset so that an earlier request does not end this wait at once.
            this.isCali = false;
            this.setControlVisible(buttonlowcali, false);

            if (UseFqy == "fla_501")
            {
                fla_501.openbang();
            }
            else
            {
                fla_502.Open_testGas();
            }


            // Up to 61 samples one second apart, followed by the sample after the loop.
            int i = 60;
            while (i >= 0)
            {
                L_fqy_HC_list.Add(fxy_realdata_HC);
                L_fqy_CO_list.Add(fxy_realdata_CO);
                L_fqy_CO2_list.Add(fxy_realdata_CO2);
                L_fqy_O2_list.Add(fxy_realdata_O2);
                L_fqy_NO_list.Add(fxy_realdata_NO);
                L_fqy_NO2_list.Add(fxy_realdata_NO2);
                L_fqy_pef_list.Add(fxy_realdata_pef);
                L_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                L_fqy_Status_list.Add("通低标气中");
                // The calibrate button first appears when i = 39, after about 21 seconds of
                // settling. Once it appears, it stays visible on every later pass.
                if (i < 40) setControlVisible(buttonlowcali, true);
                Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + i);
                // isCali is tested before the sleep, so a request ends the wait at the next pass.
                // The result is judged from the readings at that moment, and no calibration
                // command is sent here.
                if (isCali)
                {
                    break;
                }
                Thread.Sleep(1000);
                i--;
            }
            // The button is hidden again whether the wait timed out or was ended early.
            setControlVisible(buttonlowcali, false);
            L_fqy_HC_list.Add(fxy_realdata_HC);
            L_fqy_CO_list.Add(fxy_realdata_CO);
            L_fqy_CO2_list.Add(fxy_realdata_CO2);
            L_fqy_O2_list.Add(fxy_realdata_O2);
            L_fqy_NO_list.Add(fxy_realdata_NO);
            L_fqy_NO2_list.Add(fxy_realdata_NO2);
            L_fqy_pef_list.Add(fxy_realdata_pef);
            L_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            L_fqy_Status_list.Add("通低标气完毕");
            // The judgement uses this single latest set of readings, not an average of the sampled
            // lists.
            double hcycs = fxy_realdata_HC;
            double coycs = fxy_realdata_CO;
            double co2ycs = fxy_realdata_CO2;
            double noycs = fxy_realdata_NO;
            double no2ycs = fxy_realdata_NO2;
            double pefycs = fxy_realdata_pef;

            setControlText(tbxHC_l_scz, hcycs.ToString("0"));
            setControlText(tbxCO_l_scz, coycs.ToString("0.00"));
            setControlText(tbxCO2_l_scz, co2ycs.ToString("0.00"));
            setControlText(tbxNO_l_scz, noycs.ToString("0"));
            setControlText(tbxNO2_l_scz, no2ycs.ToString("0"));
            // The PEF used for the conversion is displayed, with three decimals, in tbxpef_l_bzz.
            setControlText(tbxpef_l_bzz, pefycs.ToString("0.000"));

            try
            {
                double hcxjbz = double.Parse(tbxC3H8_l_bzz.Text.Trim());
                // The propane bottle value is converted to an HC reference by multiplying it by
                // the PEF and rounding to a whole number. For example, 200 × 0.520 = 104.
                double hcxjbz1 = Math.Round(hcxjbz * pefycs, 0);
                setControlText(tbxHC_l_bzz, hcxjbz1.ToString("0"));
                double cobzz = double.Parse(tbxCO_l_bzz.Text.Trim());
                double co2bzz = double.Parse(tbxCO2_l_bzz.Text.Trim());
                double nobzz = double.Parse(tbxNO_l_bzz.Text.Trim());
                double no2bzz = double.Parse(tbxNO2_l_bzz.Text.Trim());

                // Each gas gets an absolute error and a relative error in percent, rounded to one
                // decimal. For example, an HC reading of 107 against 104 gives 3 and 2.9%.
                double hcwcz = hcycs - hcxjbz1;
                double hcwc = Math.Round(hcwcz * 100 / hcxjbz1, 1);
                double cowcz = coycs - cobzz;
                double cowc = Math.Round(cowcz * 100 / cobzz, 1);
                double co2wcz = co2ycs - co2bzz;
                double co2wc = Math.Round(co2wcz * 100 / co2bzz, 1);
                double nowcz = noycs - nobzz;
                double nowc = Math.Round(nowcz * 100 / nobzz, 1);
                double no2wcz = no2ycs - no2bzz;
                double no2wc = Math.Round(no2wcz * 100 / no2bzz, 1);


                // With a zero NO2 reference, the division above yields infinity or NaN. Setting
                // both errors to 0 shows "0.0%" and makes NO2 pass.
                if (no2bzz == 0)
                {
                    no2wcz = 0;
                    no2wc = 0;
                }

                setControlText(tbxHC_l_wc, hcwc.ToString("0.0") + "%" + "," + hcwcz.ToString("0"));
                setControlText(tbxCO_l_wc, cowc.ToString("0.0") + "%" + "," + cowcz.ToString("0.00"));
                setControlText(tbxCO2_l_wc, co2wc.ToString("0.0") + "%" + "," + co2wcz.ToString("0.00"));
                setControlText(tbxNO_l_wc, nowc.ToString("0.0") + "%" + "," + nowcz.ToString("0"));
                setControlText(tbxNO2_l_wc, no2wc.ToString("0.0") + "%" + "," + no2wcz.ToString("0"));

                // Each gas passes if either its absolute or its relative error is within the
                // limit: HC 4 or 3%, CO 0.02 or 3%, CO2 0.3 or 3%, NO and NO2 25 or 4%. The extra
                // thousandths let a difference exactly at a limit still pass despite
                // floating-point error.
                bool hcpd = Math.Abs(hcwcz) <= 4.001 || Math.Abs(hcwc) <= 3.01;
                bool copd = Math.Abs(cowcz) <= 0.021 || Math.Abs(cowc) <= 3.01;
                bool co2pd = Math.Abs(co2wcz) <= 0.301 || Math.Abs(co2wc) <= 3.01;
                bool nopd = Math.Abs(nowcz) <= 25.001 || Math.Abs(nowc) <= 4.01;
                bool no2pd = Math.Abs(no2wcz) <= 25.001 || Math.Abs(no2wc) <= 4.01;

                if (hcpd) setControlText(tbxHC_l_pd, "合格");
                else setControlText(tbxHC_l_pd, "不合格");
                if (copd) setControlText(tbxCO_l_pd, "合格");
                else setControlText(tbxCO_l_pd, "不合格");
                if (co2pd) setControlText(tbxCO2_l_pd, "合格");
                else setControlText(tbxCO2_l_pd, "不合格");
                if (nopd) setControlText(tbxNO_l_pd, "合格");
                else setControlText(tbxNO_l_pd, "不合格");
                if (no2pd) setControlText(tbxNO2_l_pd, "合格");
                else setControlText(tbxNO2_l_pd, "不合格");
            }
            catch (Exception er)
            {
                MessageBox.Show("标准值输入有误:" + er.Message);
            }
            // The gas is stopped even when parsing failed, because the catch only shows a message.
            fla_502.StopBlowback();

            this.Msg(labelTs, panelTs, "低气查完毕", true);
            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonMidLow, true);
            this.Msg(labelLow, panelLow, "低气：完毕");
            // Marks the new low result as not yet saved and releases the busy flag so another job
            // can start.
            hassaved_low = false;
            isBusy = false;
        }

    }
}
