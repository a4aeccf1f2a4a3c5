/*
 * Shared test helpers: a fresh working directory per test, an STA thread for WinForms code, a
 * message pump with a timeout, reflection access to private form members, automatic confirmation
 * of CMessageBox dialogs, and a meter process on a fixed device path. Workdir has to run first in
 * each test, because it changes the process-wide current directory and reruns Splash to load the
 * new settings. The assembly attribute turns off parallel test runs, since the current directory,
 * Application.OpenForms, Cinf and TestKit.Link are shared by every test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using RenreZa.app;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenreZa.Tests
{
    /// <summary>
    /// 测试用的工作目录、界面线程、消息框应答和仪表代用品
    /// </summary>
    static class TestKit
    {
        /// <summary>
        /// The app files that Workdir copies come from Bin/app.
        /// </summary>
        public static readonly string Bin = Path.GetDirectoryName(typeof(TestKit).Assembly.Location);
        public static readonly string Repo = findRepo();
        public const string Link = "/dev/ttyUSB9";

        /// <summary>
        /// Walks up from Bin until a folder contains stubs/meter.py. If no folder does,
        /// GetDirectoryName reaches null and Path.Combine throws; that happens while the static
        /// field is initialized, so it shows up on the first use of TestKit.
        /// </summary>
        static string findRepo()
        {
            string dir = Bin;
            while (!File.Exists(Path.Combine(dir, "stubs", "meter.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        /// <summary>
        /// 新的工作目录(程序的配置和数据文件),inf.xml 中的设定按 settings 改写,再由 Splash 读入
        /// </summary>
        public static string Workdir(params string[] settings)
        {
            // A new, uniquely named temporary folder is made on every call and left in place
            // afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "renreza-" + Guid.NewGuid().ToString("N"));
            string app = Path.Combine(Bin, "app");
            foreach (string file in Directory.GetFiles(app, "*", SearchOption.AllDirectories))
            {
                // Cutting app.Length + 1 characters drops the app folder and its separator, which
                // keeps subfolders intact in the copy.
                string target = Path.Combine(dir, file.Substring(app.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Directory.SetCurrentDirectory(dir);
            XmlDocument inf = new XmlDocument();
            inf.Load("inf.xml");
            // Pairs are applied in order, so a caller's setting overrides a default:
            // Workdir("ReadTimeOut=300") ends with 300.
            string[] all = new[] { "PortName=" + Link, "ReadTimeOut=50", "UsbTime=10", "UITime=20" }.Concat(settings).ToArray();
            foreach (string kv in all)
            {
                // Each key must name an element in inf.xml, and only the first such element's
                // first attribute is set. Anything after a second '=' is dropped.
                string[] p = kv.Split('=');
                inf.GetElementsByTagName(p[0])[0].Attributes[0].Value = p[1];
            }
            inf.Save("inf.xml");
            // Show followed by Close reloads Cinf from the new files.
            Splash.Show();
            Splash.Close();
            return dir;
        }

        /// <summary>
        /// 在独立的界面线程上运行
        /// </summary>
        public static void Ui(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // The error is kept and rethrown on the caller's thread after Join, wrapped with
                // the same message.
                try { action(); }
                catch (Exception ex) { error = ex; }
                // 失败时留下的窗体不影响后面的测试
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToArray())
                {
                    form.Close();
                }
            });
            // WinForms needs a single-threaded apartment. Join blocks the caller until the body
            // and the clean-up are done.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>
        /// 处理消息直到条件成立
        /// </summary>
        public static void Pump(Func<bool> until, int timeoutMs = 30000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // The condition is checked before each round. DoEvents lets timers and BeginInvoke
            // calls on this thread run, including Answers' confirmations, and Sleep keeps the loop
            // from spinning. After timeoutMs it throws TimeoutException.
            while (!until())
            {
                if (sw.ElapsedMilliseconds > timeoutMs)
                {
                    throw new TimeoutException("等待超时");
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 窗体的私有字段 (设计器中的控件, 数据表)
        /// </summary>
        public static T Get<T>(object o, string field)
        {
            // Only the runtime type's own private fields are found, not those declared in base
            // classes. A missing field gives null, and GetValue then throws.
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// 调用窗体的事件处理方法, 如同界面上的操作
        /// </summary>
        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches child controls at any depth, takes the first match and throws if there is
            // none.
            return (T)parent.Controls.Find(name, true)[0];
        }
    }

    /// <summary>
    /// 自动回答弹出的 CMessageBox (按确定),并记下内容
    /// </summary>
    sealed class Answers : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly System.Threading.Timer timer;
        private readonly HashSet<Form> seen = new HashSet<Form>();

        public Answers()
        {
            // Ticks every 50 ms on a thread-pool thread, so boxes are answered while the UI thread
            // is blocked in a modal dialog.
            timer = new System.Threading.Timer(_ => answer(), null, 50, 50);
        }

        private void answer()
        {
            Form[] forms;
            // OpenForms can change on another thread while it is being copied. Such a tick is
            // skipped and the next one retries.
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form box in forms.Where(f => f is CMessageBox && f.IsHandleCreated && f.Visible))
            {
                lock (seen)
                {
                    // seen keeps a box from being recorded twice when a tick comes before the box
                    // has closed.
                    if (!seen.Add(box))
                    {
                        continue;
                    }
                }
                lock (Texts)
                {
                    Texts.Add(box.Controls.OfType<Label>().First().Text);
                }
                // The change is sent to the box's own thread. Setting DialogResult there closes
                // the modal dialog.
                box.BeginInvoke((MethodInvoker)(() => box.DialogResult = DialogResult.OK));
            }
        }

        public bool Has(string text)
        {
            lock (Texts)
            {
                // Matches a substring in any text recorded so far, including earlier boxes in the
                // same test.
                return Texts.Any(t => t.Contains(text));
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// 在伪终端上运行的仪表代用品 stubs/meter.py
    /// </summary>
    sealed class MeterStandIn : IDisposable
    {
        public readonly List<string> Lines = new List<string>();
        private readonly Process process;

        public MeterStandIn(int baud, params int[] addrs)
        {
            // Starts meter.py with the link path, the baud rate and the addresses it answers.
            ProcessStartInfo psi = new ProcessStartInfo("python3",
                string.Format("{0}/stubs/meter.py --link {1} --baud {2} {3}", TestKit.Repo, TestKit.Link, baud, string.Join(" ", addrs)));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            process = Process.Start(psi);
            // A null line marks the end of the output, and it is not stored.
            process.OutputDataReceived += (s, e) => { lock (Lines) { if (e.Data != null) Lines.Add(e.Data); } };
            process.BeginOutputReadLine();
            Stopwatch sw = Stopwatch.StartNew();
            // Waits up to 10 s for the link path to exist and goes on without an error if it never
            // appears. A path left over from earlier ends the wait at once.
            while (!File.Exists(TestKit.Link) && sw.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // Sends SIGTERM through kill, then waits up to 5 s for the process to exit. It does
            // not throw if the process is still running.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(5000);
        }
    }
}
