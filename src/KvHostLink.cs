/*
 * Talks to a controller over a line-based ASCII command protocol on port 8501, by TCP or UDP, and
 * turns its replies into strings, dates and the fields of the CR and CM objects. Connect picks the
 * transport and opens one client. Every command then passes through SendCommand, which clears the
 * shared message log and hands the bytes to TcpSend or UdpSend. Both senders log the raw bytes in
 * hex and raise KvHostLinkException when a reply is exactly a two-letter error code plus CR LF.
 * The read helpers build command text, and Clock, RefreshCR and RefreshCM split the
 * space-separated word values of Reads replies by fixed index.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.IO;

namespace KVStat
{
    /// <summary>
    /// Holds at most one open client at a time. The CR and CM objects keep the values decoded by
    /// the last RefreshCR or RefreshCM call until a later call overwrites them. Connect must run
    /// before any command method, since those use the client it created.
    /// </summary>
    class KvHostLink : IDisposable
    {
        /// <summary>
        /// Created only by Connect when TcpConnect is true. Close closes it but leaves the
        /// reference set.
        /// </summary>
        private TcpClient tcp;              // TcpClient クラス
        /// <summary>
        /// Created only by Connect for UDP. Its Connect call fixes the remote end, so the Send in
        /// UdpSend needs no address.
        /// </summary>
        private UdpClient udp;              // UdpClient クラス
        /// <summary>
        /// Stream of tcp, set only after a TCP connect finishes within the timeout. TcpSend writes
        /// commands to it and reads replies from it.
        /// </summary>
        private NetworkStream ns;           // ネットワークストリーム
        private static byte sid = 0;        // sID は 0 固有
        /// <summary>
        /// Set by Connect and read by SendCommand to choose TcpSend or UdpSend. Before any Connect
        /// it is false, so a command would take the UDP path.
        /// </summary>
        public bool useTcp;                 // 通信はTcp:true, Udp:falseで使用

        /// <summary>
        /// 直近の通信内容
        /// </summary>
        public string MessageLog
        {
            // Holds only the latest exchange, because SendCommand clears the builder before each
            // send. After RefreshCM it therefore shows just the final Reads call.
            get { return sbMes.ToString(); }
        }

        /// <summary>
        /// The same port serves both the TCP and the UDP client.
        /// </summary>
        private int TargetPort = 8501;      // Target Port は 8501で固定
        /// <summary>
        /// Filled by RefreshCR, which replaces its sub-objects on each call.
        /// </summary>
        public sCR CR = new sCR();          // 制御情報一括読み出し プレフィックス:CR 208ワード
        /// <summary>
        /// Filled by RefreshCM, which overwrites its members on each call.
        /// </summary>
        public sCM CM = new sCM();          // 基本情報一括読み出し プレフィックス:CM 1200ワード
        /// <summary>
        /// Gets one line per direction in BitConverter hex form; for example, bytes 0x52 and 0x44
        /// are logged as "52-44".
        /// </summary>
        private StringBuilder sbMes = new StringBuilder();    // 通信内容介助


        public KvHostLink()
        { }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~KvHostLink()
        {
  
        }

        /// <summary>
        /// Implemented explicitly, so this runs through an IDisposable reference or a using block,
        /// not as a plain instance call.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Close closes whichever client was opened, UDP or TCP, whether or not the peer is
            // still there.
            Close();
        }

        /// <summary>
        /// HostLinkProtocolから受信したレスポンスコードに対応する例外テキストを生成して返す
        /// </summary>
        /// <param name="ErrResponce"></param>
        /// <returns></returns>
        private string KvHostLinkExceptionMessage(string ErrResponce)
        {
            // Both senders call this only after matching one of the six codes below, so one branch
            // always adds text. Any other code would yield the prefix alone.
            string strMessage = "KvHostLinkResponceCode=";
            if (ErrResponce == "E0")
                strMessage += "E0: デバイス番号異常";
            else if (ErrResponce == "E1")
                strMessage += "E1: コマンド異常";
            else if (ErrResponce == "E2")
                strMessage += "E2: プログラム未登録";
            else if (ErrResponce == "E4")
                strMessage += "E4: 書込み禁止";
            else if (ErrResponce == "E5")
                strMessage += "E5: 本体エラー";
            else if (ErrResponce == "E6")
                strMessage += "E6: コメントなし";
            return strMessage;
        }

        /// <summary>
        /// KVシリーズの指定したIPで接続する TCP/UDPの指定もする
        /// UDPはコネクションレス、TCPなら1秒のタイムアウトを設定する
        /// </summary>
        /// <param name="TargetIp">接続先のIPアドレス</param>
        /// <param name="TcpConnect">TCPで接続するならtrue UDPならfalse</param>
        public void Connect(string TargetIp, bool TcpConnect = false)
        {
            // Stored before the attempt, so even after a failed TCP connect SendCommand still
            // takes the TCP path.
            useTcp = TcpConnect;
            if (useTcp)
            {
                // A connect that fails quickly, for example a refused one, faults the task. Wait
                // then rethrows the failure as an AggregateException instead of returning false.
                tcp = new TcpClient();
                // ConnectAsync is waited for at most 1000 ms. A late connect closes the TcpClient,
                // which ends the attempt.
                if (!tcp.ConnectAsync(TargetIp, TargetPort).Wait(1000))  // 1000ms=1sec
                {        
                    tcp.Close();
                    // 10060 is the socket error code for a timeout, the same one a UDP receive
                    // timeout raises, so callers see one error for both transports.
                    throw (new SocketException(10060));             // Connection timed out
                }
                else
                {
                    ns = tcp.GetStream();   // 通信用のストリームを取得する
                    // With these limits a blocked Read or Write on the stream throws an
                    // IOException after one second instead of waiting forever.
                    ns.ReadTimeout = 1000;  // Timeout 1秒
                    ns.WriteTimeout = 1000; // Timeout 1秒
                }
            }
            else
            {
                udp = new UdpClient();      // UDP通信の生成
                // When no reply arrives within 1000 ms, Receive throws a SocketException, which
                // UdpSend lets pass to the caller.
                udp.Client.ReceiveTimeout = 1000;   // Timeout処理
                // UDP has no handshake, so this only sets the default remote end. An unreachable
                // address shows up no earlier than the first Send or Receive.
                udp.Connect(TargetIp, TargetPort);  
            }
        }

        /// <summary>
        /// KVシリーズとの接続をクローズ 
        /// TCP接続なら切断に対してシャットダウンを行う
        /// </summary>
        public void Close()
        {
            // Clearing here leaves MessageLog empty after Close.
            sbMes.Clear();

            if (udp != null)
            {
                udp.Close();    // UDPならcloseオパレーションで終わる
            }
            if (tcp != null)
            {
                // The stream is closed before the client. ns is set only after a successful TCP
                // connect, so after a failed one only the client is closed.
                ns?.Close();    // TCPならストリームと
                tcp.Close();    // TCPソケットをクローズ
            }
        }


        /// <summary>
        /// UDPでコマンドを送信する 応答なしの場合は10060がスローされる
        /// </summary>
        /// <param name="cmd">送信コマンドをASCIIでエンコードしたバイト配列</param>
        /// <returns>受信したバイト配列</returns>
        private byte[] UdpSend(byte[] cmd)
        {
            // A single Receive takes one datagram, and that one datagram is treated as the whole
            // reply.
            byte[] buf = new byte[4096];

            // Logged before sending, so a failed send or receive still leaves the outgoing bytes
            // in MessageLog.
            sbMes.Append("[UDP]-> " + BitConverter.ToString(cmd) + "\r\n");

            udp.Send(cmd, cmd.Length);

            udp.Client.ReceiveTimeout = 1000;
            // Only the first datagram to arrive is used. Any later datagram stays queued on the
            // socket.
            int udpRcvLen = udp.Client.Receive(buf);

            // Copies just the received bytes, so the result length matches the reply; a 4-byte
            // reply gives a 4-element array.
            byte[] rtn = new byte[udpRcvLen];
            Array.Copy(buf, 0, rtn, 0, udpRcvLen);
            sbMes.Append("[UDP]<- " + BitConverter.ToString(rtn));
            string str = Encoding.ASCII.GetString(rtn);
            // A reply counts as an error only when it equals a code plus CR LF exactly. A data
            // reply that merely starts with E passes through.
            if (str == "E0\r\n" || str == "E1\r\n" || str == "E2\r\n" || str == "E4\r\n" || str == "E5\r\n" || str == "E6\r\n")
            {
                // Substring(0, 2) drops the CR LF, leaving the bare code for the message text.
                throw new KvHostLinkException(KvHostLinkExceptionMessage(str.Substring(0, 2)));
            }
            return rtn;
        }

        /// <summary>
        /// TCPでコマンドを送信する
        /// </summary>  
        /// <param name="cmd">送信コマンドをASCIIでエンコードしたバイト配列</param>
        /// <returns>受信したバイト配列</returns>
        private byte[] TcpSend(byte[] cmd)
        {
            byte[] buf = new byte[4096];
            byte[] rtn = null;
            // Collects several reads, because one reply may arrive in more than one TCP segment.
            MemoryStream ms = new MemoryStream();
            // Logged before writing, so a failed exchange still leaves the outgoing bytes in
            // MessageLog.
            sbMes.Append("[TCP]-> " + BitConverter.ToString(cmd) + "\r\n");
            try
            {
                ns.Write(cmd, 0, cmd.Length);   // ストリームに対して送信準備完了のコマンドを書く
                ns.ReadTimeout = 1000;          // 受信側のタイムアウトを1秒に設定する
                // The loop keeps reading until the reply's closing LF has arrived. A zero-length
                // read means the peer closed the connection, and then the loop stops with whatever
                // was collected.
                do
                {
                    // Blocks for at most ReadTimeout, then throws an IOException. Any partial
                    // reply already in ms is lost with the exception.
                    int tcpRcvLen = ns.Read(buf, 0, buf.Length);  // コマンドの受信処理
                    if (tcpRcvLen == 0)
                        break;
                    // GetBuffer exposes the internal array without a copy, and index Length-1 is
                    // the last byte written. The loop ends once a read ends on LF, so a reply
                    // arriving as "12 3" and then "4\r\n" takes two reads.
                    ms.Write(buf, 0, tcpRcvLen);
                } while (ms.GetBuffer()[ms.Length - 1] != '\n');
                // A connection closed before any reply raises error 10054, "connection reset".
                if (ms.Length > 0) rtn = ms.ToArray();
                else throw new SocketException(10054);
            }
            finally
            {
                // Runs even when Read throws. In that case the exception leaves the method before
                // the logging below, with rtn still null.
                ms.Close();             // メモリストリリームを閉じる
            }
            // Reached only with a non-empty reply, since an empty one threw above.
            sbMes.Append("[TCP]<- " + BitConverter.ToString(rtn) + "\r\n");
            // Decoded as Shift_JIS here but as ASCII in UdpSend. For the six error strings both
            // encodings give the same text.
            string str = Encoding.GetEncoding("Shift_JIS").GetString(rtn);
            if (str == "E0\r\n" || str == "E1\r\n" || str == "E2\r\n" || str == "E4\r\n" || str == "E5\r\n" || str == "E6\r\n")
            {
                throw new KvHostLinkException(KvHostLinkExceptionMessage(str.Substring(0, 2)));
            }
            return rtn;
        }

        /// <summary>
        /// 指定したコマンドを送信して応答形式に沿った結果を返す
        /// 送信コマンドバイト配列は呼び出し側で作成
        /// </summary>
        /// <param name="command">送信するコマンドをバイト配列にしたもの</param>
        /// <returns>受信した結果のバイト配列</returns>
        public byte[] SendCommand(byte[] command)
        {
            byte[] rtn = null;
            // Clearing first limits MessageLog to this one command.
            sbMes.Clear();
            // Uses whichever client Connect created, so Connect must have run before this.
            if (useTcp)
            {
                rtn = TcpSend(command);
            }
            else
            {
                rtn = UdpSend(command);
            }
            return rtn;
        }
        /// <summary>
        /// 指定したアドレスのデータをワード転送で読み出す
        /// </summary>
        /// <param name="Address"></param>
        /// <returns></returns>
        public string Read(string Address)
        {
            // The command ends with a lone CR. The returned string keeps the reply's own line
            // ending, because the senders return every byte received.
            string command = "RD " + Address + "\r";
            byte[] sendCommand = System.Text.Encoding.ASCII.GetBytes(command);
            byte[] ret = SendCommand(sendCommand);
            return (Encoding.ASCII.GetString(ret));
        }

        /// <summary>
        /// 指定したアドレスから指定した個数分のデータをワード転送で読み出す
        /// </summary>
        /// <param name="Address">先頭デバイスのアドレス</param>
        /// <param name="size">要求するデータのサイズ</param>
        /// <returns></returns>
        public string Reads(string Address, int size)
        {
            // Example: Reads("CR0", 176) sends "RDS CR0 176" followed by CR. Callers split the
            // reply on single spaces, so word k of the range becomes element k.
            string command = "RDS " + Address + " " + size.ToString() + "\r";
            byte[] sendCommand = System.Text.Encoding.ASCII.GetBytes(command);
            byte[] ret = SendCommand(sendCommand);
            return (Encoding.ASCII.GetString(ret));
        }

        /// <summary>
        /// 指定したアドレスに対してワード転送書き込みする
        /// </summary>
        /// <param name="Address"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public string Write(string Address, string Value)
        {
            // Address and Value are inserted verbatim. The reply text is returned without being
            // checked beyond the error-code test in the sender.
            string command = "WR " + Address + " " + Value + "\r";
            byte[] sendCommand = Encoding.ASCII.GetBytes(command);
            byte[] ret = SendCommand(sendCommand);
            return (Encoding.ASCII.GetString(ret));
        }
        /// <summary>
        /// 指定アドレスに対して指定数の指定値を書き込む
        /// </summary>
        /// <param name="Address"></param>
        /// <param name="num"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public string Writes(string Address, ushort num, string Value)
        {

            // Value is appended after the count unchanged. The method neither splits it nor
            // compares the number of values with num.
            string command = "WRS " + Address + " " + num.ToString() + " " + Value + "\r";
            byte[] sendCommand = Encoding.ASCII.GetBytes(command);
            byte[] ret = SendCommand(sendCommand);
            return (Encoding.ASCII.GetString(ret));
        }

        /// <summary>
        /// Sends "?k" and maps the numeric code in the reply to a model string. Any code not listed
        /// gives "Unknown".
        /// </summary>
        public string ReadPlcModel()
        {
            string 機種;

            byte[] rcv = SendCommand(Encoding.ASCII.GetBytes("?k\r"));
            // The last two bytes, the CR LF, are cut off before comparing; ASCII keeps one
            // character per byte, so the byte count works as a string length. A reply of "57\r\n"
            // gives "57", and a reply shorter than two bytes makes Substring throw.
            string kv = Encoding.ASCII.GetString(rcv).Substring(0, rcv.Length - 2);
            if (kv == "57")
            {
                機種 = "KV-8000";
            }
            else if (kv == "58")
            {
                機種 = "KV-8000A";
            }
            else if (kv == "54")
            {
                機種 = "KV-7300";
            }
            else if (kv == "55")
            {
                機種 = "KV-7500";
            }
            else if (kv == "51")
            {
                機種 = "KV-3000";
            }
            else if (kv == "52")
            {
                機種 = "KV-5000";
            }
            else if (kv == "53")
            {
                機種 = "KV-5500";
            }
            else if (kv == "128")
            {
                機種 = "KV-BC32T";
            }
            else if (kv == "132")
            {
                機種 = "KV-N60□□";
            }
            else if (kv == "133")
            {
                機種 = "KV-N40□□";
            }
            else if (kv == "134")
            {
                機種 = "KV-N24□□";
            }
            else
            {
                機種 = "Unknown";
            }
            return (機種);
        }

        public string ReadMode()
        {
            byte[] rcv = SendCommand(Encoding.ASCII.GetBytes("?M\r"));
            // Only the first character decides. "1" gives RUN, and any other character, including
            // other digits, gives PROGRAM.
            string mode = Encoding.ASCII.GetString(rcv).Substring(0, 1);
            if (mode == "1")
            {
                return ("RUN");
            }
            else
            {
                return ("PROGRAM");
            }
        }
        /// <summary>
        /// Kvの時刻はメッセージ内に?が含まれてうまく解釈できないので
        /// 指定アドレスをRdsで7ワード読んで独自に処理する
        /// </summary>
        /// <returns></returns>
        public DateTime Clock()
        {
            // Seven words are read but only six are used, in the order year, month, day, hour,
            // minute, second. The year word is an offset from 2000, so 21 gives 2021. An
            // out-of-range field makes the DateTime constructor throw ArgumentOutOfRangeException,
            // which is not caught here.
            string[] Array = Reads("CM0700", 7).Split(' ');
            return (new DateTime(2000 + Int32.Parse(Array[0]), Int32.Parse(Array[1]), Int32.Parse(Array[2]),
                Int32.Parse(Array[3]), Int32.Parse(Array[4]), Int32.Parse(Array[5])));
    }

        /// <summary>
        /// CR領域の内容をrdsで読んで構造体に変換する
        /// </summary>
        public void RefreshCR()
        {

            // Every flag below is true only when its word is exactly "1". The 176 words hold ten
            // logging blocks of 16 words each at 0-159, then the real-time chart block at 160-173.
            string ret = Reads("CR0", 176);
            string[] cr0 = ret.Split(' ');

            // Block i starts at word i*16, and offsets 6, 7, 14 and 15 are not read. Example: for
            // i=3, TracingError comes from cr0[56].
            for (int i = 0; i < 10; i++)
            {
                // A new object for each block means no flag from an earlier refresh survives.
                CR.Logging[i] = new sLogging();
                CR.Logging[i].TracingExecution = (cr0[i * 16 + 0] == "1") ? true : false;
                CR.Logging[i].TracingOperation = (cr0[i * 16 + 1] == "1") ? true : false;
                CR.Logging[i].TracingFileWriteResult = (cr0[i * 16 + 2] == "1") ? true : false;
                CR.Logging[i].Alarm_BufferUnder50Percent = (cr0[i * 16 + 3] == "1") ? true : false;
                CR.Logging[i].RecordBufferOverflow = (cr0[i * 16 + 4] == "1") ? true : false;
                CR.Logging[i].TracingWriteRUN = (cr0[i * 16 + 5] == "1") ? true : false;
                CR.Logging[i].TracingError = (cr0[i * 16 + 8] == "1") ? true : false;
                CR.Logging[i].MemoryCardCapacityOverError = (cr0[i * 16 + 9] == "1") ? true : false;
                CR.Logging[i].DeviceTriggerSettingError = (cr0[i * 16 + 10] == "1") ? true : false;
                CR.Logging[i].TracingFileSaveTriggerMonitor = (cr0[i * 16 + 11] == "1") ? true : false;
                CR.Logging[i].TracingDataCaptureComplete = (cr0[i * 16 + 12] == "1") ? true : false;
                CR.Logging[i].TraceWriteSetting = (cr0[i * 16 + 13] == "1") ? true : false;
            }

            // Uses the same offsets as a logging block, starting at word 160.
            CR.RealTimeChartMonitor = new sLogging();
            CR.RealTimeChartMonitor.TracingExecution = (cr0[160 + 0] == "1") ? true : false;
            CR.RealTimeChartMonitor.TracingOperation = (cr0[160 + 1] == "1") ? true : false;
            CR.RealTimeChartMonitor.TracingFileWriteResult = (cr0[160 + 2] == "1") ? true : false;
            CR.RealTimeChartMonitor.Alarm_BufferUnder50Percent = (cr0[160 + 3] == "1") ? true : false;
            CR.RealTimeChartMonitor.RecordBufferOverflow = (cr0[160 + 4] == "1") ? true : false;
            CR.RealTimeChartMonitor.TracingWriteRUN = (cr0[160 + 5] == "1") ? true : false;
            CR.RealTimeChartMonitor.TracingError = (cr0[160 + 8] == "1") ? true : false;
            CR.RealTimeChartMonitor.MemoryCardCapacityOverError = (cr0[160 + 9] == "1") ? true : false;
            CR.RealTimeChartMonitor.DeviceTriggerSettingError = (cr0[160 + 10] == "1") ? true : false;
            CR.RealTimeChartMonitor.TracingFileSaveTriggerMonitor = (cr0[160 + 11] == "1") ? true : false;
            CR.RealTimeChartMonitor.TracingDataCaptureComplete = (cr0[160 + 12] == "1") ? true : false;
            CR.RealTimeChartMonitor.TraceWriteSetting = (cr0[160 + 13] == "1") ? true : false;

            // cr2000[k] is the k-th word after CR2000. Both counter blocks and the flags after
            // them depend on this fixed offset.
            ret = Reads("CR2000", 160);
            string[] cr2000 = ret.Split(' ');

            // Counter 0 uses words 19-31 and counter 1 repeats the layout 16 words later, at
            // 35-47.
            CR.CTH[0] = new sCTH();
            CR.CTH[0].CTC[0] = new sCTC();
            CR.CTH[0].CTC[0].AutomaticResetCTH = (cr2000[19] == "1") ? true : false;
            CR.CTH[0].CTC[0].InhibitedOutput = (cr2000[20] == "1") ? true : false;
            CR.CTH[0].CTC[0].MatchOutputOff = (cr2000[21] == "1") ? true : false;
            CR.CTH[0].CTC[0].MatchOutputOn = (cr2000[22] == "1") ? true : false;
            CR.CTH[0].CTC[0].ReverseOutput = (cr2000[23] == "1") ? true : false;
            CR.CTH[0].CTC[1] = new sCTC();
            CR.CTH[0].CTC[1].InhibitedOutput = (cr2000[24] == "1") ? true : false;
            CR.CTH[0].CTC[1].MatchOutputOff = (cr2000[25] == "1") ? true : false;
            CR.CTH[0].CTC[1].MatchOutputOn = (cr2000[26] == "1") ? true : false;
            CR.CTH[0].CTC[1].ReverseOutput = (cr2000[27] == "1") ? true : false;
            CR.CTH[0].CTC[1].AutomaticResetCTH = (cr2000[28] == "1") ? true : false;
            // Three bit words form a value from 0 to 7, with word 29 as the lowest bit: "1", "0",
            // "1" give 1+0+4=5. Convert.ToUInt32 throws if a word is not a number.
            CR.CTH[0].InputModeCTH = Convert.ToUInt32(cr2000[29]) + Convert.ToUInt32(cr2000[30]) * 2 + Convert.ToUInt32(cr2000[31]) * 4;

            CR.CTH[1] = new sCTH();
            CR.CTH[1].CTC[0] = new sCTC();
            CR.CTH[1].CTC[0].AutomaticResetCTH = (cr2000[35] == "1") ? true : false;
            CR.CTH[1].CTC[0].InhibitedOutput = (cr2000[36] == "1") ? true : false;
            CR.CTH[1].CTC[0].MatchOutputOff = (cr2000[37] == "1") ? true : false;
            CR.CTH[1].CTC[0].MatchOutputOn = (cr2000[38] == "1") ? true : false;
            CR.CTH[1].CTC[0].ReverseOutput = (cr2000[39] == "1") ? true : false;
            CR.CTH[1].CTC[1] = new sCTC();
            CR.CTH[1].CTC[1].InhibitedOutput = (cr2000[40] == "1") ? true : false;
            CR.CTH[1].CTC[1].MatchOutputOff = (cr2000[41] == "1") ? true : false;
            CR.CTH[1].CTC[1].MatchOutputOn = (cr2000[42] == "1") ? true : false;
            CR.CTH[1].CTC[1].ReverseOutput = (cr2000[43] == "1") ? true : false;
            CR.CTH[1].CTC[1].AutomaticResetCTH = (cr2000[44] == "1") ? true : false;
            CR.CTH[1].InputModeCTH = Convert.ToUInt32(cr2000[45]) + Convert.ToUInt32(cr2000[46]) * 2 + Convert.ToUInt32(cr2000[47]) * 4;

            // System flags sit at words 48-63. Words 57-60 and 62 are not read.
            CR.ExternalOutputInhibited = (cr2000[48] == "1") ? true : false;
            CR.ExternalInputRefreshInhibited = (cr2000[49] == "1") ? true : false;
            CR.ExternalOutputInhibited_CaseOfBreak = (cr2000[50] == "1") ? true : false;
            CR.FixedScanningTime = (cr2000[51] == "1") ? true : false;
            CR.ScanningTimeSettings_CaseOfOverFlow = (cr2000[52] == "1") ? true : false;
            CR.SetInputTimeConstant = (cr2000[53] == "1") ? true : false;
            CR.BackupBatteryAbnormal = (cr2000[54] == "1") ? true : false;
            CR.ClearScanTime = (cr2000[55] == "1") ? true : false;
            CR.SetEndProcessingTime = (cr2000[56] == "1") ? true : false;
            CR.ForcedSwitchingVTMenu = (cr2000[61] == "1") ? true : false;
            CR.BatteryLessWorking = (cr2000[63] == "1") ? true : false;

            // Two bit words give 0 to 3, with word 64 as the low bit: "0", "1" give 2.
            CR.CTH[0].ExternalSignalPreset = Convert.ToUInt32(cr2000[64]) + Convert.ToUInt32(cr2000[65]) * 2;
            CR.CTH[0].SelectCounterCode = (cr2000[66] == "1") ? true : false;
            CR.CTH[0].TestOverflow = (cr2000[67] == "1") ? true : false;
            CR.CTH[1].ExternalSignalPreset = Convert.ToUInt32(cr2000[68]) + Convert.ToUInt32(cr2000[69]) * 2;
            CR.CTH[1].SelectCounterCode = (cr2000[70] == "1") ? true : false;
            CR.CTH[1].TestOverflow = (cr2000[71] == "1") ? true : false;

            CR.CTH[0].InhibitedPreset = (cr2000[72] == "1") ? true : false;
            CR.CTH[1].InhibitedPreset = (cr2000[73] == "1") ? true : false;

            CR.CTH[0].InternalStartupRelay = (cr2000[74] == "1") ? true : false;
            CR.CTH[1].InternalStartupRelay = (cr2000[75] == "1") ? true : false;

            CR.CTH[0].ChangingDirection = (cr2000[76] == "1") ? true : false;
            CR.CTH[1].ChangingDirection = (cr2000[77] == "1") ? true : false;

            CR.CTH[0].Frequency_ExternalOutputDisabled = (cr2000[80] == "1") ? true : false;
            // Again two bit words with the lower index as the low bit, giving a value from 0 to 3.
            CR.CTH[0].Frequency_SetupInputSorce = Convert.ToUInt32(cr2000[81]) + Convert.ToUInt32(cr2000[82]) * 2;
            CR.CTH[0].Frequency_HzRpmSwitching = (cr2000[83] == "1") ? true : false;
            CR.CTH[0].Frequency_UseUpdateRotationSpeed = (cr2000[84] == "1") ? true : false;
            CR.CTH[0].ComparatorMatchingOutputRelaySwitch = (cr2000[85] == "1") ? true : false;
            CR.CTH[0].DisignateFrequencyOutput = (cr2000[86] == "1") ? true : false;
            CR.CTH[0].FrequencyPulseOutputError = (cr2000[87] == "1") ? true : false;

            CR.CTH[1].Frequency_ExternalOutputDisabled = (cr2000[88] == "1") ? true : false;
            CR.CTH[1].Frequency_SetupInputSorce = Convert.ToUInt32(cr2000[89]) + Convert.ToUInt32(cr2000[90]) * 2;
            CR.CTH[1].Frequency_HzRpmSwitching = (cr2000[91] == "1") ? true : false;
            CR.CTH[1].Frequency_UseUpdateRotationSpeed = (cr2000[92] == "1") ? true : false;
            CR.CTH[1].ComparatorMatchingOutputRelaySwitch = (cr2000[93] == "1") ? true : false;
            CR.CTH[1].DisignateFrequencyOutput = (cr2000[94] == "1") ? true : false;
            CR.CTH[1].FrequencyPulseOutputError = (cr2000[95] == "1") ? true : false;

            // Each entry takes two words from word 96 upward, low bit first, so entry 2 uses words
            // 100 and 101. The loop count comes from the array that sCR allocates.
            for (int i = 0; i < CR.InterruptPolarity.Length; i++)
            {
                CR.InterruptPolarity[i] = Convert.ToUInt32(cr2000[96 + i * 2]) + Convert.ToUInt32(cr2000[97 + i * 2]) * 2;
            }

            CR.ZeroSuppressionDASCCommand = (cr2000[142] == "1") ? true : false;
            CR.SignPlusNotUsed = (cr2000[143] == "1") ? true : false;
            CR.UserMessageDisplay1 = (cr2000[144] == "1") ? true : false;
            CR.UserMessageDisplay2 = (cr2000[145] == "1") ? true : false;

            // cr3000[k] is the k-th word after CR3000.
            ret = Reads("CR3000", 160);
            string[] cr3000 = ret.Split(' ');

            // Each axis uses 16 words, axis 0 from word 0 and axis 1 from word 16. Offsets 14 and
            // 15 of each are skipped.
            CR.Axis[0] = new sAxis();
            CR.Axis[0].LimitSwitchCW = (cr3000[0] == "1") ? true : false;
            CR.Axis[0].LimitSwitchCCW = (cr3000[1] == "1") ? true : false;
            CR.Axis[0].OriginSensorInput = (cr3000[2] == "1") ? true : false;
            CR.Axis[0].StopSensorInput = (cr3000[3] == "1") ? true : false;
            CR.Axis[0].OriginReturnInProgress = (cr3000[4] == "1") ? true : false;
            CR.Axis[0].OriginReturnComplete = (cr3000[5] == "1") ? true : false;
            CR.Axis[0].PositioningComplete = (cr3000[6] == "1") ? true : false;
            CR.Axis[0].Error = (cr3000[7] == "1") ? true : false;
            CR.Axis[0].Warning = (cr3000[8] == "1") ? true : false;
            CR.Axis[0].PulseOutputInProgress = (cr3000[9] == "1") ? true : false;
            CR.Axis[0].DriverOperationStart = (cr3000[10] == "1") ? true : false;
            CR.Axis[0].CurrentValueChangeRequest = (cr3000[11] == "1") ? true : false;
            CR.Axis[0].OperationSpeedChangeRequest = (cr3000[12] == "1") ? true : false;
            CR.Axis[0].Comparator2Consistency = (cr3000[13] == "1") ? true : false;

            CR.Axis[1] = new sAxis();
            CR.Axis[1].LimitSwitchCW = (cr3000[16] == "1") ? true : false;
            CR.Axis[1].LimitSwitchCCW = (cr3000[17] == "1") ? true : false;
            CR.Axis[1].OriginSensorInput = (cr3000[18] == "1") ? true : false;
            CR.Axis[1].StopSensorInput = (cr3000[19] == "1") ? true : false;
            CR.Axis[1].OriginReturnInProgress = (cr3000[20] == "1") ? true : false;
            CR.Axis[1].OriginReturnComplete = (cr3000[21] == "1") ? true : false;
            CR.Axis[1].PositioningComplete = (cr3000[22] == "1") ? true : false;
            CR.Axis[1].Error = (cr3000[23] == "1") ? true : false;
            CR.Axis[1].Warning = (cr3000[24] == "1") ? true : false;
            CR.Axis[1].PulseOutputInProgress = (cr3000[25] == "1") ? true : false;
            CR.Axis[1].DriverOperationStart = (cr3000[26] == "1") ? true : false;
            CR.Axis[1].CurrentValueChangeRequest = (cr3000[27] == "1") ? true : false;
            CR.Axis[1].OperationSpeedChangeRequest = (cr3000[28] == "1") ? true : false;
            CR.Axis[1].Comparator2Consistency = (cr3000[29] == "1") ? true : false;

            CR.FollowUpMemoryCardUsing = (cr3000[42] == "1") ? true : false;
            CR.UseMemoryCard = (cr3000[43] == "1") ? true : false;
            CR.MemoryCardIDComplete = (cr3000[44] == "1") ? true : false;
            CR.WithMemoryCard = (cr3000[45] == "1") ? true : false;
            CR.ExecuteCommandMemoryCard = (cr3000[46] == "1") ? true : false;
            CR.MemoryCardWriteProtection = (cr3000[47] == "1") ? true : false;

            for (int i = 0; i < CR.AlarmRelay.Length; i++)
            {
                // Relay i is word 48+i.
                CR.AlarmRelay[i] = (cr3000[48 + i] == "1") ? true : false;
            }

            CR.AlarmRelayOperationInProgress = (cr3000[80] == "1") ? true : false;
            CR.RecordWhenAlarmRelayONtoOFF = (cr3000[81] == "1") ? true : false;
            CR.ClearAlarmRelayLogWhenOFFtoON = (cr3000[82] == "1") ? true : false;
            CR.HKEY_MultipleKeyInhibited = (cr3000[94] == "1") ? true : false;
            CR.HKEY_ScanEnd = (cr3000[95] == "1") ? true : false;

            for (int i = 0; i < CR.HKEY_InstructionInformationStorageArea.Length; i++)
            {
                // Element i is word 96+i.
                CR.HKEY_InstructionInformationStorageArea[i] = (cr3000[96 + i] == "1") ? true : false;
            }

            // Log and status flags at words 144-153, the last words this method uses from the 160
            // read.
            CR.ErrorLogClear = (cr3000[144] == "1") ? true : false;
            CR.AlarmLogClear = (cr3000[145] == "1") ? true : false;
            CR.ErrorLogMax = (cr3000[146] == "1") ? true : false;
            CR.AlarmLogMax = (cr3000[147] == "1") ? true : false;
            CR.RunSwitchStatus = (cr3000[148] == "1") ? true : false;
            CR.Error = (cr3000[149] == "1") ? true : false;
            CR.Alarm = (cr3000[150] == "1") ? true : false;
            CR.PowerOnRecordClear = (cr3000[151] == "1") ? true : false;
            CR.PowerOffRecordClear = (cr3000[152] == "1") ? true : false;
            CR.ErrorClear = (cr3000[153] == "1") ? true : false;
        }

        public void RefreshCM()
        {
            // Words 0-5 give the clock, with the year as an offset from 2000, and words 8-29 give
            // counters and scan times. UInt16.Parse and Int32.Parse throw on a non-number, so one
            // bad word stops the refresh with CM only partly updated.
            string ret = Reads("CM0700", 30);
            string[] Array = ret.Split(' ');    // スペースを区切りにして配列に区切る
            CM.Calender = new DateTime(2000 + Int32.Parse(Array[0]), Int32.Parse(Array[1]), Int32.Parse(Array[2]), Int32.Parse(Array[3]), Int32.Parse(Array[4]), Int32.Parse(Array[5]));
            // 32-bit values span two words, low word first: Array[8]=5 and Array[9]=1 give
            // 1*65536+5=65541. The largest pair, 65535 and 65535, gives 4294967295, which still
            // fits UInt32.
            CM.FreeRunCounter = UInt32.Parse(Array[9]) * 65536 + UInt32.Parse(Array[8]);
            CM.FMCurrentBank = UInt16.Parse(Array[10]);
            CM.CPUVersion = UInt16.Parse(Array[11]);
            CM.ConstantCycleModuleTime = UInt16.Parse(Array[12]);
            CM.ConstantCycleModuleTimeMax = UInt16.Parse(Array[16]);
            CM.ScanTime = UInt16.Parse(Array[20]);
            CM.ScanTimeSetting = UInt16.Parse(Array[21]);
            CM.ScanTimeExceeds = UInt16.Parse(Array[22]);
            CM.EndProcessingTime = UInt16.Parse(Array[23]);
            CM.ScanTimeMin = UInt16.Parse(Array[26]);
            CM.ScanTimeMax = UInt16.Parse(Array[27]);
            CM.EndProcessingTimeSetting = UInt16.Parse(Array[28]);
            CM.EndProcessingTimeExceeds = UInt16.Parse(Array[29]);

            // Counter, capture, log and access-window words. The indices used run up to 313, the
            // last of the 314 words read.
            ret = Reads("CM1480", 314);
            Array = ret.Split(' ');

            // The two counter blocks sit at words 0-6 and 10-16. Their limits, presets and reset
            // settings are paired further on, at 114-129.
            CM.CTHMemory[0] = new sCTHMemory();
            CM.CTHMemory[0].Frequency = UInt32.Parse(Array[1]) * 65536 + UInt32.Parse(Array[0]);
            CM.CTHMemory[0].Pulse = UInt16.Parse(Array[2]);
            CM.CTHMemory[0].ScanCount = UInt16.Parse(Array[3]);
            CM.CTHMemory[0].FrequencySetting = UInt32.Parse(Array[5]) * 65536 + UInt32.Parse(Array[4]);
            CM.CTHMemory[0].DutyRatio = UInt16.Parse(Array[6]);

            CM.CTHMemory[1] = new sCTHMemory();
            CM.CTHMemory[1].Frequency = UInt32.Parse(Array[11]) * 65536 + UInt32.Parse(Array[10]);
            CM.CTHMemory[1].Pulse = UInt16.Parse(Array[12]);
            CM.CTHMemory[1].ScanCount = UInt16.Parse(Array[13]);
            CM.CTHMemory[1].FrequencySetting = UInt32.Parse(Array[15]) * 65536 + UInt32.Parse(Array[14]);
            CM.CTHMemory[1].DutyRatio = UInt16.Parse(Array[16]);
            CM.CTHMemory[0].ChangeDirectionDetectionConstant = UInt16.Parse(Array[114]);
            CM.CTHMemory[1].ChangeDirectionDetectionConstant = UInt16.Parse(Array[115]);

            CM.CTHMemory[0].LowerLimit = UInt32.Parse(Array[117]) * 65536 + UInt32.Parse(Array[116]);
            CM.CTHMemory[1].LowerLimit = UInt32.Parse(Array[119]) * 65536 + UInt32.Parse(Array[118]);

            CM.CTHMemory[0].UpperLimit = UInt32.Parse(Array[121]) * 65536 + UInt32.Parse(Array[120]);
            CM.CTHMemory[1].UpperLimit = UInt32.Parse(Array[123]) * 65536 + UInt32.Parse(Array[122]);

            CM.CTHMemory[0].PresetValue = UInt32.Parse(Array[125]) * 65536 + UInt32.Parse(Array[124]);
            CM.CTHMemory[1].PresetValue = UInt32.Parse(Array[127]) * 65536 + UInt32.Parse(Array[126]);

            CM.CTHMemory[0].ResetSetting = UInt16.Parse(Array[128]);
            CM.CTHMemory[1].ResetSetting = UInt16.Parse(Array[129]);

            // Four capture values, each a low-high word pair from 130 to 137.
            CM.InputCapture[0] = UInt32.Parse(Array[131]) * 65536 + UInt32.Parse(Array[130]);
            CM.InputCapture[1] = UInt32.Parse(Array[133]) * 65536 + UInt32.Parse(Array[132]);
            CM.InputCapture[2] = UInt32.Parse(Array[135]) * 65536 + UInt32.Parse(Array[134]);
            CM.InputCapture[3] = UInt32.Parse(Array[137]) * 65536 + UInt32.Parse(Array[136]);

            CM.ConstantInputSetting = UInt16.Parse(Array[140]);

            CM.ExecutedNumberOfSensorSettingCommand = UInt16.Parse(Array[170]);

            // Ten free-space words at 180-189, followed by ten save counters at 200-209.
            for (int i = 0; i < 10; i++ )
            {
                CM.LogRingBufferFreeSpace[i] = UInt16.Parse(Array[180 + i]);
            }

            for (int i = 0; i < 10; i++)
            {
                CM.LogFileSaveCounter[i] = UInt16.Parse(Array[200 + i]);
            }

            // Low word first, like the other 32-bit pairs here. For example, Array[220]=5 and
            // Array[221]=1 give 65541.
            for(int i = 0; i < 8; i++)
            {
                CM.DigitalTrimmerUpperLimit[i] = UInt32.Parse(Array[221 + i * 2]) * 65536 + UInt32.Parse(Array[220 + i * 2]);
            }
            CM.AccessWindowUserMessage1 = UInt16.Parse(Array[240]);
            // Each word holds two characters, high byte first: 16706 gives 16706/256=65 and
            // 16706%256=66, bytes 0x41 and 0x42, "AB". Encoding.ASCII turns bytes above 0x7F into
            // '?', and zero bytes stay in the string as NUL characters.
            byte[] userMessage2Bytes = new byte[24];
            for(int i = 0; i < 12; i++)
            {
                UInt16 CD = UInt16.Parse(Array[241 + i]);      // キャラクタデータで取得する
                userMessage2Bytes[i * 2] = (byte)(CD / 256);             // 分割して配列に格納する
                userMessage2Bytes[i * 2 + 1] = (byte)(CD % 256);
            }
            CM.AccessWindowUserMessage2 = System.Text.Encoding.ASCII.GetString(userMessage2Bytes, 0, 24);
            CM.AccessWindowDisabled = UInt16.Parse(Array[258]);
            
            // Sixteen words at 260-275 give 32 characters, split the same way.
            byte[] projectNameBytes = new byte[32];
            for (int i = 0; i < 16; i++)
            {
                UInt16 CD = UInt16.Parse(Array[260 + i]);      // キャラクタデータで取得する
                projectNameBytes[i * 2] = (byte)(CD / 256);             // 分割して配列に格納する
                projectNameBytes[i * 2 + 1] = (byte)(CD % 256);
            }

            CM.LDProjectName = Encoding.ASCII.GetString(projectNameBytes, 0, 32);

            // Six words at 277-282 give 12 characters.
            byte[] awProjectNameBytes = new byte[12];
            for (int i = 0; i < 6; i++)
            {
                UInt16 CD = UInt16.Parse(Array[277 + i]);      // キャラクタデータで取得する
                awProjectNameBytes[i * 2] = (byte)(CD / 256);             // 分割して配列に格納する
                awProjectNameBytes[i * 2 + 1] = (byte)(CD % 256);
            }

            CM.AccessWindowDisplayProjectName = Encoding.ASCII.GetString(awProjectNameBytes, 0, 12);

            // Ten words at 284-293 give 20 characters.
            byte[] bluetoothIdBytes = new byte[20];
            for (int i = 0; i < 10; i++)
            {
                UInt16 CD = UInt16.Parse(Array[284 + i]);      // キャラクタデータで取得する
                bluetoothIdBytes[i * 2] = (byte)(CD / 256);             // 分割して配列に格納する
                bluetoothIdBytes[i * 2 + 1] = (byte)(CD % 256);
            }

            CM.BluetoothDeviceID = Encoding.ASCII.GetString(bluetoothIdBytes, 0, 20);
            CM.AWInitialEnable = UInt16.Parse(Array[300]);
            CM.AWInitialDeviceType = UInt16.Parse(Array[301]);
            // Menu ID and device number are low-high word pairs, like the other 32-bit values.
            CM.AWInitialMenuID = UInt32.Parse(Array[303]) * 65536 + UInt32.Parse(Array[302]);
            CM.AWInitialDeviceNo = UInt32.Parse(Array[305]) * 65536 + UInt32.Parse(Array[304]);
            CM.AWInitialDisplayFormat = UInt16.Parse(Array[306]);
            CM.AWInitialDeviceName = UInt16.Parse(Array[307]);
            CM.AWInitialKeyLock = UInt16.Parse(Array[308]);
            CM.AWInitialLanguage = UInt16.Parse(Array[309]);
            CM.AutomaticLoadingFolderNoPowerOnRequest = UInt16.Parse(Array[310]);
            CM.AutomaticLoadingFolderNoPowerOnCompleted = UInt16.Parse(Array[311]);
            CM.AutomaticLoadingFolderNoRunRequest = UInt16.Parse(Array[312]);
            CM.AutomaticLoadingFolderNoRunCompleted = UInt16.Parse(Array[313]);

            // The 200 words hold twenty error-log entries of five words at 0-99, then twenty
            // power-on entries of five words at 100-199.
            ret = Reads("CM1800", 200);
            Array = ret.Split(' ');

            // エラーログ 秒は0とする
            for (int i = 0; i < 20; i++)
            {
                CM.ErrorLog[i] = new sErrorLog();
                // The first word packs year and month as yy*100+mm: 2105 gives year 2021 and month
                // 5.
                int DTyy = Int32.Parse(Array[i * 5]) / 100 + 2000;
                int DTmm = Int32.Parse(Array[i * 5]) % 100;
                int DTdd = Int32.Parse(Array[1 + i * 5]);
                int DThh = Int32.Parse(Array[2 + i * 5]);
                int DTmi = Int32.Parse(Array[3 + i * 5]);
                // Int32.Parse runs before the try, so only a bad date combination is caught here.
                // The range test rejects out-of-range fields, and the catch covers what still gets
                // past it, such as day 31 in April, which DateTime refuses. Both paths store
                // 2000-01-01 00:00:00, which therefore marks an entry whose words did not form a
                // date.
                try
                {
                    if (DTmm >= 1 && DTmm <= 12 &&
                        DTdd >= 1 && DTdd <= 31 &&
                        DThh >= 0 && DThh <= 23 &&
                        DTmi >= 0 && DTmi <= 59)
                    {
                        CM.ErrorLog[i].dt = new DateTime(DTyy, DTmm, DTdd, DThh, DTmi, 0);
                    }
                    else
                    {
                        CM.ErrorLog[i].dt = new DateTime(2000, 1, 1, 0, 0, 0);
                    }
                }
                catch
                {
                    CM.ErrorLog[i].dt = new DateTime(2000, 1, 1, 0, 0, 0);
                }
                // The fifth word of each entry is the error number.
                CM.ErrorLog[i].ErrorNo = UInt16.Parse(Array[4 + i * 5]);
            }

            //パワーオンログ
            for (int i = 0; i < 20; i++)
            {
                // Same packed year-month word and fallback, but here the fifth word is seconds,
                // not an error number.
                int DTyy = Int32.Parse(Array[100 + i * 5]) / 100 + 2000;
                int DTmm = Int32.Parse(Array[100 + i * 5]) % 100;
                int DTdd = Int32.Parse(Array[101 + i * 5]);
                int DThh = Int32.Parse(Array[102 + i * 5]);
                int DTmi = Int32.Parse(Array[103 + i * 5]);
                int DTss = Int32.Parse(Array[104 + i * 5]);
                try
                {
                    if (DTmm >= 1 && DTmm <= 12 &&
                        DTdd >= 1 && DTdd <= 31 &&
                        DThh >= 0 && DThh <= 23 &&
                        DTmi >= 0 && DTmi <= 59 &&
                        DTss >= 0 && DTss <= 59)
                    {
                        CM.PowerOnLog[i] = new DateTime(DTyy, DTmm, DTdd, DThh, DTmi, DTss);
                    }
                    else
                    {
                        CM.PowerOnLog[i] = new DateTime(2000, 1, 1, 0, 0, 0);
                    }
                }
                catch
                {
                    CM.PowerOnLog[i] = new DateTime(2000, 1, 1, 0, 0, 0);
                }
            }

            // The 417 words hold two axis blocks of 30 words at 0-59, positioning entries at
            // 60-379, memory-card words at 390-395 and interrupt counters at 400-416.
            ret = Reads("CM2000", 417);
            Array = ret.Split(' ');

            // Axis 1 repeats this layout 30 words later; for example, its Comparator0 comes from
            // words 32 and 33 instead of 2 and 3.
            CM.AxisMemory[0] = new sAxisMemory();
            CM.AxisMemory[0].IOSetting = UInt16.Parse(Array[0]);
            CM.AxisMemory[0].SensorEnable = UInt16.Parse(Array[1]);
            CM.AxisMemory[0].Comparator0 = UInt32.Parse(Array[3]) * 65536 + UInt32.Parse(Array[2]);
            CM.AxisMemory[0].Comparator1 = UInt32.Parse(Array[5]) * 65536 + UInt32.Parse(Array[4]);
            CM.AxisMemory[0].OriginStartSpeed = UInt16.Parse(Array[6]);
            CM.AxisMemory[0].ZeroReturnAccDeceSpeed = UInt16.Parse(Array[7]);
            CM.AxisMemory[0].OriginReturnSpeed = UInt32.Parse(Array[9]) * 65536 + UInt32.Parse(Array[8]);
            CM.AxisMemory[0].JogStartSpeed = UInt16.Parse(Array[10]);
            CM.AxisMemory[0].JogAccDeceSpeed = UInt16.Parse(Array[11]);
            CM.AxisMemory[0].JogSpeed = UInt32.Parse(Array[13]) * 65536 + UInt32.Parse(Array[12]);
            CM.AxisMemory[0].SettingPosition = UInt32.Parse(Array[15]) * 65536 + UInt32.Parse(Array[14]);
            CM.AxisMemory[0].SettingSpeed = UInt32.Parse(Array[17]) * 65536 + UInt32.Parse(Array[16]);
            CM.AxisMemory[0].OriginReturnDetail = UInt16.Parse(Array[18]);
            CM.AxisMemory[0].MCode = UInt16.Parse(Array[19]);
            CM.AxisMemory[0].CurrentPosition = UInt32.Parse(Array[21]) * 65536 + UInt32.Parse(Array[20]);
            CM.AxisMemory[0].CurrentSpeed = UInt32.Parse(Array[23]) * 65536 + UInt32.Parse(Array[22]);
            CM.AxisMemory[0].ErrorCode = UInt16.Parse(Array[24]);
            CM.AxisMemory[0].SpecifyPointNo = UInt16.Parse(Array[25]);
            CM.AxisMemory[0].HomePosition = UInt32.Parse(Array[27]) * 65536 + UInt32.Parse(Array[26]);
            CM.AxisMemory[0].Comparator2 = UInt32.Parse(Array[29]) * 65536 + UInt32.Parse(Array[28]);

            CM.AxisMemory[1] = new sAxisMemory();
            CM.AxisMemory[1].IOSetting = UInt16.Parse(Array[30]);
            CM.AxisMemory[1].SensorEnable = UInt16.Parse(Array[31]);
            CM.AxisMemory[1].Comparator0 = UInt32.Parse(Array[33]) * 65536 + UInt32.Parse(Array[32]);
            CM.AxisMemory[1].Comparator1 = UInt32.Parse(Array[35]) * 65536 + UInt32.Parse(Array[34]);
            CM.AxisMemory[1].OriginStartSpeed = UInt16.Parse(Array[36]);
            CM.AxisMemory[1].ZeroReturnAccDeceSpeed = UInt16.Parse(Array[37]);
            CM.AxisMemory[1].OriginReturnSpeed = UInt32.Parse(Array[39]) * 65536 + UInt32.Parse(Array[38]);
            CM.AxisMemory[1].JogStartSpeed = UInt16.Parse(Array[40]);
            CM.AxisMemory[1].JogAccDeceSpeed = UInt16.Parse(Array[41]);
            CM.AxisMemory[1].JogSpeed = UInt32.Parse(Array[43]) * 65536 + UInt32.Parse(Array[42]);
            CM.AxisMemory[1].SettingPosition = UInt32.Parse(Array[45]) * 65536 + UInt32.Parse(Array[44]);
            CM.AxisMemory[1].SettingSpeed = UInt32.Parse(Array[47]) * 65536 + UInt32.Parse(Array[46]);
            CM.AxisMemory[1].OriginReturnDetail = UInt16.Parse(Array[48]);
            CM.AxisMemory[1].MCode = UInt16.Parse(Array[49]);
            CM.AxisMemory[1].CurrentPosition = UInt32.Parse(Array[51]) * 65536 + UInt32.Parse(Array[50]);
            CM.AxisMemory[1].CurrentSpeed = UInt32.Parse(Array[53]) * 65536 + UInt32.Parse(Array[52]);
            CM.AxisMemory[1].ErrorCode = UInt16.Parse(Array[54]);
            CM.AxisMemory[1].SpecifyPointNo = UInt16.Parse(Array[55]);
            CM.AxisMemory[1].HomePosition = UInt32.Parse(Array[57]) * 65536 + UInt32.Parse(Array[56]);
            CM.AxisMemory[1].Comparator2 = UInt32.Parse(Array[59]) * 65536 + UInt32.Parse(Array[58]);

            // 32 positioning entries of 10 words each cover words 60 to 379, and only the first 8
            // words of each entry are read. Target and Speed take the low word first, like the
            // axis blocks. For example, Array[60]=5 and Array[61]=1 give 65541.
            for (int i = 0; i < 32; i++)
            {
                CM.PositioningParameter[i] = new sPositioningParameter();
                CM.PositioningParameter[i].Target = UInt32.Parse(Array[61 + i * 10]) * 65536  + UInt32.Parse(Array[60 + i * 10]);
                CM.PositioningParameter[i].StartSpeed = UInt16.Parse(Array[62 + i * 10]);
                CM.PositioningParameter[i].AccDeceTime = UInt16.Parse(Array[63 + i * 10]);
                CM.PositioningParameter[i].Speed = UInt32.Parse(Array[65 + i * 10]) * 65536 + UInt32.Parse(Array[64 + i * 10]);
                CM.PositioningParameter[i].Mode = UInt16.Parse(Array[66 + i * 10]);
                CM.PositioningParameter[i].StopSensor = UInt16.Parse(Array[67 + i * 10]);
            }

            // Six single-word memory-card values at 390-395.
            CM.MemoryCardErrorCode = UInt16.Parse(Array[390]);
            CM.MemoryCardErrorPowerOff = UInt16.Parse(Array[391]);
            CM.MemoryCardRetryCount = UInt16.Parse(Array[392]);
            CM.MemoryCardVerifyErrorCount = UInt16.Parse(Array[393]);
            CM.MemoryCardTimeoutCount = UInt16.Parse(Array[394]);
            CM.MemoryCardResetDelay = UInt16.Parse(Array[395]);

            // Seventeen counters at words 400-416, the last words of the read.
            for (int i = 0; i < 17; i++)
            {
                CM.InterruptCount[i] = UInt16.Parse(Array[400 + i]);
            }

            // 受信文字テキスト
            ret = Reads("CM3000", 1);
            // The reply still ends in CR LF, which UInt16.Parse accepts as trailing white space.
            CM.ReceivedTextCount = UInt16.Parse(ret);
            // The two replies are joined with a space. The CR LF of the first stays on element
            // 499, which UInt16.Parse accepts, so elements 0-998 line up with CM3001 to CM3999.
            ret = Reads("CM3001", 500) + " " + Reads("CM3501", 499);        // 999ワード =1998バイトなので、1行の受信文字はないものとして削る
            Array = ret.Split(' ');

            // The 999 words fill bytes 0-1997, and bytes 1998 and 1999 stay zero.
            byte[] receivedTextBytes = new byte[2000];                                  // 配列を作成して文字列をASCIIに変換して配列に格納する
            for (int i = 0; i < 999; i++)
            {
                UInt16 CD = UInt16.Parse(Array[i]);      // キャラクタデータで取得する
                receivedTextBytes[i * 2] = (byte)(CD / 256);             // 分割して配列に格納する
                receivedTextBytes[i * 2 + 1] = (byte)(CD % 256);
            }
            // 1999 bytes are decoded, so the zero byte at 1998 ends up as a trailing NUL
            // character.
            CM.ReceivedText = System.Text.Encoding.ASCII.GetString(receivedTextBytes, 0, 1999);


            // 送信文字テキスト
            ret = Reads("CM4000", 1);
            // The send text uses the same count word and 999-word layout, starting at CM4000.
            CM.SendingTextCount = UInt16.Parse(ret);
            ret = Reads("CM4001", 500) + " " + Reads("CM4501", 499);
            Array = ret.Split(' ');
            byte[] sendTextBytes = new byte[2000];
            for (int i = 0; i < 999; i++)
            {
                UInt16 CD = UInt16.Parse(Array[i]);      // キャラクタデータで取得する
                sendTextBytes[i * 2] = (byte)(CD / 256);             // 分割して配列に格納する
                sendTextBytes[i * 2 + 1] = (byte)(CD % 256);
            }
            // Decoded over 1999 bytes like the received text.
            CM.SendText = System.Text.Encoding.ASCII.GetString(sendTextBytes, 0, 1999);

            //パワーオフログ
            ret = Reads("CM5000", 177);
            // The 177 words hold twenty power-off entries at 0-99, the latest error at 100-126 and
            // the latest alarm at 150-176.
            Array = ret.Split(' ');
            for (int i = 0; i < 20; i++)
            {
                // Same packed year-month word, range test and 2000-01-01 fallback as the power-on
                // log.
                int DTyy = Int32.Parse(Array[i * 5]) / 100 + 2000;
                int DTmm = Int32.Parse(Array[i * 5]) % 100;
                int DTdd = Int32.Parse(Array[1 + i * 5]);
                int DThh = Int32.Parse(Array[2 + i * 5]);
                int DTmin = Int32.Parse(Array[3 + i * 5]);
                int DTss = Int32.Parse(Array[4 + i * 5]);
                try
                {
                    if (DTmm >= 1 && DTmm <= 12 &&
                        DTdd >= 1 && DTdd <= 31 &&
                        DThh >= 0 && DThh <= 23 &&
                        DTmin >= 0 && DTmin <= 59 &&
                        DTss >= 0 && DTss <= 59)
                    {
                        CM.PowerOffLog[i] = new DateTime(DTyy, DTmm, DTdd, DThh, DTmin, DTss);
                    }
                    else
                    {
                        CM.PowerOffLog[i] = new DateTime(2000, 1, 1, 0, 0, 0);
                    }
                }
                catch
                {
                    CM.PowerOffLog[i] = new DateTime(2000, 1, 1, 0, 0, 0);
                }
            }

            // Latest error: date words 100-104, number 105, info count 106, then twenty info words
            // at 107-126.
            int _DTyy = Int32.Parse(Array[100]) / 100 + 2000;
            int _DTmm = Int32.Parse(Array[100]) % 100;
            int _DTdd = Int32.Parse(Array[101]);
            int _DThh = Int32.Parse(Array[102]);
            int _DTmin = Int32.Parse(Array[103]);
            int _DTss = Int32.Parse(Array[104]);
            try
            {
                if (_DTmm >= 1 && _DTmm <= 12 &&
                    _DTdd >= 1 && _DTdd <= 31 &&
                    _DThh >= 0 && _DThh <= 23 &&
                    _DTmin >= 0 && _DTmin <= 59 &&
                    _DTss >= 0 && _DTss <= 59)
                {
                    CM.LastestErrorDT = new DateTime(_DTyy, _DTmm, _DTdd, _DThh, _DTmin, _DTss);
                }
                else
                {
                    CM.LastestErrorDT = new DateTime(2000, 1, 1, 0, 0, 0);
                }
            }
            catch
            {
                CM.LastestErrorDT = new DateTime(2000, 1, 1, 0, 0, 0);
            }
            CM.LastestErrorNo = UInt16.Parse(Array[105]);
            CM.LastestErrorInfoCount = UInt16.Parse(Array[106]);
            // All twenty info words are stored, whatever LastestErrorInfoCount says.
            for (int i = 0; i < 20; i++)
            {
                CM.LastestErrorInfo[i] = UInt16.Parse(Array[107 + i]);

            }

            // The latest alarm uses the same layout 50 words later: date words 150-154, number
            // 155, count 156, info 157-176.
            int ADTyy = Int32.Parse(Array[150]) / 100 + 2000;
            int ADTmm = Int32.Parse(Array[150]) % 100;
            int ADTdd = Int32.Parse(Array[151]);
            int ADThh = Int32.Parse(Array[152]);
            int ADTmin = Int32.Parse(Array[153]);
            int ADTss = Int32.Parse(Array[154]);
            try
            {
                if (ADTmm >= 1 && ADTmm <= 12 &&
                    ADTdd >= 1 && ADTdd <= 31 &&
                    ADThh >= 0 && ADThh <= 23 &&
                    ADTmin >= 0 && ADTmin <= 59 &&
                    ADTss >= 0 && ADTss <= 59)
                {
                    CM.LastestAlarmDT = new DateTime(ADTyy, ADTmm, ADTdd, ADThh, ADTmin, ADTss);
                }
                else
                {
                    CM.LastestAlarmDT = new DateTime(2000, 1, 1, 0, 0, 0);
                }
            }
            catch
            {
                CM.LastestAlarmDT = new DateTime(2000, 1, 1, 0, 0, 0);
            }
            CM.LastestAlarmNo = UInt16.Parse(Array[155]);
            CM.LastestAlarmInfoCount = UInt16.Parse(Array[156]);
            for (int i = 0; i < 20; i++)
            {
                CM.LastestAlarmInfo[i] = UInt16.Parse(Array[157 + i]);
            }
        }
    }
}
