/*
 * Monitors a PLC over a KvHostLink connection and shows its state in fixed-layout grids, status
 * labels and a scan-time trend chart. Load restores the two IP addresses from user settings, lists
 * the local IPv4 addresses and builds every grid with a fixed set of rows. The Refresh methods
 * write into those rows by index, so each initializer and its matching Refresh method must keep
 * the same row order. Clicking Connect opens the link, reads everything once and starts the 1000
 * ms timer. From then on each tick calls RefreshCpuStatus, which fetches the CR and CM snapshots
 * and pushes them into every view. Any exception during connect or polling stops the timer, shows
 * the message and clears the connected flag, and closing the form saves both addresses back to the
 * settings.
 */
namespace KVStat
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net;
    using System.Timers;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class frmKVStat : Form
    {
        private static DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        private bool isHold = false;
        private System.Timers.Timer holdTimer;
        /// <summary>ダブルバッファリング</summary>
        public static void EnableDoubleBuffering(Control control)
        {
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // with the NonPublic and Instance binding flags on the control's runtime type. With
            // double buffering on, a control paints to an off-screen buffer before it reaches the
            // screen, which reduces flicker on grids whose cells and colours are rewritten every
            // second. Load applies this to each grid before any data arrives.
            control.GetType().InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty
                        | System.Reflection.BindingFlags.Instance
                        | System.Reflection.BindingFlags.NonPublic,
                    null,
                control,
                new object[] { true }
                );
        }
        /// <summary>
        /// True only between a successful connect and a disconnect or a failure. ButtonView is the
        /// only code that writes it, and both timer1_Tick and btnConnect_Click branch on it.
        /// </summary>
        private bool connected;
        /// <summary>
        /// Mirrors the combo box text. It is refreshed at load, after the address list is filled,
        /// and again whenever the selection changes.
        /// </summary>
        private string srcIpAddress;
        /// <summary>
        /// Address passed to KvHostLink.Connect. btnConnect_Click reloads it from the text box
        /// right before each connect.
        /// </summary>
        private string targetIpAddress;
        /// <summary>
        /// Recent scan-time samples, already divided by 100, with the oldest at the head.
        /// ClearChart fills it with zeros and btnConnect_Click pads it further. SetChart appends
        /// one sample per tick and trims it back to MAX_HISTORY, and the chart line is redrawn from
        /// it in queue order.
        /// </summary>
        private Queue<double> aveHistory = new Queue<double>();
        /// <summary>
        /// A single link object for the whole life of the form, reused by every connect and
        /// disconnect. Every Refresh method reads only its CR and CM snapshots, which
        /// RefreshCpuStatus renews first.
        /// </summary>
        private KvHostLink kvHL;
        
        /// <summary>
        /// SetChart trims aveHistory to this count, so the trend line never holds more points than
        /// this.
        /// </summary>
        private const int MAX_HISTORY = 120;  // timer interval 1000ms x 120 = 2min.

        /// <summary>
        /// Only builds the controls and the link object. Nothing connects here, and the grids have
        /// no columns or rows until Load runs their initializers.
        /// </summary>
        public frmKVStat()
        {
            InitializeComponent();
            kvHL = new KvHostLink();

        }

        /// <summary>
        /// Prepares the form in three stages: the saved addresses, then the grid layouts, then the
        /// chart. Polling does not start here, because the timer is enabled only by a successful
        /// connect.
        /// </summary>
        private void frmKVStat_Load(object sender, EventArgs e)
        {
            // Every grid that the timer rewrites is switched to double buffering before its rows
            // exist, so the first refresh already paints without flicker.
            EnableDoubleBuffering(dgvScan);
            EnableDoubleBuffering(dgvPlcInfo);
            EnableDoubleBuffering(dgvPlcInfoCR);
            EnableDoubleBuffering(dgvLoggingCR);
            EnableDoubleBuffering(dgvCTHCR);
            EnableDoubleBuffering(dgvCTH);
            EnableDoubleBuffering(dgvPositionCR);
            EnableDoubleBuffering(dgvPosition);
            EnableDoubleBuffering(dgvErrorLog);
            EnableDoubleBuffering(dgvPowerOnLog);
            // The saved texts go straight into the controls; an address that is no longer present
            // on this machine is still shown as text.
            cmbSrcIP.Text = Properties.Settings.Default.SrcIp;
            txtTargetIp.Text = Properties.Settings.Default.TargetIp;

            // Fills the drop-down with the addresses found now. The field below then reads
            // whatever the combo shows once the list is in place.
            SetSrcIp();
            srcIpAddress = cmbSrcIP.Text;
            // The target address is captured here at load. btnConnect_Click takes it again from
            // the text box at each click, so an address typed after the start is the one used.
            targetIpAddress = txtTargetIp.Text;

            // Each initializer clears its grid and adds a fixed list of rows. The Refresh methods
            // address cells by row number, so these calls must finish before any refresh can run.
            DgvScanInitialize();
            DgvPlcInfoCRInitialize();
            DgvPlcInfoInitialize();
            DgvLoggingCRInitialize();
            dgvCTHCRInitialize();
            DgvCTHInitialize();
            DgvPositionCRInitialize();
            DgvPositionInitialize();
            DgvErrorLogInitialize();
            DgvPowerOnLogInitialize();
            // ClearChart styles the chart and fills aveHistory with zeros. ShowChart then draws
            // that flat line, so the chart is not blank before the first connection.
            ClearChart();
            ShowChart();

        }

        /// <summary>
        /// Stores the current texts of both address controls in user settings, so the next Load
        /// restores them. Save persists them at once, since the form is already closed.
        /// </summary>
        private void frmKVStat_FormClosed(object sender, FormClosedEventArgs e)
        {
            Properties.Settings.Default.SrcIp = cmbSrcIP.Text;
            Properties.Settings.Default.TargetIp = txtTargetIp.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Keeps srcIpAddress in step with the user's choice; the handler is also raised when the
        /// list changes the selected item.
        /// </summary>
        private void cmbSrcIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            srcIpAddress = cmbSrcIP.Text;
        }
        #region setSrcIp
        /// <summary>
        /// Resolves this machine's host name through DNS and lists each IPv4 address in dotted
        /// form. The list is cleared first, so a second call does not add the addresses twice.
        /// </summary>
        private void SetSrcIp()
        {
            cmbSrcIP.Items.Clear();
            byte[] adrs = new byte[4];
            string sendIp;
            foreach (var address in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
            {
                adrs = address.GetAddressBytes();
                // Only 4-byte addresses are kept. IPv6 addresses return 16 bytes and are skipped,
                // so a machine with only IPv6 addresses gives an empty list.
                if (adrs.Length == 4) // IP v4?
                {
                    sendIp = "";
                    for(int i=0; i < 3; i++)
                    {
                        sendIp += adrs[i].ToString() + ".";                    
                    }
                    sendIp += adrs[3].ToString();
                    // No check for duplicates is made, so an address returned twice by DNS appears
                    // twice in the list.
                    cmbSrcIP.Items.Add(sendIp);
                }
            }
        }
        #endregion

        #region DgvInitialize
        /// <summary>
        /// Two read-only columns without headers: a label that sizes to its text and a value column
        /// that fills the rest of the width. RefreshCpuStatus writes rows 0 to 7 of column 1 in the
        /// order the rows are added here.
        /// </summary>
        private void DgvScanInitialize()
        {
            dgvScan.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            col.ReadOnly = true;
            dgvScan.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = true;
            dgvScan.Columns.Add(col);
            dgvScan.ColumnHeadersVisible = false;
            dgvScan.RowHeadersVisible = false;
            // The rows are cleared before being added again, so calling this a second time does
            // not double the list.
            dgvScan.Rows.Clear();
            dgvScan.Rows.Add("フリーランカウンタ", "");
            dgvScan.Rows.Add("定周期モジュールの実行時間", "");
            dgvScan.Rows.Add("定周期モジュールの実行時間最大", "");
            dgvScan.Rows.Add("一定スキャンタイム設定値", "");
            dgvScan.Rows.Add("スキャンタイム設定オーバー時のスキャンタイム", "");
            dgvScan.Rows.Add("END処理時間", "");
            dgvScan.Rows.Add("END処理時間の設定値", "");
            dgvScan.Rows.Add("スキャンタイム設定オーバー時のEND処理時間", "");

            // Without this a blank new-row line sits below the data, and sorting is switched off
            // so that no click on a header can reorder the rows the refresh code writes by index.
            dgvScan.AllowUserToAddRows = false;
            foreach (DataGridViewColumn item in dgvScan.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// Item, value and address columns with 21 rows. RefreshPlcInfoCR shows each relay state by
        /// colouring column 1 of rows 0 to 20 in this order; the value text itself stays empty.
        /// </summary>
        private void DgvPlcInfoCRInitialize()
        {
            dgvPlcInfoCR.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            col.ReadOnly = true;
            col.HeaderText = "項目";
            dgvPlcInfoCR.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            // A fixed 30-pixel value column is enough, because it only carries a background
            // colour.
            col.Width = 30;
            col.ReadOnly = true;
            col.HeaderText = "値";
            dgvPlcInfoCR.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Width = 60;
            col.ReadOnly = true;
            col.HeaderText = "Address";
            dgvPlcInfoCR.Columns.Add(col);

            dgvPlcInfoCR.RowHeadersVisible = false;
            dgvPlcInfoCR.Rows.Clear();
            dgvPlcInfoCR.Rows.Add("外部出力禁止", "", "CR2300");
            dgvPlcInfoCR.Rows.Add("外部入力リフレッシュ禁止", "", "CR2301");
            dgvPlcInfoCR.Rows.Add("ブレイク時外部出力禁止", "", "CR2302");
            dgvPlcInfoCR.Rows.Add("一定スキャンタイム運転", "", "CR2303");
            dgvPlcInfoCR.Rows.Add("スキャンタイム設定オーバー時", "", "CR2304");
            dgvPlcInfoCR.Rows.Add("CPUユニットの全入力の入力時定数を設定する", "", "CR2305");
            dgvPlcInfoCR.Rows.Add("バックアップ電池異常", "", "CR2306");
            dgvPlcInfoCR.Rows.Add("スキャンタイムクリア", "", "CR2307");
            dgvPlcInfoCR.Rows.Add("END処理時間の設定", "", "CR2308");
            dgvPlcInfoCR.Rows.Add("VTセンサアプリケーション画面強制切換", "", "CR2313");
            dgvPlcInfoCR.Rows.Add("バッテリーレス運転中", "", "CR2315");
            dgvPlcInfoCR.Rows.Add("重度エラー履歴クリア", "", "CR3900");
            dgvPlcInfoCR.Rows.Add("軽度エラー履歴クリア", "", "CR3901");
            dgvPlcInfoCR.Rows.Add("重度エラー履歴が最大件数", "", "CR3902");
            dgvPlcInfoCR.Rows.Add("軽度エラー履歴が最大件数", "", "CR3903");
            dgvPlcInfoCR.Rows.Add("RUN切換スイッチ状態", "", "CR3904");
            dgvPlcInfoCR.Rows.Add("重度エラー発生中", "", "CR3905");
            dgvPlcInfoCR.Rows.Add("軽度エラー発生中", "", "CR3906");
            dgvPlcInfoCR.Rows.Add("ON時に電源ON履歴クリア", "", "CR3907");
            dgvPlcInfoCR.Rows.Add("ON時に電源OFF履歴クリア", "", "CR3908");
            dgvPlcInfoCR.Rows.Add("発生中のエラークリア", "", "CR3909");
            // Same guard as in the other grids: no add-row line and no sorting, so the row numbers
            // stay fixed.
            dgvPlcInfoCR.AllowUserToAddRows = false;
            foreach (DataGridViewColumn item in dgvPlcInfoCR.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            } 
        }
        /// <summary>
        /// An item column, eleven ID columns and an address column, 13 columns in all, with 12
        /// rows. RefreshLoggingCR colours columns 1 to 10 from the logging entries 0 to 9 and
        /// column 11, headed ID10, from the real-time chart monitor.
        /// </summary>
        private void DgvLoggingCRInitialize()
        {
            dgvLoggingCR.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Width = 180;
            col.ReadOnly = true;
            col.HeaderText = "項目";
            dgvLoggingCR.Columns.Add(col);

            // Column i + 1 gets the header "ID" + i, so i running from 0 to 10 gives ID0 to ID10
            // in columns 1 to 11.
            for (int i = 0; i < 11; i++)
            {
                col = new DataGridViewTextBoxColumn();
                col.Width = 30;
                col.ReadOnly = true;
                col.HeaderText = "ID" + i.ToString();
                dgvLoggingCR.Columns.Add(col);
            }

            col = new DataGridViewTextBoxColumn();
            col.Width = 60;
            col.ReadOnly = true;
            col.HeaderText = "Address";
            dgvLoggingCR.Columns.Add(col);

            dgvLoggingCR.RowHeadersVisible = false;
            dgvLoggingCR.Rows.Clear();
            // Each row passes 13 values, one for each column: the label, eleven empty ID cells and
            // the address text.
            dgvLoggingCR.Rows.Add("ロギング・トレース実行", "", "", "", "", "", "", "", "", "", "", "", "CR0+");
            dgvLoggingCR.Rows.Add("ロギング・トレース動作中", "", "", "", "", "", "", "", "", "", "", "", "CR1+");
            dgvLoggingCR.Rows.Add("ロギング・トレースファイル書き込み終了", "", "", "", "", "", "", "", "", "", "", "", "CR2+");
            dgvLoggingCR.Rows.Add("ロギングバッファ50%未満警告", "", "", "", "", "", "", "", "", "", "", "", "CR3+");
            dgvLoggingCR.Rows.Add("ロギングバッファオーバーフロー", "", "", "", "", "", "", "", "", "", "", "", "CR4+");
            dgvLoggingCR.Rows.Add("ロギング実行中RUN中書き込みあり", "", "", "", "", "", "", "", "", "", "", "", "CR5+");
            dgvLoggingCR.Rows.Add("ロギング・トレースエラー", "", "", "", "", "", "", "", "", "", "", "", "CR8+");
            dgvLoggingCR.Rows.Add("ロギング・トレースメモリカード容量なしエラー", "", "", "", "", "", "", "", "", "", "", "", "CR9+");
            dgvLoggingCR.Rows.Add("ロギング・トレースデバイス・トリガ設定異常", "", "", "", "", "", "", "", "", "", "", "", "CR10+");
            dgvLoggingCR.Rows.Add("トレースファイル保存トリガモニタ", "", "", "", "", "", "", "", "", "", "", "", "CR11+");
            dgvLoggingCR.Rows.Add("トレースデータ取得完了", "", "", "", "", "", "", "", "", "", "", "", "CR12+");
            dgvLoggingCR.Rows.Add("ロギング・トレース設定書き込みあり", "", "", "", "", "", "", "", "", "", "", "", "CR13+");
            dgvLoggingCR.AllowUserToAddRows = false;
            foreach (DataGridViewColumn item in dgvLoggingCR.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// Item, value and address columns with 98 rows in all. RefreshPlcInfo writes column 1 by
        /// fixed row number, so inserting or removing a row here shifts every index after it in
        /// that method.
        /// </summary>
        private void DgvPlcInfoInitialize()
        {
            dgvPlcInfo.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Width = 180;
            col.ReadOnly = true;
            col.HeaderText = "項目";
            dgvPlcInfo.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            // Only the value column fills the leftover width, because its texts, such as project
            // names and joined detail lists, vary in length.
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = true;
            col.HeaderText = "値";
            dgvPlcInfo.Columns.Add(col); 

            col = new DataGridViewTextBoxColumn();
            col.Width = 60;
            col.ReadOnly = true;
            col.HeaderText = "Address";
            dgvPlcInfo.Columns.Add(col);

            dgvPlcInfo.RowHeadersVisible = false;
            dgvPlcInfo.Rows.Clear();
            // These 84 rows take indexes 0 to 83, matching RefreshPlcInfo: for example the severe
            // error date lands in row 76 and the minor error date in row 80.
            dgvPlcInfo.Rows.Add("FMのカレントバンク", "", "CM710");
            dgvPlcInfo.Rows.Add("INT R00000発生時のインプットキャプチャ", "", "CM1610");
            dgvPlcInfo.Rows.Add("    INT R00001", "", "CM1612");
            dgvPlcInfo.Rows.Add("    INT R00002", "", "CM1614");
            dgvPlcInfo.Rows.Add("    INT R00003", "", "CM1616");
            dgvPlcInfo.Rows.Add("入力時定数設定", "", "CM1620");
            dgvPlcInfo.Rows.Add("センサ設定命令実行数", "", "CM1650");
            // The ten logging buffer rows take indexes 7 to 16 and the ten file counter rows 17 to
            // 26, which are the ranges the two loops in RefreshPlcInfo write.
            dgvPlcInfo.Rows.Add("ID0 ロギングバッファの空き容量", "", "CM1660");
            dgvPlcInfo.Rows.Add("    ID1", "", "CM1661");
            dgvPlcInfo.Rows.Add("    ID2", "", "CM1662");
            dgvPlcInfo.Rows.Add("    ID3", "", "CM1663");
            dgvPlcInfo.Rows.Add("    ID4", "", "CM1664");
            dgvPlcInfo.Rows.Add("    ID5", "", "CM1665");
            dgvPlcInfo.Rows.Add("    ID6", "", "CM1666");
            dgvPlcInfo.Rows.Add("    ID7", "", "CM1667");
            dgvPlcInfo.Rows.Add("    ID8", "", "CM1668");
            dgvPlcInfo.Rows.Add("    ID9", "", "CM1669");
            dgvPlcInfo.Rows.Add("ID0 ロギングファイル保存カウンタ", "", "CM1680");
            dgvPlcInfo.Rows.Add("    ID1", "", "CM1681");
            dgvPlcInfo.Rows.Add("    ID2", "", "CM1682");
            dgvPlcInfo.Rows.Add("    ID3", "", "CM1683");
            dgvPlcInfo.Rows.Add("    ID4", "", "CM1684");
            dgvPlcInfo.Rows.Add("    ID5", "", "CM1685");
            dgvPlcInfo.Rows.Add("    ID6", "", "CM1686");
            dgvPlcInfo.Rows.Add("    ID7", "", "CM1687");
            dgvPlcInfo.Rows.Add("    ID8", "", "CM1688");
            dgvPlcInfo.Rows.Add("    ID9", "", "CM1689");
            dgvPlcInfo.Rows.Add("デジタルトリマ0 上限値", "", "CM1700");
            dgvPlcInfo.Rows.Add("    1", "", "CM1702");
            dgvPlcInfo.Rows.Add("    2", "", "CM1704");
            dgvPlcInfo.Rows.Add("    3", "", "CM1706");
            dgvPlcInfo.Rows.Add("    4", "", "CM1708");
            dgvPlcInfo.Rows.Add("    5", "", "CM1710");
            dgvPlcInfo.Rows.Add("    6", "", "CM1712");
            dgvPlcInfo.Rows.Add("    7", "", "CM1714");
            dgvPlcInfo.Rows.Add("ユーザーメッセージ1", "", "CM1720");
            dgvPlcInfo.Rows.Add("ユーザーメッセージ2", "", "CM1721");
            dgvPlcInfo.Rows.Add("操作禁止設定", "", "CM1738");
            dgvPlcInfo.Rows.Add("ラダープロジェクト名", "", "CM1740");
            dgvPlcInfo.Rows.Add("AW表示用プロジェクト名", "", "CM1757");
            dgvPlcInfo.Rows.Add("Bluetoothデバイス識別名", "", "CM1764");
            dgvPlcInfo.Rows.Add("AW初期画面設定 有効", "", "CM1780");
            dgvPlcInfo.Rows.Add("    デバイス種別", "", "CM1781");
            dgvPlcInfo.Rows.Add("    画面ID", "", "CM1782");
            dgvPlcInfo.Rows.Add("    デバイス番号", "", "CM1784");
            dgvPlcInfo.Rows.Add("    表示形式", "", "CM1786");
            dgvPlcInfo.Rows.Add("    デバイス名表記", "", "CM1787");
            dgvPlcInfo.Rows.Add("    キーロック状態", "", "CM1788");
            dgvPlcInfo.Rows.Add("    表示言語", "", "CM1789");
            dgvPlcInfo.Rows.Add("電源投入時 要求オートローディングフォルダ番号", "", "CM1790");
            dgvPlcInfo.Rows.Add("電源投入時 完了オートローディングファイル名", "", "CM1791");
            dgvPlcInfo.Rows.Add("RUN時 要求オートローディングフォルダ番号", "", "CM1792");
            dgvPlcInfo.Rows.Add("RUN時 完了オートローディングフォルダ番号", "", "CM1793");
            dgvPlcInfo.Rows.Add("メモリカード命令用エラーコード", "", "CM2390");
            dgvPlcInfo.Rows.Add("    アクセス中電源OFF", "", "CM2391");
            dgvPlcInfo.Rows.Add("    リトライ発生回数", "", "CM2392");
            dgvPlcInfo.Rows.Add("    ベリファイエラー発生回数", "", "CM2393");
            dgvPlcInfo.Rows.Add("    タイムアウト発生回数", "", "CM2394");
            dgvPlcInfo.Rows.Add("    エラー時リセット遅延時間", "", "CM2395");
            // Seventeen interrupt count rows, indexes 59 to 75, filled from InterruptCount[0] to
            // InterruptCount[16] in this order.
            dgvPlcInfo.Rows.Add("割り込み回数 INT0", "", "CM2400");
            dgvPlcInfo.Rows.Add("    INT1", "", "CM2401");
            dgvPlcInfo.Rows.Add("    INT2", "", "CM2402");
            dgvPlcInfo.Rows.Add("    INT3", "", "CM2403");
            dgvPlcInfo.Rows.Add("    CTC2 ", "", "CM2404");
            dgvPlcInfo.Rows.Add("    CTC3 ", "", "CM2405");
            dgvPlcInfo.Rows.Add("    CTC0 ", "", "CM2406");
            dgvPlcInfo.Rows.Add("    CTC1 ", "", "CM2407");
            dgvPlcInfo.Rows.Add("    位置決めX軸", "", "CM2408");
            dgvPlcInfo.Rows.Add("    位置決めY軸", "", "CM2409");
            dgvPlcInfo.Rows.Add("    INT4", "", "CM2410");
            dgvPlcInfo.Rows.Add("    INT5", "", "CM2411");
            dgvPlcInfo.Rows.Add("    INT6", "", "CM2412");
            dgvPlcInfo.Rows.Add("    INT7", "", "CM2413");
            dgvPlcInfo.Rows.Add("    INT8", "", "CM2414");
            dgvPlcInfo.Rows.Add("    INT9", "", "CM2415");
            dgvPlcInfo.Rows.Add("    定周期モジュール", "", "CM2416");
            dgvPlcInfo.Rows.Add("最新重度エラー 日時", "", "CM5100");
            dgvPlcInfo.Rows.Add("    エラー番号", "", "CM5105");
            dgvPlcInfo.Rows.Add("    詳細データ数", "", "CM5106");
            dgvPlcInfo.Rows.Add("    詳細情報", "", "CM5107");
            dgvPlcInfo.Rows.Add("最新軽度エラー 日時", "", "CM5150");
            dgvPlcInfo.Rows.Add("    エラー番号", "", "CM5155");
            dgvPlcInfo.Rows.Add("    詳細データ数", "", "CM5156");
            dgvPlcInfo.Rows.Add("    詳細情報", "", "CM5157");
            // Adds eight polarity rows at indexes 84 to 91. The label pads i to three digits and
            // the address appends twice i as two digits, so i = 3 gives "INT R003" with "CR2606"
            // and i = 7 gives "INT R007" with "CR2614".
            for(int i = 0; i < 8; i++)
            {
                dgvPlcInfo.Rows.Add("INT R" + i.ToString("000") + "割込み極性", "", "CR26" + (i*2).ToString("00"));
            }
            // The two remaining polarity rows, indexes 92 and 93, so the polarity loop in
            // RefreshPlcInfo covers ten rows from 84.
            dgvPlcInfo.Rows.Add("INT R008割込み極性", "", "CR2700");
            dgvPlcInfo.Rows.Add("INT R009割込み極性", "", "CR2702");
            // Rows 94 to 97 are the last four, written as text by RefreshPlcInfo rather than
            // coloured.
            dgvPlcInfo.Rows.Add("DASC FASC命令時にゼロサプレス", "", "CR2814");
            dgvPlcInfo.Rows.Add("DASC FASC命令時に+符号を省略", "", "CR2815");
            dgvPlcInfo.Rows.Add("AW ユーザメッセージ表示1", "", "CR2900");
            dgvPlcInfo.Rows.Add("AW ユーザメッセージ表示2", "", "CR2901");
            dgvPlcInfo.AllowUserToAddRows = false;
            foreach (DataGridViewColumn item in dgvPlcInfo.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// Item, two unnamed value columns and an address column with 12 rows. Rows 0 and 6 carry
        /// the CTC names in their value cells and serve as sub-headers for the two counter blocks,
        /// which is why the column headers above the value cells stay empty.
        /// </summary>
        private void dgvCTHCRInitialize()
        {
            dgvCTHCR.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Width = 160;
            col.ReadOnly = true;
            col.HeaderText = "項目";
            dgvCTHCR.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Width = 40;
            col.ReadOnly = true;
            col.HeaderText = "";
            dgvCTHCR.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Width = 40;
            col.ReadOnly = true;
            col.HeaderText = "";
            dgvCTHCR.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Width = 60;
            col.ReadOnly = true;
            col.HeaderText = "Address";
            dgvCTHCR.Columns.Add(col);

            dgvCTHCR.RowHeadersVisible = false;
            dgvCTHCR.Rows.Clear();
            // Sub-header row for the first block; RefreshCTHCR never writes rows 0 and 6, so these
            // labels stay as they are.
            dgvCTHCR.Rows.Add("", "CTC0", "CTC1", "");
            dgvCTHCR.Rows.Add("CTH0の自動リセット", "", "", "CR2103+");
            dgvCTHCR.Rows.Add("R00500/R00504 出力を禁止", "", "", "CR2104+");
            dgvCTHCR.Rows.Add("R00500/R00504 出力をOFF", "", "", "CR2105+");
            dgvCTHCR.Rows.Add("R00500/R00504 出力をON", "", "", "CR2106+");
            dgvCTHCR.Rows.Add("R00500/R00504 出力を反転", "", "", "CR2107+");
            dgvCTHCR.Rows.Add("", "CTC2", "CTC3", "");
            dgvCTHCR.Rows.Add("CTH1の自動リセット", "", "", "CR2203+");
            dgvCTHCR.Rows.Add("R00501/R00505 出力を禁止", "", "", "CR2204+");
            dgvCTHCR.Rows.Add("R00501/R00505 出力をOFF", "", "", "CR2205+");
            dgvCTHCR.Rows.Add("R00501/R00505 出力をON", "", "", "CR2206+");
            dgvCTHCR.Rows.Add("R00501/R00505 出力を反転", "", "", "CR2207+");

            // Rows 0 and 6 are shaded to set them apart from the five flag rows that follow each
            // one.
            dgvCTHCR.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;
            dgvCTHCR.Rows[6].DefaultCellStyle.BackColor = Color.LightGray;
            // No add-row line and no sorting, so the two blocks keep their positions at rows 1 to
            // 5 and 7 to 11.
            dgvCTHCR.AllowUserToAddRows = false;
            foreach (DataGridViewColumn item in dgvCTHCR.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// Item, CTH0, CTH1 and address columns with 24 rows, indexes 0 to 23. RefreshCTH writes
        /// column 1 from the first counter and column 2 from the second, in this row order.
        /// </summary>
        private void DgvCTHInitialize()
        {
            dgvCTH.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Width = 150;
            col.ReadOnly = true;
            col.HeaderText = "項目";
            dgvCTH.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            // Both counter columns share the remaining width equally.
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = true;
            col.HeaderText = "CTH0";
            dgvCTH.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = true;
            col.HeaderText = "CTH1";
            dgvCTH.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Width = 60;
            col.ReadOnly = true;
            col.HeaderText = "Address";
            dgvCTH.Columns.Add(col);

            dgvCTH.RowHeadersVisible = false;
            dgvCTH.Rows.Clear();
            // Rows 0 to 9 show raw memory values; rows 10 to 23 show settings that RefreshCTH
            // turns into words.
            dgvCTH.Rows.Add("周波数", "", "", "CM1480+");
            dgvCTH.Rows.Add("パルス数", "", "", "CM1482+");
            dgvCTH.Rows.Add("スキャン数", "", "", "CM1483+");
            dgvCTH.Rows.Add("パルス出力周波数", "", "", "CM1484+");
            dgvCTH.Rows.Add("パルス出力Duty比", "", "", "CM1486+");
            dgvCTH.Rows.Add("変化方向検出時定数", "", "", "CM1594+");
            dgvCTH.Rows.Add("リングカウンタ下限値", "", "", "CM1596+");
            dgvCTH.Rows.Add("リングカウンタ上限値", "", "", "CM1600+");
            dgvCTH.Rows.Add("プリセット値", "", "", "CM1604+");
            dgvCTH.Rows.Add("イネーブル リセット 極性設定", "", "", "CM1608+");
            dgvCTH.Rows.Add("高速カウンタ入力方式", "", "", "CR2113+");
            dgvCTH.Rows.Add("外部信号プリセット", "", "", "CR2400+");
            dgvCTH.Rows.Add("カウント方式", "", "", "CR2402+");
            dgvCTH.Rows.Add("オーバーアンダーフロー検出", "", "", "CR2403+");
            dgvCTH.Rows.Add("プリセット禁止", "", "", "CR2408+");
            dgvCTH.Rows.Add("内部イネーブルリレー", "", "", "CR2410+");
            dgvCTH.Rows.Add("変化方向", "", "", "CR2412+");
            dgvCTH.Rows.Add("周波数カウンタ 動作開始", "", "", "CR2500+");
            dgvCTH.Rows.Add("    入力設定", "", "", "CR2501+");
            dgvCTH.Rows.Add("    単位", "", "", "CR2503+");
            dgvCTH.Rows.Add("    1回転で回転速度更新", "", "", "CR2504+");
            dgvCTH.Rows.Add("コンパレータ一致出力", "", "", "CR2505+");
            dgvCTH.Rows.Add("指定周波数パルス出力", "", "", "CR2506+");
            dgvCTH.Rows.Add("指定周波数パルス出力エラー", "", "", "CR2507+");
            dgvCTH.AllowUserToAddRows = false;
            foreach (DataGridViewColumn item in dgvCTH.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// Item, X, Y and address columns with 14 rows. RefreshPositionCR colours column 1 from
        /// axis 0 and column 2 from axis 1, one flag per row in this order.
        /// </summary>
        private void DgvPositionCRInitialize()
        {
            dgvPositionCR.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Width = 150;
            col.ReadOnly = true;
            col.HeaderText = "項目";
            dgvPositionCR.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Width = 30;
            col.ReadOnly = true;
            col.HeaderText = "X軸";
            dgvPositionCR.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Width = 30;
            col.ReadOnly = true;
            col.HeaderText = "Y軸";
            dgvPositionCR.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Width = 60;
            col.ReadOnly = true;
            col.HeaderText = "Address";
            dgvPositionCR.Columns.Add(col);

            dgvPositionCR.RowHeadersVisible = false;
            dgvPositionCR.Rows.Clear();
            dgvPositionCR.Rows.Add("リミットスイッチCW方向入力", "", "", "CR3000+");
            dgvPositionCR.Rows.Add("リミットスイッチCCW方向入力", "", "", "CR3001+");
            dgvPositionCR.Rows.Add("原点センサ入力", "", "", "CR3002+");
            dgvPositionCR.Rows.Add("停止センサ入力", "", "", "CR3003+");
            dgvPositionCR.Rows.Add("原点復帰動作中", "", "", "CR3004+");
            dgvPositionCR.Rows.Add("原点復帰完了", "", "", "CR3005+");
            dgvPositionCR.Rows.Add("位置決め完了リレー", "", "", "CR3006+");
            dgvPositionCR.Rows.Add("エラー/エラークリア", "", "", "CR3007+");
            dgvPositionCR.Rows.Add("ワーニング/ワーニングクリア", "", "", "CR3008+");
            dgvPositionCR.Rows.Add("パルス出力中/緊急停止", "", "", "CR3009+");
            dgvPositionCR.Rows.Add("ドライバ動作開始", "", "", "CR3010+");
            dgvPositionCR.Rows.Add("現在値変更要求（レベル検出）", "", "", "CR3011+");
            dgvPositionCR.Rows.Add("運転速度変更要求（レベル検出）", "", "", "CR3012+");
            dgvPositionCR.Rows.Add("コンパレータ2一致リレー", "", "", "CR3013+");
            dgvPositionCR.AllowUserToAddRows = false;
            foreach (DataGridViewColumn item in dgvPositionCR.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// Item, two axis columns and an address column, 214 rows in all. Row 0 is a sub-header for
        /// the axes, rows 1 to 20 hold per-axis memory, row 21 is a sub-header for the parameters,
        /// and rows 22 to 213 hold six rows for each of 32 positioning points.
        /// </summary>
        private void DgvPositionInitialize()
        {
            dgvPosition.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Width = 180;
            col.ReadOnly = true;
            col.HeaderText = "項目";
            dgvPosition.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = true;
            col.HeaderText = "";
            dgvPosition.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = true;
            col.HeaderText = "";
            dgvPosition.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = true;
            col.HeaderText = "Address";
            dgvPosition.Columns.Add(col);

            dgvPosition.RowHeadersVisible = false;
            dgvPosition.Rows.Clear();
            // Only three values are given, so the address cell of this sub-header row stays empty.
            dgvPosition.Rows.Add("", "X軸", "Y軸");
            dgvPosition.Rows.Add("入出力設定", "", "", "CM2000+");
            dgvPosition.Rows.Add("センサイネーブル", "", "", "CM2001+");
            dgvPosition.Rows.Add("コンパレータ0", "", "", "CM2002+");
            dgvPosition.Rows.Add("コンパレータ1", "", "", "CM2004+");
            dgvPosition.Rows.Add("原点復帰:起動速度", "", "", "CM2006+");
            dgvPosition.Rows.Add("原点復帰:加減速時間", "", "", "CM2007+");
            dgvPosition.Rows.Add("原点復帰:運転速度", "", "", "CM2008+");
            dgvPosition.Rows.Add("JOG動作:起動速度", "", "", "CM2010+");
            dgvPosition.Rows.Add("JOG動作:加減速時間", "", "", "CM2011+");
            dgvPosition.Rows.Add("JOG動作:運転速度", "", "", "CM2012+");
            dgvPosition.Rows.Add("現在値変更設定値", "", "", "CM2014+");
            dgvPosition.Rows.Add("運転速度変更設定値", "", "", "CM2016+");
            dgvPosition.Rows.Add("原点復帰詳細設定", "", "", "CM2018+");
            dgvPosition.Rows.Add("Mコード", "", "", "CM2019+");
            dgvPosition.Rows.Add("現在位置", "", "", "CM2020+");
            dgvPosition.Rows.Add("現在速度", "", "", "CM2022+");
            dgvPosition.Rows.Add("エラーコード", "", "", "CM2024+");
            dgvPosition.Rows.Add("指定ポイント番号", "", "", "CM2025+");
            dgvPosition.Rows.Add("ホームポジション座標設定値", "", "", "CM2026+");
            dgvPosition.Rows.Add("コンパレータ2", "", "", "CM2028+");
            dgvPosition.Rows.Add("", "パラメータ", "");
            // Each point spans ten addresses from CM2060. Its six rows use offsets 0, 2, 3, 4, 6
            // and 7 from the base, so point 0 lists CM2060, CM2062, CM2063, CM2064, CM2066 and
            // CM2067, and point 1 starts at CM2070.
            for(int i = 0; i < 32; i++)
            {
                dgvPosition.Rows.Add("位置" + i + " : 目標値/移動量", "", "", "CM" + (2060 + i * 10));
                dgvPosition.Rows.Add("位置" + i + " : 起動速度", "", "", "CM" + (2062 + i * 10));
                dgvPosition.Rows.Add("位置" + i + " : 加減速時間", "", "", "CM" + (2062 + i * 10 + 1));
                dgvPosition.Rows.Add("位置" + i + " : 運転速度", "", "", "CM" + (2062 + i * 10 + 2));
                dgvPosition.Rows.Add("位置" + i + " : 動作モード", "", "", "CM" + (2062 + i * 10 + 4));
                dgvPosition.Rows.Add("位置" + i + " : 停止センサ規程パルス数", "", "", "CM" + (2062 + i * 10 + 5));
            }
                // Rows 0 and 21 are shaded as the two sub-headers.
                dgvPosition.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;
            dgvPosition.Rows[21].DefaultCellStyle.BackColor = Color.LightGray;
            // Indexes 22 to 213 are the 192 parameter rows (32 points times 6). Their third column
            // is greyed because RefreshPosition writes parameters into column 1 only.
            for (int i = 22; i < 214; i++)
            {
                dgvPosition.Rows[i].Cells[2].Style.BackColor = Color.Gray;
            }
            dgvPosition.AllowUserToAddRows = false;
            foreach (DataGridViewColumn item in dgvPosition.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// Date and error number columns with 20 blank rows, one for each entry RefreshErrorLog
        /// writes.
        /// </summary>
        private void DgvErrorLogInitialize()
        {
            dgvErrorLog.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Width = 130;
            col.ReadOnly = true;
            col.HeaderText = "発生日時";
            dgvErrorLog.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = true;
            col.HeaderText = "エラー番号";
            dgvErrorLog.Columns.Add(col);

            dgvErrorLog.RowHeadersVisible = false;
            dgvErrorLog.Rows.Clear();
            for(int i = 0; i <  20; i++)
            {
                // Only one value is given, so the number cell of each row starts out empty until
                // the first refresh.
                dgvErrorLog.Rows.Add("");
            }
            dgvErrorLog.AllowUserToAddRows = false;
        }
        /// <summary>
        /// Date and ON/OFF columns with 40 blank rows, room for the 20 power-on and 20 power-off
        /// entries that RefreshPowerOnLog merges into one list.
        /// </summary>
        private void DgvPowerOnLogInitialize()
        {
            dgvPowerOnLog.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Width = 130;
            col.ReadOnly = true;
            col.HeaderText = "日時";
            dgvPowerOnLog.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = true;
            col.HeaderText = "ON/OFF";
            dgvPowerOnLog.Columns.Add(col);

            dgvPowerOnLog.RowHeadersVisible = false;
            dgvPowerOnLog.Rows.Clear();
            for (int i = 0; i < 40; i++)
            {
                dgvPowerOnLog.Rows.Add("");
            }
            dgvPowerOnLog.AllowUserToAddRows = false;
        }
        #endregion

        #region connect-disconnect
        /// <summary>
        /// Toggles between connecting and disconnecting according to the connected flag. Any
        /// exception on either path shows a message box and leaves the form marked as disconnected.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (connected) // 切断
                {
                    // The timer is stopped before the link is closed, so no tick can start polling
                    // a link that is shutting down.
                    timer1.Enabled = false;
                    // The form is marked as disconnected before Close runs, so the address
                    // controls are usable again even if Close throws.
                    ButtonView(false);

                    kvHL.Close();
                }
                else
                {
                    // Pushes MAX_HISTORY zeros on every connect. On the first tick SetChart drops
                    // the oldest entries down to MAX_HISTORY, so the trend restarts as a flat line.
                    // Samples from a previous session are pushed out.
                    for (int i = 0; i < MAX_HISTORY; i++)
                    {
                        aveHistory.Enqueue(0);
                    }

                    // The text box is read again here, so the address typed at the moment of the
                    // click is the one used.
                    targetIpAddress = txtTargetIp.Text;
                    // Opens the link to the target address. If this throws, the timer stays off
                    // and the catch below reports the error.
                    kvHL.Connect(targetIpAddress, false);
                    // One full refresh right away, so every view is filled without waiting for the
                    // first tick a second later.
                    RefreshCpuStatus();
                    // The model is read once per connect and is not polled again.
                    lblPlcModel.Text = kvHL.ReadPlcModel();
                    // Taken from the CM snapshot that RefreshCpuStatus has just renewed with
                    // RefreshCM, so it matches the values already shown in the grid.
                    lblProjectName.Text = kvHL.CM.LDProjectName;

                    // Polling starts only once the connect and the first read have both succeeded.
                    timer1.Enabled = true;
                    ButtonView(true);
                }
            }
            catch (Exception ex)
            {
                // Reports the failure and marks the form as disconnected. On the connect path the
                // timer has not been enabled yet, and on the disconnect path it was already
                // stopped.
                MessageBox.Show(ex.Message, "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ButtonView(false);
            }
        }

        /// <summary>
        /// The only code that sets the connected flag. While connected it locks both address inputs
        /// and turns the button yellow as a status sign; the button text stays the same in both
        /// states.
        /// </summary>
        private void ButtonView(bool value)
        {
            connected = value;
            cmbSrcIP.Enabled = !value;
            txtTargetIp.Enabled = !value;
            if (value)
            {
                btnConnect.BackColor = Color.Yellow;
            }
            else
            {
                btnConnect.BackColor = SystemColors.Control;
            }
        }
        #endregion

        /// <summary>
        /// Runs every 1000 ms on the UI thread, as set for timer1 on the form, so the Refresh
        /// methods can write to the controls directly.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Polls only while the form is marked as connected.
                if(connected)
                {
                    RefreshCpuStatus();
                }
            }
            catch(Exception ex)
            {
                // The timer is stopped before the message box opens. A Forms timer keeps ticking
                // while a modal box pumps messages, so each failing tick would otherwise open
                // another box.
                timer1.Enabled = false;
                MessageBox.Show(ex.Message, "KvHostLink", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing the flag also unlocks the address inputs so that the user can
                // reconnect; the link itself is left as it is.
                ButtonView(false);
            }
        }

        #region RefreshCpuStatus
        /// <summary>
        /// Reads the run mode, renews the CR and CM snapshots and the clock, then passes the
        /// snapshots to every view and finally to the chart. Exceptions are not caught here; they
        /// go to btnConnect_Click or timer1_Tick, which stop polling.
        /// </summary>
        private void RefreshCpuStatus()
        {
            // Only the exact text "RUN" turns the mode label lime; any other mode text leaves the
            // default colour.
            lblMode.Text = kvHL.ReadMode();
            lblMode.BackColor = (lblMode.Text == "RUN") ? Color.Lime : SystemColors.Control;

            // Both snapshots must be renewed before the rest of this method runs, because every
            // step below reads kvHL.CR or kvHL.CM.
            kvHL.RefreshCR();
            kvHL.RefreshCM();
            // The clock is a separate read rather than a snapshot field, and it is shown in
            // 24-hour form.
            lblPlcCalender.Text = kvHL.Clock().ToString("yyyy/MM/dd HH:mm:ss");
            // Three status lamps driven by CR flags: memory card present (lime), error (red) and
            // alarm (orange).
            lblWithMemoryCard.BackColor = (kvHL.CR.WithMemoryCard) ? Color.Lime : SystemColors.Control;
            lblError.BackColor = (kvHL.CR.Error) ? Color.Red : SystemColors.Control;
            lblAlarm.BackColor = (kvHL.CR.Alarm) ? Color.Orange : SystemColors.Control;

            // Scan time
            lblCycleTimeAve.Text = (kvHL.CM.ScanTime / 100.0).ToString("0.00");
            lblCycleTimeMin.Text = (kvHL.CM.ScanTimeMin / 100.0).ToString("0.00");
            lblCycleTimeMax.Text = (kvHL.CM.ScanTimeMax / 100.0).ToString("0.00"); 

            // The free-run counter is the only scan row shown unscaled.
            dgvScan.Rows[0].Cells[1].Value = kvHL.CM.FreeRunCounter.ToString();
            // Rows 1 to 7 use the same scaling by 1/100 as the scan labels above, in the row order
            // set by DgvScanInitialize.
            dgvScan.Rows[1].Cells[1].Value = (kvHL.CM.ConstantCycleModuleTime / 100.0).ToString("0.00");
            dgvScan.Rows[2].Cells[1].Value = (kvHL.CM.ConstantCycleModuleTimeMax / 100.0).ToString("0.00");
            dgvScan.Rows[3].Cells[1].Value = (kvHL.CM.ScanTimeSetting / 100.0).ToString("0.00");
            dgvScan.Rows[4].Cells[1].Value = (kvHL.CM.ScanTimeExceeds / 100.0).ToString("0.00");
            dgvScan.Rows[5].Cells[1].Value = (kvHL.CM.EndProcessingTime / 100.0).ToString("0.00");
            dgvScan.Rows[6].Cells[1].Value = (kvHL.CM.EndProcessingTimeSetting / 100.0).ToString("0.00");
            dgvScan.Rows[7].Cells[1].Value = (kvHL.CM.EndProcessingTimeExceeds / 100.0).ToString("0.00");

            // received text
            lblReceivedTextCount.Text = kvHL.CM.ReceivedTextCount.ToString();
            // The whole text box is replaced on every tick, so its scroll position is lost each
            // second.
            txtReceivedText.Text = kvHL.CM.ReceivedText;
            // sending text
            lblSendingTextCount.Text = kvHL.CM.SendingTextCount.ToString();
            txtSendText.Text = kvHL.CM.SendText;


            // Each of these writes into its grid by the fixed row numbers of the matching
            // initializer. SetChart comes last and adds one sample per call.
            RefreshPlcInfoCR();
            RefreshPlcInfo();
            RefreshLoggingCR();
            RefreshCTHCR();
            RefreshCTH();
            RefreshPositionCR();
            RefreshPosition();
            RefreshErrorLog();
            RefreshPowerOnLog();
            SetChart();
        }

        /// <summary>
        /// Row i of column 1 turns lime when the matching CR flag is true and returns to the
        /// control colour otherwise. The order of these writes follows the rows added in
        /// DgvPlcInfoCRInitialize.
        /// </summary>
        private void RefreshPlcInfoCR()
        {
            dgvPlcInfoCR.Rows[0].Cells[1].Style.BackColor = (kvHL.CR.ExternalOutputInhibited) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[1].Cells[1].Style.BackColor = (kvHL.CR.ExternalInputRefreshInhibited) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[2].Cells[1].Style.BackColor = (kvHL.CR.ExternalOutputInhibited_CaseOfBreak) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[3].Cells[1].Style.BackColor = (kvHL.CR.FixedScanningTime) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[4].Cells[1].Style.BackColor = (kvHL.CR.ScanningTimeSettings_CaseOfOverFlow) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[5].Cells[1].Style.BackColor = (kvHL.CR.SetInputTimeConstant) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[6].Cells[1].Style.BackColor = (kvHL.CR.BackupBatteryAbnormal) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[7].Cells[1].Style.BackColor = (kvHL.CR.ClearScanTime) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[8].Cells[1].Style.BackColor = (kvHL.CR.SetEndProcessingTime) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[9].Cells[1].Style.BackColor = (kvHL.CR.ForcedSwitchingVTMenu) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[10].Cells[1].Style.BackColor = (kvHL.CR.BatteryLessWorking) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[11].Cells[1].Style.BackColor = (kvHL.CR.ErrorLogClear) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[12].Cells[1].Style.BackColor = (kvHL.CR.AlarmLogClear) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[13].Cells[1].Style.BackColor = (kvHL.CR.ErrorLogMax) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[14].Cells[1].Style.BackColor = (kvHL.CR.AlarmLogMax) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[15].Cells[1].Style.BackColor = (kvHL.CR.RunSwitchStatus) ? Color.Lime : SystemColors.Control;
            // Rows 16 and 17 show the same Error and Alarm flags that colour the red and orange
            // lamps in RefreshCpuStatus.
            dgvPlcInfoCR.Rows[16].Cells[1].Style.BackColor = (kvHL.CR.Error) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[17].Cells[1].Style.BackColor = (kvHL.CR.Alarm) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[18].Cells[1].Style.BackColor = (kvHL.CR.PowerOnRecordClear) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[19].Cells[1].Style.BackColor = (kvHL.CR.PowerOffRecordClear) ? Color.Lime : SystemColors.Control;
            dgvPlcInfoCR.Rows[20].Cells[1].Style.BackColor = (kvHL.CR.ErrorClear) ? Color.Lime : SystemColors.Control;
        }

        /// <summary>
        /// Fills column 1 of dgvPlcInfo by fixed row index, following the 98 rows of
        /// DgvPlcInfoInitialize: plain values from the CM snapshot for rows 0 to 83 and text from
        /// CR flags for rows 84 to 97.
        /// </summary>
        private void RefreshPlcInfo()
        {
            // FMカレントバンクNo
            dgvPlcInfo.Rows[0].Cells[1].Value = kvHL.CM.FMCurrentBank.ToString();
            // INTR00000発生時のインプットキャプチャ
            dgvPlcInfo.Rows[1].Cells[1].Value = kvHL.CM.InputCapture[0].ToString();
            // Rows 2 to 4 take the remaining three input capture values, matching the indented INT
            // R00001 to R00003 rows.
            dgvPlcInfo.Rows[2].Cells[1].Value = kvHL.CM.InputCapture[1].ToString();
            dgvPlcInfo.Rows[3].Cells[1].Value = kvHL.CM.InputCapture[2].ToString();
            dgvPlcInfo.Rows[4].Cells[1].Value = kvHL.CM.InputCapture[3].ToString();
            // CPUユニットの全入力に一括設定を行う際の市町市数値を設定する
            dgvPlcInfo.Rows[5].Cells[1].Value = kvHL.CM.ConstantInputSetting.ToString();
            // センサ設定命令詳細
            dgvPlcInfo.Rows[6].Cells[1].Value = kvHL.CM.ExecutedNumberOfSensorSettingCommand.ToString();
            // ロギングバッファ空き容量
            for (int i = 0; i < 10; i++)
            {
                // Entry i goes to row 7 + i, so i = 9 writes the ID9 row at index 16.
                dgvPlcInfo.Rows[7 + i].Cells[1].Value = kvHL.CM.LogRingBufferFreeSpace[i].ToString();
            }
            // ロギングファイル保存カウンタ
            for (int i = 0; i < 10; i++)
            {
                // Entry i goes to row 17 + i, covering rows 17 to 26.
                dgvPlcInfo.Rows[17 + i].Cells[1].Value = kvHL.CM.LogFileSaveCounter[i].ToString();
            }
            // デジタルトリマ0上限値
            for(int i = 0;i < 8;i++)
            {
                // Eight trimmer limits, entry i to row 27 + i, covering rows 27 to 34.
                dgvPlcInfo.Rows[27 + i].Cells[1].Value = kvHL.CM.DigitalTrimmerUpperLimit[i].ToString();
            }

            // ユーザメッセージ1
            dgvPlcInfo.Rows[35].Cells[1].Value = kvHL.CM.AccessWindowUserMessage1.ToString();
            // ユーザメッセージ2
            dgvPlcInfo.Rows[36].Cells[1].Value = kvHL.CM.AccessWindowUserMessage2;
            // 操作禁止設定
            dgvPlcInfo.Rows[37].Cells[1].Value = kvHL.CM.AccessWindowDisabled.ToString();
            // ラダープロジェクト名
            dgvPlcInfo.Rows[38].Cells[1].Value = kvHL.CM.LDProjectName;
            // AW表示用プロジェクト名
            dgvPlcInfo.Rows[39].Cells[1].Value = kvHL.CM.AccessWindowDisplayProjectName;
            // Bluetooth識別名
            dgvPlcInfo.Rows[40].Cells[1].Value = kvHL.CM.BluetoothDeviceID;
            // AW初期画面設定有効
            dgvPlcInfo.Rows[41].Cells[1].Value = kvHL.CM.AWInitialEnable.ToString();
            // Rows 42 to 48 are the seven indented sub-settings of the initial screen, in the
            // order they were added.
            dgvPlcInfo.Rows[42].Cells[1].Value = kvHL.CM.AWInitialDeviceType.ToString();
            dgvPlcInfo.Rows[43].Cells[1].Value = kvHL.CM.AWInitialMenuID.ToString();
            dgvPlcInfo.Rows[44].Cells[1].Value = kvHL.CM.AWInitialDeviceNo.ToString();
            dgvPlcInfo.Rows[45].Cells[1].Value = kvHL.CM.AWInitialDisplayFormat.ToString();
            dgvPlcInfo.Rows[46].Cells[1].Value = kvHL.CM.AWInitialDeviceName.ToString();
            dgvPlcInfo.Rows[47].Cells[1].Value = kvHL.CM.AWInitialKeyLock.ToString();
            dgvPlcInfo.Rows[48].Cells[1].Value = kvHL.CM.AWInitialLanguage.ToString();
            // パワーオン時の オートローディングのフォルダ番号
            dgvPlcInfo.Rows[49].Cells[1].Value = kvHL.CM.AutomaticLoadingFolderNoPowerOnRequest.ToString();
            // Row 50 holds the completed power-on value and rows 51 and 52 the RUN-time request
            // and completion values.
            dgvPlcInfo.Rows[50].Cells[1].Value = kvHL.CM.AutomaticLoadingFolderNoPowerOnCompleted.ToString();
            // RUN時の オートローディングのフォルダ番号
            dgvPlcInfo.Rows[51].Cells[1].Value = kvHL.CM.AutomaticLoadingFolderNoRunRequest.ToString();
            dgvPlcInfo.Rows[52].Cells[1].Value = kvHL.CM.AutomaticLoadingFolderNoRunCompleted.ToString();
            //.メモリカード命令用エラーコード/        
            dgvPlcInfo.Rows[53].Cells[1].Value = kvHL.CM.MemoryCardErrorCode.ToString();
            // Rows 54 to 58 are the five indented memory card rows under the error code.
            dgvPlcInfo.Rows[54].Cells[1].Value = kvHL.CM.MemoryCardErrorPowerOff.ToString();
            dgvPlcInfo.Rows[55].Cells[1].Value = kvHL.CM.MemoryCardRetryCount.ToString();
            dgvPlcInfo.Rows[56].Cells[1].Value = kvHL.CM.MemoryCardVerifyErrorCount.ToString();
            dgvPlcInfo.Rows[57].Cells[1].Value = kvHL.CM.MemoryCardTimeoutCount.ToString();
            dgvPlcInfo.Rows[58].Cells[1].Value = kvHL.CM.MemoryCardResetDelay.ToString();
            // 割込回数履歴"/
            for (int i = 0; i < 17; i++)
            {
                // Seventeen counts, entry i to row 59 + i, running from INT0 at row 59 to the
                // fixed-cycle module at row 75.
                dgvPlcInfo.Rows[59 + i].Cells[1].Value = kvHL.CM.InterruptCount[i].ToString();
            }

            // 最新重度エラー情報
            dgvPlcInfo.Rows[76].Cells[1].Value = kvHL.CM.LastestErrorDT.ToString("yyyy/MM/dd HH:mm:ss");
            // Rows 77 to 79 hold the number, the detail count and the details of the latest severe
            // error.
            dgvPlcInfo.Rows[77].Cells[1].Value = kvHL.CM.LastestErrorNo.ToString();
            dgvPlcInfo.Rows[78].Cells[1].Value = kvHL.CM.LastestErrorInfoCount.ToString();
            // string.Join puts the detail values in one cell separated by commas, so the values 3,
            // 0 and 12 show as "3,0,12".
            dgvPlcInfo.Rows[79].Cells[1].Value = string.Join(",", kvHL.CM.LastestErrorInfo);
            // 最新軽度エラー情報"
            dgvPlcInfo.Rows[80].Cells[1].Value = kvHL.CM.LastestAlarmDT.ToString("yyyy/MM/dd HH:mm:ss");
            // Rows 81 to 83 repeat the same layout for the latest minor error.
            dgvPlcInfo.Rows[81].Cells[1].Value = kvHL.CM.LastestAlarmNo.ToString();
            dgvPlcInfo.Rows[82].Cells[1].Value = kvHL.CM.LastestAlarmInfoCount.ToString();
            dgvPlcInfo.Rows[83].Cells[1].Value = string.Join(",", kvHL.CM.LastestAlarmInfo);
            // 割込み極性
            for (int i = 0; i < 10; i++)
            {
                // Values 0 and 1 both show as rising edge, 2 as falling edge and 3 as both edges.
                // Any other value leaves the cell unchanged, so it keeps the text of an earlier
                // tick or stays empty.
                if(kvHL.CR.InterruptPolarity[i] == 0 || kvHL.CR.InterruptPolarity[i] == 1)
                {
                    dgvPlcInfo.Rows[84 + i].Cells[1].Value = "立上り";
                }else if (kvHL.CR.InterruptPolarity[i] == 2)
                {
                    dgvPlcInfo.Rows[84 + i].Cells[1].Value = "立下り";
                }else if (kvHL.CR.InterruptPolarity[i] == 3)
                {
                    dgvPlcInfo.Rows[84 + i].Cells[1].Value = "両方";
                }
            }


            // DASC FACS命令時にゼロサプレス
            dgvPlcInfo.Rows[94].Cells[1].Value = (kvHL.CR.ZeroSuppressionDASCCommand) ? "する" : "しない";
            // DASC FASC命令時に+符号を省略
            dgvPlcInfo.Rows[95].Cells[1].Value = (kvHL.CR.SignPlusNotUsed) ? "する" : "しない";
            // AWユーザメッセージ表示1
            dgvPlcInfo.Rows[96].Cells[1].Value = (kvHL.CR.UserMessageDisplay1) ? "表示する" : "表示しない";
            // AWユーザメッセージ表示2
            dgvPlcInfo.Rows[97].Cells[1].Value = (kvHL.CR.UserMessageDisplay2) ? "表示する" : "表示しない";
        }

        /// <summary>
        /// Colours a 12-by-11 block of cells. Logging entry i fills column i + 1 for i from 0 to 9,
        /// and the real-time chart monitor fills column 11, headed ID10. Each flag turns its cell
        /// lime when true.
        /// </summary>
        private void RefreshLoggingCR()
        {
            for(int i = 0; i < 10; i++)
            {
                // Each row stands for one flag field, in the order of the row labels added by
                // DgvLoggingCRInitialize.
                dgvLoggingCR.Rows[0].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].TracingExecution) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[1].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].TracingOperation) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[2].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].TracingFileWriteResult) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[3].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].Alarm_BufferUnder50Percent) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[4].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].RecordBufferOverflow) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[5].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].TracingWriteRUN) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[6].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].TracingError) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[7].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].MemoryCardCapacityOverError) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[8].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].DeviceTriggerSettingError) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[9].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].TracingFileSaveTriggerMonitor) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[10].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].TracingDataCaptureComplete) ? Color.Lime : SystemColors.Control;
                dgvLoggingCR.Rows[11].Cells[i + 1].Style.BackColor = (kvHL.CR.Logging[i].TraceWriteSetting) ? Color.Lime : SystemColors.Control;
            }

            // リアルタイムチャート モニタ
            dgvLoggingCR.Rows[0].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.TracingExecution) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[1].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.TracingOperation) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[2].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.TracingFileWriteResult) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[3].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.Alarm_BufferUnder50Percent) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[4].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.RecordBufferOverflow) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[5].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.TracingWriteRUN) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[6].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.TracingError) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[7].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.MemoryCardCapacityOverError) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[8].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.DeviceTriggerSettingError) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[9].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.TracingFileSaveTriggerMonitor) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[10].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.TracingDataCaptureComplete) ? Color.Lime : SystemColors.Control;
            dgvLoggingCR.Rows[11].Cells[11].Style.BackColor = (kvHL.CR.RealTimeChartMonitor.TraceWriteSetting) ? Color.Lime : SystemColors.Control;
        }

        private void RefreshCTHCR()
        {
            // Row0 は色付け
            // Row[0..5]:CTH0  Row[6..11]:CTH1  
            dgvCTHCR.Rows[1].Cells[1].Style.BackColor = (kvHL.CR.CTH[0].CTC[0].AutomaticResetCTH) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[2].Cells[1].Style.BackColor = (kvHL.CR.CTH[0].CTC[0].InhibitedOutput) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[3].Cells[1].Style.BackColor = (kvHL.CR.CTH[0].CTC[0].MatchOutputOff) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[4].Cells[1].Style.BackColor = (kvHL.CR.CTH[0].CTC[0].MatchOutputOn) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[5].Cells[1].Style.BackColor = (kvHL.CR.CTH[0].CTC[0].ReverseOutput) ? Color.Lime : SystemColors.Control;

            // Column 2 takes the second channel of the first counter, rows 1 to 5.
            dgvCTHCR.Rows[1].Cells[2].Style.BackColor = (kvHL.CR.CTH[0].CTC[1].AutomaticResetCTH) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[2].Cells[2].Style.BackColor = (kvHL.CR.CTH[0].CTC[1].InhibitedOutput) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[3].Cells[2].Style.BackColor = (kvHL.CR.CTH[0].CTC[1].MatchOutputOff) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[4].Cells[2].Style.BackColor = (kvHL.CR.CTH[0].CTC[1].MatchOutputOn) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[5].Cells[2].Style.BackColor = (kvHL.CR.CTH[0].CTC[1].ReverseOutput) ? Color.Lime : SystemColors.Control;

            // Rows 7 to 11 belong to the second counter, skipping the shaded sub-header at row 6.
            dgvCTHCR.Rows[7].Cells[1].Style.BackColor = (kvHL.CR.CTH[1].CTC[0].AutomaticResetCTH) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[8].Cells[1].Style.BackColor = (kvHL.CR.CTH[1].CTC[0].InhibitedOutput) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[9].Cells[1].Style.BackColor = (kvHL.CR.CTH[1].CTC[0].MatchOutputOff) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[10].Cells[1].Style.BackColor = (kvHL.CR.CTH[1].CTC[0].MatchOutputOn) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[11].Cells[1].Style.BackColor = (kvHL.CR.CTH[1].CTC[0].ReverseOutput) ? Color.Lime : SystemColors.Control;

            dgvCTHCR.Rows[7].Cells[2].Style.BackColor = (kvHL.CR.CTH[1].CTC[1].AutomaticResetCTH) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[8].Cells[2].Style.BackColor = (kvHL.CR.CTH[1].CTC[1].InhibitedOutput) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[9].Cells[2].Style.BackColor = (kvHL.CR.CTH[1].CTC[1].MatchOutputOff) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[10].Cells[2].Style.BackColor = (kvHL.CR.CTH[1].CTC[1].MatchOutputOn) ? Color.Lime : SystemColors.Control;
            dgvCTHCR.Rows[11].Cells[2].Style.BackColor = (kvHL.CR.CTH[1].CTC[1].ReverseOutput) ? Color.Lime : SystemColors.Control;
        }

        /// <summary>
        /// Fills both counter columns of dgvCTH: column 1 from index 0 and column 2 from index 1.
        /// Rows 0 to 9 show memory values as numbers, and rows 10 to 23 turn CR fields into words.
        /// </summary>
        private void RefreshCTH()
        {
            // Frequency (Hz)
            dgvCTH.Rows[0].Cells[1].Value = kvHL.CM.CTHMemory[0].Frequency.ToString();
            dgvCTH.Rows[0].Cells[2].Value = kvHL.CM.CTHMemory[1].Frequency.ToString();

            // Pulses
            dgvCTH.Rows[1].Cells[1].Value = kvHL.CM.CTHMemory[0].Pulse.ToString();
            dgvCTH.Rows[1].Cells[2].Value = kvHL.CM.CTHMemory[1].Pulse.ToString();

            // Scan count
            dgvCTH.Rows[2].Cells[1].Value = kvHL.CM.CTHMemory[0].ScanCount.ToString();
            dgvCTH.Rows[2].Cells[2].Value = kvHL.CM.CTHMemory[1].ScanCount.ToString();

            // Pulse output frequency
            dgvCTH.Rows[3].Cells[1].Value = kvHL.CM.CTHMemory[0].FrequencySetting.ToString();
            dgvCTH.Rows[3].Cells[2].Value = kvHL.CM.CTHMemory[1].FrequencySetting.ToString();

            // Pulse output duty ratio (%)
            dgvCTH.Rows[4].Cells[1].Value = kvHL.CM.CTHMemory[0].DutyRatio.ToString();
            dgvCTH.Rows[4].Cells[2].Value = kvHL.CM.CTHMemory[1].DutyRatio.ToString();

            // Direction change detection constant
            dgvCTH.Rows[5].Cells[1].Value = kvHL.CM.CTHMemory[0].ChangeDirectionDetectionConstant.ToString();
            dgvCTH.Rows[5].Cells[2].Value = kvHL.CM.CTHMemory[1].ChangeDirectionDetectionConstant.ToString();

            // Ring counter lower limit value
            dgvCTH.Rows[6].Cells[1].Value = kvHL.CM.CTHMemory[0].LowerLimit.ToString();
            dgvCTH.Rows[6].Cells[2].Value = kvHL.CM.CTHMemory[1].LowerLimit.ToString();

            // Ring counter upper limit value
            dgvCTH.Rows[7].Cells[1].Value = kvHL.CM.CTHMemory[0].UpperLimit.ToString();
            dgvCTH.Rows[7].Cells[2].Value = kvHL.CM.CTHMemory[1].UpperLimit.ToString();

            // Preset value
            dgvCTH.Rows[8].Cells[1].Value = kvHL.CM.CTHMemory[0].PresetValue.ToString();
            dgvCTH.Rows[8].Cells[2].Value = kvHL.CM.CTHMemory[1].PresetValue.ToString();

            // Polarity setting self-reset
            dgvCTH.Rows[9].Cells[1].Value = kvHL.CM.CTHMemory[0].ResetSetting.ToString();
            dgvCTH.Rows[9].Cells[2].Value = kvHL.CM.CTHMemory[1].ResetSetting.ToString();

            // One two-entry buffer is shared by the three mapping loops below. Each loop
            // overwrites both entries before they are written, so no text carries over from one
            // row to the next.
            string[] cellText = new string[2];
            for(int i = 0; i < 2; i++)
            {
                // Input modes 0 to 5 map to six fixed texts, and any other value shows "--".
                if (kvHL.CR.CTH[i].InputModeCTH == 0)
                {
                    cellText[i] = "単層方向無し";
                }else if(kvHL.CR.CTH[i].InputModeCTH == 1)
                {
                    cellText[i] = "単層方向あり";
                }else if(kvHL.CR.CTH[i].InputModeCTH == 2)
                {
                    cellText[i] = "１逓倍";
                }else if(kvHL.CR.CTH[i].InputModeCTH == 3)
                {
                    cellText[i] = "２逓倍";
                }else if(kvHL.CR.CTH[i].InputModeCTH == 4)
                {
                    cellText[i] = "４逓倍";
                }else if(kvHL.CR.CTH[i].InputModeCTH == 5)
                {
                    cellText[i] = "２パルス";
                }else
                {
                    cellText[i] = "--";
                }
            }
            dgvCTH.Rows[10].Cells[1].Value = cellText[0];
            dgvCTH.Rows[10].Cells[2].Value = cellText[1];

            // 外部信号プリセット
            for (int i = 0; i < 2; i++)
            {
                // Values 0 to 3 map to unused, rising, falling and level, and any other value
                // shows "--".
                if (kvHL.CR.CTH[i].ExternalSignalPreset == 0)
                {
                    cellText[i] = "未使用";
                }
                else if (kvHL.CR.CTH[i].ExternalSignalPreset == 1)
                {
                    cellText[i] = "立上り";
                }
                else if (kvHL.CR.CTH[i].ExternalSignalPreset == 2)
                {
                    cellText[i] = "立下り";
                }
                else if (kvHL.CR.CTH[i].ExternalSignalPreset == 3)
                {
                    cellText[i] = "レベル";
                }
                else
                {
                    cellText[i] = "--";
                }
            }
            dgvCTH.Rows[11].Cells[1].Value = cellText[0];
            dgvCTH.Rows[11].Cells[2].Value = cellText[1];


            // カウント方式
            dgvCTH.Rows[12].Cells[1].Value = (kvHL.CR.CTH[0].SelectCounterCode) ? "リング" : "リニア";
            dgvCTH.Rows[12].Cells[2].Value = (kvHL.CR.CTH[1].SelectCounterCode) ? "リング" : "リニア";

            // オーバーアンダーフロー検出
            dgvCTH.Rows[13].Cells[1].Value = (kvHL.CR.CTH[0].TestOverflow) ? "検出" : "未検出";
            dgvCTH.Rows[13].Cells[2].Value = (kvHL.CR.CTH[1].TestOverflow) ? "検出" : "未検出";

            // プリセット禁止
            dgvCTH.Rows[14].Cells[1].Value = (kvHL.CR.CTH[0].InhibitedPreset) ? "する" : "しない";
            dgvCTH.Rows[14].Cells[2].Value = (kvHL.CR.CTH[1].InhibitedPreset) ? "する" : "しない";

            // 内部イネーブルリレー
            dgvCTH.Rows[15].Cells[1].Value = (kvHL.CR.CTH[0].InternalStartupRelay) ? "許可" : "禁止";
            dgvCTH.Rows[15].Cells[2].Value = (kvHL.CR.CTH[1].InternalStartupRelay) ? "許可" : "禁止";

            // 変化方向
            dgvCTH.Rows[16].Cells[1].Value = (kvHL.CR.CTH[0].ChangingDirection) ? "減算" : "加算";
            dgvCTH.Rows[16].Cells[2].Value = (kvHL.CR.CTH[1].ChangingDirection) ? "減算" : "加算";

            // 周波数カウンタ
            // 動作開始
            dgvCTH.Rows[17].Cells[1].Value = (kvHL.CR.CTH[0].Frequency_ExternalOutputDisabled) ? "する" : "しない";
            dgvCTH.Rows[17].Cells[2].Value = (kvHL.CR.CTH[1].Frequency_ExternalOutputDisabled) ? "する" : "しない";

            for (int i = 0; i < 2; i++)
            {
                // Values 0 to 3 map to four input texts. Any other value shows "しない" rather than
                // "--".
                if (kvHL.CR.CTH[i].Frequency_SetupInputSorce == 0)
                {
                    cellText[i] = "単相方向なし";
                }
                else if (kvHL.CR.CTH[i].Frequency_SetupInputSorce == 1)
                {
                    cellText[i] = "単相方向あり";
                }
                else if (kvHL.CR.CTH[i].Frequency_SetupInputSorce == 2)
                {
                    cellText[i] = "2相1逓倍";
                }
                else if (kvHL.CR.CTH[i].Frequency_SetupInputSorce == 3)
                {
                    cellText[i] = "2パルス";
                }
                else
                {
                    cellText[i] = "しない";
                }
            }
            // 入力設定
            dgvCTH.Rows[18].Cells[1].Value = cellText[0];
            dgvCTH.Rows[18].Cells[2].Value = cellText[1];
            // 単位
            dgvCTH.Rows[19].Cells[1].Value = (kvHL.CR.CTH[0].Frequency_HzRpmSwitching) ? "rpm" : "Hz" ;
            dgvCTH.Rows[19].Cells[2].Value = (kvHL.CR.CTH[1].Frequency_HzRpmSwitching) ? "rpm" : "Hz";
            // 1回転で回転速度更新
            dgvCTH.Rows[20].Cells[1].Value = (kvHL.CR.CTH[0].Frequency_UseUpdateRotationSpeed) ? "する" : "しない";
            dgvCTH.Rows[20].Cells[2].Value = (kvHL.CR.CTH[1].Frequency_UseUpdateRotationSpeed) ? "する" : "しない";

            // コンパレータ一致出力
            dgvCTH.Rows[21].Cells[1].Value = (kvHL.CR.CTH[0].ComparatorMatchingOutputRelaySwitch) ? "R504" : "R500";
            dgvCTH.Rows[21].Cells[2].Value = (kvHL.CR.CTH[1].ComparatorMatchingOutputRelaySwitch) ? "R505" : "R501";

            // 指定周波数パルス出力
            dgvCTH.Rows[22].Cells[1].Value = (kvHL.CR.CTH[0].DisignateFrequencyOutput) ? "する" : "しない";
            dgvCTH.Rows[22].Cells[2].Value = (kvHL.CR.CTH[1].DisignateFrequencyOutput) ? "する" : "しない";

            // 指定周波数パルス出力エラー
            dgvCTH.Rows[23].Cells[1].Value = (kvHL.CR.CTH[0].FrequencyPulseOutputError) ? "TRUE" : "FALSE";
            dgvCTH.Rows[23].Cells[2].Value = (kvHL.CR.CTH[1].FrequencyPulseOutputError) ? "TRUE" : "FALSE";
        }

        /// <summary>
        /// For each of the two axes, colours its column (axis 0 in column 1, axis 1 in column 2)
        /// for the 14 CR flags, lime when true.
        /// </summary>
        private void RefreshPositionCR()
        {
            for(int i = 0; i < 2; i++)
            {
                dgvPositionCR.Rows[0].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].LimitSwitchCW) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[1].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].LimitSwitchCCW) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[2].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].OriginSensorInput) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[3].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].StopSensorInput) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[4].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].OriginReturnInProgress) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[5].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].OriginReturnComplete) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[6].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].PositioningComplete) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[7].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].Error) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[8].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].Warning) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[9].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].PulseOutputInProgress) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[10].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].DriverOperationStart) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[11].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].CurrentValueChangeRequest) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[12].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].OperationSpeedChangeRequest) ? Color.Lime : SystemColors.Control;
                dgvPositionCR.Rows[13].Cells[1 + i].Style.BackColor = (kvHL.CR.Axis[i].Comparator2Consistency) ? Color.Lime : SystemColors.Control;
            }
        }

        /// <summary>
        /// Writes rows 1 to 20 for both axes, then the 32 positioning points into column 1 only,
        /// which matches the greyed third column set by DgvPositionInitialize.
        /// </summary>
        private void RefreshPosition()
        {
            for(int i = 0; i < 2; i++)
            {
                // Axis i fills cell 1 + i, so the X-axis values land under the X header in row 0
                // and the Y-axis values under the Y header.
                dgvPosition.Rows[1].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].IOSetting.ToString();
                dgvPosition.Rows[2].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].SensorEnable.ToString();
                dgvPosition.Rows[3].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].Comparator0.ToString();
                dgvPosition.Rows[4].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].Comparator1.ToString();
                dgvPosition.Rows[5].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].OriginStartSpeed.ToString();
                dgvPosition.Rows[6].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].ZeroReturnAccDeceSpeed.ToString();
                dgvPosition.Rows[7].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].OriginReturnSpeed.ToString();
                dgvPosition.Rows[8].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].JogStartSpeed.ToString();
                dgvPosition.Rows[9].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].JogAccDeceSpeed.ToString();
                dgvPosition.Rows[10].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].JogSpeed.ToString();
                dgvPosition.Rows[11].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].SettingPosition.ToString();
                dgvPosition.Rows[12].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].SettingSpeed.ToString();
                dgvPosition.Rows[13].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].OriginReturnDetail.ToString();
                dgvPosition.Rows[14].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].MCode.ToString();
                dgvPosition.Rows[15].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].CurrentPosition.ToString();
                dgvPosition.Rows[16].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].CurrentSpeed.ToString();
                dgvPosition.Rows[17].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].ErrorCode.ToString();
                dgvPosition.Rows[18].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].SpecifyPointNo.ToString();
                dgvPosition.Rows[19].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].HomePosition.ToString();
                dgvPosition.Rows[20].Cells[1 + i].Value = kvHL.CM.AxisMemory[i].Comparator2.ToString();
            }
            // Point i occupies rows 22 + 6i to 27 + 6i; point 2, for example, fills rows 34 to 39.
            for(int i = 0; i < 32; i++)
            {
                dgvPosition.Rows[22 + i * 6].Cells[1].Value = kvHL.CM.PositioningParameter[i].Target.ToString();
                dgvPosition.Rows[23 + i * 6].Cells[1].Value = kvHL.CM.PositioningParameter[i].StartSpeed.ToString();
                dgvPosition.Rows[24 + i * 6].Cells[1].Value = kvHL.CM.PositioningParameter[i].AccDeceTime.ToString();
                dgvPosition.Rows[25 + i * 6].Cells[1].Value = kvHL.CM.PositioningParameter[i].Speed.ToString();
                dgvPosition.Rows[26 + i * 6].Cells[1].Value = kvHL.CM.PositioningParameter[i].Mode.ToString();
                dgvPosition.Rows[27 + i * 6].Cells[1].Value = kvHL.CM.PositioningParameter[i].StopSensor.ToString();
            }
        }

        /// <summary>
        /// Copies all 20 error entries into rows 0 to 19 with the date in column 0 and the error
        /// number in column 1. The entries appear in the order of the array, without sorting.
        /// </summary>
        private void RefreshErrorLog()
        {
            for(int i = 0; i < 20; i++)
            {
                dgvErrorLog.Rows[i].Cells[0].Value = kvHL.CM.ErrorLog[i].dt.ToString("yyyy/MM/dd HH:mm:ss");
                dgvErrorLog.Rows[i].Cells[1].Value = kvHL.CM.ErrorLog[i].ErrorNo.ToString();                
            }
        }

        /// <summary>
        /// Merges the 20 power-on and 20 power-off timestamps into the 40 rows like the merge step
        /// of a merge sort. Two running indexes track how many entries of each list have been used
        /// so far.
        /// </summary>
        private void RefreshPowerOnLog()
        {
            int onLogCount = 0;
            int offLogCount = 0;

            // After row i, the two indexes always add up to i + 1, so after 40 rows both lists are
            // fully used.
            for(int i = 0; i < 40; i++)
            {
                // The later timestamp goes first, so the merged rows stay in descending time
                // order. Once one history has run out, the other fills the remaining rows.
                if(onLogCount < 20 && (offLogCount == 20 || kvHL.CM.PowerOnLog[onLogCount] > kvHL.CM.PowerOffLog[offLogCount]))
                {
                    dgvPowerOnLog.Rows[i].Cells[0].Value = kvHL.CM.PowerOnLog[onLogCount].ToString("yyyy/MM/dd HH:mm:ss");
                    dgvPowerOnLog.Rows[i].Cells[1].Value = "● ON";
                    // The index reaches 20 once all 20 entries have been written, which marks the
                    // history as run out.
                    onLogCount++;
                }else if(offLogCount < 20 && (onLogCount == 20 || kvHL.CM.PowerOnLog[onLogCount] < kvHL.CM.PowerOffLog[offLogCount]))
                {
                    // An OFF entry is taken when the ON list is used up or when the OFF timestamp
                    // is the later one. Short-circuit evaluation keeps index 20 of the used-up
                    // list from being read.
                    dgvPowerOnLog.Rows[i].Cells[0].Value = kvHL.CM.PowerOffLog[offLogCount].ToString("yyyy/MM/dd HH:mm:ss");
                    dgvPowerOnLog.Rows[i].Cells[1].Value = "〇 OFF";
                    offLogCount++;
                }else
                {
                    // This branch runs only when both indexes are below 20 and the two current
                    // timestamps are equal. The list with the higher index is taken, and with
                    // equal indexes the OFF entry wins; rows written here say ON or OFF without
                    // the circle mark.
                    if(onLogCount > offLogCount)
                    {
                        dgvPowerOnLog.Rows[i].Cells[0].Value = kvHL.CM.PowerOnLog[onLogCount].ToString("yyyy/MM/dd HH:mm:ss");
                        dgvPowerOnLog.Rows[i].Cells[1].Value = "ON";
                        onLogCount++;
                    }else
                    {
                        dgvPowerOnLog.Rows[i].Cells[0].Value = kvHL.CM.PowerOffLog[offLogCount].ToString("yyyy/MM/dd HH:mm:ss");
                        dgvPowerOnLog.Rows[i].Cells[1].Value = "OFF";
                        offLogCount++;
                    }
                }
            }

        }
        #endregion

        #region chart
        /// <summary>
        /// Adds the scaled current scan time to the history, drops the oldest samples, sets the
        /// Y-axis top from the scaled maximum, and redraws the whole line from the queue.
        /// </summary>
        private void SetChart()
        {
            double cycleTimeValue = kvHL.CM.ScanTime / 100.0;
            double cycleTimeMax = kvHL.CM.ScanTimeMax / 100.0;
            // Uses the same raw scan value and the same division by 100 as the average label in
            // RefreshCpuStatus.
            aveHistory.Enqueue(cycleTimeValue);
            // 履歴オーバーしたら削除
            while( aveHistory.Count > MAX_HISTORY)
            {
                // A while loop rather than a single dequeue, because the queue can hold far more
                // than MAX_HISTORY after btnConnect_Click pads it; one call then removes all the
                // excess.
                aveHistory.Dequeue();
            }


            // The truncated maximum plus one keeps the peak below the top of the chart: a raw
            // maximum of 457 gives 4.57, truncated to 4, so the top becomes 5. The minimum is left
            // to the chart.
            int maxScanTime = (int)cycleTimeMax + 1;
            chart1.ChartAreas[0].AxisY.Maximum = maxScanTime;

            // All points are cleared and added again on each call, in queue order from oldest to
            // newest, each with X = 0 and the sample as Y.
            chart1.Series[0].Points.Clear();
            foreach(var scanTime in aveHistory)
            {
                chart1.Series[0].Points.Add(new DataPoint(0, scanTime));
            }

            

        }
        /// <summary>
        /// Sets the chart's look once at load and fills the history with zeros, so the first
        /// SetChart has a full window to scroll through.
        /// </summary>
        private void ClearChart()
        {
            chart1.BackColor = Color.White;
            chart1.ChartAreas[0].BackColor = Color.Transparent;
            // Turning Auto off makes the chart use the four values below, which are percentages of
            // the chart area: 90 wide, 80 high, offset 8 from the left and 5 from the top.
            chart1.ChartAreas[0].InnerPlotPosition.Auto = false;
            chart1.ChartAreas[0].InnerPlotPosition.Width = 90;
            chart1.ChartAreas[0].InnerPlotPosition.Height = 80;
            chart1.ChartAreas[0].InnerPlotPosition.X = 8;
            chart1.ChartAreas[0].InnerPlotPosition.Y = 5;

            // Shared axis style: label font capped at size 6, black labels and no grid lines. It
            // is applied to both axes below.
            Action<Axis> setAxis = (Axis axisInfo) =>
            {
                axisInfo.LabelAutoFitMaxFontSize = 6;
                axisInfo.LabelStyle.ForeColor = Color.Black;
                axisInfo.MajorGrid.Enabled = false;
                axisInfo.MinorGrid.Enabled = false;
            };
            // X軸,y軸の表示設定
            setAxis(chart1.ChartAreas[0].AxisY);
            setAxis(chart1.ChartAreas[0].AxisX);
            chart1.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            // A starting top of 10 for the flat zero line; SetChart replaces it on every tick.
            chart1.ChartAreas[0].AxisY.Maximum = 10;

            // 補間をしない話
            chart1.AntiAliasing = AntiAliasingStyles.None;

            // Replaces the Line type set on the form with FastLine, which draws a single-colour
            // line and suits a series that is rebuilt every second.
            chart1.Series[0].ChartType = SeriesChartType.FastLine;
            chart1.Series[0].Color = Color.Blue;
            chart1.Series[0].IsVisibleInLegend = false;
            chart1.Series[0].IsValueShownAsLabel = false;
            // The <= test stops only once the count passes MAX_HISTORY, so an empty queue ends
            // with 121 zeros; the first SetChart trims it back to 120.
            while( aveHistory.Count <= MAX_HISTORY)
            {
                aveHistory.Enqueue(0);
            }
        }

        /// <summary>
        /// Plots the current history without adding a sample, so calling it does not move the
        /// trend. Load uses it once to draw the zero line from ClearChart.
        /// </summary>
        private void ShowChart()
        {
            chart1.Series[0].Points.Clear();
            foreach (var scanTime in aveHistory)
            {
                chart1.Series[0].Points.Add(new DataPoint(0, scanTime));
            }
        }
        #endregion
    }
}
