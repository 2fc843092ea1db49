/*
 * Drives the frmKVStat form through its controls and its private timer handler, with a Controller
 * listening on loopback, and checks that grids, labels, colours, the trend chart and saved
 * settings show what that controller holds. Tests first fill controller memory through short-lived
 * KvHostLink connections, then click btnConnect, whose read must be finished when the click
 * returns, since the assertions follow it directly. Values written after connecting appear only
 * once Tick has run the timer handler. The using blocks start each Controller before the first
 * connect and dispose the form before the controller.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using KvController;
using Xunit;

// KvHostLink's port is fixed, so tests that use the controller stand-in run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KVStat.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Searches all nested controls by name; Single throws when the name matches no control or
        /// several, so a renamed control fails here rather than in a later assertion.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Grid rows are checked straight after this returns, so Show raises the form's Load event
        /// and DoEvents lets the queued window messages run before any test reads a control.
        /// </summary>
        private static frmKVStat StartForm()
        {
            frmKVStat form = new frmKVStat();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Calls the private timer1_Tick handler through reflection, so one poll runs at once
        /// without waiting for the timer; if the handler is renamed, GetMethod gives null and the
        /// call throws NullReferenceException.
        /// </summary>
        private static void Tick(frmKVStat form)
        {
            typeof(frmKVStat).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Uses its own KvHostLink, not the form's, and fails the test unless the controller
        /// answers with the raw "OK\r\n" reply.
        /// </summary>
        private static void Write(string address, string value)
        {
            KvHostLink link = new KvHostLink();
            link.Connect("127.0.0.1");
            Assert.Equal("OK\r\n", link.Write(address, value));
            link.Close();
        }

        [Fact]
        public void StartBuildsEveryGridAndAFlatTrend()
        {
            using (frmKVStat form = StartForm())
            {
                // No controller runs in this test, so the row counts, the CTC3 cell and the 121
                // zero points come from the form alone.
                Assert.Equal(98, Find<DataGridView>(form, "dgvPlcInfo").Rows.Count);
                Assert.Equal(214, Find<DataGridView>(form, "dgvPosition").Rows.Count);
                Assert.Equal(40, Find<DataGridView>(form, "dgvPowerOnLog").Rows.Count);
                Assert.Equal("CTC3", Find<DataGridView>(form, "dgvCTHCR").Rows[6].Cells[2].Value);
                Chart chart = Find<Chart>(form, "chart1");
                Assert.Equal(121, chart.Series[0].Points.Count);
                Assert.All(chart.Series[0].Points, p => Assert.Equal(0, p.YValues[0]));
            }
        }

        [Fact]
        public void ConnectShowsTheControllersValues()
        {
            using (Controller plc = new Controller("58", "1"))
            using (frmKVStat form = StartForm())
            {
                plc.Start();
                // 16706 is 65 × 256 + 66, high byte first, giving 'A' then 'B'; the other project
                // name words stay 0, so the label goes on with '\0' characters.
                Write("CM1740", "16706");  // "AB"
                Write("CM1700", "4464");   // 70000 as low word 4464, high word 1
                Write("CM1701", "1");
                // RefreshCR reads CR3905 as the error flag, which is why lblError is expected red
                // below while lblAlarm keeps the control colour.
                Write("CR3213", "1");
                Write("CR3905", "1");
                // Twenty ON and twenty OFF entries, each ON an hour after the OFF beside it.
                string on = "", off = "";
                // Each entry is five words: 2312 (year 23, month 12), day, hour, 0, 0. Twenty
                // entries therefore fill the 100 words written below, with days running from 28
                // down to 9.
                for (int i = 0; i < 20; i++)
                {
                    on += " 2312 " + (28 - i) + " 12 0 0";
                    off += " 2312 " + (28 - i) + " 11 0 0";
                }
                // Writes sends each list of 100 words in one command; the replies are not checked
                // here.
                KvHostLink link = new KvHostLink();
                link.Connect("127.0.0.1");
                link.Writes("CM1900", 100, on.Trim());
                link.Writes("CM5000", 100, off.Trim());
                link.Close();
                Find<TextBox>(form, "txtTargetIp").Text = "127.0.0.1";
                Find<Button>(form, "btnConnect").PerformClick();

                Assert.Equal("RUN", Find<Label>(form, "lblMode").Text);
                Assert.Equal(Color.Lime, Find<Label>(form, "lblMode").BackColor);
                Assert.Equal("KV-8000A", Find<Label>(form, "lblPlcModel").Text);
                Assert.StartsWith("AB\0", Find<Label>(form, "lblProjectName").Text);
                // The Controller sets CM700 to CM706 from this machine's clock on each CM read, so
                // the label must lie within a few seconds of now; the -1 leaves room for rounding
                // to whole seconds.
                DateTime clock = DateTime.ParseExact(Find<Label>(form, "lblPlcCalender").Text, "yyyy/MM/dd HH:mm:ss", null);
                Assert.InRange((DateTime.Now - clock).TotalSeconds, -1, 5);
                Assert.Equal(Color.Lime, Find<Label>(form, "lblWithMemoryCard").BackColor);
                Assert.Equal(Color.Red, Find<Label>(form, "lblError").BackColor);
                Assert.Equal(SystemColors.Control, Find<Label>(form, "lblAlarm").BackColor);
                // Row 27 shows the words at CM1700 and CM1701 joined as 1 × 65536 + 4464 = 70000.
                Assert.Equal("70000", Find<DataGridView>(form, "dgvPlcInfo").Rows[27].Cells[1].Value);
                DataGridView power = Find<DataGridView>(form, "dgvPowerOnLog");
                // The log is sorted newest first, so row 0 is the ON at 28 December 12:00, and the
                // oldest pair ends the list: 9 December, 12:00 ON in row 38 and 11:00 OFF in row
                // 39.
                Assert.Equal("2023/12/28 12:00:00", power.Rows[0].Cells[0].Value);
                Assert.Equal("2023/12/09 12:00:00", power.Rows[38].Cells[0].Value);
                Assert.Equal("2023/12/09 11:00:00", power.Rows[39].Cells[0].Value);
                Assert.Equal("〇 OFF", power.Rows[39].Cells[1].Value);
                // A live connection shows as a yellow button and locks both address fields.
                Assert.Equal(Color.Yellow, Find<Button>(form, "btnConnect").BackColor);
                Assert.False(Find<TextBox>(form, "txtTargetIp").Enabled);
                Assert.False(Find<ComboBox>(form, "cmbSrcIP").Enabled);
            }
        }

        [Fact]
        public void EachTickReadsAgain()
        {
            using (Controller plc = new Controller("58", "1"))
            using (frmKVStat form = StartForm())
            {
                plc.Start();
                Find<TextBox>(form, "txtTargetIp").Text = "127.0.0.1";
                Find<Button>(form, "btnConnect").PerformClick();
                // These writes come after the connect read, so they show up only after the Tick
                // below.
                Write("CM720", "347");
                Write("CM727", "512");
                Write("CR3906", "1");
                Tick(form);

                // The words 347 and 512 are shown divided by 100, as 3.47 and 5.12.
                Assert.Equal("3.47", Find<Label>(form, "lblCycleTimeAve").Text);
                Assert.Equal("5.12", Find<Label>(form, "lblCycleTimeMax").Text);
                Assert.Equal(Color.Orange, Find<Label>(form, "lblAlarm").BackColor);
                Chart chart = Find<Chart>(form, "chart1");
                Assert.Equal(120, chart.Series[0].Points.Count);
                // The newest point carries the average cycle time, compared to three decimal
                // places.
                Assert.Equal(3.47, chart.Series[0].Points.Last().YValues[0], 3);
                // With a maximum cycle time of 5.12, the test expects the Y axis to top out at 6.
                Assert.Equal(6, chart.ChartAreas[0].AxisY.Maximum);
            }
        }

        [Fact]
        public void DisconnectUnlocksTheAddressesAndConnectWorksAgain()
        {
            // Mode "0" makes the Controller answer ?M with 0, which the form shows as PROGRAM
            // after the reconnect.
            using (Controller plc = new Controller("58", "0"))
            using (frmKVStat form = StartForm())
            {
                plc.Start();
                Button button = Find<Button>(form, "btnConnect");
                Find<TextBox>(form, "txtTargetIp").Text = "127.0.0.1";
                button.PerformClick();
                // A second click on the same button disconnects.
                button.PerformClick();

                Assert.True(Find<TextBox>(form, "txtTargetIp").Enabled);
                Assert.True(Find<ComboBox>(form, "cmbSrcIP").Enabled);
                Assert.Equal(SystemColors.Control, button.BackColor);

                // This value is written while disconnected, so the 1.00 below shows that the
                // reconnect reads the cycle time again.
                Write("CM720", "100");
                button.PerformClick();
                Assert.Equal("PROGRAM", Find<Label>(form, "lblMode").Text);
                Assert.Equal("1.00", Find<Label>(form, "lblCycleTimeAve").Text);
                Assert.False(Find<TextBox>(form, "txtTargetIp").Enabled);
            }
        }

        [Fact]
        public void ClosingSavesBothAddressesForTheNextStart()
        {
            // Addresses new to this run, so a file saved by an earlier run can't pass the test.
            string source = "127.0.1." + new Random().Next(1, 255);
            string target = "127.0.2." + new Random().Next(1, 255);
            // This form is not in a using block: Close on a shown, non-modal form also disposes
            // it, and the test relies on closing to store both addresses.
            frmKVStat form = StartForm();
            Find<ComboBox>(form, "cmbSrcIP").Text = source;
            Find<TextBox>(form, "txtTargetIp").Text = target;
            form.Close();
            // Settings.Default is one shared instance, so Reload drops the values held in memory
            // and the next form has to get them from what was saved on close.
            Properties.Settings.Default.Reload();

            using (frmKVStat next = StartForm())
            {
                Assert.Equal(source, Find<ComboBox>(next, "cmbSrcIP").Text);
                Assert.Equal(target, Find<TextBox>(next, "txtTargetIp").Text);
            }
        }
    }
}
