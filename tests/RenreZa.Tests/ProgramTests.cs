/*
 * Exercises FProject, the program designer opened from the main toolbar, together with the classes
 * that save programs and write them to a meter. Most tests run inside TestKit.Ui: they fill the
 * step grid cuGrid2 through setStep, press the form's buttons and read its private tables through
 * TestKit.Get. readBack rebuilds a program's steps through new CProgHandle and CProgDataHandle
 * instances, apart from the form. The writing test uses a MeterStandIn process and afterwards
 * reads the meter's registers directly through Cportinfo and Cseia.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RenreZa.app;
using Xunit;

namespace RenreZa.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// 在主窗口中打开程序段设计
        /// </summary>
        static FProject open(Form1 main)
        {
            ((ToolStrip)main.Controls.Find("toolStrip1", false)[0]).Items["toolProject"].PerformClick();
            // Single throws if the toolbar click opened no FProject, or more than one.
            FProject project = Application.OpenForms.OfType<FProject>().Single();
            // The New button becoming selectable, which needs it visible and enabled, is taken as
            // the form having finished loading. Pump waits for up to its default 30 s.
            TestKit.Pump(() => TestKit.Find<Button>(project, "button_NewProgram").CanSelect);
            return project;
        }

        /// <summary>
        /// Opens a fresh main window when the test needs no handle on it. TestKit.Ui closes that
        /// window at the end.
        /// </summary>
        static FProject open()
        {
            Form1 main = new Form1("admin");
            main.Show();
            return open(main);
        }

        static void setStep(FProject project, int row, int column, string value)
        {
            // Setting Value directly still runs the form's validation of the cell, as
            // StepValueCheckRefusesNonNumbersAndValuesOutOfRange relies on.
            TestKit.Get<DataGridView>(project, "cuGrid2").Rows[row].Cells[column].Value = value;
        }

        static DataTable readBack(int id)
        {
            // The empty frame is filled for the given id. Each of its 30 rows pairs a c entry with
            // a t entry; after the first test, row 0 is c1, 26, "120", t1, 27, "30".
            DataTable steps = new CProgHandle().programFrame(18);
            new CProgDataHandle().showData(steps, id, 18);
            return steps;
        }

        [Fact]
        public void NewEditPickAndDeleteAProgram()
        {
            TestKit.Workdir();
            using (Answers answers = new Answers())
            {
                TestKit.Ui(() =>
                {
                    Form1 main = new Form1("admin");
                    main.Show();
                    FProject project = open(main);
                    TestKit.Find<Button>(project, "button_NewProgram").PerformClick();
                    TestKit.Find<TextBox>(project, "textBox1").Text = "升温";
                    // Column 1 of grid row 0 comes back from storage as c1 and column 3 as t1.
                    setStep(project, 0, 1, "120");
                    setStep(project, 0, 3, "30");
                    TestKit.Find<Button>(project, "button_Submit").PerformClick();
                    Assert.True(answers.Has("新增工程完成"));
                    // m_paramHead lists the saved programs, and its id column is the key that
                    // readBack loads by.
                    DataTable head = TestKit.Get<DataTable>(project, "m_paramHead");
                    Assert.Equal(1, head.Rows.Count);
                    int id = Convert.ToInt32(head.Rows[0]["id"]);
                    DataTable steps = readBack(id);
                    Assert.Equal(30, steps.Rows.Count);
                    // Select turns every non-int cell into a string, so the check does not depend
                    // on how the values are stored.
                    Assert.Equal(new object[] { "c1", 26, "120", "t1", 27, "30" }, steps.Rows[0].ItemArray.Select(v => v is int ? v : (object)v.ToString()));

                    // 选定工程: 读入程序段并标为最近调用
                    TestKit.Call(project, "cuGrid1_CellClick", project, new DataGridViewCellEventArgs(0, 0));
                    // m_paramTable holds the loaded steps. The "used" flag of the head row must be
                    // set by the pick.
                    Assert.Equal("120", TestKit.Get<DataTable>(project, "m_paramTable").Rows[0]["paramCV"].ToString());
                    Assert.True((bool)head.Rows[0]["used"]);

                    // Edit mode for the picked program: after row 1 column 1 is changed and
                    // submitted, the stored row 1 must read 200.
                    TestKit.Get<ToolStripMenuItem>(project, "修改当前配置ToolStripMenuItem").PerformClick();
                    setStep(project, 1, 1, "200");
                    TestKit.Find<Button>(project, "button_Submit").PerformClick();
                    Assert.True(answers.Has("修改完成"));
                    Assert.Equal("200", readBack(id).Rows[1]["paramCV"].ToString());
                    project.Close();

                    // 重新打开后工程仍在
                    project = open(main);
                    // The reopened form has its own fields, so head is fetched again from it.
                    head = TestKit.Get<DataTable>(project, "m_paramHead");
                    Assert.Equal("升温", head.Rows[0]["remarks"]);
                    TestKit.Call(project, "cuGrid1_CellClick", project, new DataGridViewCellEventArgs(0, 0));
                    TestKit.Get<ToolStripMenuItem>(project, "删除程序段ToolStripMenuItem").PerformClick();
                    Assert.True(answers.Has("当前选定的工程已删除"));
                    // Deleting must also remove the row from the form's head table, so the count
                    // drops to 0 without reopening.
                    Assert.Equal(0, head.Rows.Count);
                    main.Close();
                });
            }
        }
    
        [Fact]
        public void PickLoadsTheClickedProgramAfterSortAndNew()
        {
            TestKit.Workdir();
            using (Answers answers = new Answers())
            {
                TestKit.Ui(() =>
                {
                    FProject project = open();
                    // Saves B with 100 and then A with 200, so in the unsorted grid row 0 is B.
                    foreach (string[] p in new[] { new[] { "B", "100" }, new[] { "A", "200" } })
                    {
                        TestKit.Find<Button>(project, "button_NewProgram").PerformClick();
                        TestKit.Find<TextBox>(project, "textBox1").Text = p[0];
                        setStep(project, 0, 1, p[1]);
                        TestKit.Find<Button>(project, "button_Submit").PerformClick();
                    }
                    DataGridView list = TestKit.Get<DataGridView>(project, "cuGrid1");
                    DataTable steps = TestKit.Get<DataTable>(project, "m_paramTable");
                    // Clicks a grid row and returns the first step value that was loaded, which
                    // shows which program the click picked.
                    Func<int, string> pick = row =>
                    {
                        TestKit.Call(project, "cuGrid1_CellClick", project, new DataGridViewCellEventArgs(0, row));
                        return steps.Rows[0]["paramCV"].ToString();
                    };
                    Assert.Equal("100", pick(0));
                    // 按工程说明排序后 A 在第一行
                    list.Sort(list.Columns["remarks"], ListSortDirection.Ascending);
                    // After the sort, row indexes follow the displayed order rather than the order
                    // of saving: row 0 now loads A (200) and row 1 loads B (100).
                    Assert.Equal("200", pick(0));
                    Assert.Equal("100", pick(1));
                    // 新建后再选同一行, 重新读入该工程
                    TestKit.Find<Button>(project, "button_NewProgram").PerformClick();
                    Assert.Equal("100", pick(1));
                });
            }
        }

        /// <summary>
        /// 新建一个工程并保存, 再选定它
        /// </summary>
        static void saveAndPick(FProject project, params string[] cells)
        {
            TestKit.Find<Button>(project, "button_NewProgram").PerformClick();
            // cells come in threes, (row, column, value). For example, "29", "1", "-50" puts -50
            // into row 29, column 1.
            for (int i = 0; i < cells.Length; i += 3)
            {
                setStep(project, int.Parse(cells[i]), int.Parse(cells[i + 1]), cells[i + 2]);
            }
            TestKit.Find<Button>(project, "button_Submit").PerformClick();
            // Always picks row 0. In WriteAProgramToTheMeter the new program is the only one, so
            // row 0 is that program.
            TestKit.Call(project, "cuGrid1_CellClick", project, new DataGridViewCellEventArgs(0, 0));
        }

        /// <summary>
        /// Reads one register of the meter at address 1 straight over the open port. It sends the
        /// 8-byte request for cmd, reads exactly 8 bytes one at a time and returns result[1], which
        /// is null when Response_AIbus rejects the reply.
        /// </summary>
        static string register(Cportinfo port, int cmd)
        {
            Cseia seia = new Cseia();
            port.seriaPort.Write(seia.Request_AIbus(1, 0, cmd), 0, 8);
            byte[] b = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                b[i] = (byte)port.seriaPort.ReadByte();
            }
            string[] result;
            bool[] states;
            seia.Response_AIbus(b, out result, out states, 18);
            return result[1];
        }

        [Fact]
        public void WriteAProgramToTheMeter()
        {
            TestKit.Workdir();
            using (new MeterStandIn(9600, 1))
            using (Answers answers = new Answers())
            {
                TestKit.Ui(() =>
                {
                    FProject project = open();
                    // 写入结果表只在界面线程中改动
                    int ui = Thread.CurrentThread.ManagedThreadId;
                    bool offThread = false;
                    DataGridView grid = TestKit.Get<DataGridView>(project, "cuGrid3");
                    // Each new DataSource on the result grid gets a ColumnChanged handler. Any
                    // change to that table made off the UI thread sets offThread.
                    grid.DataSourceChanged += (s, e) => ((DataTable)grid.DataSource).ColumnChanged += (s2, e2) => offThread |= Thread.CurrentThread.ManagedThreadId != ui;
                    // After the write, registers 26, 27, 28 and 84 must read 150, 20, 0 and -50.
                    // So 84 is expected to hold the -50 placed in row 29, and 28 keeps the default
                    // 0 of row 1.
                    saveAndPick(project, "0", "1", "150", "0", "3", "20", "29", "1", "-50");
                    // The drop-down entry named "1" is the one that matches the meter at address
                    // 1.
                    TestKit.Get<ToolStripMenuItem>(project, "applayToMeterMenuItem").DropDownItems["1"].PerformClick();
                    TestKit.Pump(() => answers.Has("程序段写入仪表完成,按确定返回!"));
                    DataTable results = TestKit.Get<DataTable>(project, "flashinDatatable");
                    // The last of the result rows, index 59, must be the update of t30, and it
                    // must have succeeded.
                    Assert.Equal(new object[] { "更新命令行:t30", "写入成功" }, results.Rows[59].ItemArray);
                    Assert.False(offThread);
                });
                // This runs after the UI thread has ended, so the port is expected to be free to
                // open directly here.
                Cportinfo port = new Cportinfo();
                port.OpenPort();
                Assert.Equal(new[] { "150", "20", "0", "-50" }, new[] { 26, 27, 28, 84 }.Select(cmd => register(port, cmd)));
                port.ClosePort();
            }
        }

        [Fact]
        public void StepValueCheckRefusesNonNumbersAndValuesOutOfRange()
        {
            TestKit.Workdir();
            using (Answers answers = new Answers())
            {
                TestKit.Ui(() =>
                {
                    FProject project = open();
                    TestKit.Find<Button>(project, "button_NewProgram").PerformClick();
                    DataGridView grid = TestKit.Get<DataGridView>(project, "cuGrid2");
                    // "1o0" contains a letter, so the cell falls back to 0. 10000 is refused as
                    // out of range in column 3, while -240 there and 0 in column 1 are both kept.
                    setStep(project, 0, 1, "1o0");
                    Assert.True(answers.Has("输入的不是数字,请输入数字"));
                    Assert.Equal("0", grid.Rows[0].Cells[1].Value.ToString());
                    setStep(project, 0, 3, "10000");
                    Assert.True(answers.Has("输入的数据超出限定的范围"));
                    Assert.Equal("0", grid.Rows[0].Cells[3].Value.ToString());
                    setStep(project, 1, 3, "-240");
                    Assert.Equal("-240", grid.Rows[1].Cells[3].Value.ToString());
                    setStep(project, 1, 1, "0");
                    Assert.Equal("0", grid.Rows[1].Cells[1].Value.ToString());
                });
            }
        }

        [Fact]
        public void WriteToAnAddressThatNeverAnswersEndsFailed()
        {
            TestKit.Workdir();
            using (new MeterStandIn(9600, 1))
            {
                // No meter answers address 7, since the meter process serves only address 1.
                CProgWriteHandle writer = new CProgWriteHandle(18, 7, new CancellationTokenSource());
                List<PostEventArgs> posts = new List<PostEventArgs>();
                bool? success = null;
                writer.PostResult += (s, e) => posts.Add(e);
                writer.FlashEnd += (s, e) => success = e.flashsuccessed;
                writer.writeToMeter(new List<ProgTxt> { new ProgTxt { Cname = "c1", Ccmd = 26, Cvalue = 5 }, new ProgTxt { Cname = "t1", Ccmd = 27, Cvalue = 6 } });
                // A failed step ends the write. Two steps produce only one PostResult, with
                // outcome false, and FlashEnd must report the failure before writeToMeter returns.
                Assert.False(success);
                Assert.Single(posts);
                Assert.False(posts[0].outcome);
            }
        }
    }
}
