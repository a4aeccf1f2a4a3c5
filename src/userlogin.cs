/*
 * Login dialog. It checks the name and password through Cdata and, on success, closes with OK and
 * keeps the trimmed name in Userstr.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenreZa.app;

namespace RenreZa
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public class userlogin : Form
    {
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button button1;
        private Button button2;

        public userlogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 登录成功的用户名
        /// </summary>
        public string Userstr { get; private set; }

        //确定
        private void button1_Click(object sender, EventArgs e)
        {
            // Spaces around the name are removed; the password is passed unchanged.
            string user = textBox1.Text.Trim();
            if (user.Length == 0)
            {
                CMessageBox.ShowMsg("请输入用户名", 2);
                return;
            }
            try
            {
                // A database error shows its message and leaves the dialog open.
                if (!new Cdata().CheckUserPass(user, textBox2.Text))
                {
                    CMessageBox.ShowMsg("用户名或口令错误", 2);
                    // Only the password is cleared, so the name can be retried.
                    textBox2.Clear();
                    return;
                }
            }
            catch (Exception ex)
            {
                CMessageBox.ShowMsg(ex.Message, 2);
                return;
            }
            // Set only after a successful check.
            Userstr = user;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(30, 28);
            label1.Text = "用户名:";
            label2.AutoSize = true;
            label2.Location = new Point(30, 62);
            label2.Text = "口  令:";
            textBox1.Location = new Point(100, 25);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(160, 21);
            textBox2.Location = new Point(100, 59);
            textBox2.Name = "textBox2";
            textBox2.PasswordChar = '*';
            textBox2.Size = new Size(160, 21);
            button1.Location = new Point(100, 100);
            button1.Name = "button1";
            button1.Size = new Size(75, 25);
            button1.Text = "登录";
            button1.Click += new EventHandler(button1_Click);
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new Point(185, 100);
            button2.Name = "button2";
            button2.Size = new Size(75, 25);
            button2.Text = "取消";
            AcceptButton = button1;
            CancelButton = button2;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(300, 150);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(textBox1);
            Controls.Add(textBox2);
            Controls.Add(button1);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "userlogin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "用户登录";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
