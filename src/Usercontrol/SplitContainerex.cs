using System.Windows.Forms;

namespace RenreZa.Usercontrol
{
    /// <summary>
    /// 界面左右分栏容器
    /// </summary>
    public class SplitContainerex : SplitContainer
    {
    }
}
