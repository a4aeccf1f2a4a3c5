/*
 * A Windows Forms window that searches serial ports for connected meters and saves the first port
 * and baud rate that answer as the new connection settings. A start click runs meterAuto on a
 * task. That task goes through the sorted port names and calls Search_baudRate for each one.
 * Search_baudRate polls every address below MeterMax through Search_MeterAddr, and SynReceiveData
 * reads and parses each 8-byte reply. Found meters collect in m_MeterList, and button2_Click turns
 * them into rows that are written to MeterList.xml and handed to the parent form. The worker and
 * the UI share token, and the worker touches controls only through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RenreZa;
using RenreZa.app;
using RenreZa.Properties;
using CSharpWin;

namespace RenreZa
{
	public class FMeterAuto : Form
	{
		/// <summary>
		/// Serves as both the length of each request written and the length of each reply read, so
		/// every exchange is exactly 8 bytes.
		/// </summary>
		private const int m_ByteArryLen = 8;
		private const int cmd_param = 7;
		private Cxml myxml = new Cxml();
		private Cseia myseia = new Cseia();
		private Cdata mydata;
		private CancellationTokenSource tokenSource;
		private CancellationToken token;
		private Task m_searchTask;
		private DataTable MeterAddr_Table;
		private int MeterMax;
		private int m_MeterId;
		private string m_MeterType;
		private List<CMeterxy> m_MeterList;
		private int m_Btl;
		private string m_Portname;
		private ToolStripProgressBar toolprogress;
		/// <summary>
		/// Baud rates tried on each port, in this order; the first rate that finds any meter ends
		/// the search.
		/// </summary>
		private int[] baudRates = new int[2]
		{
			9600,
			4800
		};
		/// <summary>
		/// Format templates: index 1 takes the port count and the current port name, and index 4
		/// takes the port where a meter was found.
		/// </summary>
		private string[] m_commsg = new string[5]
		{
			string.Empty,
			"共探测到{0}个串口,正在扫描:{1}",
			"识别完成未找到连机仪表,仪表连接是否正确?",
			"自动识别被用户中断。",
			"已发现串口{0}上连接有仪表。"
		};
		private IContainer components;
		private Usercontrol.SplitContainerex splitContainer1;
		private Panel panel1;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private Panel panel4;
		private Panel panel8;
		private TreeView treeView1;
		private ImageList imageList1;
		private Label label3;
		private Label label1;
		private Panel panel3;
		private Panel panel2;
		private Panel panel7;
		private Label lSearchStep;
		private Panel panel6;
		private Panel panel5;
		private PictureBox pictureBox1;
		private Label lMeter;
		private Label label5;
		private Label lSearchStep2;
		private Panel panel9;
		private Label label10;
		private Label label9;
		private Label label8;
		private Label label7;
		private PicButton pic_button0;
		private PicButton pic_button1;
		private PicButton pic_Button2;
		private LinkLabel linkLabel1;
		private Panel panel11;
		private Panel panel10;
		private Label lCom;
		private Label label6;

		public FMeterAuto()
		{
			InitializeComponent();
		}

		private void FMeterAuto_Load(object sender, EventArgs e)
		{
			m_MeterList = new List<CMeterxy>();
			MeterMax = int.Parse(myxml.getvlu("MeterMax"));
			mydata = new Cdata();
			intipages();
			// Must come after intipages, which loads MeterAddr_Table from MeterList.xml.
			intitreeview(MeterAddr_Table);
			// Assumes the parent is Form1; any other parent makes the cast throw.
			toolprogress = ((Form1)ParentForm).parentProgress();
		}

		private void intitreeview(DataTable DMeterAddr)
		{
			treeView1.Nodes.Clear();
			for (int i = 0; i < DMeterAddr.Rows.Count; i++)
			{
				TreeNode treeNode = new TreeNode();
				treeNode.Name = DMeterAddr.Rows[i][0].ToString();
				treeNode.Text = $"仪表地址:{treeNode.Name}";
				treeNode.ImageIndex = 5;
				treeNode.SelectedImageIndex = 5;
				// Rows that share an address merge into one parent node, and each row adds a
				// channel child. For example, rows (1,1) and (1,2) give one "1" node with two
				// children.
				if (!treeView1.Nodes.ContainsKey(treeNode.Name))
				{
					treeView1.Nodes.Add(treeNode);
				}
				treeView1.Nodes[treeNode.Name].Nodes.Add(new TreeNode($"通道:{DMeterAddr.Rows[i][1].ToString()}", 6, 6));
			}
			treeView1.ExpandAll();
		}

		private void intipages()
		{
			m_MeterId = int.Parse(myxml.getvlu("MeterId"));
			MeterAddr_Table = Cxml.Xml2Dt("MeterList.xml");
			m_MeterType = myxml.getvlu("MeterName");
			label3.Text = $"当前仪表:{m_MeterType}";
		}

		private void FMeterAuto_FormClosing(object sender, FormClosingEventArgs e)
		{
			toolprogress.Visible = false;
			if (tokenSource != null)
			{
				tokenSource.Cancel();
				// Pumps messages instead of blocking, because the worker's Invoke calls need the
				// UI thread; a blocking wait here would deadlock.
				while (!m_searchTask.IsCompleted)
				{
					Application.DoEvents();
				}
			}
			((Form1)ParentForm).Enable_button();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// While pic_button0 is visible the form is idle and this click starts a scan;
			// otherwise the click means stop. linkLabel1 also routes here.
			if (pic_button0.Visible)
			{
				pic_Button2.Visible = false;
				m_Btl = 0;
				m_Portname = string.Empty;
				m_MeterList.Clear();
				lCom.Text = "正在识别请稍候...";
				lMeter.Text = string.Empty;
				pictureBox1.Image = Resources.loading;
				pic_button0.Visible = false;
				pic_button1.Visible = true;
				tokenSource = new CancellationTokenSource();
				token = tokenSource.Token;
				// Passing the token means the task never starts if cancellation comes before it is
				// scheduled.
				m_searchTask = Task.Factory.StartNew(meterAuto, token);
				return;
			}
			if (tokenSource == null)
			{
				return;
			}
			tokenSource.Cancel();
			// Waits with DoEvents for the same reason as on close, so that pending Invoke updates
			// can finish.
			while (!m_searchTask.IsCompleted)
			{
				Application.DoEvents();
			}
			lSearchStep2.Text = "自动识别,请确保仪表与电脑已正确连接";
			lCom.Text = string.Empty;
			pictureBox1.Image = Resources.loading2;
			pic_button1.Visible = false;
			pic_button0.Visible = true;
			toolprogress.Visible = false;
		}

		private void meterAuto()
		{
			SerialPort myPort = new SerialPort();
			myPort.ReadBufferSize = 12;
			myPort.WriteBufferSize = 12;
			myPort.Parity = Parity.None;
			myPort.DataBits = 8;
			myPort.Handshake = Handshake.None;
			myPort.StopBits = StopBits.Two;
			myPort.ReadTimeout = Cinf.readTimeOut;
			string[] portnames = SerialPort.GetPortNames();
			Array.Sort(portnames);
			Invoke((Action)delegate
			{
				toolprogress.Visible = true;
				// Sized for two baud rates per port with one step per polled address. For example,
				// 3 ports and a MeterMax of 10 give 60. A search that stops early leaves the bar
				// short of full.
				toolprogress.Maximum = portnames.Length * 2 * MeterMax;
				toolprogress.Value = 0;
			});
			foreach (string portname in portnames)
			{
				if (token.IsCancellationRequested)
				{
					Invoke((Action)delegate
					{
						lSearchStep.Text = m_commsg[3];
					});
					if (myPort.IsOpen)
					{
						try
						{
							myPort.Close();
						}
						catch
						{
						}
					}
					return;
				}
				myPort.PortName = portname;
				Invoke((Action)delegate
				{
					lSearchStep.Text = string.Format(m_commsg[1], portnames.Length, portname);
				});
				// The scan stops at the first port where meters answer, so later ports are never
				// probed.
				if (Search_baudRate(myPort))
				{
					Invoke((Action)delegate
					{
						toolprogress.Visible = false;
						pictureBox1.Image = Resources.loading2;
						pic_button1.Visible = false;
						pic_button0.Visible = true;
						pic_Button2.Visible = true;
						linkLabel1.Visible = true;
						lSearchStep.Text = string.Format(m_commsg[4], portname);
						lSearchStep2.Text = string.Format(m_commsg[4], portname);
					});
					if (myPort.IsOpen)
					{
						try
						{
							myPort.Close();
						}
						catch
						{
						}
					}
					return;
				}
			}
			// Reached only when every port was tried and none produced a meter.
			Invoke((Action)delegate
			{
				toolprogress.Visible = false;
				pictureBox1.Image = Resources.loading2;
				pic_button1.Visible = false;
				pic_button0.Visible = true;
				lCom.Text = m_commsg[2];
			});
		}

		private bool Search_baudRate(SerialPort seriaPort)
		{
			foreach (int baudRate in baudRates)
			{
				// Gives a 10 ms pause that also checks for cancellation; WaitOne returns true once
				// the token is cancelled.
				if (token.WaitHandle.WaitOne(10))
				{
					return false;
				}
				try
				{
					seriaPort.BaudRate = baudRate;
					seriaPort.Open();
					Search_MeterAddr(seriaPort);
					seriaPort.Close();
				}
				catch (Exception ex)
				{
					// Open or read failures are shown and then swallowed, so the search moves on
					// to the next baud rate. This includes a port held by another program. A port
					// left open by a failed read is closed first.
					if (seriaPort.IsOpen)
					{
						seriaPort.Close();
					}
					CMessageBox.ShowMsg(ex.Message, 2);
				}
				if (m_MeterList.Count > 0)
				{
					m_Btl = baudRate;
					m_Portname = seriaPort.PortName;
					return true;
				}
			}
			return false;
		}

		private void Search_MeterAddr(SerialPort seriaPort)
		{
			int retCHNum = 0;
			for (int i = 0; i < MeterMax; i++)
			{
				if (!token.IsCancellationRequested)
				{
					// Each address gets at most two requests: a zero result from the first read
					// triggers one retry.
					seriaPort.Write(myseia.Request_AIbus(i, 0, cmd_param, m_ByteArryLen), 0, m_ByteArryLen);
					// A positive UsbTime adds a delay before reading and ends the loop early if
					// cancellation arrives during it.
					if (Cinf.UsbTime > 0 && token.WaitHandle.WaitOne(Cinf.UsbTime))
					{
						break;
					}
					retCHNum = SynReceiveData(seriaPort);
					if (retCHNum == 0)
					{
						seriaPort.Write(myseia.Request_AIbus(i, 0, cmd_param, m_ByteArryLen), 0, m_ByteArryLen);
						if (Cinf.UsbTime > 0 && token.WaitHandle.WaitOne(Cinf.UsbTime))
						{
							break;
						}
						retCHNum = SynReceiveData(seriaPort);
					}
					if (retCHNum != 0)
					{
						m_MeterList.Add(new CMeterxy
						{
							Addr = i,
							Channel = retCHNum
						});
						// The delegate reads i and retCHNum when it runs. This works only because
						// Invoke runs synchronously before the loop moves on.
						Invoke((Action)delegate
						{
							lSearchStep2.Text = $"正使用波特率:{seriaPort.BaudRate},识别仪表地址:{i}";
							lCom.Text = $"串口名称:{seriaPort.PortName} 波特率:{seriaPort.BaudRate} 停止位:2 ";
							lMeter.Text += $"找到仪表,地址:{i},通道数:{retCHNum}。\r\n";
						});
					}
					else
					{
						Invoke((Action)delegate
						{
							lSearchStep2.Text = $"正使用波特率:{seriaPort.BaudRate},识别仪表地址:{i}";
						});
					}
					Invoke((Action)delegate
					{
						toolprogress.Value++;
					});
					continue;
				}
				// Cancellation leaves the remaining addresses unpolled.
				break;
			}
		}

		private int SynReceiveData(SerialPort myPort)
		{
			byte[] reply = new byte[m_ByteArryLen];
			int meterType = 0;
			try
			{
				// ReadByte blocks up to ReadTimeout per byte; a timeout or error on any of the 8
				// bytes reports no meter.
				for (int i = 0; i < m_ByteArryLen; i++)
				{
					reply[i] = Convert.ToByte(myPort.ReadByte());
				}
			}
			catch
			{
				return 0;
			}
			string[] result;
			bool[] states;
			myseia.Response_AIbus(reply, out result, out states, m_MeterId);
			if (result[1] == null)
			{
				return 0;
			}
			int.TryParse(result[1], out meterType);
			// Only a parsed type of 1 counts as a meter and is reported as 4 channels; any other
			// value, or text that fails to parse, gives 0.
			if (meterType == 1)
			{
				return 4;
			}
			return 0;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			if (CMessageBox.ShowMsg("应用配置以后,以前配置将会被覆盖?", 3) != DialogResult.OK)
			{
				return;
			}
			myxml.editvlu("BaudRate", m_Btl.ToString());
			myxml.editvlu("PortName", m_Portname);
			myxml.savevlu();
			Cinf.portName = m_Portname;
			Cinf.baudRate = m_Btl;
			// Clone copies the columns but no rows. Each meter becomes one row per channel, so
			// address 3 with 4 channels gives rows (3,1) through (3,4), all with the unit "°C".
			DataTable dataTable = MeterAddr_Table.Clone();
			foreach (CMeterxy mMeter in m_MeterList)
			{
				for (int j = 1; j <= mMeter.Channel; j++)
				{
					dataTable.Rows.Add(mMeter.Addr, j, "°C");
				}
			}
			if (dataTable.Rows.Count < 1)
			{
				CMessageBox.ShowMsg("没有成功选定仪表", 2);
				return;
			}
			// The stored table and the tree are replaced only when at least one row was built.
			MeterAddr_Table = dataTable;
			Cxml.ExportToXml(MeterAddr_Table, "MeterList.xml");
			intitreeview(MeterAddr_Table);
			CMessageBox.ShowMsg("监控的仪表已选定", 1);
			((Form1)ParentForm).ResetParam(m_MeterId, MeterAddr_Table, m_MeterType);
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The same click also raises Click, which runs button1_Click and starts a new scan;
			// this handler only hides the link.
			linkLabel1.Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The three picture buttons sit at the same location, so visibility alone decides which
		/// one shows. pic_button0, pic_button1 and linkLabel1 share button1_Click, and pic_Button2
		/// calls button2_Click.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FMeterAuto));
			imageList1 = new ImageList(components);
			splitContainer1 = new Usercontrol.SplitContainerex();
			panel8 = new Panel();
			treeView1 = new TreeView();
			panel1 = new Panel();
			label3 = new Label();
			label1 = new Label();
			tabControl1 = new TabControl();
			tabPage1 = new TabPage();
			panel4 = new Panel();
			panel3 = new Panel();
			panel10 = new Panel();
			lCom = new Label();
			label6 = new Label();
			panel11 = new Panel();
			panel9 = new Panel();
			label10 = new Label();
			label9 = new Label();
			label8 = new Label();
			label7 = new Label();
			lMeter = new Label();
			label5 = new Label();
			panel2 = new Panel();
			panel7 = new Panel();
			linkLabel1 = new LinkLabel();
			lSearchStep = new Label();
			lSearchStep2 = new Label();
			panel6 = new Panel();
			pic_Button2 = new PicButton();
			pic_button1 = new PicButton();
			pic_button0 = new PicButton();
			panel5 = new Panel();
			pictureBox1 = new PictureBox();
			((ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			panel8.SuspendLayout();
			panel1.SuspendLayout();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			panel4.SuspendLayout();
			panel3.SuspendLayout();
			panel10.SuspendLayout();
			panel9.SuspendLayout();
			panel2.SuspendLayout();
			panel7.SuspendLayout();
			panel6.SuspendLayout();
			panel5.SuspendLayout();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			imageList1.TransparentColor = Color.Transparent;
			imageList1.Images.SetKeyName(0, "00418.ico");
			imageList1.Images.SetKeyName(1, "07776.ico");
			imageList1.Images.SetKeyName(2, "07244.ico");
			imageList1.Images.SetKeyName(3, "07245.ico");
			imageList1.Images.SetKeyName(4, "07448.ico");
			imageList1.Images.SetKeyName(5, "00960.ico");
			imageList1.Images.SetKeyName(6, "05872.ico");
			splitContainer1.Cursor = Cursors.Default;
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.IsSplitterFixed = true;
			splitContainer1.Location = new Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.BackColor = Color.FromArgb(107, 133, 220);
			splitContainer1.Panel1.BackgroundImage = Resources.leftbg;
			splitContainer1.Panel1.Controls.Add(panel8);
			splitContainer1.Panel1.Controls.Add(panel1);
			splitContainer1.Panel1.Padding = new Padding(0, 0, 12, 0);
			splitContainer1.Panel1MinSize = 0;
			splitContainer1.Panel2.Controls.Add(tabControl1);
			splitContainer1.Panel2.Padding = new Padding(3);
			splitContainer1.Panel2MinSize = 0;
			splitContainer1.Size = new Size(848, 516);
			splitContainer1.SplitterDistance = 268;
			splitContainer1.SplitterWidth = 9;
			splitContainer1.TabIndex = 1;
			panel8.BackColor = Color.White;
			panel8.Controls.Add(treeView1);
			panel8.Dock = DockStyle.Fill;
			panel8.Location = new Point(0, 70);
			panel8.Name = "panel8";
			panel8.Padding = new Padding(20);
			panel8.Size = new Size(256, 446);
			panel8.TabIndex = 1;
			treeView1.BackColor = Color.FromArgb(214, 224, 247);
			treeView1.Dock = DockStyle.Fill;
			treeView1.ImageIndex = 0;
			treeView1.ImageList = imageList1;
			treeView1.Location = new Point(20, 20);
			treeView1.Name = "treeView1";
			treeView1.SelectedImageIndex = 4;
			treeView1.Size = new Size(216, 406);
			treeView1.TabIndex = 3;
			panel1.BackColor = Color.White;
			panel1.Controls.Add(label3);
			panel1.Controls.Add(label1);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(256, 70);
			panel1.TabIndex = 0;
			label3.AutoSize = true;
			label3.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label3.ForeColor = Color.FromArgb(63, 73, 78);
			label3.Location = new Point(27, 53);
			label3.Name = "label3";
			label3.Size = new Size(75, 14);
			label3.TabIndex = 0;
			label3.Text = "当前仪表:";
			label1.AutoSize = true;
			label1.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label1.Location = new Point(27, 21);
			label1.Name = "label1";
			label1.Size = new Size(169, 19);
			label1.TabIndex = 0;
			label1.Text = "通信仪表自动识别";
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Dock = DockStyle.Fill;
			tabControl1.ImageList = imageList1;
			tabControl1.Location = new Point(3, 3);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new Size(565, 510);
			tabControl1.TabIndex = 0;
			tabPage1.BackColor = Color.White;
			tabPage1.Controls.Add(panel4);
			tabPage1.Location = new Point(4, 23);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new Padding(3);
			tabPage1.Size = new Size(557, 483);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "自动识别";
			panel4.Controls.Add(panel3);
			panel4.Controls.Add(panel2);
			panel4.Dock = DockStyle.Fill;
			panel4.Location = new Point(3, 3);
			panel4.Name = "panel4";
			panel4.Size = new Size(551, 477);
			panel4.TabIndex = 9;
			panel3.Controls.Add(panel10);
			panel3.Controls.Add(panel11);
			panel3.Controls.Add(panel9);
			panel3.Controls.Add(lMeter);
			panel3.Controls.Add(label5);
			panel3.Dock = DockStyle.Fill;
			panel3.Location = new Point(0, 84);
			panel3.Name = "panel3";
			panel3.Size = new Size(551, 393);
			panel3.TabIndex = 1;
			panel10.BackgroundImage = Resources.combg;
			panel10.Controls.Add(lCom);
			panel10.Controls.Add(label6);
			panel10.Dock = DockStyle.Top;
			panel10.Location = new Point(0, 13);
			panel10.Name = "panel10";
			panel10.Size = new Size(551, 86);
			panel10.TabIndex = 3;
			lCom.AutoSize = true;
			lCom.ForeColor = Color.FromArgb(68, 68, 68);
			lCom.Location = new Point(60, 50);
			lCom.Name = "lCom";
			lCom.Size = new Size(0, 12);
			lCom.TabIndex = 2;
			label6.AutoSize = true;
			label6.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label6.ForeColor = Color.FromArgb(106, 106, 106);
			label6.Image = Resources.serialport;
			label6.ImageAlign = ContentAlignment.MiddleLeft;
			label6.Location = new Point(25, 23);
			label6.Name = "label6";
			label6.Size = new Size(112, 16);
			label6.TabIndex = 1;
			label6.Text = "   串口情况:";
			label6.TextAlign = ContentAlignment.TopRight;
			panel11.Dock = DockStyle.Top;
			panel11.Location = new Point(0, 0);
			panel11.Name = "panel11";
			panel11.Padding = new Padding(50, 0, 50, 0);
			panel11.Size = new Size(551, 13);
			panel11.TabIndex = 4;
			panel9.BackColor = Color.White;
			panel9.BackgroundImage = Resources.autobg2;
			panel9.Controls.Add(label10);
			panel9.Controls.Add(label9);
			panel9.Controls.Add(label8);
			panel9.Controls.Add(label7);
			panel9.Dock = DockStyle.Bottom;
			panel9.Location = new Point(0, 283);
			panel9.Name = "panel9";
			panel9.Size = new Size(551, 110);
			panel9.TabIndex = 1;
			label10.AutoSize = true;
			label10.BackColor = Color.Transparent;
			label10.ForeColor = Color.FromArgb(68, 68, 68);
			label10.Location = new Point(68, 41);
			label10.Name = "label10";
			label10.Size = new Size(137, 12);
			label10.TabIndex = 0;
			label10.Text = "1.仪表未开启通信功能。";
			label9.AutoSize = true;
			label9.BackColor = Color.Transparent;
			label9.ForeColor = Color.FromArgb(68, 68, 68);
			label9.Location = new Point(68, 64);
			label9.Name = "label9";
			label9.Size = new Size(227, 12);
			label9.TabIndex = 0;
			label9.Text = "2.仪表连接RS485转换模块时正负极颠倒。";
			label8.AutoSize = true;
			label8.BackColor = Color.Transparent;
			label8.ForeColor = Color.FromArgb(68, 68, 68);
			label8.Location = new Point(68, 87);
			label8.Name = "label8";
			label8.Size = new Size(389, 12);
			label8.TabIndex = 0;
			label8.Text = "3.仪表连接时没有使用232L转RS485,仪表-->RS485<==>RS232->电脑COM口";
			label7.AutoSize = true;
			label7.BackColor = Color.Transparent;
			label7.ForeColor = Color.FromArgb(68, 68, 68);
			label7.Location = new Point(26, 20);
			label7.Name = "label7";
			label7.Size = new Size(275, 12);
			label7.TabIndex = 0;
			label7.Text = "当系统无法正确识别已连接仪表时，可能存在原因:";
			lMeter.AutoSize = true;
			lMeter.ForeColor = Color.FromArgb(68, 68, 68);
			lMeter.Location = new Point(63, 150);
			lMeter.Name = "lMeter";
			lMeter.Size = new Size(0, 12);
			lMeter.TabIndex = 0;
			label5.AutoSize = true;
			label5.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label5.ForeColor = Color.FromArgb(106, 106, 106);
			label5.Image = Resources.meterlist;
			label5.ImageAlign = ContentAlignment.MiddleLeft;
			label5.Location = new Point(25, 120);
			label5.Name = "label5";
			label5.Size = new Size(129, 16);
			label5.TabIndex = 0;
			label5.Text = "   已连接仪表:";
			panel2.BackgroundImage = Resources.autobg;
			panel2.Controls.Add(panel7);
			panel2.Controls.Add(panel6);
			panel2.Controls.Add(panel5);
			panel2.Dock = DockStyle.Top;
			panel2.Location = new Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(551, 84);
			panel2.TabIndex = 0;
			panel7.BackColor = Color.Transparent;
			panel7.Controls.Add(linkLabel1);
			panel7.Controls.Add(lSearchStep);
			panel7.Controls.Add(lSearchStep2);
			panel7.Dock = DockStyle.Fill;
			panel7.Location = new Point(76, 0);
			panel7.Name = "panel7";
			panel7.Size = new Size(335, 84);
			panel7.TabIndex = 11;
			linkLabel1.AutoSize = true;
			linkLabel1.LinkBehavior = LinkBehavior.HoverUnderline;
			linkLabel1.Location = new Point(172, 41);
			linkLabel1.Name = "linkLabel1";
			linkLabel1.Size = new Size(53, 12);
			linkLabel1.TabIndex = 1;
			linkLabel1.TabStop = true;
			linkLabel1.Text = "重新识别";
			linkLabel1.Visible = false;
			linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
			linkLabel1.Click += new EventHandler(button1_Click);
			lSearchStep.AutoSize = true;
			lSearchStep.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			lSearchStep.ForeColor = Color.FromArgb(106, 106, 106);
			lSearchStep.Location = new Point(6, 10);
			lSearchStep.Name = "lSearchStep";
			lSearchStep.Size = new Size(289, 16);
			lSearchStep.TabIndex = 0;
			lSearchStep.Text = "点击自动识别,自动查找已连接的仪表";
			lSearchStep2.AutoSize = true;
			lSearchStep2.ForeColor = Color.FromArgb(68, 68, 68);
			lSearchStep2.Location = new Point(6, 41);
			lSearchStep2.Name = "lSearchStep2";
			lSearchStep2.Size = new Size(215, 12);
			lSearchStep2.TabIndex = 0;
			lSearchStep2.Text = "自动识别,请确保仪表与电脑已正确连接";
			panel6.BackColor = Color.Transparent;
			panel6.Controls.Add(pic_Button2);
			panel6.Controls.Add(pic_button1);
			panel6.Controls.Add(pic_button0);
			panel6.Dock = DockStyle.Right;
			panel6.Location = new Point(411, 0);
			panel6.Name = "panel6";
			panel6.Size = new Size(140, 84);
			panel6.TabIndex = 10;
			pic_Button2.Cursor = Cursors.Hand;
			pic_Button2.Down_Img = Resources.applay_button1;
			pic_Button2.Hover_Img = Resources.applay_button2;
			pic_Button2.Image = Resources.applay_button1;
			pic_Button2.Location = new Point(1, 7);
			pic_Button2.Name = "pic_Button2";
			pic_Button2.Size = new Size(118, 45);
			pic_Button2.TabIndex = 3;
			pic_Button2.TabStop = false;
			pic_Button2.Visible = false;
			pic_Button2.Click += new EventHandler(button2_Click);
			pic_button1.Cursor = Cursors.Hand;
			pic_button1.Down_Img = Resources.stopsearch_button1;
			pic_button1.Hover_Img = Resources.stopsearch_button2;
			pic_button1.Image = Resources.stopsearch_button1;
			pic_button1.Location = new Point(1, 7);
			pic_button1.Name = "pic_button1";
			pic_button1.Size = new Size(118, 45);
			pic_button1.TabIndex = 1;
			pic_button1.TabStop = false;
			pic_button1.Visible = false;
			pic_button1.Click += new EventHandler(button1_Click);
			pic_button0.Cursor = Cursors.Hand;
			pic_button0.Down_Img = Resources.search_button1;
			pic_button0.Hover_Img = Resources.search_button2;
			pic_button0.Image = Resources.search_button1;
			pic_button0.Location = new Point(1, 7);
			pic_button0.Name = "pic_button0";
			pic_button0.Size = new Size(118, 45);
			pic_button0.TabIndex = 1;
			pic_button0.TabStop = false;
			pic_button0.Click += new EventHandler(button1_Click);
			panel5.BackColor = Color.Transparent;
			panel5.Controls.Add(pictureBox1);
			panel5.Dock = DockStyle.Left;
			panel5.Location = new Point(0, 0);
			panel5.Name = "panel5";
			panel5.Size = new Size(76, 84);
			panel5.TabIndex = 9;
			pictureBox1.Image = Resources.loading2;
			pictureBox1.Location = new Point(16, 17);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(39, 36);
			pictureBox1.TabIndex = 0;
			pictureBox1.TabStop = false;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(848, 516);
			Controls.Add(splitContainer1);
			Name = "FMeterAuto";
			Text = "自动识别当前连接仪表";
			FormClosing += new FormClosingEventHandler(FMeterAuto_FormClosing);
			Load += new EventHandler(FMeterAuto_Load);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			panel8.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			panel4.ResumeLayout(false);
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			panel10.ResumeLayout(false);
			panel10.PerformLayout();
			panel9.ResumeLayout(false);
			panel9.PerformLayout();
			panel2.ResumeLayout(false);
			panel7.ResumeLayout(false);
			panel7.PerformLayout();
			panel6.ResumeLayout(false);
			panel5.ResumeLayout(false);
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
		}
	}
}
