/*
 * A Windows Forms window that drives one exhaust gas analyzer through zero, low-gas and high-gas
 * checks. initEquipment loads the equipment settings, shows or hides the NO2 controls, and opens
 * the analyzer's serial link through Fla502 or Fla501 depending on the configured model. initFqy
 * then reads the analyzer settings and fills the gas value boxes. Fq_Detect is a polling loop
 * meant for its own thread: it copies each reading into the fxy_realdata_* fields, which other
 * code reads. Msg, Label_Msg and the setControl* helpers let that background code update controls
 * by posting the change to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using Exhaust;
using CSVcontrol;
using carinfor;

namespace FqySingleCheck
{
    public partial class fqySingleCheck : Form
    {
        /// <summary>
        /// Thread handles kept as form fields so they can be referenced later. Field initializers
        /// run before the constructor body, so these and the fields below exist before
        /// InitializeComponent is called.
        /// </summary>
        private Thread th_zero, th_high, th_low, th_singlecheck;
        /// <summary>
        /// Twenty per-gas doubles, five gases with four values each, all starting at 0.0. Nothing
        /// in this class changes them.
        /// </summary>
        private double hct5 = 0.0, hct10 = 0.0, hct90 = 0.0, hct95 = 0.0;
        private double cot5 = 0.0, cot10 = 0.0, cot90 = 0.0, cot95 = 0.0;
        private double co2t5 = 0.0, co2t10 = 0.0, co2t90 = 0.0, co2t95 = 0.0;
        private double not5 = 0.0, not10 = 0.0, not90 = 0.0, not95 = 0.0;
        private double no2t5 = 0.0, no2t10 = 0.0, no2t90 = 0.0, no2t95 = 0.0;

        /// <summary>
        /// Designer controls created in InitializeComponent. Fields marked internal or public can
        /// also be reached from outside this class, for example to read a text box.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panelLow;
        private Label labelLow;
        private Panel panelHigh;
        private Label labelHigh;
        private Panel panelZero;
        private Label labelZero;
        private Panel panelItem;
        private Label labelItem;
        private Panel panelTs;
        private Label labelTs;
        private Button buttonQuit;
        private Button buttonSavedata;
        private Button buttonStop;
        private Button buttonStart;
        internal TextBox textBoxFxy_calipef;
        internal Label label61;
        internal TextBox textBoxFxy_wc_NO;
        internal TextBox textBoxFxy_wc_CO2;
        internal TextBox textBoxFxy_wc_CO;
        internal TextBox textBoxFxy_wc_HC;
        internal TextBox textBoxFxy_checklabelNO;
        internal TextBox textBox56;
        internal TextBox textBox57;
        internal TextBox textBox58;
        internal TextBox textBox26;
        internal TextBox textBoxO2WcX;
        internal TextBox textBoxFxy_caliNO;
        internal TextBox textBoxFxy_caliCO2;
        internal TextBox textBoxFxy_caliCO;
        internal TextBox textBoxFxy_caliC3H8;
        internal Label label99;
        internal Label label97;
        internal Label label94;
        internal TextBox textBox30;
        internal TextBox textBoxFxy_checkNO_clz;
        internal TextBox textBoxFxy_checkNO_bzz;
        internal TextBox textBoxFxy_checkCO2_clz;
        private Button buttonFxy_cali;
        internal TextBox textBoxFxy_checkCO2_bzz;
        internal TextBox textBox22;
        internal TextBox textBoxFxy_checkCO_clz;
        internal TextBox textBoxFxy_checkCO_bzz;
        internal TextBox textBox16;
        internal TextBox textBoxFxy_checkHC_clz;
        internal TextBox textBoxFxy_checkC3H8_bzz;
        private Label label49;
        internal TextBox textBoxFxy_caliNO_wc;
        internal TextBox textBoxFxy_caliCO2_wc;
        internal TextBox textBoxFxy_caliCO_wc;
        internal TextBox textBoxFxy_caliHC_wc;
        internal TextBox textBox17;
        internal TextBox textBox18;
        internal TextBox textBoxFxy_caliNO_clz;
        internal TextBox textBoxFxy_caliCO2_clz;
        internal TextBox textBox21;
        internal TextBox textBoxFxy_caliCO_clz;
        internal TextBox textBox24;
        internal TextBox textBoxFxy_caliHC_clz;
        private Button buttonFxy_check;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label label5;
        private Label label4;
        internal TextBox textBoxO2_wc;
        internal TextBox textBox9;
        internal TextBox textBoxO2_clz;
        internal TextBox textBoxO2_bzz;
        internal TextBox textBox6;
        internal TextBox textBoxFxy_checkpef;
        internal TextBox textBox5;
        internal TextBox textBox1;
        internal TextBox textBox2;
        internal TextBox textBox3;
        internal TextBox textBox4;
        private Button buttonO2_cali;
        internal Label label10;
        public Panel panelFxy_CO;
        public Label labelFxy_CO;
        public Label label88;
        public Panel panelFxy_O2;
        public Label labelFxy_O2;
        public Label label82;
        public Panel panelFxy_CO2;
        public Label labelFxy_CO2;
        public Label label92;
        public Panel panelFxy_HC;
        public Label labelFxy_HC;
        public Label label86;
        public Panel panelFxy_NO;
        public Label labelFxy_NO;
        public Label label84;
        public Label label89;
        public Panel panelFxy_PEF;
        public Label labelFxy_PEF;
        private Button buttonLow;
        private Button buttonHigh;
        private Button buttonZero;
        private System.Windows.Forms.Timer timer1;
        internal Label label6;
        internal TextBox textBoxCaliNOpd;
        internal TextBox textBoxCaliCO2pd;
        internal TextBox textBoxCaliCOpd;
        internal TextBox textBoxCaliHCpd;
        internal TextBox textBoxO2pd;
        internal TextBox textBoxCheckNOpd;
        internal TextBox textBoxCheckCO2pd;
        internal TextBox textBoxCheckCOpd;
        internal TextBox textBoxCheckHCpd;
        private Panel panel4;
        private Button buttonCloseGas;
        private Button buttonZeroGas;
        private Button buttonHighGas;
        private Button buttonLowGas;
        private Button buttonPumpAir;
        private Button buttonBlowback;
        private Button buttonAnalyzerZeroing;
        private GroupBox groupBox6;
        internal TextBox textBoxCheckNO2pd;
        internal TextBox textBoxFxy_wc_NO2;
        internal TextBox textBox11;
        internal TextBox textBox13;
        internal TextBox textBoxFxy_checkNO2_clz;
        internal TextBox textBoxFxy_checkNO2_bzz;
        internal TextBox textBoxCaliNO2pd;
        internal TextBox textBoxFxy_caliNO2_wc;
        internal TextBox textBox10;
        internal TextBox textBoxFxy_caliNO2_clz;
        internal TextBox textBox12;
        internal TextBox textBoxFxy_caliNO2;
        public Panel panelFxy_NO2;
        public Label labelFxy_NO2;
        public Label labelNO2;
        internal TextBox textBoxTNO2PD;
        internal Label label9;
        internal TextBox textBoxTNOPD;
        internal TextBox textBoxTCO2PD;
        internal TextBox textBoxTCOPD;
        internal TextBox textBoxTHCPD;
        internal TextBox textBoxT95NO2;
        internal TextBox textBoxT95NO;
        internal TextBox textBoxT95CO2;
        internal TextBox textBoxT95CO;
        internal TextBox textBoxT95HC;
        internal Label label8;
        internal TextBox textBoxT90NO2;
        internal TextBox textBoxT90NO;
        internal TextBox textBoxT90CO2;
        internal TextBox textBoxT90CO;
        internal TextBox textBoxT90HC;
        internal Label label7;
        internal TextBox textBoxT10NO2;
        internal TextBox textBoxT10NO;
        internal TextBox textBoxT10CO2;
        internal TextBox textBoxT10CO;
        internal TextBox textBoxT10HC;
        internal Label label3;
        internal TextBox textBoxT5NO2;
        internal TextBox textBoxT5NO;
        internal TextBox textBoxT5CO2;
        internal TextBox textBoxT5CO;
        internal TextBox textBoxT5HC;
        internal Label label1;
        private Panel panel5;
        private RadioButton radioButtonNO2;
        private RadioButton radioButtonFourGas;
        private Label label11;
        private Label label13;
        private GroupBox groupBox3;
        internal TextBox textBoxFxy_ZHNO2_pd;
        internal TextBox textBoxFxy_ZHNO2_wc;
        internal TextBox textBox14;
        internal TextBox textBox23;
        internal TextBox textBoxFxy_ZHNO2_clz;
        internal TextBox textBoxFxy_ZHNO2_bzz;
        private Button buttonZHNO2;
        internal Label label39;
        internal Label label40;
        internal Label label37;
        internal Label label38;
        internal Label label35;
        internal Label label36;
        internal Label label34;
        internal Label label33;
        internal Label label28;
        internal Label label29;
        internal Label label30;
        internal Label label31;
        internal Label label32;
        internal Label label23;
        internal Label label24;
        internal Label label25;
        internal Label label26;
        internal Label label27;
        internal Label label18;
        internal Label label19;
        internal Label label20;
        internal Label label21;
        internal Label label22;
        internal Label label17;
        internal Label label16;
        internal Label label15;
        internal Label label14;
        internal Label label12;
        internal Label label43;
        private Panel panelNO2_2;
        private Panel panelNO2_1;
        internal Label labelXYSJ_TS;
        internal TextBox textBox8;
        internal TextBox textBoxFxy_caliHC;
        internal TextBox textBoxFxy_checkHC_bzz;
        internal TextBox textBox7;
        private Label labelDateTime;

        /// <summary>
        /// Only builds the controls. The analyzer link is not opened until initEquipment runs, so
        /// the reading fields stay at 0 until then.
        /// </summary>
        public fqySingleCheck()
        {
            // Must run before any code touches the control fields, because they are null until
            // this call assigns them.
            InitializeComponent();
        }

        /// <summary>
        /// At most one of these two is used: initEquipment creates the one that matches the model
        /// and sets it back to null if its serial port fails to open. Null means there is no link,
        /// and Fq_Detect then only sleeps.
        /// </summary>
        Fla502 fla_502 = null;
        Fla501 fla_501 = null;
        /// <summary>
        /// Records which driver family was chosen. It starts as "fla_502" and only initEquipment
        /// changes it.
        /// </summary>
        string UseFqy = "fla_502";
        configIni configini = new configIni();
        fqyconfigIni fqyconfigini = new fqyconfigIni();
        /// <summary>
        /// This placeholder is replaced as a whole by initFqy, so values set on it before that call
        /// are lost.
        /// </summary>
        fqyconfigInfdata fqyconfigdata = new fqyconfigInfdata();
        /// <summary>
        /// Holds default values until initEquipment loads the configuration into it. initFqy reads
        /// TestStandard and Fqyxh from this object, so initEquipment should run first.
        /// </summary>
        equipmentConfigInfdata equipconfig = new equipmentConfigInfdata();
        analysismeterIni analysismeterini = new analysismeterIni();
        /// <summary>
        /// 初始化废气仪
        /// </summary>
        private void initFqy()
        {
            // Reloads the analyzer settings every call, so NO2 values zeroed by the previous call
            // come back before the check below runs again.
            fqyconfigdata = this.fqyconfigini.getfqyConfigIni();

            // The NO2 gas values are forced to zero in three cases: the steady-state standard is
            // set, the model name contains "mqw", or NO2 checking is turned off in the settings.
            // Contains is case-sensitive, so "MQW_50A" does not match here even though the switch
            // in initEquipment lowercases the name.
            if (equipconfig.TestStandard == "稳态工况" || equipconfig.Fqyxh.Contains("mqw") || !fqyconfigdata.IsCheckNO2)
            {
                fqyconfigdata.No2_high = 0;
                fqyconfigdata.No2_low = 0;
                fqyconfigdata.No2_midhigh = 0;
                fqyconfigdata.No2_midlow = 0;
                // The two NO2 entry boxes become read-only so the user cannot type a nonzero value
                // over the forced zero.
                textBoxFxy_checkNO2_bzz.ReadOnly = true;
                textBoxFxy_caliNO2.ReadOnly = true;
            }
            // O2, CO, CO2 and HC values are shown with two decimals and NO/NO2 with none. For
            // example, a CO value of 8.5 shows as "8.50" and an NO value of 1500.4 shows as
            // "1500".
            this.textBoxO2_bzz.Text = fqyconfigdata.O2_zero.ToString("0.00");
            // The cali boxes take the high-gas values and the check boxes take the low-gas values
            // from the same settings object.
            this.textBoxFxy_caliCO.Text = fqyconfigdata.Co_high.ToString("0.00");
            this.textBoxFxy_caliCO2.Text = fqyconfigdata.Co2_high.ToString("0.00");
            this.textBoxFxy_caliC3H8.Text = fqyconfigdata.Hc_high.ToString("0.00");
            this.textBoxFxy_caliNO.Text = fqyconfigdata.No_high.ToString("0");
            this.textBoxFxy_caliNO2.Text = fqyconfigdata.No2_high.ToString("0");
            this.textBoxFxy_checkCO_bzz.Text = fqyconfigdata.Co_low.ToString("0.00");
            this.textBoxFxy_checkCO2_bzz.Text = fqyconfigdata.Co2_low.ToString("0.00");
            this.textBoxFxy_checkC3H8_bzz.Text = fqyconfigdata.Hc_low.ToString("0.00");
            this.textBoxFxy_checkNO_bzz.Text = fqyconfigdata.No_low.ToString("0");
            this.textBoxFxy_checkNO2_bzz.Text = fqyconfigdata.No2_low.ToString("0");
        }

        /// <summary>
        /// 初始化设备配置
        /// </summary>
        public void initEquipment()
        {
            // Replaces the default equipconfig. Everything below, and later initFqy and Fq_Detect,
            // reads this object.
            equipconfig = this.configini.getEquipConfigIni();
            // The exact string "稳态工况" hides every NO2 control. Any other value keeps them and only
            // sets the O2 tolerance text.
            if (equipconfig.TestStandard == "稳态工况")
            {
                this.labelNO2.Visible = false;
                this.panelFxy_NO2.Visible = false;
                this.radioButtonNO2.Visible = false;
                this.panelNO2_1.Visible = false;
                this.panelNO2_2.Visible = false;
                this.label11.Visible = false;
                // The NO2 result boxes are filled with zeros and a fixed verdict, so the hidden
                // NO2 rows still hold a result without any measurement.
                textBoxFxy_caliNO2.Text = "0";
                textBoxFxy_checkNO2_bzz.Text = "0";
                textBoxFxy_checkNO2_clz.Text = "0";
                textBoxFxy_caliNO2_clz.Text = "0";
                textBoxFxy_caliNO2_wc.Text = "0%,0";
                textBoxFxy_wc_NO2.Text = "0%,0";
                textBoxCaliNO2pd.Text = "合格";
                textBoxCheckNO2pd.Text = "合格";
            }
            else
            {
                // Tolerance text shown in the O2 row when the steady-state standard is not
                // selected. In that mode the box keeps whatever the designer set.
                this.textBoxO2WcX.Text = "±1.5%或±0.1ppm";
            }

            // The manual capture buttons and the save button all follow the same setting, so they
            // appear or disappear together.
            buttonZero.Visible = equipconfig.ManualSaveData;
            buttonLow.Visible = equipconfig.ManualSaveData;
            buttonHigh.Visible = equipconfig.ManualSaveData;
            buttonSavedata.Visible = equipconfig.ManualSaveData;
            // The HC/CO/CO2/NO item is preselected, so one item is checked even if the user never
            // chooses.
            radioButtonFourGas.Checked = true;
            //初始化废气仪
            bool cg = true;
            // Collects one line per failed port opening. cg turns false on the first failure, and
            // the collected text is shown once after the switch.
            String cw = "";
            // This outer catch swallows any exception thrown outside the per-model try blocks, for
            // example by Fqyxh.ToLower() when the model name is null. In that case no message is
            // shown.
            try
            {
                // When the analyzer is switched off in the configuration, no driver is created and
                // both fields stay null, so polling reads nothing.
                if (equipconfig.Fqyifpz)
                {
                    // The model name is lowercased only for matching. Each Fla502 below still
                    // receives the name exactly as configured, except for mqw_511. A model that
                    // matches no case leaves both driver fields null and produces no message.
                    switch (equipconfig.Fqyxh.ToLower())
                    {
                        case "fla_512":
                        case "fla_612":
                        case "fla_502":
                            {
                                try
                                {
                                    UseFqy = "fla_502";
                                    // Init_Comm gets the port and port settings from the
                                    // configuration. If it returns false, the driver is discarded
                                    // so that the null checks in Fq_Detect skip it.
                                    fla_502 = new Fla502(equipconfig.Fqyxh);
                                    if (fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz) == false)
                                    {
                                        fla_502 = null;
                                        cg = false; cw += "废气仪串口打开失败.\r\n";
                                    }

                                }
                                catch (Exception ex)
                                {
                                    cw += "废气仪串口打开失败.\r\n";
                                    fla_502 = null;
                                    cg = false;
                                }
                            }
                            break;
                        case "nha_509":
                        case "nha_503":
                            {
                                try
                                {
                                    UseFqy = "fla_502";
                                    fla_502 = new Fla502(equipconfig.Fqyxh);
                                    // isNhSelfUse is set before the port is opened, as it is for
                                    // cdf5000 further down.
                                    fla_502.isNhSelfUse = equipconfig.isFqyNhSelfUse;
                                    if (fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz) == false)
                                    {
                                        fla_502 = null;
                                        cg = false; cw += "废气仪串口打开失败.\r\n";
                                    }
                                }
                                catch (Exception ex)
                                {
                                    cw += "废气仪串口打开失败.\r\n";
                                    fla_502 = null;
                                    cg = false;
                                }
                            }
                            break;
                        case "fasm_5000":
                            {
                                try
                                {
                                    // fasm_5000 uses the same Fla502 driver but gets its own
                                    // UseFqy value.
                                    UseFqy = "fasm_5000";
                                    fla_502 = new Fla502(equipconfig.Fqyxh);
                                    if (fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz) == false)
                                    {
                                        fla_502 = null;
                                        cg = false; cw += "废气仪串口打开失败.\r\n";
                                    }
                                }
                                catch (Exception ex)
                                {
                                    cw += "废气仪串口打开失败.\r\n";
                                    fla_502 = null;
                                    cg = false;
                                }
                            }
                            break;
                        case "mqw_50a":
                        case "mqw_50b":
                        case "mka_504":
                        case "vgt_100":
                            {
                                try
                                {
                                    // These four models all share the UseFqy value "mqw_50a".
                                    // Fq_Detect switches on the model name rather than UseFqy, so
                                    // in that method only mqw_50a takes PEF from the settings; the
                                    // other three ask the device.
                                    UseFqy = "mqw_50a";
                                    fla_502 = new Fla502(equipconfig.Fqyxh);
                                    if (fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz) == false)
                                    {
                                        fla_502 = null;
                                        cg = false; cw += "废气仪串口打开失败.\r\n";
                                    }
                                }
                                catch (Exception ex)
                                {
                                    cw += "废气仪串口打开失败.\r\n";
                                    fla_502 = null;
                                    cg = false;
                                }
                            }
                            break;
                        case "cdf5000":
                            {
                                try
                                {
                                    UseFqy = "fla_502";
                                    fla_502 = new Fla502(equipconfig.Fqyxh);
                                    fla_502.isNhSelfUse = equipconfig.isFqyNhSelfUse;
                                    if (fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz) == false)
                                    {
                                        fla_502 = null;
                                        cg = false; cw += "废气仪串口打开失败.\r\n";
                                    }
                                }
                                catch (Exception ex)
                                {
                                    cw += "废气仪串口打开失败.\r\n";
                                    fla_502 = null;
                                    cg = false;
                                }
                            }
                            break;
                        case "mqw_511":

                            try
                            {
                                UseFqy = "mqw_511";
                                // This is the only case that passes the UseFqy literal instead of
                                // the configured name. The driver therefore always sees the
                                // lowercase "mqw_511".
                                fla_502 = new Fla502(UseFqy);
                                if (fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz) == false)
                                {
                                    fla_502 = null;
                                    cg = false; cw += "废气仪串口打开失败.\r\n";
                                }
                            }
                            catch (Exception ex)
                            {
                                cw += "废气仪串口打开失败.\r\n";
                                fla_502 = null;
                                cg = false;
                            }
                            break;
                        case "fla_501":
                            {
                                try
                                {
                                    UseFqy = "fla_501";
                                    // fla_501 is the only model with its own driver type. It takes
                                    // no model name, and fla_502 stays null for it.
                                    fla_501 = new Fla501();
                                    if (fla_501.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz) == false)
                                    {
                                        fla_501 = null;
                                        cg = false; cw += "废气仪串口打开失败.\r\n";
                                    }
                                }
                                catch (Exception ex)
                                {
                                    cw += "废气仪串口打开失败.\r\n";
                                    fla_501 = null;
                                    cg = false;
                                }
                            }
                            break;
                    }
                    // The lambda coefficient is copied only into an Fla502 driver that opened
                    // successfully. A Fla501 driver never receives it here.
                    if (fla_502 != null)
                        fla_502.lambdaXs = equipconfig.lambdaXs;
                }
            }
            catch (Exception ex)
            {
            }
            // A single dialog lists every failure message. When every port opened, nothing is
            // shown.
            if (!cg)
                MessageBox.Show(cw);
        }


        /// <summary>
        /// 废气仪检测线程函数
        /// </summary>
        public void Fq_Detect()
        {
            // The loop has no exit condition. Setting fq_Status to false only pauses the polling,
            // and the loop then wakes every 50 ms. The reading fields are written one after
            // another with no lock, so a reader on another thread can see some values from the new
            // poll and some from the previous one.
            while (true)
            {
                if (fq_Status)
                {
                    // Dispatch here uses the raw model name, lowercased, not UseFqy. A name with
                    // no case here, or a driver field that is null, just sleeps 50 ms.
                    switch (equipconfig.Fqyxh.ToLower())
                    {
                        case "fla_512":
                        case "fla_612":
                        case "nha_509":
                        case "fla_502":
                        case "vgt_100":
                        case "cdf5000":
                        case "nha_503":
                        case "nha_506":
                        case "mqw_50b":
                        case "mka_504":
                        case "fasm_5000":
                            if (fla_502 != null)
                            {
                                // One full poll is three 50 ms pauses around GetData and
                                // Getdata_PEF, plus the 50 ms at the bottom of the loop. That
                                // gives about 200 ms per cycle plus the time the device takes to
                                // answer.
                                Thread.Sleep(50);
                                // Every gas and ambient field below comes from this single
                                // snapshot. Only PEF comes from a separate request.
                                Fla502_data fla_502_data = fla_502.GetData();
                                Thread.Sleep(50);
                                fxy_realdata_pef = fla_502.Getdata_PEF();
                                Thread.Sleep(50);
                                fxy_realdata_CO = fla_502_data.CO;
                                fxy_realdata_CO2 = fla_502_data.CO2;
                                fxy_realdata_O2 = fla_502_data.O2;
                                fxy_realdata_HC = fla_502_data.HC;
                                fxy_realdata_NO = fla_502_data.NO;
                                fxy_realdata_NO2 = fla_502_data.NO2;
                                fxy_realdata_wd = fla_502_data.HJWD;
                                fxy_realdata_sd = fla_502_data.SD;
                                fxy_realdata_dqy = fla_502_data.HJYL;
                                fxy_realdata_zs = fla_502_data.ZS;
                            }
                            else

                                Thread.Sleep(50);
                            break;
                        case "mqw_50a":

                            if (fla_502 != null)
                            {
                                Thread.Sleep(50);
                                Fla502_data fla_502_data = fla_502.GetData();
                                Thread.Sleep(50);
                                // For mqw_50a the PEF is not read from the device. The configured
                                // PEF value is used instead, so it stays constant while polling.
                                fxy_realdata_pef = fqyconfigdata.PEF;
                                Thread.Sleep(50);
                                fxy_realdata_CO = fla_502_data.CO;
                                fxy_realdata_CO2 = fla_502_data.CO2;
                                fxy_realdata_O2 = fla_502_data.O2;
                                fxy_realdata_HC = fla_502_data.HC;
                                fxy_realdata_NO = fla_502_data.NO;
                                fxy_realdata_NO2 = fla_502_data.NO2;
                                fxy_realdata_wd = fla_502_data.HJWD;
                                fxy_realdata_sd = fla_502_data.SD;
                                fxy_realdata_dqy = fla_502_data.HJYL;
                                fxy_realdata_zs = fla_502_data.ZS;
                            }
                            else
                                Thread.Sleep(50);
                            break;

                        case "mqw_511":
                            if (fla_502 != null)
                            {
                                Thread.Sleep(50);
                                Fla502_data fla_502_data = fla_502.GetData();
                                Thread.Sleep(50);
                                fxy_realdata_pef = fqyconfigdata.PEF;
                                Thread.Sleep(50);
                                fxy_realdata_CO = fla_502_data.CO;
                                fxy_realdata_CO2 = fla_502_data.CO2;
                                fxy_realdata_O2 = fla_502_data.O2;
                                fxy_realdata_HC = fla_502_data.HC;
                                fxy_realdata_NO = fla_502_data.NO;
                                fxy_realdata_NO2 = fla_502_data.NO2;
                                fxy_realdata_wd = fla_502_data.HJWD;
                                fxy_realdata_sd = fla_502_data.SD;
                                fxy_realdata_dqy = fla_502_data.HJYL;
                                fxy_realdata_zs = fla_502_data.ZS;
                            }
                            else

                                Thread.Sleep(50);
                            break;

                        case "fla_501":
                            if (fla_501 != null)
                            {
                                Thread.Sleep(50);
                                // Fla501 is polled with one pause fewer than Fla502, about 150 ms
                                // per cycle including the bottom sleep.
                                Fla501_data fla_501_data = fla_501.Get_Data();
                                fxy_realdata_pef = fla_501.Getdata_PEF();
                                Thread.Sleep(50);
                                fxy_realdata_CO = fla_501_data.CO;
                                fxy_realdata_CO2 = fla_501_data.CO2;
                                fxy_realdata_O2 = fla_501_data.O2;
                                fxy_realdata_HC = fla_501_data.HC;
                                fxy_realdata_NO = fla_501_data.NO;
                                // Fla501 readings include no NO2 field here, so NO2 is set to 0 on
                                // every poll rather than left at its old value.
                                fxy_realdata_NO2 = 0;
                                fxy_realdata_wd = fla_501_data.HJWD;
                                fxy_realdata_sd = fla_501_data.SD;
                                fxy_realdata_dqy = fla_501_data.HJYL;
                                fxy_realdata_zs = fla_501_data.ZS;
                            }
                            else
                                Thread.Sleep(50);
                            break;
                        // Models with no polling branch still sleep here, so the loop does not
                        // spin.
                        default:
                            Thread.Sleep(50);
                            break;
                    }
                }
                // This sleep runs on every pass, paused or not, and sets the minimum cycle time of
                // 50 ms.
                Thread.Sleep(50);
            }
        }



        /// <summary>
        /// 设置显示文本
        /// </summary>
        /// <param name="Msgowner"></param>
        /// <param name="Msgfather"></param>
        /// <param name="Msgstr"></param>
        /// <param name="IsDisplay"></param>
        public void Msg(Label Msgowner, Panel Msgfather, String Msgstr, bool IsDisplay)
        {
            // Both calls are queued on the UI thread in order, so the centring runs after the new
            // text has been set. BeginInvoke returns at once, so the label has not changed yet
            // when Msg returns. Posting needs the form's window handle, so these methods only work
            // once the form has been created.
            this.BeginInvoke(new wtlsb(Msg_Show), new object[] { Msgowner, Msgstr, IsDisplay });
            this.BeginInvoke(new wtlp(Msg_Position), new object[] { Msgowner, Msgfather });
        }
        /// <summary>
        /// Like Msg but without re-centring. The label keeps its position and only its text
        /// changes, on the UI thread.
        /// </summary>
        public void Label_Msg(Label Msgowner, String Msgstr)
        {
            this.BeginInvoke(new wtlm(Label_Show), new object[] { Msgowner, Msgstr });
        }
        /// <summary>
        /// The three delegate signatures match Msg_Show, Msg_Position and Label_Show, which
        /// BeginInvoke needs in order to call them with the argument arrays above.
        /// </summary>
        public delegate void wtlsb(Label Msgowner, String Msgstr, bool Update_DB);
        public delegate void wtlp(Label Msgowner, Panel Msgfather);
        public delegate void wtlm(Label Msgowner, String Msgstr);
        public void Label_Show(Label Msgowner, String Msgstr)
        {
            Msgowner.Text = Msgstr;
        }
        /// <summary>
        /// 设置提示文本,　数据显示　提示栏通用
        /// </summary>
        /// <param name="Msgowner"></param>
        /// <param name="Msgstr"></param>
        /// <param name="Update_DB"></param>
        public void Msg_Show(Label Msgowner, String Msgstr, bool Update_DB)
        {
            // Runs on the UI thread when called through Msg. It only sets the text and does not
            // use the third argument.
            Msgowner.Text = Msgstr;
        }

        /// <summary>
        /// 设置文本框位置
        /// </summary>
        /// <param name="Msgowner"></param>
        /// <param name="Msgfather"></param>
        public void Msg_Position(Label Msgowner, Panel Msgfather)
        {

            // The label is centred horizontally inside its panel, and its Y position is kept. For
            // example, with a panel 400 wide and a label 100 wide, X becomes (400 - 100) / 2 =
            // 150. When the label is at least as wide as the panel, it is placed at X = 0.
            if (Msgowner.Width < Msgfather.Width)
                Msgowner.Location = new Point((Msgfather.Width - Msgowner.Width) / 2, Msgowner.Location.Y);
            else
                Msgowner.Location = new Point(0, Msgowner.Location.Y);

        }


        /// <summary>
        /// Created with the form, so a CSV writer exists before any data needs saving.
        /// </summary>
        CSVwriter csvwriter = new CSVwriter();
        #region 废气仪数据
        //废气仪数据,每秒一个数据由数据检测线程写入，执行小线程，废气仪零点，低量，高量，数据提取，废气仪零点检查//////////////////////
        private double fxy_realdata_CO = 0;
        /// <summary>
        /// The latest analyzer readings. Fq_Detect overwrites them on every poll, and they keep
        /// their last value when polling pauses or the driver is null. The names wd, sd, dqy and zs
        /// follow the HJWD, SD, HJYL and ZS fields of the driver data.
        /// </summary>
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
        /// Starts true, so Fq_Detect polls as soon as it runs. Clearing it stops the reads but
        /// leaves the last values in the fields.
        /// </summary>
        private bool fq_Status = true;
        private bool isBusy = false;
        /// <summary>
        /// The three start times are set when the form is constructed, not when a check begins.
        /// They only become meaningful once other code resets them.
        /// </summary>
        private DateTime lowstarttime = DateTime.Now;//低标开始时间
        private DateTime highstarttime = DateTime.Now;//高标开始时间
        private DateTime zerostarttime = DateTime.Now;//零点开始时间
        /// <summary>
        /// The three saved flags start false.
        /// </summary>
        private bool hassaved_zero = false;//零点测试已经保存过
        private bool hassaved_low = false;//低标测试已经保存过
        private bool hassaved_high = false;//高标测试已经保存过
        /// <summary>
        /// Holds the thread that runs the analyzer detection loop. It is null until some code
        /// creates that thread.
        /// </summary>
        private Thread tl_fq = null;//废气检测线程
        private bool isCali = false;
        //废气仪数据　低标　数组 ///////////////////////
        private List<double> L_fqy_HC_list = new List<double>();
        private List<double> L_fqy_CO_list = new List<double>();
        private List<double> L_fqy_CO2_list = new List<double>();
        private List<double> L_fqy_O2_list = new List<double>();
        private List<double> L_fqy_NO_list = new List<double>();
        private List<double> L_fqy_NO2_list = new List<double>();
        private List<double> L_fqy_pef_list = new List<double>();
        private List<string> L_fqy_Time_list = new List<string>();
        private List<string> L_fqy_Status_list = new List<string>();
        //废气仪数据　 高标　数组/////////////////////////////
        private List<double> H_fqy_HC_list = new List<double>();
        private List<double> H_fqy_CO_list = new List<double>();
        private List<double> H_fqy_CO2_list = new List<double>();
        private List<double> H_fqy_O2_list = new List<double>();
        private List<double> H_fqy_NO_list = new List<double>();
        private List<double> H_fqy_NO2_list = new List<double>();
        private List<double> H_fqy_pef_list = new List<double>();
        private List<string> H_fqy_Time_list = new List<string>();
        private List<string> H_fqy_Status_list = new List<string>();
        //废气仪数据　零点　数组 //////////////////////
        private List<double> Z_fqy_HC_list = new List<double>();
        private List<double> Z_fqy_CO_list = new List<double>();
        private List<double> Z_fqy_CO2_list = new List<double>();
        private List<double> Z_fqy_O2_list = new List<double>();
        private List<double> Z_fqy_NO_list = new List<double>();
        private List<double> Z_fqy_NO2_list = new List<double>();
        private List<double> Z_fqy_pef_list = new List<double>();
        private List<string> Z_fqy_Time_list = new List<string>();
        private List<string> Z_fqy_Status_list = new List<string>();

        #endregion
        /// <summary>
        /// 设置控件text属性
        /// </summary>
        /// <param name="control"></param>
        /// <param name="text"></param>
        public void setControlText(Control control, string text)
        {
            // From a worker thread, the text change is posted to the control's UI thread and the
            // method returns before the change is made. On the UI thread, the text is set at once.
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
        /// 设置控件enable属性
        /// </summary>
        /// <param name="control"></param>
        /// <param name="enable"></param>
        public void setControlEnable(Control control, bool enable)
        {
            // Follows the same pattern as setControlText. From another thread the change is
            // asynchronous, so reading Enabled right afterwards may still give the old value.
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
        /// 设置控件可见性
        /// </summary>
        /// <param name="control"></param>
        /// <param name="enable"></param>
        public void setControlVisible(Control control, bool enable)
        {
            // Asked of the form: a control never shown yet has no window of its own (under Mono it
            // then reports no invoke needed and would get its window on the calling thread).
            if (this.InvokeRequired)
            {
                // Also asynchronous. The lambda captures the control, and the form's BeginInvoke
                // runs it on the UI thread.
                Action<bool> actionDelegate = (x) => { control.Visible = x; };
                this.BeginInvoke(actionDelegate, enable);
            }
            else
            {
                control.Visible = enable;
            }
        }

        /// <summary>
        /// Starts true, so the low-gas result reads as passed until some code sets it false.
        /// </summary>
        private bool lowcheckresult = true;


    }
}
