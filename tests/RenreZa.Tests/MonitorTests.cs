/*
 * Runs the main window's monitoring against a MeterStandIn process and checks both the readings on
 * screen and what was stored. mainWindow builds a meter list with four channels per address and
 * hands it to Form1.ResetParam before Show. reads counts the lines the meter process printed that
 * start with 读, and Pump uses that count to wait on progress. The database and log checks run
 * after TestKit.Ui returns, once the window is closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RenreZa.app;
using RenreZa.Usercontrol;
using Xunit;

namespace RenreZa.Tests
{
    public class MonitorTests
    {
        /// <summary>
        /// 主窗口, 监控列表中每个地址四个通道
        /// </summary>
        static Form1 mainWindow(params int[] addrs)
        {
            // Clone copies only the columns, so the table starts empty. Rows.Add then fills them
            // in column order as (address, channel, unit), and mainWindow(1, 2) gives 8 rows.
            DataTable table = Cxml.Xml2Dt("MeterList.xml").Clone();
            foreach (int addr in addrs)
            {
                for (int ch = 1; ch <= 4; ch++)
                {
                    table.Rows.Add(addr, ch, "°C");
                }
            }
            Form1 main = new Form1("admin");
            main.ResetParam(18, table, "CJ418");
            main.Show();
            return main;
        }

        static int reads(MeterStandIn meter)
        {
            // Lines is filled from the process output thread under the same lock, so the count
            // takes the lock too.
            lock (meter.Lines)
            {
                return meter.Lines.Count(l => l.StartsWith("读"));
            }
        }

        [Fact]
        public void ShowsAndStoresTheValuesOfTwoMeters()
        {
            TestKit.Workdir();
            using (MeterStandIn meter = new MeterStandIn(9600, 1, 2))
            using (new Answers())
            {
                TestKit.Ui(() =>
                {
                    Form1 main = mainWindow(1, 2);
                    // Waits until more than 16 * 3 = 48 read lines have appeared before the labels
                    // are checked.
                    TestKit.Pump(() => reads(meter) > 16 * 3);
                    foreach (Meter418 view in main.Controls.Find("panelMeter", true)[0].Controls.OfType<Meter418>())
                    {
                        List<Label> labels = TestKit.Get<List<Label>>(view, "LabelPvSv");
                        // The labels after the first four are expected to show exactly 80, 60, 40
                        // and 15 °C. Label 0 holds a reading that must lie between 25.5 and 80.
                        Assert.Equal(new[] { "80°C", "60°C", "40°C", "15°C" }, labels.Skip(4).Select(l => l.Text));
                        double pv = double.Parse(labels[0].Text.Replace("°C", ""));
                        Assert.InRange(pv, 25.5, 80);
                    }
                    main.Close();
                });
            }
            Cdata data = new Cdata();
            foreach (string db in new[] { "1", "2" })
            {
                // recoders is called once per database name, "1" and "2", matching the two
                // addresses. Elements 1 to 4 must each be at least 2, and the failure message
                // prints the whole list.
                List<int> rows = data.recoders(db);
                Assert.True(rows.Skip(1).Take(4).All(n => n >= 2), db + ": " + string.Join(",", rows));
            }
        }

        [Fact]
        public void SilentMeterIsLoggedOnceAndEndThreadFreesThePort()
        {
            // Settings are applied after Workdir's defaults, so ReadTimeOut ends at 300 instead of
            // 50.
            TestKit.Workdir("ReadTimeOut=300");
            using (MeterStandIn meter = new MeterStandIn(9600, 1))
            using (new Answers())
            {
                TestKit.Ui(() =>
                {
                    // The meter process answers only address 1, so address 3 stays silent through
                    // every poll.
                    Form1 main = mainWindow(1, 3);
                    TestKit.Pump(() => reads(meter) > 8 * 4);
                    // EndThread must return true. The write to address 1 that follows must
                    // succeed, which needs the port to be free. success is asserted right after
                    // writeToMeter, so FlashEnd must be raised before that call returns.
                    Assert.True(main.EndThread());
                    int before = reads(meter);
                    bool? success = null;
                    CProgWriteHandle writer = new CProgWriteHandle(18, 1, new CancellationTokenSource());
                    writer.FlashEnd += (s, e) => success = e.flashsuccessed;
                    writer.writeToMeter(new List<ProgTxt> { new ProgTxt { Cname = "c1", Ccmd = 26, Cvalue = 5 } });
                    Assert.True(success);
                    Thread.Sleep(200);
                    // The read count must still equal the count taken before the write, so no
                    // polling went on after EndThread.
                    Assert.Equal(before, reads(meter));
                    main.Close();
                });
            }
            DataTable log = new Cdata().LogSearch("2000-01-01", "2100-01-01");
            // Although address 3 was polled again and again, exactly one log entry, its no-answer
            // message, is expected.
            Assert.Equal(new[] { "仪表地址:3 仪表无应答" }, log.Rows.Cast<DataRow>().Select(r => r["Message"].ToString()));
        }
    }
}
