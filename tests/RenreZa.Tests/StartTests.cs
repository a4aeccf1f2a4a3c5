/*
 * Checks start-up: Splash loading the settings and meter list into Cinf, the Splash.errors flag,
 * and the userlogin dialog. Workdir already calls Splash.Show and Close, so the first test only
 * inspects what that load left behind. The second test breaks inf.xml afterwards and runs Splash
 * again itself.
 */
using System.Linq;
using System.Windows.Forms;
using RenreZa.app;
using Xunit;

namespace RenreZa.Tests
{
    public class StartTests
    {
        [Fact]
        public void SplashLoadsSettingsAndMeterList()
        {
            // These settings are applied after Workdir's defaults, so they replace its PortName.
            TestKit.Workdir("PortName=/dev/ttyUSB3", "BaudRate=4800");
            Assert.False(Splash.errors);
            Assert.Equal("/dev/ttyUSB3", Cinf.portName);
            Assert.Equal(4800, Cinf.baudRate);
            // meterPD 10 and meterName CJ418 are expected from the copied app files unchanged.
            Assert.Equal(10, Cinf.meterPD);
            Assert.Equal("CJ418", Cinf.meterName);
            // The copied meter list must hold one meter, at address 1, with channels 1 to 4.
            Assert.Equal(new[] { 1, 2, 3, 4 }, Cinf.meterAttibList.ConvertAll(m => m.Channel));
            Assert.True(Cinf.meterAttibList.TrueForAll(m => m.Addr == 1));
        }

        [Fact]
        public void BrokenSettingsAreShownAndStopTheStart()
        {
            TestKit.Workdir();
            // Truncated XML, so that loading inf.xml fails.
            System.IO.File.WriteAllText("inf.xml", "<appSettings><MeterMax value=");
            using (Answers answers = new Answers())
            {
                // Splash runs here on the test thread, not inside TestKit.Ui.
                Splash.Show();
                // 启动画面在调用者的界面线程上, 没有自己的消息循环
                Assert.False(Application.OpenForms.OfType<login>().Single().InvokeRequired);
                Splash.Close();
                Assert.True(Splash.errors);
                // The error must be shown in a message box whose text names inf.xml. Answers
                // confirms that box.
                Assert.True(answers.Has("inf.xml"));
            }
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndEmptyNameThenAcceptsAdmin()
        {
            TestKit.Workdir();
            using (Answers answers = new Answers())
            {
                TestKit.Ui(() =>
                {
                    userlogin login = new userlogin();
                    login.Show();
                    Button ok = TestKit.Find<Button>(login, "button1");
                    TestKit.Find<TextBox>(login, "textBox1").Text = "admin";
                    TestKit.Find<TextBox>(login, "textBox2").Text = "wrong";
                    ok.PerformClick();
                    Assert.True(answers.Has("用户名或口令错误"));
                    // A refused login leaves Userstr null.
                    Assert.Null(login.Userstr);

                    // A name made of one space counts as empty.
                    TestKit.Find<TextBox>(login, "textBox1").Text = " ";
                    ok.PerformClick();
                    Assert.True(answers.Has("请输入用户名"));

                    TestKit.Find<TextBox>(login, "textBox1").Text = "admin";
                    TestKit.Find<TextBox>(login, "textBox2").Text = "admin";
                    ok.PerformClick();
                    // A successful login sets DialogResult to OK and Userstr to the name entered.
                    Assert.Equal(DialogResult.OK, login.DialogResult);
                    Assert.Equal("admin", login.Userstr);
                    login.Dispose();
                });
            }
        }
    }
}
