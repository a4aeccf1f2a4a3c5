/*
 * Two tests. The first drives the automatic meter search through the main window's toolbar and
 * FMeterAuto, with a MeterStandIn process answering at addresses 2 and 5 at 4800 baud, then checks
 * the settings and meter list written to the working directory. The second calls Cseia directly to
 * see which replies are accepted. The UI part runs inside TestKit.Ui, and Answers confirms the
 * message boxes. The file checks run only after that thread has been joined and the meter process
 * has been stopped.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CSharpWin;
using RenreZa.app;
using Xunit;

namespace RenreZa.Tests
{
    public class AutoDetectTests
    {
        [Fact]
        public void FindsBothMetersAt4800AndApplyWritesThemAndTheRate()
        {
            // Workdir switches the current directory to a fresh copy of the app files, so the
            // relative file names used below resolve there and see only what this test wrote.
            TestKit.Workdir();
            using (new MeterStandIn(4800, 2, 5))
            using (Answers answers = new Answers())
            {
                TestKit.Ui(() =>
                {
                    Form1 main = new Form1("admin");
                    main.Show();
                    ((ToolStrip)main.Controls.Find("toolStrip1", false)[0]).Items["toolAuto"].PerformClick();
                    FMeterAuto auto = Application.OpenForms.OfType<FMeterAuto>().Single();
                    // pic_button0 starts the search. The test takes pic_Button2 becoming visible
                    // as the sign that the search finished, and Pump keeps messages flowing for up
                    // to 60 s while it waits.
                    TestKit.Find<PicButton>(auto, "pic_button0").PerformClick();
                    PicButton apply = TestKit.Find<PicButton>(auto, "pic_Button2");
                    TestKit.Pump(() => apply.Visible, 60000);
                    // lMeter lists every meter found, so both addresses must appear in its text,
                    // each with 4 channels.
                    string found = TestKit.Find<Label>(auto, "lMeter").Text;
                    Assert.Contains("找到仪表,地址:2,通道数:4", found);
                    Assert.Contains("找到仪表,地址:5,通道数:4", found);

                    // Apply must show the "monitored meters selected" message and fill
                    // Cinf.meterAttibList with addresses 2 and 5. Distinct keeps the first-seen
                    // order, so 2 must come before 5.
                    apply.PerformClick();
                    Assert.True(answers.Has("监控的仪表已选定"));
                    Assert.Equal(new[] { 2, 5 }, Cinf.meterAttibList.Select(m => m.Addr).Distinct());
                    auto.Close();
                    // Once the auto form is closed, the monitor button is expected to be enabled.
                    Assert.True(((ToolStrip)main.Controls.Find("toolStrip1", false)[0]).Items["toolMonitor"].Enabled);
                    main.Close();
                });
            }
            // This runs outside the using block, after the UI thread has ended, so the saved
            // settings must hold the rate 4800 and the port TestKit.Link.
            Cxml inf = new Cxml();
            Assert.Equal("4800", inf.getvlu("BaudRate"));
            Assert.Equal(TestKit.Link, inf.getvlu("PortName"));
            DataTable list = Cxml.Xml2Dt("MeterList.xml");
            // The list must hold four rows per address, one per channel, with address 2 first.
            Assert.Equal(new[] { "2", "2", "2", "2", "5", "5", "5", "5" }, list.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void ResponseRulesOfTheProtocol()
        {
            Cseia seia = new Cseia();
            Assert.Equal(new byte[] { 0x03, 0x03, 0x02, 0x00, 0x00, 0x01, 0x84, 0x50 }, seia.Request_AIbus(3, 2, 0));
            string[] result;
            bool[] states;

            // Replies are judged against the request sent just before. These same reply bytes give
            // a value here, but give null at the end after Request_AIbus(4, 1, 0). Each call
            // yields three result strings and three state flags.
            seia.Response_AIbus(new byte[] { 0x03, 0x03, 0x00, 0xFA, 0x01, 0x28, 0x65, 0x97 }, out result, out states, 18);
            Assert.Equal(new[] { "3", "250", "40" }, result);
            Assert.Equal(new[] { true, false, false }, states);
            seia.Response_AIbus(new byte[] { 0x03, 0x03, 0xFF, 0x38, 0x06, 0x00, 0xF6, 0x51 }, out result, out states, 18);
            Assert.Equal("-200", result[1]);
            Assert.Equal(new[] { false, true, true }, states);

            // 校验错
            seia.Response_AIbus(new byte[] { 0x03, 0x03, 0x00, 0xFA, 0x01, 0x28, 0x65, 0x98 }, out result, out states, 18);
            Assert.Null(result[1]);
            // 异常应答
            seia.Response_AIbus(new byte[] { 0x03, 0x83, 0x02, 0x00, 0x00, 0x00, 0x44, 0x4E }, out result, out states, 18);
            Assert.Null(result[1]);
            // 其他地址的应答
            seia.Request_AIbus(4, 1, 0);
            seia.Response_AIbus(new byte[] { 0x03, 0x03, 0x00, 0xFA, 0x01, 0x28, 0x65, 0x97 }, out result, out states, 18);
            Assert.Null(result[1]);
        }
    }
}
