using System.Windows.Forms;

namespace RenreZa
{
    /// <summary>
    /// 启动画面(Loading),由 Splash 显示
    /// </summary>
    public partial class login : Form
    {
    }
}
