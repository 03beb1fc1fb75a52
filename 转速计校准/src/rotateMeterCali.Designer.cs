namespace 转速计校准
{
    partial class rotateMeterCali
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.buttonZs_add = new System.Windows.Forms.Button();
            this.textBoxZs_bzz = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridViewZs = new System.Windows.Forms.DataGridView();
            this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.标准值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实测值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.绝对误差 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.相对误差 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.限值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.结果 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBoxZSJ = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.mySpeedMeterZS = new controller.mySpeedMeter();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.comboBoxZs_checkpoint = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelDateTime = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZs)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(238)))));
            this.panel4.Controls.Add(this.labelDateTime);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(822, 39);
            this.panel4.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 20F);
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "发动机转速检查";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("宋体", 12F);
            this.label37.Location = new System.Drawing.Point(190, 48);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(104, 16);
            this.label37.TabIndex = 78;
            this.label37.Text = "转速计选择：";
            // 
            // buttonZs_add
            // 
            this.buttonZs_add.Font = new System.Drawing.Font("宋体", 12F);
            this.buttonZs_add.Location = new System.Drawing.Point(542, 98);
            this.buttonZs_add.Name = "buttonZs_add";
            this.buttonZs_add.Size = new System.Drawing.Size(107, 30);
            this.buttonZs_add.TabIndex = 76;
            this.buttonZs_add.Text = "添加";
            this.buttonZs_add.UseVisualStyleBackColor = true;
            this.buttonZs_add.Click += new System.EventHandler(this.buttonZs_add_Click);
            // 
            // textBoxZs_bzz
            // 
            this.textBoxZs_bzz.Font = new System.Drawing.Font("宋体", 12F);
            this.textBoxZs_bzz.Location = new System.Drawing.Point(336, 105);
            this.textBoxZs_bzz.Name = "textBoxZs_bzz";
            this.textBoxZs_bzz.Size = new System.Drawing.Size(159, 26);
            this.textBoxZs_bzz.TabIndex = 75;
            this.textBoxZs_bzz.Text = "1500";
            this.textBoxZs_bzz.Validated += new System.EventHandler(this.textBoxZs_bzz_Validated);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.Location = new System.Drawing.Point(190, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 16);
            this.label4.TabIndex = 74;
            this.label4.Text = "标准转速(r/min)：";
            // 
            // dataGridViewZs
            // 
            this.dataGridViewZs.AllowUserToAddRows = false;
            this.dataGridViewZs.AllowUserToDeleteRows = false;
            this.dataGridViewZs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewZs.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewZs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewZs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewZs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewZs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.序号,
            this.标准值,
            this.实测值,
            this.绝对误差,
            this.相对误差,
            this.限值,
            this.结果});
            this.dataGridViewZs.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridViewZs.Location = new System.Drawing.Point(186, 138);
            this.dataGridViewZs.Name = "dataGridViewZs";
            this.dataGridViewZs.RowHeadersVisible = false;
            this.dataGridViewZs.RowTemplate.Height = 23;
            this.dataGridViewZs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewZs.Size = new System.Drawing.Size(641, 330);
            this.dataGridViewZs.TabIndex = 73;
            // 
            // 序号
            // 
            this.序号.HeaderText = "序号";
            this.序号.Name = "序号";
            this.序号.Width = 80;
            // 
            // 标准值
            // 
            this.标准值.HeaderText = "标准值(N)";
            this.标准值.Name = "标准值";
            this.标准值.Width = 120;
            // 
            // 实测值
            // 
            this.实测值.HeaderText = "实测值(N)";
            this.实测值.Name = "实测值";
            this.实测值.Width = 120;
            // 
            // 绝对误差
            // 
            this.绝对误差.HeaderText = "绝对误差(N)";
            this.绝对误差.Name = "绝对误差";
            this.绝对误差.Width = 140;
            // 
            // 相对误差
            // 
            this.相对误差.HeaderText = "相对误差(%)";
            this.相对误差.Name = "相对误差";
            this.相对误差.Width = 140;
            // 
            // 限值
            // 
            this.限值.HeaderText = "限值(%)";
            this.限值.Name = "限值";
            // 
            // 结果
            // 
            this.结果.HeaderText = "结果";
            this.结果.Name = "结果";
            this.结果.Width = 80;
            // 
            // comboBoxZSJ
            // 
            this.comboBoxZSJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZSJ.Font = new System.Drawing.Font("宋体", 12F);
            this.comboBoxZSJ.FormattingEnabled = true;
            this.comboBoxZSJ.Items.AddRange(new object[] {
            "废气仪",
            "烟度计",
            "振动式",
            "点烟器",
            "OBD转速计"});
            this.comboBoxZSJ.Location = new System.Drawing.Point(336, 46);
            this.comboBoxZSJ.Name = "comboBoxZSJ";
            this.comboBoxZSJ.Size = new System.Drawing.Size(159, 24);
            this.comboBoxZSJ.TabIndex = 79;
            this.comboBoxZSJ.SelectedIndexChanged += new System.EventHandler(this.comboBoxZSJ_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSlateGray;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.mySpeedMeterZS);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 472);
            this.panel1.TabIndex = 80;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(2, 231);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(189, 112);
            this.label3.TabIndex = 22;
            this.label3.Text = "操作说明：\r\n依次记录怠速、1500r/min、\r\n2000r/min、2500r/min、\r\n3000r/min、2500r/min、\r\n2000r/min、1500r/min、\r\n怠速时转速\r\n（每点稳定时间不短于2min，\r\n允许转速波动为50r/min)";
            // 
            // mySpeedMeterZS
            // 
            this.mySpeedMeterZS.Area1_start = 0D;
            this.mySpeedMeterZS.Area1_stop = 0D;
            this.mySpeedMeterZS.BackColor = System.Drawing.Color.Transparent;
            this.mySpeedMeterZS.Background = System.Drawing.Color.Transparent;
            this.mySpeedMeterZS.EndAngle = 50D;
            this.mySpeedMeterZS.Foreground = System.Drawing.Color.White;
            this.mySpeedMeterZS.Location = new System.Drawing.Point(-38, 3);
            this.mySpeedMeterZS.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mySpeedMeterZS.MaxValue = 4D;
            this.mySpeedMeterZS.Metervalue = 0D;
            this.mySpeedMeterZS.MinValue = 0D;
            this.mySpeedMeterZS.Name = "mySpeedMeterZS";
            this.mySpeedMeterZS.PinColor = System.Drawing.Color.Lime;
            this.mySpeedMeterZS.Precision = 0;
            this.mySpeedMeterZS.ScaleMajor = 4;
            this.mySpeedMeterZS.ScaleMinor = 10;
            this.mySpeedMeterZS.Size = new System.Drawing.Size(222, 259);
            this.mySpeedMeterZS.StartAngle = 150D;
            this.mySpeedMeterZS.TabIndex = 20;
            this.mySpeedMeterZS.Title = "x1000r/min";
            this.mySpeedMeterZS.Units = "";
            this.mySpeedMeterZS.ValueK = 1000D;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Font = new System.Drawing.Font("宋体", 12F);
            this.buttonSave.Location = new System.Drawing.Point(590, 474);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(107, 30);
            this.buttonSave.TabIndex = 81;
            this.buttonSave.Text = "保存结果";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.Font = new System.Drawing.Font("宋体", 12F);
            this.buttonExit.Location = new System.Drawing.Point(703, 474);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(107, 30);
            this.buttonExit.TabIndex = 82;
            this.buttonExit.Text = "退出";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // comboBoxZs_checkpoint
            // 
            this.comboBoxZs_checkpoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZs_checkpoint.Font = new System.Drawing.Font("宋体", 12F);
            this.comboBoxZs_checkpoint.FormattingEnabled = true;
            this.comboBoxZs_checkpoint.Items.AddRange(new object[] {
            "怠速（上程）",
            "1500r/min（上程）",
            "2000r/min（上程）",
            "2500r/min（上程）",
            "3000r/min",
            "2500r/min（下程）",
            "2000r/min（下程）",
            "1500r/min（下程）",
            "怠速（下程）"});
            this.comboBoxZs_checkpoint.Location = new System.Drawing.Point(336, 74);
            this.comboBoxZs_checkpoint.Name = "comboBoxZs_checkpoint";
            this.comboBoxZs_checkpoint.Size = new System.Drawing.Size(159, 24);
            this.comboBoxZs_checkpoint.TabIndex = 84;
            this.comboBoxZs_checkpoint.SelectedIndexChanged += new System.EventHandler(this.comboBoxZs_checkpoint_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(190, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 83;
            this.label2.Text = "转速检查点：";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelDateTime
            // 
            this.labelDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDateTime.Font = new System.Drawing.Font("宋体", 12F);
            this.labelDateTime.Location = new System.Drawing.Point(562, 6);
            this.labelDateTime.Name = "labelDateTime";
            this.labelDateTime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelDateTime.Size = new System.Drawing.Size(257, 27);
            this.labelDateTime.TabIndex = 51;
            this.labelDateTime.Text = "当前时间：yyyy-MM-dd HH:mm:ss";
            // 
            // rotateMeterCali
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 511);
            this.Controls.Add(this.comboBoxZs_checkpoint);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBoxZSJ);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.buttonZs_add);
            this.Controls.Add(this.textBoxZs_bzz);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataGridViewZs);
            this.Controls.Add(this.panel4);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "rotateMeterCali";
            this.Text = "转速计校准";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.rotateMeterCali_FormClosing);
            this.Load += new System.EventHandler(this.rotateMeterCali_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZs)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button buttonZs_add;
        private System.Windows.Forms.TextBox textBoxZs_bzz;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dataGridViewZs;
        private System.Windows.Forms.ComboBox comboBoxZSJ;
        private System.Windows.Forms.Panel panel1;
        private controller.mySpeedMeter mySpeedMeterZS;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 标准值;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实测值;
        private System.Windows.Forms.DataGridViewTextBoxColumn 绝对误差;
        private System.Windows.Forms.DataGridViewTextBoxColumn 相对误差;
        private System.Windows.Forms.DataGridViewTextBoxColumn 限值;
        private System.Windows.Forms.DataGridViewTextBoxColumn 结果;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.ComboBox comboBoxZs_checkpoint;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelDateTime;
    }
}
