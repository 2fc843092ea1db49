namespace KVStat
{
    partial class frmKVStat
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKVStat));
            this.cmbSrcIP = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTargetIp = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dgvPlcInfo = new System.Windows.Forms.DataGridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dgvPlcInfoCR = new System.Windows.Forms.DataGridView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dgvLoggingCR = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.dgvCTHCR = new System.Windows.Forms.DataGridView();
            this.dgvCTH = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.dgvPositionCR = new System.Windows.Forms.DataGridView();
            this.dgvPosition = new System.Windows.Forms.DataGridView();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.txtSendText = new System.Windows.Forms.TextBox();
            this.lblSendingTextCount = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtReceivedText = new System.Windows.Forms.TextBox();
            this.lblReceivedTextCount = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvErrorLog = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgvPowerOnLog = new System.Windows.Forms.DataGridView();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblPlcCalender = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCycleTimeMin = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCycleTimeAve = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCycleTimeMax = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblWithMemoryCard = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.dgvScan = new System.Windows.Forms.DataGridView();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPlcModel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblProjectName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlcInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlcInfoCR)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoggingCR)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCTHCR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCTH)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPositionCR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPosition)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvErrorLog)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPowerOnLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScan)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSrcIP
            // 
            this.cmbSrcIP.FormattingEnabled = true;
            this.cmbSrcIP.Location = new System.Drawing.Point(59, 26);
            this.cmbSrcIP.Name = "cmbSrcIP";
            this.cmbSrcIP.Size = new System.Drawing.Size(121, 20);
            this.cmbSrcIP.TabIndex = 0;
            this.cmbSrcIP.SelectedIndexChanged += new System.EventHandler(this.cmbSrcIP_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "接続元";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(186, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "接続先";
            // 
            // txtTargetIp
            // 
            this.txtTargetIp.Location = new System.Drawing.Point(233, 26);
            this.txtTargetIp.Name = "txtTargetIp";
            this.txtTargetIp.Size = new System.Drawing.Size(109, 19);
            this.txtTargetIp.TabIndex = 3;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(365, 12);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(118, 29);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(330, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "IPアドレス";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dgvPlcInfo
            // 
            this.dgvPlcInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPlcInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlcInfo.Location = new System.Drawing.Point(3, 3);
            this.dgvPlcInfo.Name = "dgvPlcInfo";
            this.dgvPlcInfo.RowTemplate.Height = 21;
            this.dgvPlcInfo.Size = new System.Drawing.Size(346, 262);
            this.dgvPlcInfo.TabIndex = 6;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControl2);
            this.splitContainer2.Size = new System.Drawing.Size(717, 435);
            this.splitContainer2.SplitterDistance = 307;
            this.splitContainer2.TabIndex = 11;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Location = new System.Drawing.Point(3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(711, 300);
            this.tabControl1.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(703, 274);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "全般";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer3.Location = new System.Drawing.Point(0, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.dgvPlcInfoCR);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.dgvPlcInfo);
            this.splitContainer3.Size = new System.Drawing.Size(700, 271);
            this.splitContainer3.SplitterDistance = 344;
            this.splitContainer3.TabIndex = 8;
            // 
            // dgvPlcInfoCR
            // 
            this.dgvPlcInfoCR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPlcInfoCR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlcInfoCR.Location = new System.Drawing.Point(3, 3);
            this.dgvPlcInfoCR.Name = "dgvPlcInfoCR";
            this.dgvPlcInfoCR.RowTemplate.Height = 21;
            this.dgvPlcInfoCR.Size = new System.Drawing.Size(338, 262);
            this.dgvPlcInfoCR.TabIndex = 7;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dgvLoggingCR);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(703, 274);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "ロギング";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // dgvLoggingCR
            // 
            this.dgvLoggingCR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLoggingCR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoggingCR.Location = new System.Drawing.Point(7, 6);
            this.dgvLoggingCR.Name = "dgvLoggingCR";
            this.dgvLoggingCR.RowTemplate.Height = 21;
            this.dgvLoggingCR.Size = new System.Drawing.Size(693, 265);
            this.dgvLoggingCR.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(703, 274);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "高速カウンタ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer4.Location = new System.Drawing.Point(7, 6);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.dgvCTHCR);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.dgvCTH);
            this.splitContainer4.Size = new System.Drawing.Size(690, 262);
            this.splitContainer4.SplitterDistance = 265;
            this.splitContainer4.TabIndex = 1;
            // 
            // dgvCTHCR
            // 
            this.dgvCTHCR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCTHCR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCTHCR.Location = new System.Drawing.Point(3, 3);
            this.dgvCTHCR.Name = "dgvCTHCR";
            this.dgvCTHCR.RowTemplate.Height = 21;
            this.dgvCTHCR.Size = new System.Drawing.Size(259, 256);
            this.dgvCTHCR.TabIndex = 0;
            // 
            // dgvCTH
            // 
            this.dgvCTH.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCTH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCTH.Location = new System.Drawing.Point(3, 3);
            this.dgvCTH.Name = "dgvCTH";
            this.dgvCTH.RowTemplate.Height = 21;
            this.dgvCTH.Size = new System.Drawing.Size(415, 256);
            this.dgvCTH.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.splitContainer5);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(703, 274);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "位置決め";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer5.Location = new System.Drawing.Point(4, 3);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.dgvPositionCR);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.dgvPosition);
            this.splitContainer5.Size = new System.Drawing.Size(696, 268);
            this.splitContainer5.SplitterDistance = 293;
            this.splitContainer5.TabIndex = 1;
            // 
            // dgvPositionCR
            // 
            this.dgvPositionCR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPositionCR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPositionCR.Location = new System.Drawing.Point(3, 3);
            this.dgvPositionCR.Name = "dgvPositionCR";
            this.dgvPositionCR.RowTemplate.Height = 21;
            this.dgvPositionCR.Size = new System.Drawing.Size(287, 262);
            this.dgvPositionCR.TabIndex = 0;
            // 
            // dgvPosition
            // 
            this.dgvPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPosition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPosition.Location = new System.Drawing.Point(3, 3);
            this.dgvPosition.Name = "dgvPosition";
            this.dgvPosition.RowTemplate.Height = 21;
            this.dgvPosition.Size = new System.Drawing.Size(393, 262);
            this.dgvPosition.TabIndex = 0;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.txtSendText);
            this.tabPage7.Controls.Add(this.lblSendingTextCount);
            this.tabPage7.Controls.Add(this.label10);
            this.tabPage7.Controls.Add(this.txtReceivedText);
            this.tabPage7.Controls.Add(this.lblReceivedTextCount);
            this.tabPage7.Controls.Add(this.label9);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(703, 274);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "送受信テキスト";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // txtSendText
            // 
            this.txtSendText.Location = new System.Drawing.Point(7, 151);
            this.txtSendText.Multiline = true;
            this.txtSendText.Name = "txtSendText";
            this.txtSendText.ReadOnly = true;
            this.txtSendText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSendText.Size = new System.Drawing.Size(693, 106);
            this.txtSendText.TabIndex = 18;
            // 
            // lblSendingTextCount
            // 
            this.lblSendingTextCount.AutoSize = true;
            this.lblSendingTextCount.Location = new System.Drawing.Point(86, 136);
            this.lblSendingTextCount.Name = "lblSendingTextCount";
            this.lblSendingTextCount.Size = new System.Drawing.Size(17, 12);
            this.lblSendingTextCount.TabIndex = 17;
            this.lblSendingTextCount.Text = "--";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 16;
            this.label10.Text = "テキスト送信数";
            // 
            // txtReceivedText
            // 
            this.txtReceivedText.Location = new System.Drawing.Point(7, 21);
            this.txtReceivedText.Multiline = true;
            this.txtReceivedText.Name = "txtReceivedText";
            this.txtReceivedText.ReadOnly = true;
            this.txtReceivedText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReceivedText.Size = new System.Drawing.Size(693, 106);
            this.txtReceivedText.TabIndex = 15;
            // 
            // lblReceivedTextCount
            // 
            this.lblReceivedTextCount.AutoSize = true;
            this.lblReceivedTextCount.Location = new System.Drawing.Point(88, 6);
            this.lblReceivedTextCount.Name = "lblReceivedTextCount";
            this.lblReceivedTextCount.Size = new System.Drawing.Size(17, 12);
            this.lblReceivedTextCount.TabIndex = 14;
            this.lblReceivedTextCount.Text = "--";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "テキスト受信数";
            // 
            // tabControl2
            // 
            this.tabControl2.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Location = new System.Drawing.Point(7, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(707, 118);
            this.tabControl2.TabIndex = 12;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvErrorLog);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(699, 92);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "重度エラー履歴";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgvErrorLog
            // 
            this.dgvErrorLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvErrorLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvErrorLog.Location = new System.Drawing.Point(3, 3);
            this.dgvErrorLog.Name = "dgvErrorLog";
            this.dgvErrorLog.RowTemplate.Height = 21;
            this.dgvErrorLog.Size = new System.Drawing.Size(693, 86);
            this.dgvErrorLog.TabIndex = 11;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvPowerOnLog);
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(699, 92);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "電源ON/OFF履歴";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgvPowerOnLog
            // 
            this.dgvPowerOnLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPowerOnLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPowerOnLog.Location = new System.Drawing.Point(3, 3);
            this.dgvPowerOnLog.Name = "dgvPowerOnLog";
            this.dgvPowerOnLog.RowTemplate.Height = 21;
            this.dgvPowerOnLog.Size = new System.Drawing.Size(693, 86);
            this.dgvPowerOnLog.TabIndex = 0;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(3, 35);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(305, 121);
            this.chart1.TabIndex = 3;
            this.chart1.Text = "chart1";
            // 
            // lblPlcCalender
            // 
            this.lblPlcCalender.AutoSize = true;
            this.lblPlcCalender.Location = new System.Drawing.Point(725, 13);
            this.lblPlcCalender.Name = "lblPlcCalender";
            this.lblPlcCalender.Size = new System.Drawing.Size(23, 12);
            this.lblPlcCalender.TabIndex = 1;
            this.lblPlcCalender.Text = "---";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(669, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "PLC時刻";
            // 
            // lblCycleTimeMin
            // 
            this.lblCycleTimeMin.AutoSize = true;
            this.lblCycleTimeMin.Location = new System.Drawing.Point(241, 163);
            this.lblCycleTimeMin.Name = "lblCycleTimeMin";
            this.lblCycleTimeMin.Size = new System.Drawing.Size(17, 12);
            this.lblCycleTimeMin.TabIndex = 9;
            this.lblCycleTimeMin.Text = "--";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "スキャンタイム";
            // 
            // lblCycleTimeAve
            // 
            this.lblCycleTimeAve.AutoSize = true;
            this.lblCycleTimeAve.Location = new System.Drawing.Point(87, 163);
            this.lblCycleTimeAve.Name = "lblCycleTimeAve";
            this.lblCycleTimeAve.Size = new System.Drawing.Size(17, 12);
            this.lblCycleTimeAve.TabIndex = 5;
            this.lblCycleTimeAve.Text = "--";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(135, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "最大";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(206, 163);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "最小";
            // 
            // lblCycleTimeMax
            // 
            this.lblCycleTimeMax.AutoSize = true;
            this.lblCycleTimeMax.Location = new System.Drawing.Point(170, 163);
            this.lblCycleTimeMax.Name = "lblCycleTimeMax";
            this.lblCycleTimeMax.Size = new System.Drawing.Size(17, 12);
            this.lblCycleTimeMax.TabIndex = 7;
            this.lblCycleTimeMax.Text = "--";
            // 
            // lblMode
            // 
            this.lblMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMode.Location = new System.Drawing.Point(3, 7);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(78, 19);
            this.lblMode.TabIndex = 0;
            this.lblMode.Text = "PROGRAM";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWithMemoryCard
            // 
            this.lblWithMemoryCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWithMemoryCard.Location = new System.Drawing.Point(103, 7);
            this.lblWithMemoryCard.Name = "lblWithMemoryCard";
            this.lblWithMemoryCard.Size = new System.Drawing.Size(61, 19);
            this.lblWithMemoryCard.TabIndex = 10;
            this.lblWithMemoryCard.Text = "SDCard";
            this.lblWithMemoryCard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(12, 52);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblAlarm);
            this.splitContainer1.Panel2.Controls.Add(this.lblError);
            this.splitContainer1.Panel2.Controls.Add(this.dgvScan);
            this.splitContainer1.Panel2.Controls.Add(this.chart1);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.lblWithMemoryCard);
            this.splitContainer1.Panel2.Controls.Add(this.lblMode);
            this.splitContainer1.Panel2.Controls.Add(this.lblCycleTimeAve);
            this.splitContainer1.Panel2.Controls.Add(this.label6);
            this.splitContainer1.Panel2.Controls.Add(this.lblCycleTimeMax);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Controls.Add(this.lblCycleTimeMin);
            this.splitContainer1.Size = new System.Drawing.Size(1038, 441);
            this.splitContainer1.SplitterDistance = 723;
            this.splitContainer1.TabIndex = 7;
            // 
            // lblAlarm
            // 
            this.lblAlarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlarm.Location = new System.Drawing.Point(257, 7);
            this.lblAlarm.Name = "lblAlarm";
            this.lblAlarm.Size = new System.Drawing.Size(51, 19);
            this.lblAlarm.TabIndex = 17;
            this.lblAlarm.Text = "Alarm";
            this.lblAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblError
            // 
            this.lblError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblError.Location = new System.Drawing.Point(200, 7);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(51, 19);
            this.lblError.TabIndex = 16;
            this.lblError.Text = "Error";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvScan
            // 
            this.dgvScan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvScan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScan.Location = new System.Drawing.Point(3, 190);
            this.dgvScan.Name = "dgvScan";
            this.dgvScan.RowTemplate.Height = 21;
            this.dgvScan.Size = new System.Drawing.Size(305, 245);
            this.dgvScan.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(501, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "形式";
            // 
            // lblPlcModel
            // 
            this.lblPlcModel.AutoSize = true;
            this.lblPlcModel.Location = new System.Drawing.Point(536, 13);
            this.lblPlcModel.Name = "lblPlcModel";
            this.lblPlcModel.Size = new System.Drawing.Size(17, 12);
            this.lblPlcModel.TabIndex = 9;
            this.lblPlcModel.Text = "--";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(501, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 12);
            this.label11.TabIndex = 10;
            this.label11.Text = "プロジェクト名";
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(575, 29);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(17, 12);
            this.lblProjectName.TabIndex = 11;
            this.lblProjectName.Text = "--";
            // 
            // frmKVStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1062, 505);
            this.Controls.Add(this.lblProjectName);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblPlcModel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lblPlcCalender);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.txtTargetIp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbSrcIP);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmKVStat";
            this.Text = "KVStat";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmKVStat_FormClosed);
            this.Load += new System.EventHandler(this.frmKVStat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlcInfo)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlcInfoCR)).EndInit();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoggingCR)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCTHCR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCTH)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPositionCR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPosition)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvErrorLog)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPowerOnLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbSrcIP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTargetIp;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridView dgvPlcInfo;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblPlcCalender;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblCycleTimeAve;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label lblCycleTimeMin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblCycleTimeMax;
        private System.Windows.Forms.Label lblWithMemoryCard;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dgvErrorLog;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgvScan;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblPlcModel;
        private System.Windows.Forms.DataGridView dgvCTH;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGridView dgvPosition;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TextBox txtSendText;
        private System.Windows.Forms.Label lblSendingTextCount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtReceivedText;
        private System.Windows.Forms.Label lblReceivedTextCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView dgvPowerOnLog;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.DataGridView dgvPlcInfoCR;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.DataGridView dgvCTHCR;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.DataGridView dgvLoggingCR;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.DataGridView dgvPositionCR;
        private System.Windows.Forms.Label lblAlarm;
        private System.Windows.Forms.Label lblError;
    }
}
