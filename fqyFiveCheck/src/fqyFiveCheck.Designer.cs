namespace fqyFiveCheck
{
    partial class fqyFiveCheck
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.groupBoxLive = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelFxy_CO = new System.Windows.Forms.Panel();
            this.labelFxy_CO = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelFxy_CO2 = new System.Windows.Forms.Panel();
            this.labelFxy_CO2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelFxy_O2 = new System.Windows.Forms.Panel();
            this.labelFxy_O2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelFxy_HC = new System.Windows.Forms.Panel();
            this.labelFxy_HC = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelFxy_NO = new System.Windows.Forms.Panel();
            this.labelFxy_NO = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelFxy_NO2 = new System.Windows.Forms.Panel();
            this.labelFxy_NO2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelFxy_PEF = new System.Windows.Forms.Panel();
            this.labelFxy_PEF = new System.Windows.Forms.Label();
            this.groupBoxState = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panelTs = new System.Windows.Forms.Panel();
            this.labelTs = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelItem = new System.Windows.Forms.Panel();
            this.labelItem = new System.Windows.Forms.Label();
            this.panelZero = new System.Windows.Forms.Panel();
            this.labelZero = new System.Windows.Forms.Label();
            this.panelLow = new System.Windows.Forms.Panel();
            this.labelLow = new System.Windows.Forms.Label();
            this.panelMidLow = new System.Windows.Forms.Panel();
            this.labelMidLow = new System.Windows.Forms.Label();
            this.panelMidHigh = new System.Windows.Forms.Panel();
            this.labelMidHigh = new System.Windows.Forms.Label();
            this.panelHigh = new System.Windows.Forms.Panel();
            this.labelHigh = new System.Windows.Forms.Label();
            this.groupBoxLeak = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxFxy_jljg = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.LabelFQYJL = new System.Windows.Forms.Label();
            this.buttonLeakCheck = new System.Windows.Forms.Button();
            this.groupBoxZero = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxO2_bzz = new System.Windows.Forms.TextBox();
            this.textBoxO2_clz = new System.Windows.Forms.TextBox();
            this.textBoxO2_wc = new System.Windows.Forms.TextBox();
            this.textBoxO2pd = new System.Windows.Forms.TextBox();
            this.buttonZero = new System.Windows.Forms.Button();
            this.buttonO2_cali = new System.Windows.Forms.Button();
            this.groupBoxOp = new System.Windows.Forms.GroupBox();
            this.buttonTest = new System.Windows.Forms.Button();
            this.buttonAnalyzerZeroing = new System.Windows.Forms.Button();
            this.buttonSavedata = new System.Windows.Forms.Button();
            this.buttonBlowback = new System.Windows.Forms.Button();
            this.buttonPumpPipeAir = new System.Windows.Forms.Button();
            this.buttonTestGas = new System.Windows.Forms.Button();
            this.buttonStandardGas = new System.Windows.Forms.Button();
            this.buttonZeroGas = new System.Windows.Forms.Button();
            this.buttonStopBlowback = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonQuit = new System.Windows.Forms.Button();
            this.groupBoxLow = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tbxC3H8_l_bzz = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbxHC_l_bzz = new System.Windows.Forms.TextBox();
            this.tbxHC_l_scz = new System.Windows.Forms.TextBox();
            this.tbxHC_l_wc = new System.Windows.Forms.TextBox();
            this.tbxHC_l_pd = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbxCO_l_bzz = new System.Windows.Forms.TextBox();
            this.tbxCO_l_scz = new System.Windows.Forms.TextBox();
            this.tbxCO_l_wc = new System.Windows.Forms.TextBox();
            this.tbxCO_l_pd = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tbxCO2_l_bzz = new System.Windows.Forms.TextBox();
            this.tbxCO2_l_scz = new System.Windows.Forms.TextBox();
            this.tbxCO2_l_wc = new System.Windows.Forms.TextBox();
            this.tbxCO2_l_pd = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbxNO_l_bzz = new System.Windows.Forms.TextBox();
            this.tbxNO_l_scz = new System.Windows.Forms.TextBox();
            this.tbxNO_l_wc = new System.Windows.Forms.TextBox();
            this.tbxNO_l_pd = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbxNO2_l_bzz = new System.Windows.Forms.TextBox();
            this.tbxNO2_l_scz = new System.Windows.Forms.TextBox();
            this.tbxNO2_l_wc = new System.Windows.Forms.TextBox();
            this.tbxNO2_l_pd = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbxpef_l_bzz = new System.Windows.Forms.TextBox();
            this.buttonLow = new System.Windows.Forms.Button();
            this.buttonlowcali = new System.Windows.Forms.Button();
            this.groupBoxMidLow = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tbxC3H8_ml_bzz = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tbxHC_ml_bzz = new System.Windows.Forms.TextBox();
            this.tbxHC_ml_scz = new System.Windows.Forms.TextBox();
            this.tbxHC_ml_wc = new System.Windows.Forms.TextBox();
            this.tbxHC_ml_pd = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tbxCO_ml_bzz = new System.Windows.Forms.TextBox();
            this.tbxCO_ml_scz = new System.Windows.Forms.TextBox();
            this.tbxCO_ml_wc = new System.Windows.Forms.TextBox();
            this.tbxCO_ml_pd = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tbxCO2_ml_bzz = new System.Windows.Forms.TextBox();
            this.tbxCO2_ml_scz = new System.Windows.Forms.TextBox();
            this.tbxCO2_ml_wc = new System.Windows.Forms.TextBox();
            this.tbxCO2_ml_pd = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tbxNO_ml_bzz = new System.Windows.Forms.TextBox();
            this.tbxNO_ml_scz = new System.Windows.Forms.TextBox();
            this.tbxNO_ml_wc = new System.Windows.Forms.TextBox();
            this.tbxNO_ml_pd = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.tbxNO2_ml_bzz = new System.Windows.Forms.TextBox();
            this.tbxNO2_ml_scz = new System.Windows.Forms.TextBox();
            this.tbxNO2_ml_wc = new System.Windows.Forms.TextBox();
            this.tbxNO2_ml_pd = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tbxpef_ml_bzz = new System.Windows.Forms.TextBox();
            this.buttonMidLow = new System.Windows.Forms.Button();
            this.buttonmidlowcali = new System.Windows.Forms.Button();
            this.groupBoxMidHigh = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.tbxC3H8_mh_bzz = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.tbxHC_mh_bzz = new System.Windows.Forms.TextBox();
            this.tbxHC_mh_scz = new System.Windows.Forms.TextBox();
            this.tbxHC_mh_wc = new System.Windows.Forms.TextBox();
            this.tbxHC_mh_pd = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.tbxCO_mh_bzz = new System.Windows.Forms.TextBox();
            this.tbxCO_mh_scz = new System.Windows.Forms.TextBox();
            this.tbxCO_mh_wc = new System.Windows.Forms.TextBox();
            this.tbxCO_mh_pd = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.tbxCO2_mh_bzz = new System.Windows.Forms.TextBox();
            this.tbxCO2_mh_scz = new System.Windows.Forms.TextBox();
            this.tbxCO2_mh_wc = new System.Windows.Forms.TextBox();
            this.tbxCO2_mh_pd = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.tbxNO_mh_bzz = new System.Windows.Forms.TextBox();
            this.tbxNO_mh_scz = new System.Windows.Forms.TextBox();
            this.tbxNO_mh_wc = new System.Windows.Forms.TextBox();
            this.tbxNO_mh_pd = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tbxNO2_mh_bzz = new System.Windows.Forms.TextBox();
            this.tbxNO2_mh_scz = new System.Windows.Forms.TextBox();
            this.tbxNO2_mh_wc = new System.Windows.Forms.TextBox();
            this.tbxNO2_mh_pd = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.tbxpef_mh_bzz = new System.Windows.Forms.TextBox();
            this.buttonMidHigh = new System.Windows.Forms.Button();
            this.buttonmidhighcali = new System.Windows.Forms.Button();
            this.groupBoxHigh = new System.Windows.Forms.GroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.tbxC3H8_h_bzz = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.tbxHC_h_bzz = new System.Windows.Forms.TextBox();
            this.tbxHC_h_scz = new System.Windows.Forms.TextBox();
            this.tbxHC_h_wc = new System.Windows.Forms.TextBox();
            this.tbxHC_h_pd = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.tbxCO_h_bzz = new System.Windows.Forms.TextBox();
            this.tbxCO_h_scz = new System.Windows.Forms.TextBox();
            this.tbxCO_h_wc = new System.Windows.Forms.TextBox();
            this.tbxCO_h_pd = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.tbxCO2_h_bzz = new System.Windows.Forms.TextBox();
            this.tbxCO2_h_scz = new System.Windows.Forms.TextBox();
            this.tbxCO2_h_wc = new System.Windows.Forms.TextBox();
            this.tbxCO2_h_pd = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.tbxNO_h_bzz = new System.Windows.Forms.TextBox();
            this.tbxNO_h_scz = new System.Windows.Forms.TextBox();
            this.tbxNO_h_wc = new System.Windows.Forms.TextBox();
            this.tbxNO_h_pd = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.tbxNO2_h_bzz = new System.Windows.Forms.TextBox();
            this.tbxNO2_h_scz = new System.Windows.Forms.TextBox();
            this.tbxNO2_h_wc = new System.Windows.Forms.TextBox();
            this.tbxNO2_h_pd = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.tbxpef_h_bzz = new System.Windows.Forms.TextBox();
            this.buttonHigh = new System.Windows.Forms.Button();
            this.buttonhighcali = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelTitle.SuspendLayout();
            this.groupBoxLive.SuspendLayout();
            this.panelFxy_CO.SuspendLayout();
            this.panelFxy_CO2.SuspendLayout();
            this.panelFxy_O2.SuspendLayout();
            this.panelFxy_HC.SuspendLayout();
            this.panelFxy_NO.SuspendLayout();
            this.panelFxy_NO2.SuspendLayout();
            this.panelFxy_PEF.SuspendLayout();
            this.groupBoxState.SuspendLayout();
            this.panelTs.SuspendLayout();
            this.panelItem.SuspendLayout();
            this.panelZero.SuspendLayout();
            this.panelLow.SuspendLayout();
            this.panelMidLow.SuspendLayout();
            this.panelMidHigh.SuspendLayout();
            this.panelHigh.SuspendLayout();
            this.groupBoxLeak.SuspendLayout();
            this.groupBoxZero.SuspendLayout();
            this.groupBoxOp.SuspendLayout();
            this.groupBoxLow.SuspendLayout();
            this.groupBoxMidLow.SuspendLayout();
            this.groupBoxMidHigh.SuspendLayout();
            this.groupBoxHigh.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(238)))));
            this.panelTitle.Controls.Add(this.label1);
            this.panelTitle.Controls.Add(this.labelDateTime);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1264, 40);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Font = new System.Drawing.Font("宋体", 20F);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 36);
            this.label1.Text = "废气分析仪五点检查";
            // 
            // labelDateTime
            // 
            this.labelDateTime.Location = new System.Drawing.Point(950, 8);
            this.labelDateTime.Name = "labelDateTime";
            this.labelDateTime.Size = new System.Drawing.Size(310, 26);
            this.labelDateTime.Text = "当前时间：yyyy-MM-dd HH:mm:ss";
            // 
            // groupBoxLive
            // 
            this.groupBoxLive.Controls.Add(this.label2);
            this.groupBoxLive.Controls.Add(this.panelFxy_CO);
            this.groupBoxLive.Controls.Add(this.label3);
            this.groupBoxLive.Controls.Add(this.panelFxy_CO2);
            this.groupBoxLive.Controls.Add(this.label4);
            this.groupBoxLive.Controls.Add(this.panelFxy_O2);
            this.groupBoxLive.Controls.Add(this.label5);
            this.groupBoxLive.Controls.Add(this.panelFxy_HC);
            this.groupBoxLive.Controls.Add(this.label6);
            this.groupBoxLive.Controls.Add(this.panelFxy_NO);
            this.groupBoxLive.Controls.Add(this.label7);
            this.groupBoxLive.Controls.Add(this.panelFxy_NO2);
            this.groupBoxLive.Controls.Add(this.label8);
            this.groupBoxLive.Controls.Add(this.panelFxy_PEF);
            this.groupBoxLive.Location = new System.Drawing.Point(5, 44);
            this.groupBoxLive.Name = "groupBoxLive";
            this.groupBoxLive.Size = new System.Drawing.Size(1254, 100);
            this.groupBoxLive.Text = "实时数据";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 24);
            this.label2.Name = "label2";
            this.label2.Text = "CO(%)";
            // 
            // panelFxy_CO
            // 
            this.panelFxy_CO.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFxy_CO.Controls.Add(this.labelFxy_CO);
            this.panelFxy_CO.Location = new System.Drawing.Point(12, 48);
            this.panelFxy_CO.Name = "panelFxy_CO";
            this.panelFxy_CO.Size = new System.Drawing.Size(165, 44);
            // 
            // labelFxy_CO
            // 
            this.labelFxy_CO.AutoSize = true;
            this.labelFxy_CO.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.labelFxy_CO.Location = new System.Drawing.Point(4, 8);
            this.labelFxy_CO.Name = "labelFxy_CO";
            this.labelFxy_CO.Text = "0.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(189, 24);
            this.label3.Name = "label3";
            this.label3.Text = "CO2(%)";
            // 
            // panelFxy_CO2
            // 
            this.panelFxy_CO2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFxy_CO2.Controls.Add(this.labelFxy_CO2);
            this.panelFxy_CO2.Location = new System.Drawing.Point(189, 48);
            this.panelFxy_CO2.Name = "panelFxy_CO2";
            this.panelFxy_CO2.Size = new System.Drawing.Size(165, 44);
            // 
            // labelFxy_CO2
            // 
            this.labelFxy_CO2.AutoSize = true;
            this.labelFxy_CO2.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.labelFxy_CO2.Location = new System.Drawing.Point(4, 8);
            this.labelFxy_CO2.Name = "labelFxy_CO2";
            this.labelFxy_CO2.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(366, 24);
            this.label4.Name = "label4";
            this.label4.Text = "O2(%)";
            // 
            // panelFxy_O2
            // 
            this.panelFxy_O2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFxy_O2.Controls.Add(this.labelFxy_O2);
            this.panelFxy_O2.Location = new System.Drawing.Point(366, 48);
            this.panelFxy_O2.Name = "panelFxy_O2";
            this.panelFxy_O2.Size = new System.Drawing.Size(165, 44);
            // 
            // labelFxy_O2
            // 
            this.labelFxy_O2.AutoSize = true;
            this.labelFxy_O2.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.labelFxy_O2.Location = new System.Drawing.Point(4, 8);
            this.labelFxy_O2.Name = "labelFxy_O2";
            this.labelFxy_O2.Text = "0.00";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(543, 24);
            this.label5.Name = "label5";
            this.label5.Text = "HC(10^-6)";
            // 
            // panelFxy_HC
            // 
            this.panelFxy_HC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFxy_HC.Controls.Add(this.labelFxy_HC);
            this.panelFxy_HC.Location = new System.Drawing.Point(543, 48);
            this.panelFxy_HC.Name = "panelFxy_HC";
            this.panelFxy_HC.Size = new System.Drawing.Size(165, 44);
            // 
            // labelFxy_HC
            // 
            this.labelFxy_HC.AutoSize = true;
            this.labelFxy_HC.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.labelFxy_HC.Location = new System.Drawing.Point(4, 8);
            this.labelFxy_HC.Name = "labelFxy_HC";
            this.labelFxy_HC.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(720, 24);
            this.label6.Name = "label6";
            this.label6.Text = "NO(10^-6)";
            // 
            // panelFxy_NO
            // 
            this.panelFxy_NO.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFxy_NO.Controls.Add(this.labelFxy_NO);
            this.panelFxy_NO.Location = new System.Drawing.Point(720, 48);
            this.panelFxy_NO.Name = "panelFxy_NO";
            this.panelFxy_NO.Size = new System.Drawing.Size(165, 44);
            // 
            // labelFxy_NO
            // 
            this.labelFxy_NO.AutoSize = true;
            this.labelFxy_NO.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.labelFxy_NO.Location = new System.Drawing.Point(4, 8);
            this.labelFxy_NO.Name = "labelFxy_NO";
            this.labelFxy_NO.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(897, 24);
            this.label7.Name = "label7";
            this.label7.Text = "NO2(10^-6)";
            // 
            // panelFxy_NO2
            // 
            this.panelFxy_NO2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFxy_NO2.Controls.Add(this.labelFxy_NO2);
            this.panelFxy_NO2.Location = new System.Drawing.Point(897, 48);
            this.panelFxy_NO2.Name = "panelFxy_NO2";
            this.panelFxy_NO2.Size = new System.Drawing.Size(165, 44);
            // 
            // labelFxy_NO2
            // 
            this.labelFxy_NO2.AutoSize = true;
            this.labelFxy_NO2.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.labelFxy_NO2.Location = new System.Drawing.Point(4, 8);
            this.labelFxy_NO2.Name = "labelFxy_NO2";
            this.labelFxy_NO2.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1074, 24);
            this.label8.Name = "label8";
            this.label8.Text = "PEF";
            // 
            // panelFxy_PEF
            // 
            this.panelFxy_PEF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFxy_PEF.Controls.Add(this.labelFxy_PEF);
            this.panelFxy_PEF.Location = new System.Drawing.Point(1074, 48);
            this.panelFxy_PEF.Name = "panelFxy_PEF";
            this.panelFxy_PEF.Size = new System.Drawing.Size(165, 44);
            // 
            // labelFxy_PEF
            // 
            this.labelFxy_PEF.AutoSize = true;
            this.labelFxy_PEF.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.labelFxy_PEF.Location = new System.Drawing.Point(4, 8);
            this.labelFxy_PEF.Name = "labelFxy_PEF";
            this.labelFxy_PEF.Text = "0.000";
            // 
            // groupBoxState
            // 
            this.groupBoxState.Controls.Add(this.label9);
            this.groupBoxState.Controls.Add(this.panelTs);
            this.groupBoxState.Controls.Add(this.label10);
            this.groupBoxState.Controls.Add(this.panelItem);
            this.groupBoxState.Controls.Add(this.panelZero);
            this.groupBoxState.Controls.Add(this.panelLow);
            this.groupBoxState.Controls.Add(this.panelMidLow);
            this.groupBoxState.Controls.Add(this.panelMidHigh);
            this.groupBoxState.Controls.Add(this.panelHigh);
            this.groupBoxState.Location = new System.Drawing.Point(5, 148);
            this.groupBoxState.Name = "groupBoxState";
            this.groupBoxState.Size = new System.Drawing.Size(1254, 100);
            this.groupBoxState.Text = "检查状态";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 30);
            this.label9.Name = "label9";
            this.label9.Text = "提示：";
            // 
            // panelTs
            // 
            this.panelTs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTs.Controls.Add(this.labelTs);
            this.panelTs.Location = new System.Drawing.Point(70, 22);
            this.panelTs.Name = "panelTs";
            this.panelTs.Size = new System.Drawing.Size(760, 34);
            // 
            // labelTs
            // 
            this.labelTs.AutoSize = true;
            this.labelTs.Location = new System.Drawing.Point(4, 7);
            this.labelTs.Name = "labelTs";
            this.labelTs.Text = "就绪";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(850, 30);
            this.label10.Name = "label10";
            this.label10.Text = "当前项目：";
            // 
            // panelItem
            // 
            this.panelItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelItem.Controls.Add(this.labelItem);
            this.panelItem.Location = new System.Drawing.Point(940, 22);
            this.panelItem.Name = "panelItem";
            this.panelItem.Size = new System.Drawing.Size(300, 34);
            // 
            // labelItem
            // 
            this.labelItem.AutoSize = true;
            this.labelItem.Location = new System.Drawing.Point(4, 7);
            this.labelItem.Name = "labelItem";
            this.labelItem.Text = "无";
            // 
            // panelZero
            // 
            this.panelZero.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelZero.Controls.Add(this.labelZero);
            this.panelZero.Location = new System.Drawing.Point(70, 60);
            this.panelZero.Name = "panelZero";
            this.panelZero.Size = new System.Drawing.Size(226, 34);
            // 
            // labelZero
            // 
            this.labelZero.AutoSize = true;
            this.labelZero.Location = new System.Drawing.Point(4, 7);
            this.labelZero.Name = "labelZero";
            this.labelZero.Text = "零气：未检查";
            // 
            // panelLow
            // 
            this.panelLow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelLow.Controls.Add(this.labelLow);
            this.panelLow.Location = new System.Drawing.Point(306, 60);
            this.panelLow.Name = "panelLow";
            this.panelLow.Size = new System.Drawing.Size(226, 34);
            // 
            // labelLow
            // 
            this.labelLow.AutoSize = true;
            this.labelLow.Location = new System.Drawing.Point(4, 7);
            this.labelLow.Name = "labelLow";
            this.labelLow.Text = "低气：未检查";
            // 
            // panelMidLow
            // 
            this.panelMidLow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMidLow.Controls.Add(this.labelMidLow);
            this.panelMidLow.Location = new System.Drawing.Point(542, 60);
            this.panelMidLow.Name = "panelMidLow";
            this.panelMidLow.Size = new System.Drawing.Size(226, 34);
            // 
            // labelMidLow
            // 
            this.labelMidLow.AutoSize = true;
            this.labelMidLow.Location = new System.Drawing.Point(4, 7);
            this.labelMidLow.Name = "labelMidLow";
            this.labelMidLow.Text = "中低气：未检查";
            // 
            // panelMidHigh
            // 
            this.panelMidHigh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMidHigh.Controls.Add(this.labelMidHigh);
            this.panelMidHigh.Location = new System.Drawing.Point(778, 60);
            this.panelMidHigh.Name = "panelMidHigh";
            this.panelMidHigh.Size = new System.Drawing.Size(226, 34);
            // 
            // labelMidHigh
            // 
            this.labelMidHigh.AutoSize = true;
            this.labelMidHigh.Location = new System.Drawing.Point(4, 7);
            this.labelMidHigh.Name = "labelMidHigh";
            this.labelMidHigh.Text = "中高气：未检查";
            // 
            // panelHigh
            // 
            this.panelHigh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelHigh.Controls.Add(this.labelHigh);
            this.panelHigh.Location = new System.Drawing.Point(1014, 60);
            this.panelHigh.Name = "panelHigh";
            this.panelHigh.Size = new System.Drawing.Size(226, 34);
            // 
            // labelHigh
            // 
            this.labelHigh.AutoSize = true;
            this.labelHigh.Location = new System.Drawing.Point(4, 7);
            this.labelHigh.Name = "labelHigh";
            this.labelHigh.Text = "高气：未检查";
            // 
            // groupBoxLeak
            // 
            this.groupBoxLeak.Controls.Add(this.label11);
            this.groupBoxLeak.Controls.Add(this.textBoxFxy_jljg);
            this.groupBoxLeak.Controls.Add(this.label12);
            this.groupBoxLeak.Controls.Add(this.LabelFQYJL);
            this.groupBoxLeak.Controls.Add(this.buttonLeakCheck);
            this.groupBoxLeak.Location = new System.Drawing.Point(5, 252);
            this.groupBoxLeak.Name = "groupBoxLeak";
            this.groupBoxLeak.Size = new System.Drawing.Size(330, 170);
            this.groupBoxLeak.Text = "泄漏检查";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 34);
            this.label11.Name = "label11";
            this.label11.Text = "检漏结果：";
            // 
            // textBoxFxy_jljg
            // 
            this.textBoxFxy_jljg.Location = new System.Drawing.Point(110, 30);
            this.textBoxFxy_jljg.Name = "textBoxFxy_jljg";
            this.textBoxFxy_jljg.Size = new System.Drawing.Size(200, 26);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 74);
            this.label12.Name = "label12";
            this.label12.Text = "判定：";
            // 
            // LabelFQYJL
            // 
            this.LabelFQYJL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LabelFQYJL.Location = new System.Drawing.Point(110, 70);
            this.LabelFQYJL.Name = "LabelFQYJL";
            this.LabelFQYJL.Size = new System.Drawing.Size(200, 28);
            this.LabelFQYJL.Text = "";
            // 
            // buttonLeakCheck
            // 
            this.buttonLeakCheck.Location = new System.Drawing.Point(110, 120);
            this.buttonLeakCheck.Name = "buttonLeakCheck";
            this.buttonLeakCheck.Size = new System.Drawing.Size(120, 32);
            this.buttonLeakCheck.Text = "泄漏检查";
            this.buttonLeakCheck.UseVisualStyleBackColor = true;
            this.buttonLeakCheck.Click += new System.EventHandler(this.buttonLeakCheck_Click);
            // 
            // groupBoxZero
            // 
            this.groupBoxZero.Controls.Add(this.label13);
            this.groupBoxZero.Controls.Add(this.label14);
            this.groupBoxZero.Controls.Add(this.label15);
            this.groupBoxZero.Controls.Add(this.label16);
            this.groupBoxZero.Controls.Add(this.textBoxO2_bzz);
            this.groupBoxZero.Controls.Add(this.textBoxO2_clz);
            this.groupBoxZero.Controls.Add(this.textBoxO2_wc);
            this.groupBoxZero.Controls.Add(this.textBoxO2pd);
            this.groupBoxZero.Controls.Add(this.buttonZero);
            this.groupBoxZero.Controls.Add(this.buttonO2_cali);
            this.groupBoxZero.Location = new System.Drawing.Point(340, 252);
            this.groupBoxZero.Name = "groupBoxZero";
            this.groupBoxZero.Size = new System.Drawing.Size(520, 170);
            this.groupBoxZero.Text = "零点检查（O2）";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 30);
            this.label13.Name = "label13";
            this.label13.Text = "标准值(%)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(137, 30);
            this.label14.Name = "label14";
            this.label14.Text = "测量值(%)";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(262, 30);
            this.label15.Name = "label15";
            this.label15.Text = "误差(相对,绝对)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(387, 30);
            this.label16.Name = "label16";
            this.label16.Text = "判定";
            // 
            // textBoxO2_bzz
            // 
            this.textBoxO2_bzz.Location = new System.Drawing.Point(12, 56);
            this.textBoxO2_bzz.Name = "textBoxO2_bzz";
            this.textBoxO2_bzz.Size = new System.Drawing.Size(115, 26);
            // 
            // textBoxO2_clz
            // 
            this.textBoxO2_clz.Location = new System.Drawing.Point(137, 56);
            this.textBoxO2_clz.Name = "textBoxO2_clz";
            this.textBoxO2_clz.Size = new System.Drawing.Size(115, 26);
            // 
            // textBoxO2_wc
            // 
            this.textBoxO2_wc.Location = new System.Drawing.Point(262, 56);
            this.textBoxO2_wc.Name = "textBoxO2_wc";
            this.textBoxO2_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // textBoxO2pd
            // 
            this.textBoxO2pd.Location = new System.Drawing.Point(387, 56);
            this.textBoxO2pd.Name = "textBoxO2pd";
            this.textBoxO2pd.Size = new System.Drawing.Size(115, 26);
            // 
            // buttonZero
            // 
            this.buttonZero.Location = new System.Drawing.Point(12, 120);
            this.buttonZero.Name = "buttonZero";
            this.buttonZero.Size = new System.Drawing.Size(120, 32);
            this.buttonZero.Text = "零点检查";
            this.buttonZero.UseVisualStyleBackColor = true;
            this.buttonZero.Click += new System.EventHandler(this.buttonZero_Click);
            // 
            // buttonO2_cali
            // 
            this.buttonO2_cali.Location = new System.Drawing.Point(150, 120);
            this.buttonO2_cali.Name = "buttonO2_cali";
            this.buttonO2_cali.Size = new System.Drawing.Size(120, 32);
            this.buttonO2_cali.Text = "氧标定";
            this.buttonO2_cali.UseVisualStyleBackColor = true;
            this.buttonO2_cali.Visible = false;
            this.buttonO2_cali.Click += new System.EventHandler(this.buttonO2_cali_Click);
            // 
            // groupBoxOp
            // 
            this.groupBoxOp.Controls.Add(this.buttonTest);
            this.groupBoxOp.Controls.Add(this.buttonAnalyzerZeroing);
            this.groupBoxOp.Controls.Add(this.buttonSavedata);
            this.groupBoxOp.Controls.Add(this.buttonBlowback);
            this.groupBoxOp.Controls.Add(this.buttonPumpPipeAir);
            this.groupBoxOp.Controls.Add(this.buttonTestGas);
            this.groupBoxOp.Controls.Add(this.buttonStandardGas);
            this.groupBoxOp.Controls.Add(this.buttonZeroGas);
            this.groupBoxOp.Controls.Add(this.buttonStopBlowback);
            this.groupBoxOp.Controls.Add(this.buttonStop);
            this.groupBoxOp.Controls.Add(this.buttonQuit);
            this.groupBoxOp.Location = new System.Drawing.Point(865, 252);
            this.groupBoxOp.Name = "groupBoxOp";
            this.groupBoxOp.Size = new System.Drawing.Size(394, 170);
            this.groupBoxOp.Text = "操作";
            // 
            // buttonTest
            // 
            this.buttonTest.Location = new System.Drawing.Point(10, 24);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(120, 32);
            this.buttonTest.Text = "五点检查";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // buttonAnalyzerZeroing
            // 
            this.buttonAnalyzerZeroing.Location = new System.Drawing.Point(137, 24);
            this.buttonAnalyzerZeroing.Name = "buttonAnalyzerZeroing";
            this.buttonAnalyzerZeroing.Size = new System.Drawing.Size(120, 32);
            this.buttonAnalyzerZeroing.Text = "分析仪调零";
            this.buttonAnalyzerZeroing.UseVisualStyleBackColor = true;
            this.buttonAnalyzerZeroing.Click += new System.EventHandler(this.buttonAnalyzerZeroing_Click);
            // 
            // buttonSavedata
            // 
            this.buttonSavedata.Location = new System.Drawing.Point(264, 24);
            this.buttonSavedata.Name = "buttonSavedata";
            this.buttonSavedata.Size = new System.Drawing.Size(120, 32);
            this.buttonSavedata.Text = "保存数据";
            this.buttonSavedata.UseVisualStyleBackColor = true;
            this.buttonSavedata.Click += new System.EventHandler(this.buttonSavedata_Click);
            // 
            // buttonBlowback
            // 
            this.buttonBlowback.Location = new System.Drawing.Point(10, 60);
            this.buttonBlowback.Name = "buttonBlowback";
            this.buttonBlowback.Size = new System.Drawing.Size(120, 32);
            this.buttonBlowback.Text = "反吹";
            this.buttonBlowback.UseVisualStyleBackColor = true;
            this.buttonBlowback.Click += new System.EventHandler(this.buttonBlowback_Click);
            // 
            // buttonPumpPipeAir
            // 
            this.buttonPumpPipeAir.Location = new System.Drawing.Point(137, 60);
            this.buttonPumpPipeAir.Name = "buttonPumpPipeAir";
            this.buttonPumpPipeAir.Size = new System.Drawing.Size(120, 32);
            this.buttonPumpPipeAir.Text = "抽管路空气";
            this.buttonPumpPipeAir.UseVisualStyleBackColor = true;
            this.buttonPumpPipeAir.Click += new System.EventHandler(this.buttonPumpPipeAir_Click);
            // 
            // buttonTestGas
            // 
            this.buttonTestGas.Location = new System.Drawing.Point(264, 60);
            this.buttonTestGas.Name = "buttonTestGas";
            this.buttonTestGas.Size = new System.Drawing.Size(120, 32);
            this.buttonTestGas.Text = "通检查气";
            this.buttonTestGas.UseVisualStyleBackColor = true;
            this.buttonTestGas.Click += new System.EventHandler(this.buttonTestGas_Click);
            // 
            // buttonStandardGas
            // 
            this.buttonStandardGas.Location = new System.Drawing.Point(10, 96);
            this.buttonStandardGas.Name = "buttonStandardGas";
            this.buttonStandardGas.Size = new System.Drawing.Size(120, 32);
            this.buttonStandardGas.Text = "通标准气";
            this.buttonStandardGas.UseVisualStyleBackColor = true;
            this.buttonStandardGas.Click += new System.EventHandler(this.buttonStandardGas_Click);
            // 
            // buttonZeroGas
            // 
            this.buttonZeroGas.Location = new System.Drawing.Point(137, 96);
            this.buttonZeroGas.Name = "buttonZeroGas";
            this.buttonZeroGas.Size = new System.Drawing.Size(120, 32);
            this.buttonZeroGas.Text = "通零气";
            this.buttonZeroGas.UseVisualStyleBackColor = true;
            this.buttonZeroGas.Click += new System.EventHandler(this.buttonZeroGas_Click);
            // 
            // buttonStopBlowback
            // 
            this.buttonStopBlowback.Location = new System.Drawing.Point(264, 96);
            this.buttonStopBlowback.Name = "buttonStopBlowback";
            this.buttonStopBlowback.Size = new System.Drawing.Size(120, 32);
            this.buttonStopBlowback.Text = "停止反吹";
            this.buttonStopBlowback.UseVisualStyleBackColor = true;
            this.buttonStopBlowback.Click += new System.EventHandler(this.buttonStopBlowback_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(10, 132);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(120, 32);
            this.buttonStop.Text = "停止";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.Location = new System.Drawing.Point(137, 132);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(120, 32);
            this.buttonQuit.Text = "退出";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
            // 
            // groupBoxLow
            // 
            this.groupBoxLow.Controls.Add(this.label17);
            this.groupBoxLow.Controls.Add(this.label18);
            this.groupBoxLow.Controls.Add(this.label19);
            this.groupBoxLow.Controls.Add(this.label20);
            this.groupBoxLow.Controls.Add(this.label21);
            this.groupBoxLow.Controls.Add(this.tbxC3H8_l_bzz);
            this.groupBoxLow.Controls.Add(this.label22);
            this.groupBoxLow.Controls.Add(this.tbxHC_l_bzz);
            this.groupBoxLow.Controls.Add(this.tbxHC_l_scz);
            this.groupBoxLow.Controls.Add(this.tbxHC_l_wc);
            this.groupBoxLow.Controls.Add(this.tbxHC_l_pd);
            this.groupBoxLow.Controls.Add(this.label23);
            this.groupBoxLow.Controls.Add(this.tbxCO_l_bzz);
            this.groupBoxLow.Controls.Add(this.tbxCO_l_scz);
            this.groupBoxLow.Controls.Add(this.tbxCO_l_wc);
            this.groupBoxLow.Controls.Add(this.tbxCO_l_pd);
            this.groupBoxLow.Controls.Add(this.label24);
            this.groupBoxLow.Controls.Add(this.tbxCO2_l_bzz);
            this.groupBoxLow.Controls.Add(this.tbxCO2_l_scz);
            this.groupBoxLow.Controls.Add(this.tbxCO2_l_wc);
            this.groupBoxLow.Controls.Add(this.tbxCO2_l_pd);
            this.groupBoxLow.Controls.Add(this.label25);
            this.groupBoxLow.Controls.Add(this.tbxNO_l_bzz);
            this.groupBoxLow.Controls.Add(this.tbxNO_l_scz);
            this.groupBoxLow.Controls.Add(this.tbxNO_l_wc);
            this.groupBoxLow.Controls.Add(this.tbxNO_l_pd);
            this.groupBoxLow.Controls.Add(this.label26);
            this.groupBoxLow.Controls.Add(this.tbxNO2_l_bzz);
            this.groupBoxLow.Controls.Add(this.tbxNO2_l_scz);
            this.groupBoxLow.Controls.Add(this.tbxNO2_l_wc);
            this.groupBoxLow.Controls.Add(this.tbxNO2_l_pd);
            this.groupBoxLow.Controls.Add(this.label27);
            this.groupBoxLow.Controls.Add(this.tbxpef_l_bzz);
            this.groupBoxLow.Controls.Add(this.buttonLow);
            this.groupBoxLow.Controls.Add(this.buttonlowcali);
            this.groupBoxLow.Location = new System.Drawing.Point(5, 426);
            this.groupBoxLow.Name = "groupBoxLow";
            this.groupBoxLow.Size = new System.Drawing.Size(625, 258);
            this.groupBoxLow.Text = "低气检查";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(115, 24);
            this.label17.Name = "label17";
            this.label17.Text = "标准值";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(205, 24);
            this.label18.Name = "label18";
            this.label18.Text = "测量值";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(295, 24);
            this.label19.Name = "label19";
            this.label19.Text = "误差";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(415, 24);
            this.label20.Name = "label20";
            this.label20.Text = "判定";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 52);
            this.label21.Name = "label21";
            this.label21.Text = "C3H8(10^-6)";
            // 
            // tbxC3H8_l_bzz
            // 
            this.tbxC3H8_l_bzz.Location = new System.Drawing.Point(115, 48);
            this.tbxC3H8_l_bzz.Name = "tbxC3H8_l_bzz";
            this.tbxC3H8_l_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 81);
            this.label22.Name = "label22";
            this.label22.Text = "HC(10^-6)";
            // 
            // tbxHC_l_bzz
            // 
            this.tbxHC_l_bzz.Location = new System.Drawing.Point(115, 77);
            this.tbxHC_l_bzz.Name = "tbxHC_l_bzz";
            this.tbxHC_l_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxHC_l_scz
            // 
            this.tbxHC_l_scz.Location = new System.Drawing.Point(205, 77);
            this.tbxHC_l_scz.Name = "tbxHC_l_scz";
            this.tbxHC_l_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxHC_l_wc
            // 
            this.tbxHC_l_wc.Location = new System.Drawing.Point(295, 77);
            this.tbxHC_l_wc.Name = "tbxHC_l_wc";
            this.tbxHC_l_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxHC_l_pd
            // 
            this.tbxHC_l_pd.Location = new System.Drawing.Point(415, 77);
            this.tbxHC_l_pd.Name = "tbxHC_l_pd";
            this.tbxHC_l_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 110);
            this.label23.Name = "label23";
            this.label23.Text = "CO(%)";
            // 
            // tbxCO_l_bzz
            // 
            this.tbxCO_l_bzz.Location = new System.Drawing.Point(115, 106);
            this.tbxCO_l_bzz.Name = "tbxCO_l_bzz";
            this.tbxCO_l_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO_l_scz
            // 
            this.tbxCO_l_scz.Location = new System.Drawing.Point(205, 106);
            this.tbxCO_l_scz.Name = "tbxCO_l_scz";
            this.tbxCO_l_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO_l_wc
            // 
            this.tbxCO_l_wc.Location = new System.Drawing.Point(295, 106);
            this.tbxCO_l_wc.Name = "tbxCO_l_wc";
            this.tbxCO_l_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxCO_l_pd
            // 
            this.tbxCO_l_pd.Location = new System.Drawing.Point(415, 106);
            this.tbxCO_l_pd.Name = "tbxCO_l_pd";
            this.tbxCO_l_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 139);
            this.label24.Name = "label24";
            this.label24.Text = "CO2(%)";
            // 
            // tbxCO2_l_bzz
            // 
            this.tbxCO2_l_bzz.Location = new System.Drawing.Point(115, 135);
            this.tbxCO2_l_bzz.Name = "tbxCO2_l_bzz";
            this.tbxCO2_l_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO2_l_scz
            // 
            this.tbxCO2_l_scz.Location = new System.Drawing.Point(205, 135);
            this.tbxCO2_l_scz.Name = "tbxCO2_l_scz";
            this.tbxCO2_l_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO2_l_wc
            // 
            this.tbxCO2_l_wc.Location = new System.Drawing.Point(295, 135);
            this.tbxCO2_l_wc.Name = "tbxCO2_l_wc";
            this.tbxCO2_l_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxCO2_l_pd
            // 
            this.tbxCO2_l_pd.Location = new System.Drawing.Point(415, 135);
            this.tbxCO2_l_pd.Name = "tbxCO2_l_pd";
            this.tbxCO2_l_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 168);
            this.label25.Name = "label25";
            this.label25.Text = "NO(10^-6)";
            // 
            // tbxNO_l_bzz
            // 
            this.tbxNO_l_bzz.Location = new System.Drawing.Point(115, 164);
            this.tbxNO_l_bzz.Name = "tbxNO_l_bzz";
            this.tbxNO_l_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO_l_scz
            // 
            this.tbxNO_l_scz.Location = new System.Drawing.Point(205, 164);
            this.tbxNO_l_scz.Name = "tbxNO_l_scz";
            this.tbxNO_l_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO_l_wc
            // 
            this.tbxNO_l_wc.Location = new System.Drawing.Point(295, 164);
            this.tbxNO_l_wc.Name = "tbxNO_l_wc";
            this.tbxNO_l_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxNO_l_pd
            // 
            this.tbxNO_l_pd.Location = new System.Drawing.Point(415, 164);
            this.tbxNO_l_pd.Name = "tbxNO_l_pd";
            this.tbxNO_l_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 197);
            this.label26.Name = "label26";
            this.label26.Text = "NO2(10^-6)";
            // 
            // tbxNO2_l_bzz
            // 
            this.tbxNO2_l_bzz.Location = new System.Drawing.Point(115, 193);
            this.tbxNO2_l_bzz.Name = "tbxNO2_l_bzz";
            this.tbxNO2_l_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO2_l_scz
            // 
            this.tbxNO2_l_scz.Location = new System.Drawing.Point(205, 193);
            this.tbxNO2_l_scz.Name = "tbxNO2_l_scz";
            this.tbxNO2_l_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO2_l_wc
            // 
            this.tbxNO2_l_wc.Location = new System.Drawing.Point(295, 193);
            this.tbxNO2_l_wc.Name = "tbxNO2_l_wc";
            this.tbxNO2_l_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxNO2_l_pd
            // 
            this.tbxNO2_l_pd.Location = new System.Drawing.Point(415, 193);
            this.tbxNO2_l_pd.Name = "tbxNO2_l_pd";
            this.tbxNO2_l_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 226);
            this.label27.Name = "label27";
            this.label27.Text = "PEF";
            // 
            // tbxpef_l_bzz
            // 
            this.tbxpef_l_bzz.Location = new System.Drawing.Point(205, 222);
            this.tbxpef_l_bzz.Name = "tbxpef_l_bzz";
            this.tbxpef_l_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // buttonLow
            // 
            this.buttonLow.Location = new System.Drawing.Point(510, 60);
            this.buttonLow.Name = "buttonLow";
            this.buttonLow.Size = new System.Drawing.Size(105, 40);
            this.buttonLow.Text = "开始低气";
            this.buttonLow.UseVisualStyleBackColor = true;
            this.buttonLow.Click += new System.EventHandler(this.buttonLow_Click);
            // 
            // buttonlowcali
            // 
            this.buttonlowcali.Location = new System.Drawing.Point(510, 120);
            this.buttonlowcali.Name = "buttonlowcali";
            this.buttonlowcali.Size = new System.Drawing.Size(105, 40);
            this.buttonlowcali.Text = "结束通气";
            this.buttonlowcali.UseVisualStyleBackColor = true;
            this.buttonlowcali.Visible = false;
            this.buttonlowcali.Click += new System.EventHandler(this.buttonlowcali_Click);
            // 
            // groupBoxMidLow
            // 
            this.groupBoxMidLow.Controls.Add(this.label28);
            this.groupBoxMidLow.Controls.Add(this.label29);
            this.groupBoxMidLow.Controls.Add(this.label30);
            this.groupBoxMidLow.Controls.Add(this.label31);
            this.groupBoxMidLow.Controls.Add(this.label32);
            this.groupBoxMidLow.Controls.Add(this.tbxC3H8_ml_bzz);
            this.groupBoxMidLow.Controls.Add(this.label33);
            this.groupBoxMidLow.Controls.Add(this.tbxHC_ml_bzz);
            this.groupBoxMidLow.Controls.Add(this.tbxHC_ml_scz);
            this.groupBoxMidLow.Controls.Add(this.tbxHC_ml_wc);
            this.groupBoxMidLow.Controls.Add(this.tbxHC_ml_pd);
            this.groupBoxMidLow.Controls.Add(this.label34);
            this.groupBoxMidLow.Controls.Add(this.tbxCO_ml_bzz);
            this.groupBoxMidLow.Controls.Add(this.tbxCO_ml_scz);
            this.groupBoxMidLow.Controls.Add(this.tbxCO_ml_wc);
            this.groupBoxMidLow.Controls.Add(this.tbxCO_ml_pd);
            this.groupBoxMidLow.Controls.Add(this.label35);
            this.groupBoxMidLow.Controls.Add(this.tbxCO2_ml_bzz);
            this.groupBoxMidLow.Controls.Add(this.tbxCO2_ml_scz);
            this.groupBoxMidLow.Controls.Add(this.tbxCO2_ml_wc);
            this.groupBoxMidLow.Controls.Add(this.tbxCO2_ml_pd);
            this.groupBoxMidLow.Controls.Add(this.label36);
            this.groupBoxMidLow.Controls.Add(this.tbxNO_ml_bzz);
            this.groupBoxMidLow.Controls.Add(this.tbxNO_ml_scz);
            this.groupBoxMidLow.Controls.Add(this.tbxNO_ml_wc);
            this.groupBoxMidLow.Controls.Add(this.tbxNO_ml_pd);
            this.groupBoxMidLow.Controls.Add(this.label37);
            this.groupBoxMidLow.Controls.Add(this.tbxNO2_ml_bzz);
            this.groupBoxMidLow.Controls.Add(this.tbxNO2_ml_scz);
            this.groupBoxMidLow.Controls.Add(this.tbxNO2_ml_wc);
            this.groupBoxMidLow.Controls.Add(this.tbxNO2_ml_pd);
            this.groupBoxMidLow.Controls.Add(this.label38);
            this.groupBoxMidLow.Controls.Add(this.tbxpef_ml_bzz);
            this.groupBoxMidLow.Controls.Add(this.buttonMidLow);
            this.groupBoxMidLow.Controls.Add(this.buttonmidlowcali);
            this.groupBoxMidLow.Location = new System.Drawing.Point(634, 426);
            this.groupBoxMidLow.Name = "groupBoxMidLow";
            this.groupBoxMidLow.Size = new System.Drawing.Size(625, 258);
            this.groupBoxMidLow.Text = "中低气检查";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(115, 24);
            this.label28.Name = "label28";
            this.label28.Text = "标准值";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(205, 24);
            this.label29.Name = "label29";
            this.label29.Text = "测量值";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(295, 24);
            this.label30.Name = "label30";
            this.label30.Text = "误差";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(415, 24);
            this.label31.Name = "label31";
            this.label31.Text = "判定";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 52);
            this.label32.Name = "label32";
            this.label32.Text = "C3H8(10^-6)";
            // 
            // tbxC3H8_ml_bzz
            // 
            this.tbxC3H8_ml_bzz.Location = new System.Drawing.Point(115, 48);
            this.tbxC3H8_ml_bzz.Name = "tbxC3H8_ml_bzz";
            this.tbxC3H8_ml_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 81);
            this.label33.Name = "label33";
            this.label33.Text = "HC(10^-6)";
            // 
            // tbxHC_ml_bzz
            // 
            this.tbxHC_ml_bzz.Location = new System.Drawing.Point(115, 77);
            this.tbxHC_ml_bzz.Name = "tbxHC_ml_bzz";
            this.tbxHC_ml_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxHC_ml_scz
            // 
            this.tbxHC_ml_scz.Location = new System.Drawing.Point(205, 77);
            this.tbxHC_ml_scz.Name = "tbxHC_ml_scz";
            this.tbxHC_ml_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxHC_ml_wc
            // 
            this.tbxHC_ml_wc.Location = new System.Drawing.Point(295, 77);
            this.tbxHC_ml_wc.Name = "tbxHC_ml_wc";
            this.tbxHC_ml_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxHC_ml_pd
            // 
            this.tbxHC_ml_pd.Location = new System.Drawing.Point(415, 77);
            this.tbxHC_ml_pd.Name = "tbxHC_ml_pd";
            this.tbxHC_ml_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 110);
            this.label34.Name = "label34";
            this.label34.Text = "CO(%)";
            // 
            // tbxCO_ml_bzz
            // 
            this.tbxCO_ml_bzz.Location = new System.Drawing.Point(115, 106);
            this.tbxCO_ml_bzz.Name = "tbxCO_ml_bzz";
            this.tbxCO_ml_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO_ml_scz
            // 
            this.tbxCO_ml_scz.Location = new System.Drawing.Point(205, 106);
            this.tbxCO_ml_scz.Name = "tbxCO_ml_scz";
            this.tbxCO_ml_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO_ml_wc
            // 
            this.tbxCO_ml_wc.Location = new System.Drawing.Point(295, 106);
            this.tbxCO_ml_wc.Name = "tbxCO_ml_wc";
            this.tbxCO_ml_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxCO_ml_pd
            // 
            this.tbxCO_ml_pd.Location = new System.Drawing.Point(415, 106);
            this.tbxCO_ml_pd.Name = "tbxCO_ml_pd";
            this.tbxCO_ml_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 139);
            this.label35.Name = "label35";
            this.label35.Text = "CO2(%)";
            // 
            // tbxCO2_ml_bzz
            // 
            this.tbxCO2_ml_bzz.Location = new System.Drawing.Point(115, 135);
            this.tbxCO2_ml_bzz.Name = "tbxCO2_ml_bzz";
            this.tbxCO2_ml_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO2_ml_scz
            // 
            this.tbxCO2_ml_scz.Location = new System.Drawing.Point(205, 135);
            this.tbxCO2_ml_scz.Name = "tbxCO2_ml_scz";
            this.tbxCO2_ml_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO2_ml_wc
            // 
            this.tbxCO2_ml_wc.Location = new System.Drawing.Point(295, 135);
            this.tbxCO2_ml_wc.Name = "tbxCO2_ml_wc";
            this.tbxCO2_ml_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxCO2_ml_pd
            // 
            this.tbxCO2_ml_pd.Location = new System.Drawing.Point(415, 135);
            this.tbxCO2_ml_pd.Name = "tbxCO2_ml_pd";
            this.tbxCO2_ml_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 168);
            this.label36.Name = "label36";
            this.label36.Text = "NO(10^-6)";
            // 
            // tbxNO_ml_bzz
            // 
            this.tbxNO_ml_bzz.Location = new System.Drawing.Point(115, 164);
            this.tbxNO_ml_bzz.Name = "tbxNO_ml_bzz";
            this.tbxNO_ml_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO_ml_scz
            // 
            this.tbxNO_ml_scz.Location = new System.Drawing.Point(205, 164);
            this.tbxNO_ml_scz.Name = "tbxNO_ml_scz";
            this.tbxNO_ml_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO_ml_wc
            // 
            this.tbxNO_ml_wc.Location = new System.Drawing.Point(295, 164);
            this.tbxNO_ml_wc.Name = "tbxNO_ml_wc";
            this.tbxNO_ml_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxNO_ml_pd
            // 
            this.tbxNO_ml_pd.Location = new System.Drawing.Point(415, 164);
            this.tbxNO_ml_pd.Name = "tbxNO_ml_pd";
            this.tbxNO_ml_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 197);
            this.label37.Name = "label37";
            this.label37.Text = "NO2(10^-6)";
            // 
            // tbxNO2_ml_bzz
            // 
            this.tbxNO2_ml_bzz.Location = new System.Drawing.Point(115, 193);
            this.tbxNO2_ml_bzz.Name = "tbxNO2_ml_bzz";
            this.tbxNO2_ml_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO2_ml_scz
            // 
            this.tbxNO2_ml_scz.Location = new System.Drawing.Point(205, 193);
            this.tbxNO2_ml_scz.Name = "tbxNO2_ml_scz";
            this.tbxNO2_ml_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO2_ml_wc
            // 
            this.tbxNO2_ml_wc.Location = new System.Drawing.Point(295, 193);
            this.tbxNO2_ml_wc.Name = "tbxNO2_ml_wc";
            this.tbxNO2_ml_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxNO2_ml_pd
            // 
            this.tbxNO2_ml_pd.Location = new System.Drawing.Point(415, 193);
            this.tbxNO2_ml_pd.Name = "tbxNO2_ml_pd";
            this.tbxNO2_ml_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(8, 226);
            this.label38.Name = "label38";
            this.label38.Text = "PEF";
            // 
            // tbxpef_ml_bzz
            // 
            this.tbxpef_ml_bzz.Location = new System.Drawing.Point(205, 222);
            this.tbxpef_ml_bzz.Name = "tbxpef_ml_bzz";
            this.tbxpef_ml_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // buttonMidLow
            // 
            this.buttonMidLow.Location = new System.Drawing.Point(510, 60);
            this.buttonMidLow.Name = "buttonMidLow";
            this.buttonMidLow.Size = new System.Drawing.Size(105, 40);
            this.buttonMidLow.Text = "开始中低气";
            this.buttonMidLow.UseVisualStyleBackColor = true;
            this.buttonMidLow.Click += new System.EventHandler(this.buttonMidLow_Click);
            // 
            // buttonmidlowcali
            // 
            this.buttonmidlowcali.Location = new System.Drawing.Point(510, 120);
            this.buttonmidlowcali.Name = "buttonmidlowcali";
            this.buttonmidlowcali.Size = new System.Drawing.Size(105, 40);
            this.buttonmidlowcali.Text = "结束通气";
            this.buttonmidlowcali.UseVisualStyleBackColor = true;
            this.buttonmidlowcali.Visible = false;
            this.buttonmidlowcali.Click += new System.EventHandler(this.buttonmidlowcali_Click);
            // 
            // groupBoxMidHigh
            // 
            this.groupBoxMidHigh.Controls.Add(this.label39);
            this.groupBoxMidHigh.Controls.Add(this.label40);
            this.groupBoxMidHigh.Controls.Add(this.label41);
            this.groupBoxMidHigh.Controls.Add(this.label42);
            this.groupBoxMidHigh.Controls.Add(this.label43);
            this.groupBoxMidHigh.Controls.Add(this.tbxC3H8_mh_bzz);
            this.groupBoxMidHigh.Controls.Add(this.label44);
            this.groupBoxMidHigh.Controls.Add(this.tbxHC_mh_bzz);
            this.groupBoxMidHigh.Controls.Add(this.tbxHC_mh_scz);
            this.groupBoxMidHigh.Controls.Add(this.tbxHC_mh_wc);
            this.groupBoxMidHigh.Controls.Add(this.tbxHC_mh_pd);
            this.groupBoxMidHigh.Controls.Add(this.label45);
            this.groupBoxMidHigh.Controls.Add(this.tbxCO_mh_bzz);
            this.groupBoxMidHigh.Controls.Add(this.tbxCO_mh_scz);
            this.groupBoxMidHigh.Controls.Add(this.tbxCO_mh_wc);
            this.groupBoxMidHigh.Controls.Add(this.tbxCO_mh_pd);
            this.groupBoxMidHigh.Controls.Add(this.label46);
            this.groupBoxMidHigh.Controls.Add(this.tbxCO2_mh_bzz);
            this.groupBoxMidHigh.Controls.Add(this.tbxCO2_mh_scz);
            this.groupBoxMidHigh.Controls.Add(this.tbxCO2_mh_wc);
            this.groupBoxMidHigh.Controls.Add(this.tbxCO2_mh_pd);
            this.groupBoxMidHigh.Controls.Add(this.label47);
            this.groupBoxMidHigh.Controls.Add(this.tbxNO_mh_bzz);
            this.groupBoxMidHigh.Controls.Add(this.tbxNO_mh_scz);
            this.groupBoxMidHigh.Controls.Add(this.tbxNO_mh_wc);
            this.groupBoxMidHigh.Controls.Add(this.tbxNO_mh_pd);
            this.groupBoxMidHigh.Controls.Add(this.label48);
            this.groupBoxMidHigh.Controls.Add(this.tbxNO2_mh_bzz);
            this.groupBoxMidHigh.Controls.Add(this.tbxNO2_mh_scz);
            this.groupBoxMidHigh.Controls.Add(this.tbxNO2_mh_wc);
            this.groupBoxMidHigh.Controls.Add(this.tbxNO2_mh_pd);
            this.groupBoxMidHigh.Controls.Add(this.label49);
            this.groupBoxMidHigh.Controls.Add(this.tbxpef_mh_bzz);
            this.groupBoxMidHigh.Controls.Add(this.buttonMidHigh);
            this.groupBoxMidHigh.Controls.Add(this.buttonmidhighcali);
            this.groupBoxMidHigh.Location = new System.Drawing.Point(5, 688);
            this.groupBoxMidHigh.Name = "groupBoxMidHigh";
            this.groupBoxMidHigh.Size = new System.Drawing.Size(625, 258);
            this.groupBoxMidHigh.Text = "中高气检查";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(115, 24);
            this.label39.Name = "label39";
            this.label39.Text = "标准值";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(205, 24);
            this.label40.Name = "label40";
            this.label40.Text = "测量值";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(295, 24);
            this.label41.Name = "label41";
            this.label41.Text = "误差";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(415, 24);
            this.label42.Name = "label42";
            this.label42.Text = "判定";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 52);
            this.label43.Name = "label43";
            this.label43.Text = "C3H8(10^-6)";
            // 
            // tbxC3H8_mh_bzz
            // 
            this.tbxC3H8_mh_bzz.Location = new System.Drawing.Point(115, 48);
            this.tbxC3H8_mh_bzz.Name = "tbxC3H8_mh_bzz";
            this.tbxC3H8_mh_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(8, 81);
            this.label44.Name = "label44";
            this.label44.Text = "HC(10^-6)";
            // 
            // tbxHC_mh_bzz
            // 
            this.tbxHC_mh_bzz.Location = new System.Drawing.Point(115, 77);
            this.tbxHC_mh_bzz.Name = "tbxHC_mh_bzz";
            this.tbxHC_mh_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxHC_mh_scz
            // 
            this.tbxHC_mh_scz.Location = new System.Drawing.Point(205, 77);
            this.tbxHC_mh_scz.Name = "tbxHC_mh_scz";
            this.tbxHC_mh_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxHC_mh_wc
            // 
            this.tbxHC_mh_wc.Location = new System.Drawing.Point(295, 77);
            this.tbxHC_mh_wc.Name = "tbxHC_mh_wc";
            this.tbxHC_mh_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxHC_mh_pd
            // 
            this.tbxHC_mh_pd.Location = new System.Drawing.Point(415, 77);
            this.tbxHC_mh_pd.Name = "tbxHC_mh_pd";
            this.tbxHC_mh_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(8, 110);
            this.label45.Name = "label45";
            this.label45.Text = "CO(%)";
            // 
            // tbxCO_mh_bzz
            // 
            this.tbxCO_mh_bzz.Location = new System.Drawing.Point(115, 106);
            this.tbxCO_mh_bzz.Name = "tbxCO_mh_bzz";
            this.tbxCO_mh_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO_mh_scz
            // 
            this.tbxCO_mh_scz.Location = new System.Drawing.Point(205, 106);
            this.tbxCO_mh_scz.Name = "tbxCO_mh_scz";
            this.tbxCO_mh_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO_mh_wc
            // 
            this.tbxCO_mh_wc.Location = new System.Drawing.Point(295, 106);
            this.tbxCO_mh_wc.Name = "tbxCO_mh_wc";
            this.tbxCO_mh_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxCO_mh_pd
            // 
            this.tbxCO_mh_pd.Location = new System.Drawing.Point(415, 106);
            this.tbxCO_mh_pd.Name = "tbxCO_mh_pd";
            this.tbxCO_mh_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(8, 139);
            this.label46.Name = "label46";
            this.label46.Text = "CO2(%)";
            // 
            // tbxCO2_mh_bzz
            // 
            this.tbxCO2_mh_bzz.Location = new System.Drawing.Point(115, 135);
            this.tbxCO2_mh_bzz.Name = "tbxCO2_mh_bzz";
            this.tbxCO2_mh_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO2_mh_scz
            // 
            this.tbxCO2_mh_scz.Location = new System.Drawing.Point(205, 135);
            this.tbxCO2_mh_scz.Name = "tbxCO2_mh_scz";
            this.tbxCO2_mh_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO2_mh_wc
            // 
            this.tbxCO2_mh_wc.Location = new System.Drawing.Point(295, 135);
            this.tbxCO2_mh_wc.Name = "tbxCO2_mh_wc";
            this.tbxCO2_mh_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxCO2_mh_pd
            // 
            this.tbxCO2_mh_pd.Location = new System.Drawing.Point(415, 135);
            this.tbxCO2_mh_pd.Name = "tbxCO2_mh_pd";
            this.tbxCO2_mh_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(8, 168);
            this.label47.Name = "label47";
            this.label47.Text = "NO(10^-6)";
            // 
            // tbxNO_mh_bzz
            // 
            this.tbxNO_mh_bzz.Location = new System.Drawing.Point(115, 164);
            this.tbxNO_mh_bzz.Name = "tbxNO_mh_bzz";
            this.tbxNO_mh_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO_mh_scz
            // 
            this.tbxNO_mh_scz.Location = new System.Drawing.Point(205, 164);
            this.tbxNO_mh_scz.Name = "tbxNO_mh_scz";
            this.tbxNO_mh_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO_mh_wc
            // 
            this.tbxNO_mh_wc.Location = new System.Drawing.Point(295, 164);
            this.tbxNO_mh_wc.Name = "tbxNO_mh_wc";
            this.tbxNO_mh_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxNO_mh_pd
            // 
            this.tbxNO_mh_pd.Location = new System.Drawing.Point(415, 164);
            this.tbxNO_mh_pd.Name = "tbxNO_mh_pd";
            this.tbxNO_mh_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(8, 197);
            this.label48.Name = "label48";
            this.label48.Text = "NO2(10^-6)";
            // 
            // tbxNO2_mh_bzz
            // 
            this.tbxNO2_mh_bzz.Location = new System.Drawing.Point(115, 193);
            this.tbxNO2_mh_bzz.Name = "tbxNO2_mh_bzz";
            this.tbxNO2_mh_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO2_mh_scz
            // 
            this.tbxNO2_mh_scz.Location = new System.Drawing.Point(205, 193);
            this.tbxNO2_mh_scz.Name = "tbxNO2_mh_scz";
            this.tbxNO2_mh_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO2_mh_wc
            // 
            this.tbxNO2_mh_wc.Location = new System.Drawing.Point(295, 193);
            this.tbxNO2_mh_wc.Name = "tbxNO2_mh_wc";
            this.tbxNO2_mh_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxNO2_mh_pd
            // 
            this.tbxNO2_mh_pd.Location = new System.Drawing.Point(415, 193);
            this.tbxNO2_mh_pd.Name = "tbxNO2_mh_pd";
            this.tbxNO2_mh_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(8, 226);
            this.label49.Name = "label49";
            this.label49.Text = "PEF";
            // 
            // tbxpef_mh_bzz
            // 
            this.tbxpef_mh_bzz.Location = new System.Drawing.Point(205, 222);
            this.tbxpef_mh_bzz.Name = "tbxpef_mh_bzz";
            this.tbxpef_mh_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // buttonMidHigh
            // 
            this.buttonMidHigh.Location = new System.Drawing.Point(510, 60);
            this.buttonMidHigh.Name = "buttonMidHigh";
            this.buttonMidHigh.Size = new System.Drawing.Size(105, 40);
            this.buttonMidHigh.Text = "开始中高气";
            this.buttonMidHigh.UseVisualStyleBackColor = true;
            this.buttonMidHigh.Click += new System.EventHandler(this.buttonMidHigh_Click);
            // 
            // buttonmidhighcali
            // 
            this.buttonmidhighcali.Location = new System.Drawing.Point(510, 120);
            this.buttonmidhighcali.Name = "buttonmidhighcali";
            this.buttonmidhighcali.Size = new System.Drawing.Size(105, 40);
            this.buttonmidhighcali.Text = "结束通气";
            this.buttonmidhighcali.UseVisualStyleBackColor = true;
            this.buttonmidhighcali.Visible = false;
            this.buttonmidhighcali.Click += new System.EventHandler(this.buttonmidhighcali_Click);
            // 
            // groupBoxHigh
            // 
            this.groupBoxHigh.Controls.Add(this.label50);
            this.groupBoxHigh.Controls.Add(this.label51);
            this.groupBoxHigh.Controls.Add(this.label52);
            this.groupBoxHigh.Controls.Add(this.label53);
            this.groupBoxHigh.Controls.Add(this.label54);
            this.groupBoxHigh.Controls.Add(this.tbxC3H8_h_bzz);
            this.groupBoxHigh.Controls.Add(this.label55);
            this.groupBoxHigh.Controls.Add(this.tbxHC_h_bzz);
            this.groupBoxHigh.Controls.Add(this.tbxHC_h_scz);
            this.groupBoxHigh.Controls.Add(this.tbxHC_h_wc);
            this.groupBoxHigh.Controls.Add(this.tbxHC_h_pd);
            this.groupBoxHigh.Controls.Add(this.label56);
            this.groupBoxHigh.Controls.Add(this.tbxCO_h_bzz);
            this.groupBoxHigh.Controls.Add(this.tbxCO_h_scz);
            this.groupBoxHigh.Controls.Add(this.tbxCO_h_wc);
            this.groupBoxHigh.Controls.Add(this.tbxCO_h_pd);
            this.groupBoxHigh.Controls.Add(this.label57);
            this.groupBoxHigh.Controls.Add(this.tbxCO2_h_bzz);
            this.groupBoxHigh.Controls.Add(this.tbxCO2_h_scz);
            this.groupBoxHigh.Controls.Add(this.tbxCO2_h_wc);
            this.groupBoxHigh.Controls.Add(this.tbxCO2_h_pd);
            this.groupBoxHigh.Controls.Add(this.label58);
            this.groupBoxHigh.Controls.Add(this.tbxNO_h_bzz);
            this.groupBoxHigh.Controls.Add(this.tbxNO_h_scz);
            this.groupBoxHigh.Controls.Add(this.tbxNO_h_wc);
            this.groupBoxHigh.Controls.Add(this.tbxNO_h_pd);
            this.groupBoxHigh.Controls.Add(this.label59);
            this.groupBoxHigh.Controls.Add(this.tbxNO2_h_bzz);
            this.groupBoxHigh.Controls.Add(this.tbxNO2_h_scz);
            this.groupBoxHigh.Controls.Add(this.tbxNO2_h_wc);
            this.groupBoxHigh.Controls.Add(this.tbxNO2_h_pd);
            this.groupBoxHigh.Controls.Add(this.label60);
            this.groupBoxHigh.Controls.Add(this.tbxpef_h_bzz);
            this.groupBoxHigh.Controls.Add(this.buttonHigh);
            this.groupBoxHigh.Controls.Add(this.buttonhighcali);
            this.groupBoxHigh.Location = new System.Drawing.Point(634, 688);
            this.groupBoxHigh.Name = "groupBoxHigh";
            this.groupBoxHigh.Size = new System.Drawing.Size(625, 258);
            this.groupBoxHigh.Text = "高气检查";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(115, 24);
            this.label50.Name = "label50";
            this.label50.Text = "标准值";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(205, 24);
            this.label51.Name = "label51";
            this.label51.Text = "测量值";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(295, 24);
            this.label52.Name = "label52";
            this.label52.Text = "误差";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(415, 24);
            this.label53.Name = "label53";
            this.label53.Text = "判定";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(8, 52);
            this.label54.Name = "label54";
            this.label54.Text = "C3H8(10^-6)";
            // 
            // tbxC3H8_h_bzz
            // 
            this.tbxC3H8_h_bzz.Location = new System.Drawing.Point(115, 48);
            this.tbxC3H8_h_bzz.Name = "tbxC3H8_h_bzz";
            this.tbxC3H8_h_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(8, 81);
            this.label55.Name = "label55";
            this.label55.Text = "HC(10^-6)";
            // 
            // tbxHC_h_bzz
            // 
            this.tbxHC_h_bzz.Location = new System.Drawing.Point(115, 77);
            this.tbxHC_h_bzz.Name = "tbxHC_h_bzz";
            this.tbxHC_h_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxHC_h_scz
            // 
            this.tbxHC_h_scz.Location = new System.Drawing.Point(205, 77);
            this.tbxHC_h_scz.Name = "tbxHC_h_scz";
            this.tbxHC_h_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxHC_h_wc
            // 
            this.tbxHC_h_wc.Location = new System.Drawing.Point(295, 77);
            this.tbxHC_h_wc.Name = "tbxHC_h_wc";
            this.tbxHC_h_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxHC_h_pd
            // 
            this.tbxHC_h_pd.Location = new System.Drawing.Point(415, 77);
            this.tbxHC_h_pd.Name = "tbxHC_h_pd";
            this.tbxHC_h_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(8, 110);
            this.label56.Name = "label56";
            this.label56.Text = "CO(%)";
            // 
            // tbxCO_h_bzz
            // 
            this.tbxCO_h_bzz.Location = new System.Drawing.Point(115, 106);
            this.tbxCO_h_bzz.Name = "tbxCO_h_bzz";
            this.tbxCO_h_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO_h_scz
            // 
            this.tbxCO_h_scz.Location = new System.Drawing.Point(205, 106);
            this.tbxCO_h_scz.Name = "tbxCO_h_scz";
            this.tbxCO_h_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO_h_wc
            // 
            this.tbxCO_h_wc.Location = new System.Drawing.Point(295, 106);
            this.tbxCO_h_wc.Name = "tbxCO_h_wc";
            this.tbxCO_h_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxCO_h_pd
            // 
            this.tbxCO_h_pd.Location = new System.Drawing.Point(415, 106);
            this.tbxCO_h_pd.Name = "tbxCO_h_pd";
            this.tbxCO_h_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(8, 139);
            this.label57.Name = "label57";
            this.label57.Text = "CO2(%)";
            // 
            // tbxCO2_h_bzz
            // 
            this.tbxCO2_h_bzz.Location = new System.Drawing.Point(115, 135);
            this.tbxCO2_h_bzz.Name = "tbxCO2_h_bzz";
            this.tbxCO2_h_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO2_h_scz
            // 
            this.tbxCO2_h_scz.Location = new System.Drawing.Point(205, 135);
            this.tbxCO2_h_scz.Name = "tbxCO2_h_scz";
            this.tbxCO2_h_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxCO2_h_wc
            // 
            this.tbxCO2_h_wc.Location = new System.Drawing.Point(295, 135);
            this.tbxCO2_h_wc.Name = "tbxCO2_h_wc";
            this.tbxCO2_h_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxCO2_h_pd
            // 
            this.tbxCO2_h_pd.Location = new System.Drawing.Point(415, 135);
            this.tbxCO2_h_pd.Name = "tbxCO2_h_pd";
            this.tbxCO2_h_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(8, 168);
            this.label58.Name = "label58";
            this.label58.Text = "NO(10^-6)";
            // 
            // tbxNO_h_bzz
            // 
            this.tbxNO_h_bzz.Location = new System.Drawing.Point(115, 164);
            this.tbxNO_h_bzz.Name = "tbxNO_h_bzz";
            this.tbxNO_h_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO_h_scz
            // 
            this.tbxNO_h_scz.Location = new System.Drawing.Point(205, 164);
            this.tbxNO_h_scz.Name = "tbxNO_h_scz";
            this.tbxNO_h_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO_h_wc
            // 
            this.tbxNO_h_wc.Location = new System.Drawing.Point(295, 164);
            this.tbxNO_h_wc.Name = "tbxNO_h_wc";
            this.tbxNO_h_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxNO_h_pd
            // 
            this.tbxNO_h_pd.Location = new System.Drawing.Point(415, 164);
            this.tbxNO_h_pd.Name = "tbxNO_h_pd";
            this.tbxNO_h_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(8, 197);
            this.label59.Name = "label59";
            this.label59.Text = "NO2(10^-6)";
            // 
            // tbxNO2_h_bzz
            // 
            this.tbxNO2_h_bzz.Location = new System.Drawing.Point(115, 193);
            this.tbxNO2_h_bzz.Name = "tbxNO2_h_bzz";
            this.tbxNO2_h_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO2_h_scz
            // 
            this.tbxNO2_h_scz.Location = new System.Drawing.Point(205, 193);
            this.tbxNO2_h_scz.Name = "tbxNO2_h_scz";
            this.tbxNO2_h_scz.Size = new System.Drawing.Size(85, 26);
            // 
            // tbxNO2_h_wc
            // 
            this.tbxNO2_h_wc.Location = new System.Drawing.Point(295, 193);
            this.tbxNO2_h_wc.Name = "tbxNO2_h_wc";
            this.tbxNO2_h_wc.Size = new System.Drawing.Size(115, 26);
            // 
            // tbxNO2_h_pd
            // 
            this.tbxNO2_h_pd.Location = new System.Drawing.Point(415, 193);
            this.tbxNO2_h_pd.Name = "tbxNO2_h_pd";
            this.tbxNO2_h_pd.Size = new System.Drawing.Size(80, 26);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(8, 226);
            this.label60.Name = "label60";
            this.label60.Text = "PEF";
            // 
            // tbxpef_h_bzz
            // 
            this.tbxpef_h_bzz.Location = new System.Drawing.Point(205, 222);
            this.tbxpef_h_bzz.Name = "tbxpef_h_bzz";
            this.tbxpef_h_bzz.Size = new System.Drawing.Size(85, 26);
            // 
            // buttonHigh
            // 
            this.buttonHigh.Location = new System.Drawing.Point(510, 60);
            this.buttonHigh.Name = "buttonHigh";
            this.buttonHigh.Size = new System.Drawing.Size(105, 40);
            this.buttonHigh.Text = "开始高气";
            this.buttonHigh.UseVisualStyleBackColor = true;
            this.buttonHigh.Click += new System.EventHandler(this.buttonHigh_Click);
            // 
            // buttonhighcali
            // 
            this.buttonhighcali.Location = new System.Drawing.Point(510, 120);
            this.buttonhighcali.Name = "buttonhighcali";
            this.buttonhighcali.Size = new System.Drawing.Size(105, 40);
            this.buttonhighcali.Text = "结束通气";
            this.buttonhighcali.UseVisualStyleBackColor = true;
            this.buttonhighcali.Visible = false;
            this.buttonhighcali.Click += new System.EventHandler(this.buttonhighcali_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // fqyFiveCheck
            // 
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.ClientSize = new System.Drawing.Size(1264, 950);
            this.Controls.Add(this.groupBoxHigh);
            this.Controls.Add(this.groupBoxMidHigh);
            this.Controls.Add(this.groupBoxMidLow);
            this.Controls.Add(this.groupBoxLow);
            this.Controls.Add(this.groupBoxOp);
            this.Controls.Add(this.groupBoxZero);
            this.Controls.Add(this.groupBoxLeak);
            this.Controls.Add(this.groupBoxState);
            this.Controls.Add(this.groupBoxLive);
            this.Controls.Add(this.panelTitle);
            this.KeyPreview = true;
            this.Name = "fqyFiveCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "废气分析仪五点检查";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fqyFiveCheck_FormClosing);
            this.Load += new System.EventHandler(this.fqyFiveCheck_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fqyFiveCheck_KeyDown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.groupBoxLive.ResumeLayout(false);
            this.groupBoxLive.PerformLayout();
            this.panelFxy_CO.ResumeLayout(false);
            this.panelFxy_CO.PerformLayout();
            this.panelFxy_CO2.ResumeLayout(false);
            this.panelFxy_CO2.PerformLayout();
            this.panelFxy_O2.ResumeLayout(false);
            this.panelFxy_O2.PerformLayout();
            this.panelFxy_HC.ResumeLayout(false);
            this.panelFxy_HC.PerformLayout();
            this.panelFxy_NO.ResumeLayout(false);
            this.panelFxy_NO.PerformLayout();
            this.panelFxy_NO2.ResumeLayout(false);
            this.panelFxy_NO2.PerformLayout();
            this.panelFxy_PEF.ResumeLayout(false);
            this.panelFxy_PEF.PerformLayout();
            this.groupBoxState.ResumeLayout(false);
            this.groupBoxState.PerformLayout();
            this.panelTs.ResumeLayout(false);
            this.panelTs.PerformLayout();
            this.panelItem.ResumeLayout(false);
            this.panelItem.PerformLayout();
            this.panelZero.ResumeLayout(false);
            this.panelZero.PerformLayout();
            this.panelLow.ResumeLayout(false);
            this.panelLow.PerformLayout();
            this.panelMidLow.ResumeLayout(false);
            this.panelMidLow.PerformLayout();
            this.panelMidHigh.ResumeLayout(false);
            this.panelMidHigh.PerformLayout();
            this.panelHigh.ResumeLayout(false);
            this.panelHigh.PerformLayout();
            this.groupBoxLeak.ResumeLayout(false);
            this.groupBoxLeak.PerformLayout();
            this.groupBoxZero.ResumeLayout(false);
            this.groupBoxZero.PerformLayout();
            this.groupBoxOp.ResumeLayout(false);
            this.groupBoxOp.PerformLayout();
            this.groupBoxLow.ResumeLayout(false);
            this.groupBoxLow.PerformLayout();
            this.groupBoxMidLow.ResumeLayout(false);
            this.groupBoxMidLow.PerformLayout();
            this.groupBoxMidHigh.ResumeLayout(false);
            this.groupBoxMidHigh.PerformLayout();
            this.groupBoxHigh.ResumeLayout(false);
            this.groupBoxHigh.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelDateTime;
        private System.Windows.Forms.GroupBox groupBoxLive;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelFxy_CO;
        private System.Windows.Forms.Label labelFxy_CO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelFxy_CO2;
        private System.Windows.Forms.Label labelFxy_CO2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelFxy_O2;
        private System.Windows.Forms.Label labelFxy_O2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelFxy_HC;
        private System.Windows.Forms.Label labelFxy_HC;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelFxy_NO;
        private System.Windows.Forms.Label labelFxy_NO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panelFxy_NO2;
        private System.Windows.Forms.Label labelFxy_NO2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelFxy_PEF;
        private System.Windows.Forms.Label labelFxy_PEF;
        private System.Windows.Forms.GroupBox groupBoxState;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panelTs;
        private System.Windows.Forms.Label labelTs;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panelItem;
        private System.Windows.Forms.Label labelItem;
        private System.Windows.Forms.Panel panelZero;
        private System.Windows.Forms.Label labelZero;
        private System.Windows.Forms.Panel panelLow;
        private System.Windows.Forms.Label labelLow;
        private System.Windows.Forms.Panel panelMidLow;
        private System.Windows.Forms.Label labelMidLow;
        private System.Windows.Forms.Panel panelMidHigh;
        private System.Windows.Forms.Label labelMidHigh;
        private System.Windows.Forms.Panel panelHigh;
        private System.Windows.Forms.Label labelHigh;
        private System.Windows.Forms.GroupBox groupBoxLeak;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxFxy_jljg;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label LabelFQYJL;
        private System.Windows.Forms.Button buttonLeakCheck;
        private System.Windows.Forms.GroupBox groupBoxZero;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxO2_bzz;
        private System.Windows.Forms.TextBox textBoxO2_clz;
        private System.Windows.Forms.TextBox textBoxO2_wc;
        private System.Windows.Forms.TextBox textBoxO2pd;
        private System.Windows.Forms.Button buttonZero;
        private System.Windows.Forms.Button buttonO2_cali;
        private System.Windows.Forms.GroupBox groupBoxOp;
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.Button buttonAnalyzerZeroing;
        private System.Windows.Forms.Button buttonSavedata;
        private System.Windows.Forms.Button buttonBlowback;
        private System.Windows.Forms.Button buttonPumpPipeAir;
        private System.Windows.Forms.Button buttonTestGas;
        private System.Windows.Forms.Button buttonStandardGas;
        private System.Windows.Forms.Button buttonZeroGas;
        private System.Windows.Forms.Button buttonStopBlowback;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonQuit;
        private System.Windows.Forms.GroupBox groupBoxLow;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbxC3H8_l_bzz;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbxHC_l_bzz;
        private System.Windows.Forms.TextBox tbxHC_l_scz;
        private System.Windows.Forms.TextBox tbxHC_l_wc;
        private System.Windows.Forms.TextBox tbxHC_l_pd;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbxCO_l_bzz;
        private System.Windows.Forms.TextBox tbxCO_l_scz;
        private System.Windows.Forms.TextBox tbxCO_l_wc;
        private System.Windows.Forms.TextBox tbxCO_l_pd;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tbxCO2_l_bzz;
        private System.Windows.Forms.TextBox tbxCO2_l_scz;
        private System.Windows.Forms.TextBox tbxCO2_l_wc;
        private System.Windows.Forms.TextBox tbxCO2_l_pd;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbxNO_l_bzz;
        private System.Windows.Forms.TextBox tbxNO_l_scz;
        private System.Windows.Forms.TextBox tbxNO_l_wc;
        private System.Windows.Forms.TextBox tbxNO_l_pd;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbxNO2_l_bzz;
        private System.Windows.Forms.TextBox tbxNO2_l_scz;
        private System.Windows.Forms.TextBox tbxNO2_l_wc;
        private System.Windows.Forms.TextBox tbxNO2_l_pd;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbxpef_l_bzz;
        private System.Windows.Forms.Button buttonLow;
        private System.Windows.Forms.Button buttonlowcali;
        private System.Windows.Forms.GroupBox groupBoxMidLow;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tbxC3H8_ml_bzz;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox tbxHC_ml_bzz;
        private System.Windows.Forms.TextBox tbxHC_ml_scz;
        private System.Windows.Forms.TextBox tbxHC_ml_wc;
        private System.Windows.Forms.TextBox tbxHC_ml_pd;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox tbxCO_ml_bzz;
        private System.Windows.Forms.TextBox tbxCO_ml_scz;
        private System.Windows.Forms.TextBox tbxCO_ml_wc;
        private System.Windows.Forms.TextBox tbxCO_ml_pd;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox tbxCO2_ml_bzz;
        private System.Windows.Forms.TextBox tbxCO2_ml_scz;
        private System.Windows.Forms.TextBox tbxCO2_ml_wc;
        private System.Windows.Forms.TextBox tbxCO2_ml_pd;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox tbxNO_ml_bzz;
        private System.Windows.Forms.TextBox tbxNO_ml_scz;
        private System.Windows.Forms.TextBox tbxNO_ml_wc;
        private System.Windows.Forms.TextBox tbxNO_ml_pd;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox tbxNO2_ml_bzz;
        private System.Windows.Forms.TextBox tbxNO2_ml_scz;
        private System.Windows.Forms.TextBox tbxNO2_ml_wc;
        private System.Windows.Forms.TextBox tbxNO2_ml_pd;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox tbxpef_ml_bzz;
        private System.Windows.Forms.Button buttonMidLow;
        private System.Windows.Forms.Button buttonmidlowcali;
        private System.Windows.Forms.GroupBox groupBoxMidHigh;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox tbxC3H8_mh_bzz;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox tbxHC_mh_bzz;
        private System.Windows.Forms.TextBox tbxHC_mh_scz;
        private System.Windows.Forms.TextBox tbxHC_mh_wc;
        private System.Windows.Forms.TextBox tbxHC_mh_pd;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox tbxCO_mh_bzz;
        private System.Windows.Forms.TextBox tbxCO_mh_scz;
        private System.Windows.Forms.TextBox tbxCO_mh_wc;
        private System.Windows.Forms.TextBox tbxCO_mh_pd;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox tbxCO2_mh_bzz;
        private System.Windows.Forms.TextBox tbxCO2_mh_scz;
        private System.Windows.Forms.TextBox tbxCO2_mh_wc;
        private System.Windows.Forms.TextBox tbxCO2_mh_pd;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox tbxNO_mh_bzz;
        private System.Windows.Forms.TextBox tbxNO_mh_scz;
        private System.Windows.Forms.TextBox tbxNO_mh_wc;
        private System.Windows.Forms.TextBox tbxNO_mh_pd;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox tbxNO2_mh_bzz;
        private System.Windows.Forms.TextBox tbxNO2_mh_scz;
        private System.Windows.Forms.TextBox tbxNO2_mh_wc;
        private System.Windows.Forms.TextBox tbxNO2_mh_pd;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox tbxpef_mh_bzz;
        private System.Windows.Forms.Button buttonMidHigh;
        private System.Windows.Forms.Button buttonmidhighcali;
        private System.Windows.Forms.GroupBox groupBoxHigh;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox tbxC3H8_h_bzz;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox tbxHC_h_bzz;
        private System.Windows.Forms.TextBox tbxHC_h_scz;
        private System.Windows.Forms.TextBox tbxHC_h_wc;
        private System.Windows.Forms.TextBox tbxHC_h_pd;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox tbxCO_h_bzz;
        private System.Windows.Forms.TextBox tbxCO_h_scz;
        private System.Windows.Forms.TextBox tbxCO_h_wc;
        private System.Windows.Forms.TextBox tbxCO_h_pd;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox tbxCO2_h_bzz;
        private System.Windows.Forms.TextBox tbxCO2_h_scz;
        private System.Windows.Forms.TextBox tbxCO2_h_wc;
        private System.Windows.Forms.TextBox tbxCO2_h_pd;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox tbxNO_h_bzz;
        private System.Windows.Forms.TextBox tbxNO_h_scz;
        private System.Windows.Forms.TextBox tbxNO_h_wc;
        private System.Windows.Forms.TextBox tbxNO_h_pd;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox tbxNO2_h_bzz;
        private System.Windows.Forms.TextBox tbxNO2_h_scz;
        private System.Windows.Forms.TextBox tbxNO2_h_wc;
        private System.Windows.Forms.TextBox tbxNO2_h_pd;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox tbxpef_h_bzz;
        private System.Windows.Forms.Button buttonHigh;
        private System.Windows.Forms.Button buttonhighcali;
        private System.Windows.Forms.Timer timer1;
    }
}
