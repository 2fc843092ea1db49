/*
 * Tests KvHostLink directly over UDP and TCP. Most tests run against a Controller on loopback port
 * 8501. A bare socket on that port is used where a test needs a reply in two pieces or no reply at
 * all, and one test has nothing listening. The tests check the raw replies with their CR LF, the
 * message log, error replies turned into KvHostLinkException, the receive timeout, model and mode
 * names, and how RefreshCM and RefreshCR decode memory. Every test binds port 8501 itself and
 * releases it before returning.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using KvController;
using Xunit;

namespace KVStat.Tests
{
    public class KvHostLinkTests
    {
        /// <summary>
        /// With tcp false the link talks UDP, matching the "[UDP]" tag expected in
        /// WordsWrittenReadBack.
        /// </summary>
        private static KvHostLink Connect(bool tcp = false)
        {
            KvHostLink link = new KvHostLink();
            link.Connect("127.0.0.1", tcp);
            return link;
        }

        [Theory]
        [InlineData(false, "[UDP]")]
        [InlineData(true, "[TCP]")]
        public void WordsWrittenReadBack(bool tcp, string tag)
        {
            using (Controller plc = new Controller("58", "1"))
            {
                plc.Start();
                KvHostLink link = Connect(tcp);
                Assert.Equal("OK\r\n", link.Write("CM100", "123"));
                Assert.Equal("OK\r\n", link.Writes("CM200", 3, "1 2 65535"));
                Assert.Equal("123\r\n", link.Read("CM100"));
                Assert.Equal("1 2 65535\r\n", link.Reads("CM200", 3));
                // The log holds only the latest exchange: the RDS request and its reply as
                // hyphenated hex bytes, each after the transport tag. The earlier writes and read
                // are not in it, and TrimEnd drops the line break after the last entry.
                Assert.Equal(tag + "-> " + BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes("RDS CM200 3\r")) + "\r\n"
                    + tag + "<- " + BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes("1 2 65535\r\n")),
                    link.MessageLog.TrimEnd());
                link.Close();
                // Close also empties the log.
                Assert.Equal("", link.MessageLog);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ErrorRepliesRaiseKvHostLinkException(bool tcp)
        {
            using (Controller plc = new Controller("58", "1"))
            {
                plc.Start();
                KvHostLink link = Connect(tcp);
                // "X\r" is no known command, so the Controller answers E1; CM9999 lies past its
                // 6000 CM words, so that read gets E0.
                Assert.Contains("E1", Assert.Throws<KvHostLinkException>(() => link.SendCommand(new byte[] { (byte)'X', 13 })).Message);
                Assert.Contains("E0", Assert.Throws<KvHostLinkException>(() => link.Read("CM9999")).Message);
                link.Close();
            }
        }

        [Fact]
        public async Task TcpReplyInTwoPiecesIsReadWhole()
        {
            // Plays the controller on port 8501 without a Controller: it reads the request without
            // checking it, sends "1 2 ", waits 300 ms and sends "3\r\n", so Reads passes only if
            // it keeps reading until the line ends.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 8501);
            listener.Start();
            Task server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    stream.Read(new byte[64], 0, 64);
                    stream.Write(Encoding.ASCII.GetBytes("1 2 "), 0, 4);
                    Thread.Sleep(300);
                    stream.Write(Encoding.ASCII.GetBytes("3\r\n"), 0, 3);
                }
            });
            try
            {
                KvHostLink link = Connect(true);
                Assert.Equal("1 2 3\r\n", link.Reads("CM200", 3));
                link.Close();
                // Awaiting the server task surfaces any exception thrown inside it.
                await server;
            }
            finally
            {
                // Stops the listener even when an assertion fails, freeing the port for the next
                // test.
                listener.Stop();
            }
        }

        [Fact]
        public void CloseAfterAFailedTcpConnect()
        {
            KvHostLink link = new KvHostLink();
            // Nothing listens on the port, so Connect throws; the test then passes only if Close
            // still returns without throwing.
            Assert.ThrowsAny<Exception>(() => link.Connect("127.0.0.1", true));
            link.Close();
        }

        [Fact]
        public void SilentControllerTimesOutOverUdp()
        {
            // Binds the port over UDP and never answers, so Read must give up with a
            // SocketException; the range expects that after 0.9 to 5 seconds, neither at once nor
            // never.
            using (UdpClient silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 8501)))
            {
                KvHostLink link = Connect();
                Stopwatch watch = Stopwatch.StartNew();
                Assert.Throws<SocketException>(() => link.Read("CM0"));
                Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
                link.Close();
            }
        }

        [Theory]
        [InlineData("58", "1", "KV-8000A", "RUN")]
        [InlineData("99", "0", "Unknown", "PROGRAM")]
        public void ModelAndMode(string code, string mode, string model, string modeName)
        {
            using (Controller plc = new Controller(code, mode))
            {
                plc.Start();
                KvHostLink link = Connect();
                Assert.Equal(model, link.ReadPlcModel());
                Assert.Equal(modeName, link.ReadMode());
                link.Close();
            }
        }

        [Fact]
        public void RefreshCMDecodesWordsTextAndDates()
        {
            using (Controller plc = new Controller("58", "1"))
            {
                plc.Start();
                KvHostLink link = Connect();
                // 70000 is low word 4464, high word 1.
                link.Writes("CM1480", 2, "4464 1");    // CTH0 frequency
                link.Writes("CM1700", 2, "4464 1");    // digital trimmer 0 upper limit
                link.Writes("CM2060", 2, "4464 1");    // position 0 target
                link.Writes("CM2064", 2, "4464 1");    // position 0 speed
                link.Writes("CM1740", 2, "16706 17152"); // "AB", "C\0"
                // Error log entries: 2023-12-25 13:45, month 13, and February 30.
                link.Writes("CM1800", 15, "2312 25 13 45 7 2313 1 0 0 8 2402 30 0 0 9");
                link.RefreshCM();

                Assert.Equal(70000u, link.CM.CTHMemory[0].Frequency);
                Assert.Equal(70000u, link.CM.DigitalTrimmerUpperLimit[0]);
                Assert.Equal(70000u, link.CM.PositioningParameter[0].Target);
                Assert.Equal(70000u, link.CM.PositioningParameter[0].Speed);
                // The name takes 32 characters from sixteen words. The two written words give "AB"
                // and "C\0", and the fourteen unwritten words give 28 more '\0', so 29 follow
                // "ABC" in all.
                Assert.Equal("ABC" + new string('\0', 29), link.CM.LDProjectName);
                // Error log entries are five words each: yymm, day, hour, minute and error number.
                // So 2312 25 13 45 7 decodes as 2023-12-25 13:45, error 7.
                Assert.Equal(new DateTime(2023, 12, 25, 13, 45, 0), link.CM.ErrorLog[0].dt);
                Assert.Equal(7, link.CM.ErrorLog[0].ErrorNo);
                // An impossible date, month 13 or 30 February, becomes 1 January 2000, while the
                // entry's error number is still kept, as the 9 below shows.
                Assert.Equal(new DateTime(2000, 1, 1), link.CM.ErrorLog[1].dt);
                Assert.Equal(new DateTime(2000, 1, 1), link.CM.ErrorLog[2].dt);
                Assert.Equal(9, link.CM.ErrorLog[2].ErrorNo);
                // Clock reads the calendar words from CM700 on, which the Controller fills from
                // this machine's clock on every CM read.
                Assert.InRange((DateTime.Now - link.Clock()).TotalSeconds, -1, 5);
                link.Close();
            }
        }

        [Fact]
        public void RefreshCRPacksTheCounterInputMode()
        {
            using (Controller plc = new Controller("58", "1"))
            {
                plc.Start();
                KvHostLink link = Connect();
                // Sets CR2113, CR2114 and CR2115 to 1, 0 and 1. Read as three bits this is 5
                // whichever end is the lowest bit, while CTH[1], with nothing written, reads 0.
                link.Writes("CR2113", 3, "1 0 1");
                link.Write("CR3905", "1");
                link.RefreshCR();

                Assert.Equal(5u, link.CR.CTH[0].InputModeCTH);
                Assert.Equal(0u, link.CR.CTH[1].InputModeCTH);
                Assert.True(link.CR.Error);
                // CR3906, which FormTests sets to raise the alarm, is left at 0 here.
                Assert.False(link.CR.Alarm);
                link.Close();
            }
        }
    }
}
