/*
 * Runs a Windows Forms check of an NOx exhaust analyser at five gas levels: zero, low, mid-low,
 * mid-high and high. On load the form reads the reference values into the UI, opens the configured
 * analyser model over a serial port and, if that succeeds, starts a background loop that keeps the
 * latest CO2, NO and NO2 readings in shared fields. A timer copies those fields onto the display
 * labels, and worker threads post their UI updates back through BeginInvoke helpers. Each check
 * button claims the shared isBusy flag, disables the check buttons and starts its own worker
 * thread. Analyser zeroing pauses the polling loop through yd_Status while the device zeros
 * itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Exhaust;
using carinfor;
using CSVcontrol;

namespace NOxFiveCheck
{
    public partial class NOxFiveCheck : Form
    {
        /// <summary>
        /// Handles for the worker threads started by the check buttons; each button makes a new
        /// Thread and stores it here when it starts a run.
        /// </summary>
        Thread th_high = null;
        Thread th_low = null;
        Thread th_zero = null;
        Thread th_midlow = null;
        Thread th_midhigh = null;
        Thread tl_fq = null;
        Thread th_leak = null;

        /// <summary>
        /// Worker for the full run, which calls the five level checks one after another on a single
        /// thread.
        /// </summary>
        Thread th_singlecheck = null;

        private Button buttonStopAction;
        private Button buttonZeroGas;
        private Button buttonStandardGas;
        private Button buttonTestGas;
        private Button buttonPumpPipeAir;
        private Button buttonBlowback;
        private Button buttonAnalyzerZeroing;
        internal TextBox tbxNO_h_pd;
        internal TextBox tbxCO2_h_pd;
        private Button buttonhighcali;
        private Label label4;
        internal TextBox tbxNO_h_wc;
        internal TextBox tbxCO2_h_wc;
        internal TextBox textBox73;
        private Button buttonMidLow;
        private Panel panelHigh;
        private Label labelHigh;
        private Label labelMidHigh;
        private Panel panel6;
        private Label labelMidLow;
        private Panel panel5;
        private Button buttonMidHigh;
        internal TextBox textBox74;
        internal TextBox textBox77;
        internal TextBox textBox78;
        internal TextBox tbxNO_h_scz;
        internal TextBox tbxNO_h_bzz;
        internal TextBox tbxCO2_h_scz;
        internal TextBox tbxCO2_h_bzz;
        private Panel panelDone;
        private Label labelDone;
        public Panel panelFxy_CO2;
        public Label labelFxy_CO2;
        public Label label92;
        internal TextBox tbxNO_mh_pd;
        internal TextBox tbxCO2_mh_pd;
        private Button buttonmidhighcali;
        private Label label3;
        internal TextBox tbxNO_mh_wc;
        internal TextBox tbxCO2_mh_wc;
        public Label label84;
        private Panel panel1;
        private Panel panelTs;
        private Label labelTs;
        private Panel panelItem;
        private Label labelItem;
        private Button buttonStop;
        internal TextBox textBox44;
        private Panel panelZero;
        private Label labelZero;
        internal TextBox textBox45;
        internal TextBox textBox48;
        internal TextBox textBox49;
        internal TextBox tbxNO_mh_scz;
        internal TextBox tbxNO_mh_bzz;
        internal TextBox tbxCO2_mh_scz;
        internal TextBox tbxCO2_mh_bzz;
        public Panel panelFxy_NO;
        public Label labelFxy_NO;
        private Panel panel2;
        private GroupBox groupBox5;
        private Button buttonLow;
        private Button buttonHigh;
        private Button buttonZero;
        internal TextBox tbxNO_ml_pd;
        private System.Windows.Forms.Timer timer1;
        internal TextBox tbxCO2_ml_pd;
        private Label label2;
        internal TextBox tbxNO_ml_wc;
        internal TextBox tbxCO2_ml_wc;
        internal TextBox textBox13;
        internal TextBox textBox14;
        internal TextBox textBox18;
        internal TextBox textBox19;
        internal TextBox tbxNO_ml_scz;
        internal TextBox tbxNO_ml_bzz;
        internal TextBox tbxCO2_ml_scz;
        internal TextBox tbxCO2_ml_bzz;
        private GroupBox groupBox4;
        private Panel panel7;
        private Button buttonSavedata;
        private Button buttonQuit;
        private GroupBox groupBox3;
        internal Label label6;
        internal TextBox tbxNO_l_pd;
        internal TextBox tbxCO2_l_pd;
        private Label label5;
        internal Label label10;
        private Button buttonlowcali;
        internal Label label61;
        internal TextBox tbxNO_l_wc;
        internal TextBox tbxCO2_l_wc;
        private Panel panel3;
        private Label label49;
        internal TextBox textBoxFxy_checklabelNO;
        internal TextBox textBox56;
        internal TextBox textBox26;
        internal Label label99;
        internal Label label97;
        internal Label label94;
        internal TextBox textBox30;
        internal TextBox tbxNO_l_scz;
        internal TextBox tbxNO_l_bzz;
        internal TextBox tbxCO2_l_scz;
        internal TextBox tbxCO2_l_bzz;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button buttonmidlowcali;
        private GroupBox groupBox7;
        internal TextBox tbxNO_0_pd;
        internal TextBox tbxCO2_0_pd;
        private Button buttonzerocali;
        internal TextBox tbxNO_0_wc;
        internal TextBox tbxCO2_0_wc;
        internal TextBox textBox5;
        internal TextBox textBox7;
        internal TextBox textBox8;
        internal TextBox tbxNO_0_scz;
        internal TextBox tbxNO_0_bzz;
        internal TextBox tbxCO2_0_scz;
        internal TextBox textBox6;
        internal TextBox tbxCO2_0_bzz;
        private Button buttonLeakCheck;
        internal TextBox textBoxFxy_jljg;
        internal TextBox LabelFQYJL;
        private Label label8;
        internal TextBox tbxNO2_ml_pd;
        internal TextBox tbxNO2_ml_wc;
        internal TextBox textBox11;
        internal TextBox textBox12;
        internal TextBox tbxNO2_ml_scz;
        internal TextBox tbxNO2_ml_bzz;
        internal TextBox tbxNO2_l_pd;
        internal TextBox tbxNO2_l_wc;
        internal TextBox textBox9;
        internal TextBox textBox10;
        internal TextBox tbxNO2_l_scz;
        internal TextBox tbxNO2_l_bzz;
        internal TextBox tbxNO2_0_pd;
        internal TextBox tbxNO2_0_wc;
        internal TextBox textBox3;
        internal TextBox textBox4;
        internal TextBox tbxNO2_0_scz;
        internal TextBox tbxNO2_0_bzz;
        internal TextBox tbxNO2_mh_pd;
        internal TextBox tbxNO2_mh_wc;
        internal TextBox textBox15;
        internal TextBox textBox16;
        internal TextBox tbxNO2_mh_scz;
        internal TextBox tbxNO2_mh_bzz;
        internal TextBox tbxNO2_h_pd;
        internal TextBox tbxNO2_h_wc;
        internal TextBox textBox17;
        internal TextBox textBox20;
        internal TextBox tbxNO2_h_scz;
        internal TextBox tbxNO2_h_bzz;
        public Panel panelFxy_NO2;
        public Label labelFxy_NO2;
        public Label label1;
        private Panel panel4;
        private RadioButton radioButtonNO2;
        private RadioButton radioButtonCO2NO;
        private Label label7;
        private Button buttonTest;
        private Label labelDateTime;

        /// <summary>
        /// Configuration readers and the data they return; equipconfig is replaced by the file
        /// contents in initEquipment, and NOfxyconfigdata in initYdj.
        /// </summary>
        configIni configini = new configIni();
        equipmentConfigInfdata equipconfig = new equipmentConfigInfdata();
        
        fqyconfigInfdata NOfxyconfigdata = new fqyconfigInfdata();//废气仪配置文件
        fqyconfigIni fqyconfigini = new fqyconfigIni();

        /// <summary>
        /// The open analyser driver, chosen by model string in initEquipment; it stays null when
        /// the port fails to open, and every analyser action below checks for null first.
        /// </summary>
        NOxParent noxtest = null;
        /// <summary>
        /// Gate for the polling loop in Yd_Detect: while false, the loop only sleeps. fqtl clears
        /// it during zeroing and sets it again afterwards.
        /// </summary>
        bool yd_Status = true;
        noxMeterIni noxini = new noxMeterIni();

        /// <summary>
        /// Cleared on load when the analyser model string contains "mq" or the configuration turns
        /// off the NO2 check; the NO2 radio button is disabled in the same cases.
        /// </summary>
        bool needCheckNO2 = true;
        /// <summary>
        /// Shared run lock for every worker thread: the check buttons and zeroing set it on the UI
        /// thread before starting a worker, and a second start is refused while it is true.
        /// </summary>
        bool isBusy = false;
        #region//尾气结构体
        /// <summary>
        /// Last reading filled by getRealData; the CO2, NO, NO2 and pressure fields below are
        /// copied from it on the polling thread and read by timer1_Tick on the UI thread.
        /// </summary>
        public NOxrealdata nosmoke = new NOxrealdata();
        double ydj_realdata_k = 0;       //k
        double ydj_realdata_N = 0;       //烟度实时值
        double ydj_realdata_Ns = 0;      //烟度实时碰撞值
        int ydj_realdata_Zs = 0;       //烟度实时值转速
        double ydj_realdata_Yw = 0;      //烟度实时值油温
        double ydj_realdata_CO2 = 0;     //废气实时值co2
        double ydj_realdata_pressure = 0; //废气实时值气压
        double ydj_realdata_NO = 0;      //废气实时NO
        double ydj_realdata_NO2 = 0;     //废气实时NO2
        double ydj_realdata_wd = 0;      //环境温度
        double ydj_realdata_sd = 0;      //环境湿度
        double ydj_realdata_dqy = 0;     //环境大气压
        #endregion

        /// <summary>
        /// Set by every calibration button's click handler.
        /// </summary>
        bool isCali = false;//标定状态
        /// <summary>
        /// Start and end times for each gas level and the leak check; all of them begin at the
        /// moment the form object is created.
        /// </summary>
        DateTime lowstarttime = DateTime.Now;//低气开始时间
        DateTime highstarttime = DateTime.Now;
        DateTime midlowstarttime = DateTime.Now;
        DateTime midhighstarttime = DateTime.Now;
        DateTime zerostarttime = DateTime.Now;

        analysismeterIni analysismeterini = new analysismeterIni();
        /// <summary>
        /// One saved flag per check item: leak, zero, low, mid-low, mid-high and high.
        /// </summary>
        bool hassaved_leak = false;
        bool hassaved_zero = false;
        bool hassaved_low = false;
        bool hassaved_midlow = false;
        bool hassaved_midhigh = false;
        bool hassaved_high = false;


        //高气数据
        List<double> H_nox_CO2_list = new List<double>();
        List<double> H_nox_NO_list = new List<double>();
        List<double> H_nox_NO2_list = new List<double>();
        List<string> H_nox_Time_list = new List<string>();
        List<string> H_nox_Status_list = new List<string>();

        //低气数据
        List<double> L_nox_CO2_list = new List<double>();
        List<double> L_nox_NO_list = new List<double>();
        List<double> L_nox_NO2_list = new List<double>();
        List<string> L_nox_Time_list = new List<string>();
        List<string> L_nox_Status_list = new List<string>();

        //中高气数据
        List<double> MH_nox_CO2_list = new List<double>();
        List<double> MH_nox_NO_list = new List<double>();
        List<double> MH_nox_NO2_list = new List<double>();
        List<string> MH_nox_Time_list = new List<string>();
        List<string> MH_nox_Status_list = new List<string>();

        //中低气数据
        List<double> ML_nox_CO2_list = new List<double>();
        List<double> ML_nox_NO_list = new List<double>();
        List<double> ML_nox_NO2_list = new List<double>();
        List<string> ML_nox_Time_list = new List<string>();
        List<string> ML_nox_Status_list = new List<string>();

        //零气数据
        List<double> Z_nox_CO2_list = new List<double>();
        List<double> Z_nox_NO_list = new List<double>();
        List<double> Z_nox_NO2_list = new List<double>();
        List<string> Z_nox_Time_list = new List<string>();
        List<string> Z_nox_Status_list = new List<string>();
        /// <summary>
        /// Writer object kept alongside the per-level reading lists; each level has matching CO2,
        /// NO and NO2 value lists plus time and status string lists.
        /// </summary>
        CSVwriter csvwriter = new CSVwriter();

        DateTime leakstarttime = DateTime.Now;

        DateTime lowendtime = DateTime.Now;
        DateTime highendtime = DateTime.Now;
        DateTime midlowendtime = DateTime.Now;
        DateTime midhighendtime = DateTime.Now;
        DateTime zeroendtime = DateTime.Now;

        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Only builds the controls; the configuration and the analyser are set up later in
        /// NOxFiveCheck_Load.
        /// </summary>
        public NOxFiveCheck()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Delegate shapes used by Msg and Label_Msg to marshal label updates onto the UI thread.
        /// </summary>
        public delegate void wtlsb(Label Msgowner, String Msgstr, bool Update_DB);
        public delegate void wtlp(Label Msgowner, Panel Msgfather);
        public delegate void wtlm(Label Msgowner, String Msgstr);
        /// <summary>
        /// Queues two UI-thread calls in order: first set the label text, then re-centre the label
        /// in its panel. Both use BeginInvoke, so worker threads return at once, and the form's
        /// message queue runs the text change before the position change, so centring uses the
        /// label width as it is after the new text.
        /// </summary>
        public void Msg(Label Msgowner, Panel Msgfather, string Msgstr, bool IsDisplay)
        {
            this.BeginInvoke(new wtlsb(Msg_Show), new object[] { Msgowner, Msgstr, IsDisplay });
            this.BeginInvoke(new wtlp(Msg_Position), new object[] { Msgowner, Msgfather });
        }
        /// <summary>
        /// Text-only variant of Msg that leaves the label's position unchanged.
        /// </summary>
        public void Label_Msg(Label Msgowner, string Msgstr)
        {
            this.BeginInvoke(new wtlm(Label_Show), new object[] { Msgowner, Msgstr });
        }
        public void Label_Show(Label Msgowner, string Msgstr)
        {
            Msgowner.Text = Msgstr;
        }
        /// <summary>
        /// Update_DB is accepted for the delegate shape but only the text is applied.
        /// </summary>
        public void Msg_Show(Label Msgowner, string Msgstr, bool Update_DB)
        {
            Msgowner.Text = Msgstr;
        }

        /// <summary>
        /// Centres the label horizontally in its panel and keeps its vertical position. Example: a
        /// panel 200 wide and a label 80 wide give x = (200 - 80) / 2 = 60; a label 250 wide is
        /// pinned at x = 0. Integer division drops a half pixel on odd differences.
        /// </summary>
        public void Msg_Position(Label Msgowner, Panel Msgfather)
        {
            if (Msgowner.Width < Msgfather.Width)
                Msgowner.Location = new Point((Msgfather.Width - Msgowner.Width) / 2, Msgowner.Location.Y);
            else
                Msgowner.Location = new Point(0, Msgowner.Location.Y);
        }


        /// <summary>
        /// Sets the text directly on the UI thread; from any other thread it posts the change with
        /// BeginInvoke and returns before it is applied.
        /// </summary>
        public void setControlText(Control control, string text)
        {
            if (control.InvokeRequired)
            {
                Action<string> actionDelegate = (x) => { control.Text = x; };
                control.BeginInvoke(actionDelegate, text);
            }
            else
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// Same marshalling pattern as setControlText, for Enabled; the check buttons use it to
        /// lock the check controls.
        /// </summary>
        public void setControlEnable(Control control, bool enable)
        {
            if (control.InvokeRequired)
            {
                Action<bool> actionDelegate = (x) => { control.Enabled = x; };
                control.BeginInvoke(actionDelegate, enable);
            }
            else
            {
                control.Enabled = enable;
            }
        }

        /// <summary>
        /// Same marshalling pattern for Visible.
        /// </summary>
        public void setControlVisible(Control control, bool enable)
        {
            if (control.InvokeRequired)
            {
                Action<bool> actionDelegate = (x) => { control.Visible = x; };
                control.BeginInvoke(actionDelegate, enable);
            }
            else
            {
                control.Visible = enable;
            }
        }

        /// <summary>
        /// Loads the equipment configuration, shows or hides the manual buttons and, when the
        /// analyser is configured as present, builds the driver for the configured model and opens
        /// its port. Any failure leaves noxtest null and shows one message box at the end.
        /// </summary>
        public void initEquipment()
        {

            // Must run before the NO2 decision and the thread start in NOxFiveCheck_Load, which
            // both read equipconfig.
            equipconfig = configini.getEquipConfigIni();


            // The save-data button and the five level buttons are visible only when manual saving
            // is configured.
            buttonSavedata.Visible = equipconfig.ManualSaveData;
            buttonZero.Visible = equipconfig.ManualSaveData;
            buttonHigh.Visible = equipconfig.ManualSaveData;
            buttonLow.Visible = equipconfig.ManualSaveData;
            buttonMidHigh.Visible = equipconfig.ManualSaveData;
            buttonMidLow.Visible = equipconfig.ManualSaveData;
           
            // The CO2/NO option is selected by default each time the form is set up.
            radioButtonCO2NO.Checked = true;

            // openPermit collects failures so the message box is shown once, after the try block.
            bool openPermit = true;
            string messageToOpenPz = "";

            //打开废气仪
            if (equipconfig.NOxifpz)
            {
                // The catch covers both an exception while opening the port and a model string
                // that matches no branch, which leaves noxtest null so the init call below throws;
                // both cases give the same failure message.
                try
                {
                    // The model string must match one of these values exactly, case included.
                    if (equipconfig.NOxXh == "mqw_5102")
                    {
                        noxtest = new NOxMq5102();
                    }
                    else if (equipconfig.NOxXh == "fln_210")
                    {
                        noxtest = new NOxFln210();
                    }

                    else if (equipconfig.NOxXh == "nht_610")
                    {
                        noxtest = new NOxNHT610();
                    }

                    else if (equipconfig.NOxXh == "mka_503")
                    {
                         noxtest = new NOxMKA503();
                    }
                    else if (equipconfig.NOxXh == "vgt_100")
                    {
                         noxtest = new NOxVGT100();
                    }

                    // A false return from init_equipment means the port did not open; the driver
                    // is dropped so later null checks treat the analyser as absent.
                    if (!noxtest.init_equipment(equipconfig.NOxCk, equipconfig.NOxCkpz))
                    {
                        noxtest = null;
                        openPermit = false;
                        messageToOpenPz += "NOx分析仪串口打开失败.\r\n";
                    }
                }
                catch
                {

                    noxtest = null;
                    openPermit = false;
                    messageToOpenPz += "NOx分析仪串口打开失败.\r\n";
                }
            }

            // The message is built with "\r\n" endings so several failures would each show on
            // their own line.
            if (!openPermit)
                MessageBox.Show(messageToOpenPz);
        }

        /// <summary>
        /// Fills the reference-value text boxes for all five levels from the analyser
        /// configuration. CO2 is shown with two decimals and NO and NO2 as whole numbers; for
        /// example, a CO2 of 12.345 shows as "12.35" and an NO of 1499.6 as "1500".
        /// </summary>
        private void initYdj()
        {
            NOfxyconfigdata = fqyconfigini.getNOfxyConfigIni();
            tbxCO2_0_bzz.Text = NOfxyconfigdata.Co2_zero.ToString("0.00");
            tbxNO_0_bzz.Text = NOfxyconfigdata.No_zero.ToString("0");
            tbxNO2_0_bzz.Text = NOfxyconfigdata.No2_zero.ToString("0");

            tbxCO2_ml_bzz.Text = NOfxyconfigdata.Co2_midlow.ToString("0.00");
            tbxNO_ml_bzz.Text = NOfxyconfigdata.No_midlow.ToString("0");
            tbxNO2_ml_bzz.Text = NOfxyconfigdata.No2_midlow.ToString("0");

            tbxCO2_mh_bzz.Text = NOfxyconfigdata.Co2_midhigh.ToString("0.00");
            tbxNO_mh_bzz.Text = NOfxyconfigdata.No_midhigh.ToString("0");
            tbxNO2_mh_bzz.Text = NOfxyconfigdata.No2_midhigh.ToString("0");

            tbxCO2_l_bzz.Text = NOfxyconfigdata.Co2_low.ToString("0.00");
            tbxNO_l_bzz.Text = NOfxyconfigdata.No_low.ToString("0");
            tbxNO2_l_bzz.Text = NOfxyconfigdata.No2_low.ToString("0");

            tbxCO2_h_bzz.Text = NOfxyconfigdata.Co2_high.ToString("0.00");
            tbxNO_h_bzz.Text = NOfxyconfigdata.No_high.ToString("0");
            tbxNO2_h_bzz.Text = NOfxyconfigdata.No2_high.ToString("0");
        }
        /// <summary>
        /// Runs on the UI thread and shows whatever the polling thread last stored; before the
        /// first good reading, or when no analyser is open, the values stay 0 and show as "0.00",
        /// "0" and "0".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Msg(labelFxy_CO2, panelFxy_CO2, ydj_realdata_CO2.ToString("0.00"), false);
            Msg(labelFxy_NO, panelFxy_NO, ydj_realdata_NO.ToString("0"), false);
            Msg(labelFxy_NO2, panelFxy_NO2, ydj_realdata_NO2.ToString("0"), false);
            labelDateTime.Text = "当前时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// With manual saving configured, closing always asks for confirmation. Otherwise saveData
        /// is called first; only when it returns an empty string does the user get the
        /// unfinished-check prompt, and any other result lets the close go ahead without a prompt.
        /// </summary>
        private void NOxFiveCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (equipconfig.ManualSaveData)
            {
                if (MessageBox.Show("确认退出？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Environment.Exit ends the whole process, including the polling thread.
                    Environment.Exit(0);
                }
                else
                {
                    // Cancelling the event keeps the form open.
                    e.Cancel = true;
                }
            }
            else
            {
                // saveData runs as part of the close, so it is called on every close attempt in
                // automatic mode, including attempts the user then cancels.
                if (saveData() == "")
                {
                    if (MessageBox.Show("未完成五点检查，确认退出？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        Environment.Exit(0);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// Goes through Close, so the same FormClosing checks apply as for the window's close box.
        /// </summary>
        private void buttonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 尾气实时数据检测
        /// </summary>
        public void Yd_Detect()
        {
            // Endless loop on a background thread; it ends only when the process exits.
            while (true)
            {
                // While zeroing has yd_Status cleared, the loop skips reading but keeps sleeping,
                // so it resumes within one 50 ms cycle after the flag is set again.
                if (yd_Status)
                {
                    try
                    {
                        // Fields are updated only when the driver reports success; on a failed
                        // read or an exception the previous values remain and the display keeps
                        // showing them.
                        if (noxtest.getRealData(equipconfig.NOxIsContainYDJ, out nosmoke))
                        {
                            ydj_realdata_CO2 = nosmoke.CO2;
                            ydj_realdata_NO = nosmoke.NO;
                            ydj_realdata_NO2 = nosmoke.NO2;
                            ydj_realdata_pressure = nosmoke.qlyl;
                            // Smoke-meter values (K, N, Ns, speed, oil temperature) are copied
                            // only when the analyser is configured as containing the smoke meter;
                            // the speed is truncated to an int.
                            if (equipconfig.NOxIsContainYDJ)
                            {
                                ydj_realdata_k = nosmoke.K;
                                ydj_realdata_N = nosmoke.N;
                                ydj_realdata_Ns = nosmoke.Ns;
                                ydj_realdata_Zs =(int) nosmoke.zs;
                                ydj_realdata_Yw = nosmoke.yw;
                            }
                        }
                    }
                    catch { }
                }
                // The 50 ms pause sets the polling rate to at most about 20 reads a second, plus
                // the time each read takes.
                System.Threading.Thread.Sleep(50);
            }

        }
        /// <summary>
        /// Order matters: initYdj fills NOfxyconfigdata and initEquipment fills equipconfig, and
        /// the NO2 decision below reads both.
        /// </summary>
        private void NOxFiveCheck_Load(object sender, EventArgs e)
        {
            initYdj();
            initEquipment();
            // Lower-casing makes the "mq" test ignore case, unlike the exact model match in
            // initEquipment.
            if (equipconfig.NOxXh.ToLower().Contains("mq"))
            {
                radioButtonNO2.Enabled = false;
                needCheckNO2 = false;
            }
            else if(!NOfxyconfigdata.IsCheckNO2)
            {
                radioButtonNO2.Enabled = false;
                needCheckNO2 = false;
            }

            // The polling thread starts only when the analyser opened; without it the shared
            // reading fields keep their initial zeros.
            if (noxtest != null)
            {
                Thread Th_Yd_Detect = new Thread(Yd_Detect);
                Th_Yd_Detect.IsBackground = true;
                Th_Yd_Detect.Start();
            }
           
            // The display timer starts even with no analyser, so the date and time label still
            // updates.
            timer1.Start();
        }

        /// <summary>
        /// Starts zeroing on its own thread so the UI stays responsive during the wait of up to
        /// about a minute.
        /// </summary>
        private void buttonAnalyzerZeroing_Click(object sender, EventArgs e)
        {
            if(!isBusy)
            {
                // isBusy is set before the worker starts, as the check buttons do, so no check
                // can start while zeroing has polling paused. fqtl clears it at its end.
                isBusy = true;
                tl_fq = new Thread(fqtl);
                tl_fq.Start();
            }
            else
            {
                MessageBox.Show("系统正忙");
            }

        }

        /// <summary>
        /// Pauses polling, sends the zero command, waits for the device to report that zeroing has
        /// finished and reports the result in labelTs, then releases polling and the busy flag.
        /// </summary>
        private void fqtl()
        {
            int i = 0;
            // Stops Yd_Detect from reading so the status queries below are the only traffic during
            // zeroing.
            yd_Status = false;
            // With polling stopped within one 50 ms cycle, this one-second wait lets any read
            // already under way end before the zero command is sent.
            Thread.Sleep(1000);
            if(noxtest!=null)
            {
                // The displayed counter starts at 0 and goes up by one per poll.
                noxtest.Zeroing();
                i = 0;
                Thread.Sleep(1000);
                // The initial status is read once before the loop; if it already shows zeroing
                // finished, the loop is skipped and success is reported at once.
                NOxrealstatus noxstatus = new NOxrealstatus();

                noxtest.getRealStatus(out noxstatus);
                // This waits for the zeroing flag to clear, up to 60 polls of about 900 ms each,
                // which is roughly 54 s. After the 60th poll the loop breaks.
                while (noxstatus.isZeroing)
                {
                    noxtest.getRealStatus(out noxstatus);
                    Thread.Sleep(900);
                    // The shown count goes up once per poll, which takes about 900 ms plus the
                    // query time, so it is only roughly seconds.
                    Msg(labelTs, panelTs, "废气仪调零中..."+i.ToString()+"s", false);
                    i++;
                    if (i == 60)
                    {
                        break;
                    }
                }
                // The last poll decides: still zeroing after the 60-poll limit is a failure.
                if (noxstatus.isZeroing)
                    Msg(labelTs, panelTs, "调零失败,检查仪器状态", false);
                else
                    Msg(labelTs, panelTs, "调零成功", false);
            }
            else
            {
                Msg(labelTs, panelTs, "调零失败,检查仪器状态", false);
            }
            // Both flags are restored on every path, including the no-analyser path, so polling
            // and new checks become possible again.
            yd_Status = true;
            isBusy = false;
        }
        /// <summary>
        /// Each calibration button only sets isCali; no level-specific work is done here.
        /// </summary>
        private void buttonzerocali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }

        private void buttonlowcali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }

        private void buttonmidlowcali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }

        private void buttonmidhighcali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }

        private void buttonhighcali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }

       

        private void buttonBlowback_Click(object sender, EventArgs e)
        {
            // These valve and pump commands call noxtest directly, so each does nothing when the
            // analyser failed to open.
            if (noxtest != null)
                noxtest.Blowback();
        }

        private void buttonPumpPipeAir_Click(object sender, EventArgs e)
        {
            if (noxtest != null)
                noxtest.Pump_Pipeair();
        }

        private void buttonTestGas_Click(object sender, EventArgs e)
        {
            if (noxtest != null)
                noxtest.Open_testGas();
        }

        private void buttonStandardGas_Click(object sender, EventArgs e)
        {
            if (noxtest != null)
                noxtest.Open_standardGas();
        }

        private void buttonZeroGas_Click(object sender, EventArgs e)
        {
            if (noxtest != null)
                noxtest.Open_zeroGas();
        }

        private void buttonStopAction_Click(object sender, EventArgs e)
        {
            if (noxtest != null)
                noxtest.StopAction();
        }

        /// <summary>
        /// All six check starters share this pattern: refuse while isBusy is set or no analyser is
        /// open, otherwise claim isBusy, disable the seven check buttons through the thread-safe
        /// helper and start the level's worker thread.
        /// </summary>
        private void buttonZero_Click(object sender, EventArgs e)
        {
            if (isBusy)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
            }
            else if (noxtest == null)
            {
                MessageBox.Show("NOx分析仪串口打开失败.");
            }
            else
            {
                // isBusy is set on the UI thread before the thread starts, so a quick second click
                // sees it and is refused.
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                // Each start creates a new Thread object; the field keeps the handle to the latest
                // one.
                th_zero = new Thread(zero_process);
                th_zero.Start();
            }
        }

        /// <summary>
        /// Low-gas check start; same guard and lock-out as buttonZero_Click.
        /// </summary>
        private void buttonLow_Click(object sender, EventArgs e)
        {
            if (isBusy)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
            }
            else if (noxtest == null)
            {
                MessageBox.Show("NOx分析仪串口打开失败.");
            }
            else
            {
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                th_low = new Thread(low_process);
                th_low.Start();
            }
        }

        /// <summary>
        /// Mid-low check start; same guard and lock-out as buttonZero_Click.
        /// </summary>
        private void buttonMidLow_Click(object sender, EventArgs e)
        {
            if (isBusy)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
            }
            else if (noxtest == null)
            {
                MessageBox.Show("NOx分析仪串口打开失败.");
            }
            else
            {
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                th_midlow = new Thread(midlow_process);
                th_midlow.Start();
            }
        }

        /// <summary>
        /// Mid-high check start; same guard and lock-out as buttonZero_Click.
        /// </summary>
        private void buttonMidHigh_Click(object sender, EventArgs e)
        {
            if (isBusy)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
            }
            else if (noxtest == null)
            {
                MessageBox.Show("NOx分析仪串口打开失败.");
            }
            else
            {
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                th_midhigh = new Thread(midhigh_process);
                th_midhigh.Start();
            }
        }

        /// <summary>
        /// High-gas check start; same guard and lock-out as buttonZero_Click.
        /// </summary>
        private void buttonHigh_Click(object sender, EventArgs e)
        {
            if (isBusy)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
            }
            else if (noxtest == null)
            {
                MessageBox.Show("NOx分析仪串口打开失败.");
            }
            else
            {
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                th_high = new Thread(high_process);
                th_high.Start();
            }
        }

        /// <summary>
        /// Starts the full five-level run on one thread, with the same guard and lock-out as the
        /// single-level buttons.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            if(isBusy)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
            }
            else if (noxtest == null)
            {
                MessageBox.Show("NOx分析仪串口打开失败.");
            }
            else
            {
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                th_singlecheck = new Thread(single_process);
                th_singlecheck.Start();

            }
        }

        /// <summary>
        /// Runs the five levels in fixed order (zero, low, mid-low, mid-high, high) on the calling
        /// worker thread. Each level waits until the operator dismisses the message box before it
        /// starts, and each level runs only after the previous one returns.
        /// </summary>
        private void single_process()
        {
            // The prompt is shown from the worker thread, so it blocks only this run and leaves
            // the form's UI thread free.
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

        
    }
}
