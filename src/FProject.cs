/*
 * Lets the user keep a list of stored heating programs for one meter type and edit their steps,
 * then writes a chosen program to a meter on a background task. Clicking a row in the left grid
 * loads that program's steps into the step grid, where each entered value is checked against
 * per-column limits. Saving or deleting goes through the program data handler and then reloads the
 * list. A write turns the step table into an ordered command list and hands it to a writer object
 * on another thread. That writer reports each step and the final outcome through events, which are
 * marshalled back to the UI thread with Invoke; cancel and close wait for the task while pumping
 * messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// Hosted inside Form1: load, write start and the progress bar all cast ParentForm to Form1, so
    /// the form must be shown as its child.
    /// </summary>
    public class FProject : Form
    {

        CProgHandle userp = new CProgHandle();
        CProgDataHandle programData = new CProgDataHandle();
        /// <summary>
        /// Meter type; 11 is the only type whose steps carry a third ramp value (paramR) and whose
        /// temperature and ramp values are scaled by Cinf.meterPD before saving or writing.
        /// </summary>
        private int meterid;
        /// <summary>
        /// Index 0 is the edit caption and index 1 the new-program caption; button1_Click picks
        /// save or edit by comparing the submit button's current text with index 0.
        /// </summary>
        private string[] button1Text = { "确认修改", "确认新增" };
        /// <summary>
        /// Step rows shown in cuGrid2, one row per step with name, command and value columns for C,
        /// T and (type 11) R.
        /// </summary>
        private DataTable m_paramTable;
        /// <summary>
        /// Saved program list shown in cuGrid1; rows need "id", "remarks" and "prodate" columns,
        /// which the row click reads.
        /// </summary>
        private DataTable m_paramHead;
        /// <summary>
        /// Per-command write results shown in cuGrid3, rebuilt with 96 blank rows at the start of
        /// each write.
        /// </summary>
        private DataTable flashinDatatable;
        /// <summary>
        /// Limits per value column, indexed by (column index - 1) / 2, so grid columns 1, 3 and 5
        /// map to entries 0, 1 and 2.
        /// </summary>
        private ProgScope[] paramLimits;
        /// <summary>
        /// Id of the program last loaded by a row click; edit, delete and the after-write update
        /// all act on this id.
        /// </summary>
        private int m_EditParentID;
        /// <summary>
        /// Row index of the loaded program, -1 when none; reset to -1 after new, save or delete so
        /// clicking the same row loads it again.
        /// </summary>
        private int m_SelectRowidx;
        private List<ToolStripMenuItem> meterMenuList;
        /// <summary>
        /// Address of the last write, kept so the retry button writes to the same meter.
        /// </summary>
        private int m_Address;
        /// <summary>
        /// Null until the first write; replaced by each write start and never cleared, so close
        /// still sees it after a write ends.
        /// </summary>
        private CancellationTokenSource tokenSource;
        private Task m_task;
        /// <summary>
        /// Progress bar owned by the parent form, borrowed here and hidden again on close.
        /// </summary>
        private ToolStripProgressBar progress;
        #region 创建窗口
        /// <summary>
        /// Leaves -1 in m_SelectRowidx so the first click on any row loads it.
        /// </summary>
        public FProject(int meterid)
        {
            this.meterid = meterid;
            m_SelectRowidx = -1;
            InitializeComponent();
        }
        /// <summary>
        /// Builds one "write to meter" submenu item per distinct address in Cinf.meterAttibList;
        /// grouping removes duplicate addresses. The item's Name holds the address so the shared
        /// click handler can parse it back.
        /// </summary>
        private void intimenu()
        {
            meterMenuList = new List<ToolStripMenuItem>();

            var meterAddr = Cinf.meterAttibList.GroupBy(r => r.Addr);

            foreach (var item in meterAddr)
            {
                var m = new ToolStripMenuItem();
                m.Name = item.Key.ToString();
                m.Text = string.Format("仪表地址:{0}", item.Key);
                m.Click += applayToMeterMenuItem_Click;
                meterMenuList.Add(m);
            }
            applayToMeterMenuItem.DropDownItems.AddRange(meterMenuList.ToArray());
        }
        #endregion

        #region 数据处理
        //数据表处理
        private bool editProgram(bool edits)
        {
            // Reads the grid before the try, so a bad cell value throws here and reaches the
            // caller instead of the message box.
            var programlist = dt2List();
            // Storage errors are shown and turned into false, so the caller keeps the step table
            // and list as they were.
            try
            {
                if (edits)
                {
                    programData.Editdata(programlist, textBox1.Text, meterid, m_EditParentID);
                }
                else
                {
                    programData.Savedata(programlist, textBox1.Text, meterid);
                }
            }
            catch (Exception ex)
            {
                CMessageBox.ShowMsg(ex.Message, 2);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 把数据转换成列表格式
        /// </summary>
        /// <returns></returns>
        private List<ProgTxt> dt2List()
        {
            // Each step row becomes two entries (C, T), or three (C, T, R) for type 11, always in
            // that order, so the command list is two or three times the row count.
            List<ProgTxt> list = new List<ProgTxt>();
            for (int i = 0; i < m_paramTable.Rows.Count; i++)
            {
                //后处理机数据比较特别,需要处理
                if (meterid == (int)METERID.CJ918P)
                {
                    // Type 11 values may hold a decimal: "12.5" with a meterPD of 10 becomes 125
                    // after Convert.ToInt32 rounds the product.
                    list.Add(new ProgTxt
                    {
                        Cname = m_paramTable.Rows[i]["paramC"].ToString(),
                        Ccmd = Convert.ToInt32(m_paramTable.Rows[i]["paramCcmd"]),
                        Cvalue = Convert.ToInt32((float.Parse(m_paramTable.Rows[i]["paramCV"].ToString()) * Cinf.meterPD)),
                    });
                    list.Add(new ProgTxt
                    {
                        Cname = m_paramTable.Rows[i]["paramT"].ToString(),
                        Ccmd = Convert.ToInt32(m_paramTable.Rows[i]["paramTcmd"]),
                        Cvalue = Convert.ToInt32(m_paramTable.Rows[i]["paramTV"]),
                    });
                    list.Add(new ProgTxt
                    {
                        Cname = m_paramTable.Rows[i]["paramR"].ToString(),
                        Ccmd = Convert.ToInt32(m_paramTable.Rows[i]["paramRcmd"]),
                        Cvalue = Convert.ToInt32((float.Parse(m_paramTable.Rows[i]["paramRV"].ToString()) * Cinf.meterPD)),
                    });
                }
                else
                {
                    list.Add(new ProgTxt
                    {
                        Cname = m_paramTable.Rows[i]["paramC"].ToString(),
                        Ccmd = Convert.ToInt32(m_paramTable.Rows[i]["paramCcmd"]),
                        Cvalue = Convert.ToInt32(m_paramTable.Rows[i]["paramCV"]),
                    });
                    list.Add(new ProgTxt
                    {
                        Cname = m_paramTable.Rows[i]["paramT"].ToString(),
                        Ccmd = Convert.ToInt32(m_paramTable.Rows[i]["paramTcmd"]),
                        Cvalue = Convert.ToInt32(m_paramTable.Rows[i]["paramTV"]),
                    });
                }

            }
            return list;
        }
        /// <summary>
        /// 建立表格用来显示信息
        /// </summary>
        private void createinfotable()
        {
            // Rows are created up front because the write results are set by index from the worker
            // thread and no rows are added during a write.
            this.flashinDatatable = new DataTable("flashinfo");
            this.flashinDatatable.Columns.Add("Column1", typeof(string));
            this.flashinDatatable.Columns.Add("Column2", typeof(string));
            for (int i = 0; i < 96; i++)
            {
                DataRow row = this.flashinDatatable.NewRow();
                row[0] = string.Empty;
                row[1] = string.Empty;
                this.flashinDatatable.Rows.Add(row);
            }
            this.cuGrid3.DataSource = this.flashinDatatable;
        }
        #endregion
        //写入操作
        private void applay(bool toapplay, int address = 0)
        {
            // If the parent form cannot stop its own background work, nothing changes and no write
            // starts.
            if (!((Form1)this.ParentForm).EndThread())
            {
                return;
            }

            // The same flag drives both modes: true hides submit and new, locks the list and shows
            // the result grid over the step grid; false restores them. Retry starts disabled and
            // is only enabled by a failed or cancelled write.
            this.button_Submit.Visible = this.button_NewProgram.Visible = !toapplay;
            this.cuGrid1.Enabled = !toapplay;
            this.panelMask.Visible = toapplay;
            this.button_Rewrite.Visible = toapplay;
            this.button_Cancel.Visible = toapplay;
            this.button_Cancel.Enabled = toapplay;
            this.button_Rewrite.Enabled = !toapplay;
            this.progress.Visible = toapplay;

            if (toapplay)
            {
                // A fresh token source per write, so a retry after cancel is not cancelled from
                // the start.
                progress.Value = 0;
                this.tokenSource = new CancellationTokenSource();
                this.createinfotable();

                // Events are wired before the task starts so no result or end report is missed.
                var programFlash = new CProgWriteHandle(meterid, address, tokenSource);
                programFlash.PostResult += this.programFlash_PostResult;
                programFlash.FlashEnd += this.programFlash_FlashEnd;

                // The command list is built here on the UI thread and passed as the task state, so
                // later grid edits do not change the running write.
                m_task = Task.Factory.StartNew(obj => programFlash.writeToMeter(obj as List<ProgTxt>), dt2List(), tokenSource.Token);
            }

        }

        /// <summary>
        /// ParamRV is only toggled for type 11; for other types it keeps its read-only setting from
        /// the designer. Editable value columns turn light blue and locked ones white.
        /// </summary>
        private void tablemod(bool readOnly)
        {
            if (meterid == (int)METERID.CJ918P)
            {
                ParamRV.ReadOnly = readOnly;
            }
            ParamCV.ReadOnly = readOnly;
            ParamTV.ReadOnly = readOnly;
            if (!readOnly)
            {
                ParamCV.DefaultCellStyle.SelectionBackColor = Color.FromArgb(202, 232, 244);
                ParamCV.DefaultCellStyle.BackColor = Color.FromArgb(202, 232, 244);
                ParamTV.DefaultCellStyle.SelectionBackColor = Color.FromArgb(202, 232, 244);
                ParamTV.DefaultCellStyle.BackColor = Color.FromArgb(202, 232, 244);
                ParamRV.DefaultCellStyle.SelectionBackColor = Color.FromArgb(202, 232, 244);
                ParamRV.DefaultCellStyle.BackColor = Color.FromArgb(202, 232, 244);
            }
            else
            {
                ParamCV.DefaultCellStyle.SelectionBackColor = Color.White;
                ParamCV.DefaultCellStyle.BackColor = Color.White;
                ParamTV.DefaultCellStyle.SelectionBackColor = Color.White;
                ParamTV.DefaultCellStyle.BackColor = Color.White;
                ParamRV.DefaultCellStyle.SelectionBackColor = Color.White;
                ParamRV.DefaultCellStyle.BackColor = Color.White;
            }
        }

        private void FProject_Load(object sender, EventArgs e)
        {
            intimenu();
            label5.Text = string.Format("当前程序段仅对{0}有效", Cinf.meterName);

            // Must run before the progress Maximum is set below, since progress is null until now.
            progress = ((Form1)this.ParentForm).parentProgress();

            // Limits must be loaded before any cell can be edited, because the value check indexes
            // this array.
            paramLimits = userp.pragramLimt(meterid);

            m_paramHead = new DataTable("paramhead");
            programData.bdparamList(m_paramHead, meterid);
            this.cuGrid1.DataSource = this.m_paramHead;

            this.m_paramTable = userp.programFrame(meterid);
            this.cuGrid2.DataSource = this.m_paramTable;

            // 60 steps for most types and 96 for type 11, matching the 96 result rows.
            if (meterid != (int)METERID.CJ918P)
            {
                this.progress.Maximum = 60;
            }
            else
            {
                this.progress.Maximum = 96;
            }
        }
        #region 控件,菜单操作
        private void cuGrid2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.CellStyle.Font = new Font("Arial", 11F, FontStyle.Bold);
            e.CellStyle.ForeColor = Color.FromArgb(39, 17, 6);
        }
        /// <summary>
        /// Wired to CellEnter: odd columns (1, 3, 5) are the value columns, so entering one starts
        /// editing at once; BeginEdit does nothing while the column is read-only.
        /// </summary>
        private void cuGrid2_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex<0)
            {
                return;
            }
            if (e.ColumnIndex % 2 == 1)
            {
                this.cuGrid2.BeginEdit(false);
            }
        }
        //对输入值的合法性检查
        private void cuGrid2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex % 2 == 1)
            {

                // The handler detaches itself while it writes the corrected value back, otherwise
                // that write would raise this event again.
                this.cuGrid2.CellValueChanged -= this.cuGrid2_CellValueChanged;

                string t = this.cuGrid2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                // Accepts an optional minus, digits and an optional decimal part: "-5", "12." and
                // "3.25" pass, ".5" and "1e3" do not.
                if (!System.Text.RegularExpressions.Regex.IsMatch(t, @"^[-]?\d+[.]?\d*$"))
                {
                    CMessageBox.ShowMsg("输入的不是数字,请输入数字", 2);
                    // Both a non-number and an out-of-range value are replaced by 0 after the
                    // message.
                    this.cuGrid2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                }
                else if (float.Parse(t) > paramLimits[(e.ColumnIndex - 1) / 2].paramMax ||
                    float.Parse(t) < paramLimits[(e.ColumnIndex - 1) / 2].paramMin)
                {
                    CMessageBox.ShowMsg("输入的数据超出限定的范围", 2);
                    this.cuGrid2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                }
                else
                {
                    this.cuGrid2.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.FromArgb(110, 183, 207);
                    this.cuGrid2.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Color.FromArgb(110, 183, 207);
                    this.cuGrid2.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font("Arial", 11F, FontStyle.Italic);
                    // Columns without paramDot are rounded to whole numbers: "12.6" becomes "13";
                    // with paramDot "12.34" becomes "12.3".
                    if (!paramLimits[(e.ColumnIndex - 1) / 2].paramDot)
                    {
                        this.cuGrid2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = float.Parse(t).ToString("0");
                    }
                    else
                    {
                        this.cuGrid2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = float.Parse(t).ToString("0.#");
                    }
                }
                this.cuGrid2.CellValueChanged += this.cuGrid2_CellValueChanged;
            }
        }

        /// <summary>
        /// 点击选中的列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cuGrid1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Clicking the loaded row again does nothing, so unsaved edits in the step grid are
            // not overwritten by a reload. Rows are read through the grid's (sortable) view.
            DataRowView row = m_paramHead.DefaultView[e.RowIndex];
            int id = Convert.ToInt32(row["id"]);
            if (e.RowIndex==m_SelectRowidx && id == m_EditParentID)
            {
                return;
            }
            // Detached during the load so a second click cannot re-enter while data is being read.
            cuGrid1.CellClick -= cuGrid1_CellClick;
            button_Submit.Enabled = false;
            // Loading a program always locks the step grid and disables submit; the edit menu item
            // unlocks them.
            tablemod(true);
            try
            {
                programData.showData(m_paramTable, id, meterid);
                textBox1.Text = row["remarks"].ToString();
                textBox2.Text = ((DateTime)row["prodate"]).ToString("yyyy年MM月dd日 HH:mm:ss");
                textBox3.Text = Cinf.meterName;
                // Selection and parent id are only updated when the load succeeded.
                m_SelectRowidx = e.RowIndex;
                m_EditParentID = id;
                // 选定的工程标为最近调用
                programData.SelectParamTable(m_EditParentID);
                programData.bdparamList(m_paramHead, meterid);
                cuGrid1.Rows[e.RowIndex].Selected = true;
            }
            catch (Exception ex)
            {
                CMessageBox.ShowMsg(ex.Message, 2);
            }
            cuGrid1.CellClick += cuGrid1_CellClick;
        }
        /// <summary>
        /// A right-click selects and loads the row first, so the menu's edit, delete and write
        /// items act on the row under the mouse.
        /// </summary>
        private void cuGrid1_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                cuGrid1.Rows[e.RowIndex].Selected = true;
                cuGrid1_CellClick(sender, e);
                e.ContextMenuStrip = contextMenuStrip1;
            }
        }
        /// <summary>
        /// Raised by the writer off the UI thread, which is why UI changes go through Invoke.
        /// </summary>
        private void programFlash_FlashEnd(object sender, FlashEndEventArgs e)
        {
            Action action = null;
            if (e.flashsuccessed)
            {
                try
                {
                    // Runs on the worker thread; a storage error is shown but the success dialog
                    // still follows.
                    programData.applayData(m_EditParentID);
                }
                catch (Exception ex)
                {
                    CMessageBox.ShowMsg(ex.Message, 2);
                }
                action = () =>
                    {
                        CMessageBox.ShowMsg("程序段写入仪表完成,按确定返回!", 1);
                        // Keeps the selected row index across the list reload so the same position
                        // stays selected.
                        int x = this.cuGrid1.SelectedRows[0].Index;
                        programData.bdparamList(m_paramHead, meterid);

                        this.cuGrid1.Rows[x].Selected = true;
                        this.applay(false, 0);
                    };
                this.Invoke(action);
            }
            else
            {
                // On failure the result grid stays up and only retry is enabled, so the user can
                // read which steps failed.
                this.Invoke((Action)(() =>
                {
                    this.button_Rewrite.Enabled = true;
                }));
            }
        }
        /// <summary>
        /// Raised per command from the worker thread; e.rowindex must fall within the 96 result
        /// rows. The bound result table is changed on the UI thread.
        /// </summary>
        private void programFlash_PostResult(object sender, PostEventArgs e)
        {
            this.cuGrid3.Invoke((Action)(() =>
            {
                this.flashinDatatable.Rows[e.rowindex][0] = e.explain;
                this.flashinDatatable.Rows[e.rowindex][1] = (e.outcome ? "写入成功" : "写入失败");
                // Each report advances the bar by one, so reports should not exceed the Maximum
                // set on load.
                this.progress.Value += 1;
                this.cuGrid3.Rows[e.rowindex].Selected = true;
                //自动滚动到当前行
                this.cuGrid3.CurrentCell = cuGrid3.SelectedCells[0];

            }));
        }
        /// <summary>
        /// 点击菜单项
        /// 修改程序段
        /// 删除程序段
        /// 仪表写入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改当前配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //修改程序段
            button_Submit.Text = button1Text[0];
            // Switches submit to edit mode and unlocks the value columns for the program loaded by
            // the right-click.
            button_Submit.Enabled = true;
            tablemod(false);
        }

        private void 删除程序段ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //删除该段程序
            if (CMessageBox.ShowMsg("是否删除选定的工程?", 3) != DialogResult.OK)
                return;

            try
            {
                // Deletes by m_EditParentID, the program loaded by the right-click that opened the
                // menu.
                programData.delData(m_EditParentID);
            }
            catch (Exception ex)
            {
                CMessageBox.ShowMsg(ex.Message, 2);
                return;
            }
            CMessageBox.ShowMsg("当前选定的工程已删除", 1);
            // After deletion the list is reloaded and the step grid emptied, leaving no program
            // loaded.
            programData.bdparamList(m_paramHead, meterid);
            m_paramTable.Rows.Clear();
            m_SelectRowidx = -1;
        }

        private void applayToMeterMenuItem_Click(object sender, EventArgs e)
        {
            //写入到仪表操作
            m_Address = Convert.ToInt32(((ToolStripMenuItem)sender).Name);
            applay(true, m_Address);
        }
        #endregion
        #region 工具按钮
        //新建
        private void button2_Click(object sender, EventArgs e)
        {
            this.textBox1.Focus();
            // textBox2 only shows the current time; it is not passed to the save call.
            this.textBox1.Text = "新建工程1";
            textBox2.Text = DateTime.Now.ToString();
            textBox3.Text = Cinf.meterName;
            // Fills the step table with a fresh template for this meter type, replacing any loaded
            // program.
            userp.newDataTable(m_paramTable, meterid);
            // 没有选定的工程: 再点同一行时重新读入
            m_SelectRowidx = -1;
            this.tablemod(false);
            button_Submit.Enabled = true;
            button_Submit.Text = button1Text[1];
        }
        //修改,确认
        private void button1_Click(object sender, EventArgs e)
        {
            // Edit mode saves over m_EditParentID; otherwise a new program is stored. Both success
            // paths reload the list, empty the steps and reset the selection.
            if (button_Submit.Text == button1Text[0])
            {
                //修改工程程序
                if (this.editProgram(true))
                {
                    programData.bdparamList(m_paramHead, meterid);
                    this.m_paramTable.Rows.Clear();
                    CMessageBox.ShowMsg("修改完成", 1);
                    button_Submit.Enabled = false;
                    m_SelectRowidx = -1;
                }
            }
            else
            {
                //按键是新增工程
                if (this.editProgram(false))
                {
                    programData.bdparamList(m_paramHead, meterid);
                    this.m_paramTable.Rows.Clear();
                    CMessageBox.ShowMsg("新增工程完成", 1);
                    button_Submit.Enabled = false;
                    m_SelectRowidx = -1;
                }
            }
        }
        //重新写入
        private void button3_Click(object sender, EventArgs e)
        {
            // Retries to the address of the last write; applay gives it a new token source and an
            // empty result table.
            this.applay(true, m_Address);
        }
        //取消
        private void button4_Click(object sender, EventArgs e)
        {
            // Null means no write was ever started.
            if (tokenSource == null)
            {
                return;
            }
            tokenSource.Cancel();
            this.button_Cancel.Enabled = false;
            this.button_Rewrite.Enabled = true;
            // Busy-waits with DoEvents instead of Wait because the worker blocks in Invoke until
            // the UI thread runs its delegate; blocking here would leave both threads waiting.
            while (!m_task.IsCompleted)
            {
                Application.DoEvents();
            }
        }
        #endregion
        /// <summary>
        /// 关闭前确保线程是结束状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Waits for a running write the same way as cancel; after a finished write the task is
            // already complete and the loop exits at once.
            if (tokenSource != null)
            {
                tokenSource.Cancel();
                while (!m_task.IsCompleted)
                {
                    Application.DoEvents();
                }
            }
            // The bar belongs to the parent form and would stay visible after this form closes.
            progress.Visible = false;
        }

        #region 窗体设计器生成的代码
        private IContainer components;
        private SplitContainerex splitContainer1;
        private Panel panel1;
        private Panel panel3;
        private Panel panel2;
        private CUGrid cuGrid1;
        private Panel panel6;
        private Label label5;
        private Label label1;
        private Label label3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel7;
        private Label label2;
        private Panel panel9;
        private Panel panel8;
        private Panel panel10;
        private Button button_Submit;
        private TextBox textBox3;
        private TextBox textBox2;
        private Label label7;
        private TextBox textBox1;
        private Label label6;
        private Label label4;
        private CUGrid cuGrid2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 修改当前配置ToolStripMenuItem;
        private ToolStripMenuItem 删除程序段ToolStripMenuItem;
        private ToolStripMenuItem applayToMeterMenuItem;
        private Button button_NewProgram;
        private Panel panelMask;
        private Button button_Rewrite;
        private CUGrid cuGrid3;
        private ToolStripMenuItem 选择仪表地址ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private Button button_Cancel;
        /// <summary>
        /// Bound by DataPropertyName to the two columns of flashinDatatable.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        /// <summary>
        /// Step grid columns alternate name and value, so values sit at indices 1, 3 and 5 as the
        /// edit and check handlers expect.
        /// </summary>
        private DataGridViewTextBoxColumn paramC;
        private DataGridViewTextBoxColumn ParamCV;
        private DataGridViewTextBoxColumn ParamT;
        private DataGridViewTextBoxColumn ParamTV;
        private DataGridViewTextBoxColumn ParamR;
        private DataGridViewTextBoxColumn ParamRV;
        private DataGridViewCheckBoxColumn Used;
        private DataGridViewTextBoxColumn remarks;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: the program list sits on the left, and on the right the step grid is
        /// overlaid by panelMask and its result grid during a write. button_Cancel and
        /// button_Submit share one position and are shown alternately by applay.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FProject));
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.修改当前配置ToolStripMenuItem = new ToolStripMenuItem();
            this.删除程序段ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.applayToMeterMenuItem = new ToolStripMenuItem();
            this.选择仪表地址ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.splitContainer1 = new SplitContainerex();
            this.panel4 = new Panel();
            this.panel2 = new Panel();
            this.cuGrid1 = new CUGrid();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.panel5 = new Panel();
            this.panel3 = new Panel();
            this.button_NewProgram = new Button();
            this.panel6 = new Panel();
            this.label5 = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.panel7 = new Panel();
            this.panel10 = new Panel();
            this.panelMask = new Panel();
            this.cuGrid3 = new CUGrid();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.cuGrid2 = new CUGrid();
            this.paramC = new DataGridViewTextBoxColumn();
            this.ParamCV = new DataGridViewTextBoxColumn();
            this.ParamT = new DataGridViewTextBoxColumn();
            this.ParamTV = new DataGridViewTextBoxColumn();
            this.ParamR = new DataGridViewTextBoxColumn();
            this.ParamRV = new DataGridViewTextBoxColumn();
            this.panel9 = new Panel();
            this.button_Cancel = new Button();
            this.button_Rewrite = new Button();
            this.button_Submit = new Button();
            this.panel8 = new Panel();
            this.textBox3 = new TextBox();
            this.textBox2 = new TextBox();
            this.label7 = new Label();
            this.textBox1 = new TextBox();
            this.label6 = new Label();
            this.label4 = new Label();
            this.Used = new DataGridViewCheckBoxColumn();
            this.remarks = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.cuGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panelMask.SuspendLayout();
            ((ISupportInitialize)(this.cuGrid3)).BeginInit();
            ((ISupportInitialize)(this.cuGrid2)).BeginInit();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = Color.FromArgb(228, 232, 236);
            this.contextMenuStrip1.Font = new Font("宋体", 11F);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.修改当前配置ToolStripMenuItem,
            this.删除程序段ToolStripMenuItem,
            this.toolStripSeparator2,
            this.applayToMeterMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = ToolStripRenderMode.Professional;
            this.contextMenuStrip1.Size = new Size(135, 76);
            // 
            // 修改当前配置ToolStripMenuItem
            // 
            this.修改当前配置ToolStripMenuItem.Name = "修改当前配置ToolStripMenuItem";
            this.修改当前配置ToolStripMenuItem.Size = new Size(134, 22);
            this.修改当前配置ToolStripMenuItem.Text = "修改工程";
            this.修改当前配置ToolStripMenuItem.Click += new EventHandler(this.修改当前配置ToolStripMenuItem_Click);
            // 
            // 删除程序段ToolStripMenuItem
            // 
            this.删除程序段ToolStripMenuItem.Name = "删除程序段ToolStripMenuItem";
            this.删除程序段ToolStripMenuItem.Size = new Size(134, 22);
            this.删除程序段ToolStripMenuItem.Text = "删除工程";
            this.删除程序段ToolStripMenuItem.Click += new EventHandler(this.删除程序段ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(131, 6);
            // 
            // applayToMeterMenuItem
            // 
            this.applayToMeterMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.选择仪表地址ToolStripMenuItem,
            this.toolStripSeparator1});
            this.applayToMeterMenuItem.Name = "applayToMeterMenuItem";
            this.applayToMeterMenuItem.Size = new Size(134, 22);
            this.applayToMeterMenuItem.Text = "写入仪表";
            // 
            // 选择仪表地址ToolStripMenuItem
            // 
            this.选择仪表地址ToolStripMenuItem.BackColor = Color.White;
            this.选择仪表地址ToolStripMenuItem.Name = "选择仪表地址ToolStripMenuItem";
            this.选择仪表地址ToolStripMenuItem.Size = new Size(164, 22);
            this.选择仪表地址ToolStripMenuItem.Text = "选择写入仪表";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(161, 6);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Cursor = Cursors.Default;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = Color.FromArgb(168, 211, 233);
            this.splitContainer1.Panel1.BackgroundImage = Properties.Resources.leftbg;
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            this.splitContainer1.Panel1.Controls.Add(this.panel6);
            this.splitContainer1.Panel1.Padding = new Padding(0, 0, 12, 0);
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel7);
            this.splitContainer1.Panel2.Padding = new Padding(6);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new Size(848, 516);
            this.splitContainer1.SplitterDistance = 268;
            this.splitContainer1.SplitterWidth = 9;
            this.splitContainer1.TabIndex = 6;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.White;
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 70);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(256, 446);
            this.panel4.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.cuGrid1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 46);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(10);
            this.panel2.Size = new Size(256, 334);
            this.panel2.TabIndex = 14;
            // 
            // cuGrid1
            // 
            this.cuGrid1.AllowUserToAddRows = false;
            this.cuGrid1.AllowUserToDeleteRows = false;
            this.cuGrid1.AllowUserToResizeColumns = false;
            this.cuGrid1.AllowUserToResizeRows = false;
            this.cuGrid1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.cuGrid1.BackgroundColor = Color.FromArgb(214, 224, 247);
            this.cuGrid1.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.cuGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.cuGrid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cuGrid1.Columns.AddRange(new DataGridViewColumn[] {
            this.Used,
            this.remarks});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(202, 232, 244);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.Highlight;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.cuGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.cuGrid1.Dock = DockStyle.Fill;
            this.cuGrid1.Location = new Point(10, 10);
            this.cuGrid1.MultiSelect = false;
            this.cuGrid1.Name = "cuGrid1";
            this.cuGrid1.ReadOnly = true;
            this.cuGrid1.RowHeadersVisible = false;
            this.cuGrid1.RowTemplate.Height = 23;
            this.cuGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.cuGrid1.Size = new Size(236, 314);
            this.cuGrid1.TabIndex = 0;
            this.cuGrid1.CellClick += new DataGridViewCellEventHandler(this.cuGrid1_CellClick);
            this.cuGrid1.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.cuGrid1_CellContextMenuStripNeeded);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(256, 46);
            this.panel1.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.ForeColor = Color.DimGray;
            this.label2.Location = new Point(8, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(233, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "右键点击下面表格操作";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.SteelBlue;
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Margin = new Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(256, 1);
            this.panel5.TabIndex = 11;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.button_NewProgram);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 380);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(256, 66);
            this.panel3.TabIndex = 13;
            // 
            // button_NewProgram
            // 
            this.button_NewProgram.Location = new Point(76, 18);
            this.button_NewProgram.Name = "button_NewProgram";
            this.button_NewProgram.Size = new Size(78, 23);
            this.button_NewProgram.TabIndex = 0;
            this.button_NewProgram.Text = "新建工程";
            this.button_NewProgram.UseVisualStyleBackColor = true;
            this.button_NewProgram.Click += new EventHandler(this.button2_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.White;
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.label3);
            this.panel6.Dock = DockStyle.Top;
            this.panel6.Location = new Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(256, 70);
            this.panel6.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = SystemColors.AppWorkspace;
            this.label5.Location = new Point(21, 45);
            this.label5.Name = "label5";
            this.label5.Size = new Size(107, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "程序段预设,及配置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(27, 53);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 14);
            this.label1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Location = new Point(21, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(109, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "程序段设计";
            // 
            // panel7
            // 
            this.panel7.BackColor = Color.White;
            this.panel7.Controls.Add(this.panel10);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new Point(6, 6);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new Padding(3);
            this.panel7.Size = new Size(559, 504);
            this.panel7.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.panelMask);
            this.panel10.Controls.Add(this.cuGrid2);
            this.panel10.Dock = DockStyle.Fill;
            this.panel10.Location = new Point(3, 110);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(553, 334);
            this.panel10.TabIndex = 2;
            // 
            // panelMask
            // 
            this.panelMask.BackColor = Color.Gainsboro;
            this.panelMask.Controls.Add(this.cuGrid3);
            this.panelMask.Dock = DockStyle.Fill;
            this.panelMask.Location = new Point(0, 0);
            this.panelMask.Name = "panelMask";
            this.panelMask.Size = new Size(553, 334);
            this.panelMask.TabIndex = 2;
            this.panelMask.Visible = false;
            // 
            // cuGrid3
            // 
            this.cuGrid3.AllowUserToAddRows = false;
            this.cuGrid3.AllowUserToDeleteRows = false;
            this.cuGrid3.AllowUserToResizeColumns = false;
            this.cuGrid3.AllowUserToResizeRows = false;
            this.cuGrid3.BackgroundColor = Color.White;
            this.cuGrid3.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.cuGrid3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.cuGrid3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cuGrid3.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(202, 232, 244);
            dataGridViewCellStyle4.SelectionForeColor = Color.DodgerBlue;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.cuGrid3.DefaultCellStyle = dataGridViewCellStyle4;
            this.cuGrid3.Dock = DockStyle.Fill;
            this.cuGrid3.Location = new Point(0, 0);
            this.cuGrid3.MultiSelect = false;
            this.cuGrid3.Name = "cuGrid3";
            this.cuGrid3.ReadOnly = true;
            this.cuGrid3.RowHeadersVisible = false;
            this.cuGrid3.RowTemplate.Height = 23;
            this.cuGrid3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.cuGrid3.Size = new Size(553, 334);
            this.cuGrid3.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "Column1";
            this.Column1.HeaderText = "当前指令";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column2.DataPropertyName = "Column2";
            this.Column2.HeaderText = "操作情况";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // cuGrid2
            // 
            this.cuGrid2.AllowUserToAddRows = false;
            this.cuGrid2.AllowUserToDeleteRows = false;
            this.cuGrid2.AllowUserToResizeColumns = false;
            this.cuGrid2.AllowUserToResizeRows = false;
            this.cuGrid2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.cuGrid2.BackgroundColor = Color.FromArgb(214, 224, 247);
            this.cuGrid2.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            dataGridViewCellStyle5.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.cuGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.cuGrid2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cuGrid2.Columns.AddRange(new DataGridViewColumn[] {
            this.paramC,
            this.ParamCV,
            this.ParamT,
            this.ParamTV,
            this.ParamR,
            this.ParamRV});
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = Color.DarkGray;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.cuGrid2.DefaultCellStyle = dataGridViewCellStyle6;
            this.cuGrid2.Dock = DockStyle.Fill;
            this.cuGrid2.Location = new Point(0, 0);
            this.cuGrid2.MultiSelect = false;
            this.cuGrid2.Name = "cuGrid2";
            this.cuGrid2.RowHeadersVisible = false;
            this.cuGrid2.RowTemplate.Height = 23;
            this.cuGrid2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.cuGrid2.Size = new Size(553, 334);
            this.cuGrid2.TabIndex = 1;
            this.cuGrid2.CellEnter += new DataGridViewCellEventHandler(this.cuGrid2_CellClick);
            this.cuGrid2.CellValueChanged += new DataGridViewCellEventHandler(this.cuGrid2_CellValueChanged);
            this.cuGrid2.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.cuGrid2_EditingControlShowing);
            // 
            // paramC
            // 
            this.paramC.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.paramC.DataPropertyName = "paramC";
            this.paramC.FillWeight = 91.37056F;
            this.paramC.HeaderText = "温度C";
            this.paramC.Name = "paramC";
            this.paramC.ReadOnly = true;
            this.paramC.Resizable = DataGridViewTriState.True;
            this.paramC.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.paramC.Width = 85;
            // 
            // ParamCV
            // 
            this.ParamCV.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ParamCV.DataPropertyName = "ParamCV";
            dataGridViewCellStyle7.BackColor = Color.White;
            dataGridViewCellStyle7.SelectionBackColor = Color.White;
            this.ParamCV.DefaultCellStyle = dataGridViewCellStyle7;
            this.ParamCV.FillWeight = 5.589631F;
            this.ParamCV.HeaderText = "参数值";
            this.ParamCV.Name = "ParamCV";
            this.ParamCV.ReadOnly = true;
            this.ParamCV.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ParamCV.Width = 85;
            // 
            // ParamT
            // 
            this.ParamT.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ParamT.DataPropertyName = "ParamT";
            this.ParamT.FillWeight = 22.51287F;
            this.ParamT.HeaderText = "时间T";
            this.ParamT.Name = "ParamT";
            this.ParamT.ReadOnly = true;
            this.ParamT.Resizable = DataGridViewTriState.False;
            this.ParamT.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ParamT.Width = 85;
            // 
            // ParamTV
            // 
            this.ParamTV.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ParamTV.DataPropertyName = "ParamTV";
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.SelectionBackColor = Color.White;
            this.ParamTV.DefaultCellStyle = dataGridViewCellStyle8;
            this.ParamTV.FillWeight = 91.98933F;
            this.ParamTV.HeaderText = "参数值";
            this.ParamTV.Name = "ParamTV";
            this.ParamTV.ReadOnly = true;
            this.ParamTV.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ParamTV.Width = 85;
            // 
            // ParamR
            // 
            this.ParamR.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ParamR.DataPropertyName = "ParamR";
            this.ParamR.FillWeight = 379.4643F;
            this.ParamR.HeaderText = "斜率R";
            this.ParamR.Name = "ParamR";
            this.ParamR.ReadOnly = true;
            this.ParamR.Resizable = DataGridViewTriState.False;
            this.ParamR.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ParamR.Width = 85;
            // 
            // ParamRV
            // 
            this.ParamRV.DataPropertyName = "ParamRV";
            dataGridViewCellStyle9.BackColor = Color.White;
            dataGridViewCellStyle9.SelectionBackColor = Color.White;
            this.ParamRV.DefaultCellStyle = dataGridViewCellStyle9;
            this.ParamRV.FillWeight = 0.4438824F;
            this.ParamRV.HeaderText = "参数值";
            this.ParamRV.Name = "ParamRV";
            this.ParamRV.ReadOnly = true;
            this.ParamRV.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // panel9
            // 
            this.panel9.BackColor = Color.Gainsboro;
            this.panel9.Controls.Add(this.button_Cancel);
            this.panel9.Controls.Add(this.button_Rewrite);
            this.panel9.Controls.Add(this.button_Submit);
            this.panel9.Dock = DockStyle.Bottom;
            this.panel9.Location = new Point(3, 444);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(553, 57);
            this.panel9.TabIndex = 1;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new Point(252, 18);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(78, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "取消写入";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Visible = false;
            this.button_Cancel.Click += new EventHandler(this.button4_Click);
            // 
            // button_Rewrite
            // 
            this.button_Rewrite.Enabled = false;
            this.button_Rewrite.Location = new Point(164, 18);
            this.button_Rewrite.Name = "button_Rewrite";
            this.button_Rewrite.Size = new Size(78, 23);
            this.button_Rewrite.TabIndex = 2;
            this.button_Rewrite.Text = "重新写入";
            this.button_Rewrite.UseVisualStyleBackColor = true;
            this.button_Rewrite.Visible = false;
            this.button_Rewrite.Click += new EventHandler(this.button3_Click);
            // 
            // button_Submit
            // 
            this.button_Submit.Enabled = false;
            this.button_Submit.Location = new Point(252, 18);
            this.button_Submit.Name = "button_Submit";
            this.button_Submit.Size = new Size(78, 23);
            this.button_Submit.TabIndex = 1;
            this.button_Submit.Text = "确认修改";
            this.button_Submit.UseVisualStyleBackColor = true;
            this.button_Submit.Click += new EventHandler(this.button1_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.textBox3);
            this.panel8.Controls.Add(this.textBox2);
            this.panel8.Controls.Add(this.label7);
            this.panel8.Controls.Add(this.textBox1);
            this.panel8.Controls.Add(this.label6);
            this.panel8.Controls.Add(this.label4);
            this.panel8.Dock = DockStyle.Top;
            this.panel8.Location = new Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(553, 107);
            this.panel8.TabIndex = 0;
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(422, 62);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new Size(100, 21);
            this.textBox3.TabIndex = 1;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(124, 62);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(203, 21);
            this.textBox2.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(333, 65);
            this.label7.Name = "label7";
            this.label7.Size = new Size(83, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "适用仪表型号:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(124, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(398, 21);
            this.textBox1.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(23, 65);
            this.label6.Name = "label6";
            this.label6.Size = new Size(83, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "最近修改时间:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(23, 30);
            this.label4.Name = "label4";
            this.label4.Size = new Size(83, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "工程文字说明:";
            // 
            // Used
            // 
            this.Used.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Used.DataPropertyName = "Used";
            this.Used.FillWeight = 91.37056F;
            this.Used.HeaderText = "最近调用";
            this.Used.Name = "Used";
            this.Used.ReadOnly = true;
            this.Used.Resizable = DataGridViewTriState.True;
            this.Used.Width = 60;
            // 
            // remarks
            // 
            this.remarks.DataPropertyName = "remarks";
            this.remarks.FillWeight = 104.3147F;
            this.remarks.HeaderText = "工程说明";
            this.remarks.Name = "remarks";
            this.remarks.ReadOnly = true;
            // 
            // FProject
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(848, 516);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FProject";
            this.Text = "程序段设计";
            this.FormClosing += new FormClosingEventHandler(this.FProject_FormClosing);
            this.Load += new EventHandler(this.FProject_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.cuGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panelMask.ResumeLayout(false);
            ((ISupportInitialize)(this.cuGrid3)).EndInit();
            ((ISupportInitialize)(this.cuGrid2)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
