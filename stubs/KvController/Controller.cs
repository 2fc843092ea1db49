// Stand-in for a KV series programmable controller, which these machines lack. It listens on
// 127.0.0.1 port 8501, UDP and TCP, and answers the Host Link commands KVStat sends:
// ?k (model code), ?M (1 RUN, 0 PROGRAM), RD, RDS, WR and WRS on CM words and CR relays.
// Start: mono KvController.exe [model code, default 58] [mode 1 or 0, default 1]
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace KvController
{
    public class Controller : IDisposable
    {
        internal const int Port = 8501;
        private readonly string modelCode;
        private readonly string mode;
        private readonly ushort[] cm = new ushort[6000];   // CM0 to CM5999
        private readonly ushort[] cr = new ushort[80 * 16]; // CR0 to CR7915, one relay a slot
        private UdpClient udp;
        private TcpListener tcp;

        public Controller(string modelCode, string mode)
        {
            this.modelCode = modelCode;
            this.mode = mode;
        }

        public void Start()
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port));
            tcp = new TcpListener(IPAddress.Loopback, Port);
            tcp.Start();
            new Thread(ServeUdp) { IsBackground = true }.Start();
            new Thread(AcceptTcp) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            udp?.Close();
            tcp?.Stop();
        }

        private void ServeUdp()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] request = udp.Receive(ref from);
                    byte[] reply = Encoding.ASCII.GetBytes(Answer(Encoding.ASCII.GetString(request).TrimEnd('\r')) + "\r\n");
                    udp.Send(reply, reply.Length, from);
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        private void AcceptTcp()
        {
            try
            {
                while (true)
                {
                    TcpClient client = tcp.AcceptTcpClient();
                    new Thread(() => ServeTcp(client)) { IsBackground = true }.Start();
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        private void ServeTcp(TcpClient client)
        {
            using (client)
            {
                NetworkStream ns = client.GetStream();
                byte[] buf = new byte[4096];
                StringBuilder pending = new StringBuilder();
                try
                {
                    int n;
                    while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                    {
                        pending.Append(Encoding.ASCII.GetString(buf, 0, n));
                        int end;
                        while ((end = pending.ToString().IndexOf('\r')) >= 0)
                        {
                            string command = pending.ToString(0, end);
                            pending.Remove(0, end + 1);
                            byte[] reply = Encoding.ASCII.GetBytes(Answer(command) + "\r\n");
                            ns.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (System.IO.IOException) { }
            }
        }

        /// <summary>The reply to one command, without its CR LF.</summary>
        public string Answer(string command)
        {
            string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (command == "?k") return modelCode;
            // The mode reply is fixed when the object is built, whereas a real controller's answer
            // changes as it is switched between RUN and PROGRAM.
            if (command == "?M") return mode;
            if (words.Length < 2) return "E1";
            int count = 1;
            int first = 2;
            if (words[0] == "RDS" || words[0] == "WRS")
            {
                if (words.Length < 3 || !int.TryParse(words[2], out count) || count < 1 || count > 1000) return "E1";
                first = 3;
            }
            else if (words[0] != "RD" && words[0] != "WR")
            {
                return "E1";
            }
            ushort[] memory;
            int start;
            if (!Locate(words[1], out memory, out start)) return "E0";
            if (start + count > memory.Length) return "E0";
            lock (memory)
            {
                if (words[0].StartsWith("RD"))
                {
                    if (words.Length != first) return "E1";
                    if (memory == cm) SetCalendar();
                    return string.Join(" ", memory.Skip(start).Take(count));
                }
                if (words.Length != first + count) return "E1";
                ushort[] values = new ushort[count];
                for (int i = 0; i < count; i++)
                {
                    if (!ushort.TryParse(words[first + i], out values[i])) return "E1";
                }
                for (int i = 0; i < count; i++)
                {
                    memory[start + i] = (memory == cr) ? (ushort)(values[i] != 0 ? 1 : 0) : values[i];
                }
                return "OK";
            }
        }

        /// <summary>
        /// CM words are numbered plainly. CR relays are numbered channel*100 + bit, bit 00 to 15,
        /// so CR2300 is slot 20*16 and the relay after CR15 is CR100.
        /// </summary>
        private bool Locate(string device, out ushort[] memory, out int start)
        {
            memory = null;
            start = 0;
            int number;
            if (device.Length < 3 || !int.TryParse(device.Substring(2), out number) || number < 0) return false;
            if (device.StartsWith("CM"))
            {
                memory = cm;
                start = number;
            }
            else if (device.StartsWith("CR") && number % 100 < 16)
            {
                memory = cr;
                start = number / 100 * 16 + number % 100;
            }
            return memory != null;
        }

        /// <summary>CM700 to CM706 follow this machine's clock.</summary>
        private void SetCalendar()
        {
            DateTime now = DateTime.Now;
            cm[700] = (ushort)(now.Year - 2000);
            cm[701] = (ushort)now.Month;
            cm[702] = (ushort)now.Day;
            cm[703] = (ushort)now.Hour;
            cm[704] = (ushort)now.Minute;
            cm[705] = (ushort)now.Second;
            cm[706] = (ushort)now.DayOfWeek;
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string model = args.Length > 0 ? args[0] : "58";
            string mode = args.Length > 1 ? args[1] : "1";
            new Controller(model, mode).Start();
            Console.WriteLine("KV controller stand-in on 127.0.0.1:" + Controller.Port + " (UDP and TCP), model " + model + ", mode " + mode);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
