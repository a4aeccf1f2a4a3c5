/*
 * Small modal message box. It shows a text with OK, or with OK and Cancel for type 3, and its
 * title depends on the type.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RenreZa.app
{
    /// <summary>
    /// 消息框: 1 提示, 2 错误, 3 确定/取消
    /// </summary>
    class CMessageBox : Form
    {
        private CMessageBox(string text, int type)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.MaximumSize = new Size(360, 0);
            label.Location = new Point(20, 20);
            label.Text = text;
            Button buttonOk = new Button();
            buttonOk.Text = "确定";
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.TabIndex = 0;
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.TabIndex = 1;
            // Types other than 3 show only OK.
            buttonCancel.Visible = type == 3;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.FlowDirection = FlowDirection.RightToLeft;
            panel.Dock = DockStyle.Bottom;
            panel.Height = 36;
            panel.Controls.Add(buttonCancel);
            // With right-to-left flow, the control added first sits rightmost, so Cancel ends up
            // right of OK.
            panel.Controls.Add(buttonOk);
            Controls.Add(label);
            Controls.Add(panel);
            AcceptButton = buttonOk;
            // For types other than 3, Esc also gives OK.
            CancelButton = type == 3 ? buttonCancel : buttonOk;
            // Any type other than 2 or 3 is titled as a notice.
            Text = type == 2 ? "错误" : type == 3 ? "确认" : "提示";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 110);
            TopMost = true;
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="type">1 提示, 2 错误, 3 确定/取消</param>
        public static DialogResult ShowMsg(string text, int type)
        {
            // Returns OK or Cancel; closing from the title bar gives Cancel. The box is disposed
            // after it closes.
            using (CMessageBox box = new CMessageBox(text, type))
            {
                return box.ShowDialog();
            }
        }
    }
}
