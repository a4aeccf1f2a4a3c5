using System.Windows.Forms;

namespace RenreZa.Usercontrol
{
    /// <summary>
    /// 数据表格: 只显示设计器中定义的列
    /// </summary>
    public class CUGrid : DataGridView
    {
        public CUGrid()
        {
            AutoGenerateColumns = false;
        }
    }
}
