/*
 * Main monitoring window. It shows one Meter418 display per meter address and polls every channel
 * in Cinf.meterAttibList over the serial port on a background task. Each round, a channel gets a
 * measured-value read and then a set-value read. The values are scaled by Cinf.meterPD and pushed
 * to that address's display, and the round's records are saved through mydata. The task then waits
 * Cinf.UITime ms or until cancelled. Toolbar buttons host child forms inside panelMain. The
 * auto-identify view stops monitoring first, because it needs the port itself. Form Load is wired
 * to the monitor button, so polling starts as soon as the window opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RenreZa.app;
using RenreZa.Usercontrol;

namespace RenreZa
{
    /// <summary>
    /// 主窗口: 工具栏切换实时监控、自动识别、程序段设计三个视图,后台任务轮询仪表
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Used from the monitor task to store readings (addnv) and no-reply log rows (insertlog).
        /// </summary>
        private Cdata mydata = new Cdata();
        /// <summary>
        /// 仪表列表(addr, channel, unit),用于显示单位
        /// </summary>
        private DataTable m_MeterTable;
        /// <summary>
        /// Rebuilt by intimeters; the monitor task looks a display up here by address on every
        /// successful read.
        /// </summary>
        private List<Meter418> m_Meters = new List<Meter418>();
        /// <summary>
        /// 每台仪表最近一次写入日志的无应答消息
        /// </summary>
        private Dictionary<int, CMess> m_NoReply = new Dictionary<int, CMess>();
        /// <summary>
        /// 当前显示的子窗体(自动识别或程序段设计),为 null 时显示实时监控
        /// </summary>
        private Form m_View;
        /// <summary>
        /// A new source is made on each start; EndThread cancels it.
        /// </summary>
        private CancellationTokenSource tokenSource;
        /// <summary>
        /// Non-null while a monitor task exists; startThread refuses to start a second one, and
        /// EndThread sets it back to null.
        /// </summary>
        private Task m_task;

        private ToolStrip toolStrip1;
        private ToolStripButton toolMonitor;
        private ToolStripButton toolAuto;
        private ToolStripButton toolProject;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolUser;
        private ToolStripProgressBar toolProgress;
        private Panel panelMain;
        private FlowLayoutPanel panelMeter;

        /// <summary>
        /// Cinf.meterAttibList must already be filled (Splash does this) before intimeters can
        /// build the displays.
        /// </summary>
        public Form1(string user)
        {
            InitializeComponent();
            toolUser.Text = string.Format("当前用户:{0}", user);
            // Used only by unitOf to find a channel's unit by address and channel.
            m_MeterTable = Cxml.Xml2Dt("MeterList.xml");
            intimeters();
        }

        /// <summary>
        /// 主窗口状态栏中的进度条,供子窗体使用
        /// </summary>
        public ToolStripProgressBar parentProgress()
        {
            return toolProgress;
        }

        /// <summary>
        /// 恢复工具按钮
        /// </summary>
        public void Enable_button()
        {
            toolMonitor.Enabled = toolAuto.Enabled = toolProject.Enabled = true;
        }

        /// <summary>
        /// 仪表列表更新后重建通道列表和仪表显示
        /// </summary>
        public void ResetParam(int meterId, DataTable table, string meterType)
        {
            // The running monitor task captured the old list when it started, so it keeps polling
            // those channels until it is restarted.
            Cinf.meterId = meterId;
            Cinf.meterName = meterType;
            Cinf.meterAttibList = Splash.meterList(table);
            m_MeterTable = table;
            intimeters();
        }

        /// <summary>
        /// 停止监控任务,任务结束后返回 true
        /// </summary>
        public bool EndThread()
        {
            // Returns true whether or not a task was running.
            if (m_task != null)
            {
                // The loop checks the token between channels, and cancelling also wakes the
                // WaitOne pause at the end of a round.
                tokenSource.Cancel();
                // 监控任务通过 Invoke 更新界面,等待时须处理消息
                while (!m_task.IsCompleted)
                {
                    // Blocking the UI thread here without pumping messages could stall a task that
                    // is waiting on the UI thread.
                    Application.DoEvents();
                }
                // Cleared so that startThread can start a fresh task.
                m_task = null;
            }
            return true;
        }

        //每个地址一个仪表显示
        private void intimeters()
        {
            // Disposing a control also takes it off panelMeter, so old displays do not pile up.
            foreach (Meter418 meter in m_Meters)
            {
                meter.Dispose();
            }
            // Example: channels (1,1), (1,2) and (2,1) give two displays, for addresses 1 and 2,
            // in order of first appearance.
            m_Meters = Cinf.meterAttibList.Select(m => m.Addr).Distinct().Select(addr => new Meter418(addr)).ToList();
            panelMeter.Controls.AddRange(m_Meters.ToArray());
        }

        //显示子窗体
        private void showView(Form view)
        {
            // Closing the old view runs its FormClosed handler, which shows panelMeter again
            // before it is hidden below.
            closeView();
            // A Form must stop being top-level before it can be added to a panel as a child
            // control.
            view.TopLevel = false;
            view.Dock = DockStyle.Fill;
            // Whatever closes the view, this brings the meter displays back and clears the
            // current-view reference.
            view.FormClosed += (s, e) =>
            {
                m_View = null;
                panelMeter.Visible = true;
            };
            panelMain.Controls.Add(view);
            // The meter displays and the child view share panelMain; only one is visible at a
            // time.
            panelMeter.Visible = false;
            m_View = view;
            view.Show();
        }

        private void closeView()
        {
            if (m_View != null)
            {
                // Close raises the FormClosed handler added in showView.
                m_View.Close();
            }
        }

        #region 实时监控
        private void startThread()
        {
            // Only one monitor task is allowed; a second click while it runs does nothing.
            if (m_task != null)
            {
                return;
            }
            tokenSource = new CancellationTokenSource();
            CancellationToken token = tokenSource.Token;
            // LongRunning is used because the loop blocks on serial reads and waits for its whole
            // life.
            m_task = Task.Factory.StartNew(() => monitor(token), token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        private void monitor(CancellationToken token)
        {
            // The port is opened and closed on the task's own thread. If opening fails, the task
            // shows an error and ends.
            Cportinfo myPort = new Cportinfo();
            try
            {
                myPort.OpenPort();
            }
            catch (Exception ex)
            {
                CMessageBox.ShowMsg(ex.Message, 2);
                return;
            }
            Cseia myseia = new Cseia();
            // The list reference is taken once; a later ResetParam does not change which channels
            // this loop polls.
            List<CMeterAttrib> meters = Cinf.meterAttibList;
            while (!token.IsCancellationRequested)
            {
                List<Cinsert> records = new List<Cinsert>();
                foreach (CMeterAttrib m in meters)
                {
                    // Checked per channel, so a cancel does not wait for a full round over many
                    // channels.
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                    string[] pv = readMeter(myPort, myseia, m, 0);
                    // The set value is read only after the measured value succeeded; a failure of
                    // either counts as one error for the channel.
                    string[] sv = pv == null ? null : readMeter(myPort, myseia, m, 1);
                    if (sv == null)
                    {
                        // Counts consecutive failed polls; it is reset to 0 on the next success.
                        m.errortimes++;
                        noReply(m.Addr);
                        continue;
                    }
                    m.errortimes = 0;
                    // pv[2] is the output byte of the measured-value reply.
                    m.mout = int.Parse(pv[2]);
                    string unit = unitOf(m);
                    // Example: raw 1234 with meterPD 10 gives "123.4"; raw -50 gives "-5". The
                    // value is parsed from the signed 16-bit reply.
                    string pvText = (int.Parse(pv[1]) / (double)Cinf.meterPD).ToString();
                    // The set value is kept on the attribute with its unit appended.
                    m.msv = (int.Parse(sv[1]) / (double)Cinf.meterPD).ToString() + unit;
                    // This gives null when the displays were rebuilt without this address; the
                    // channel is then recorded but not shown.
                    Meter418 view = m_Meters.Find(v => v.meterAddr == m.Addr);
                    if (view != null)
                    {
                        // The alarm flags were set by the measured-value read in readMeter.
                        view.SetPvSv(pvText + unit, m.msv, m.malm1, m.mout, m.Channel);
                    }
                    // The record holds the scaled measured value without its unit. Only channels
                    // that answered are added.
                    records.Add(new Cinsert { Pv = pvText, Addr = m.Addr, Channel = m.Channel, MeterID = Cinf.meterId });
                }
                // Called every round, even when the list is empty (all channels failed, or the
                // round was cancelled).
                mydata.addnv(records);
                // WaitOne returns true when cancelled, which ends the loop without another round.
                if (token.WaitHandle.WaitOne(Cinf.UITime))
                {
                    break;
                }
            }
            // Reached on cancel, after the last round.
            myPort.ClosePort();
        }

        /// <summary>
        /// 读一个通道的一项数据(命令0测量值,1设定值),无有效应答时返回 null
        /// </summary>
        private string[] readMeter(Cportinfo myPort, Cseia myseia, CMeterAttrib m, int cmd)
        {
            // Replies are always read as exactly 8 bytes.
            byte[] b = new byte[8];
            try
            {
                // Drops stale bytes so that the 8 bytes read next belong to this request.
                myPort.seriaPort.DiscardInBuffer();
                myPort.seriaPort.Write(myseia.Request_AIbus(m.Addr, m.Channel, cmd), 0, 8);
                if (Cinf.UsbTime > 0)
                {
                    // Optional fixed pause before reading, for adapters that deliver the reply
                    // late.
                    Thread.Sleep(Cinf.UsbTime);
                }
                for (int i = 0; i < 8; i++)
                {
                    // A read timeout throws, and so does a closed stream: ReadByte's -1 makes
                    // Convert.ToByte overflow. Both end in the catch below.
                    b[i] = Convert.ToByte(myPort.seriaPort.ReadByte());
                }
            }
            catch
            {
                // Any port failure counts as no reply.
                return null;
            }
            string[] result;
            bool[] states;
            myseia.Response_AIbus(b, out result, out states, Cinf.meterId);
            // result[1] is null when the CRC, the address or the function code did not match.
            if (result[1] == null)
            {
                return null;
            }
            if (cmd == 0)
            {
                // The alarm flags come only from the measured-value reply, not from the set-value
                // reply.
                m.malm1 = states[0];
                m.malm2 = states[1];
                m.malm3 = states[2];
            }
            return result;
        }

        private string unitOf(CMeterAttrib m)
        {
            foreach (DataRow row in m_MeterTable.Rows)
            {
                // Matches on columns 0 and 1; the first matching row wins.
                if (Convert.ToInt32(row[0]) == m.Addr && Convert.ToInt32(row[1]) == m.Channel)
                {
                    return row[2].ToString();
                }
            }
            // A channel missing from the table is shown with no unit.
            return string.Empty;
        }

        /// <summary>
        /// 仪表无应答写入日志,同一仪表一分钟内只写一次
        /// </summary>
        private void noReply(int addr)
        {
            // Each call builds a new message stamped with the current time.
            CMess mess = new CMess { id = 2, dateTime = DateTime.Now, messageTxt = string.Format("仪表地址:{0} 仪表无应答", addr) };
            CMess last;
            // Whether a repeat is skipped depends entirely on CMess.Equals against the last logged
            // message for this address.
            if (m_NoReply.TryGetValue(addr, out last) && last.Equals(mess))
            {
                return;
            }
            // Stored only when the message is actually logged.
            m_NoReply[addr] = mess;
            // Passed to the log store as a one-column table with a single row.
            DataTable dt = new DataTable("log");
            dt.Columns.Add("Message", typeof(string));
            dt.Rows.Add(mess.messageTxt);
            mydata.insertlog(dt);
        }
        #endregion

        #region 工具按钮
        private void toolMonitor_Click(object sender, EventArgs e)
        {
            // startThread does nothing if monitoring is already running.
            closeView();
            startThread();
        }

        private void toolAuto_Click(object sender, EventArgs e)
        {
            // 自动识别自己使用串口,先停止监控
            EndThread();
            // The buttons stay disabled until Enable_button is called.
            toolMonitor.Enabled = toolAuto.Enabled = toolProject.Enabled = false;
            showView(new FMeterAuto());
        }

        private void toolProject_Click(object sender, EventArgs e)
        {
            // Monitoring keeps running behind the program-segment view.
            showView(new FProject(Cinf.meterId));
        }
        #endregion

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The child view is closed before the task is stopped.
            closeView();
            EndThread();
        }

        /// <summary>
        /// Load is wired to toolMonitor_Click below, so monitoring starts when the form is first
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            toolMonitor = new ToolStripButton();
            toolAuto = new ToolStripButton();
            toolProject = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            toolUser = new ToolStripStatusLabel();
            toolProgress = new ToolStripProgressBar();
            panelMain = new Panel();
            panelMeter = new FlowLayoutPanel();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            panelMain.SuspendLayout();
            SuspendLayout();
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolMonitor, toolAuto, toolProject });
            toolStrip1.Name = "toolStrip1";
            toolMonitor.Name = "toolMonitor";
            toolMonitor.Text = "实时监控";
            toolMonitor.Click += new EventHandler(toolMonitor_Click);
            toolAuto.Name = "toolAuto";
            toolAuto.Text = "自动识别";
            toolAuto.Click += new EventHandler(toolAuto_Click);
            toolProject.Name = "toolProject";
            toolProject.Text = "程序段设计";
            toolProject.Click += new EventHandler(toolProject_Click);
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolUser, toolProgress });
            statusStrip1.Name = "statusStrip1";
            toolUser.Name = "toolUser";
            toolProgress.Name = "toolProgress";
            toolProgress.Size = new Size(300, 16);
            toolProgress.Visible = false;
            panelMain.Controls.Add(panelMeter);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Name = "panelMain";
            panelMeter.AutoScroll = true;
            panelMeter.Dock = DockStyle.Fill;
            panelMeter.Name = "panelMeter";
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1100, 600);
            Controls.Add(panelMain);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "温控仪表监控";
            FormClosing += new FormClosingEventHandler(Form1_FormClosing);
            Load += new EventHandler(toolMonitor_Click);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panelMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
