/*
 * Grid that shows only the columns defined in the designer. On Mono it raises the cell
 * context-menu event itself on a right click and shows the menu it returns.
 */
using System;
using System.Windows.Forms;

namespace RenreZa.Usercontrol
{
    /// <summary>
    /// 数据表格: 只显示设计器中定义的列
    /// </summary>
    public class CUGrid : DataGridView
    {
        /// <summary>
        /// Without this, binding a data source would add a column for every source field.
        /// </summary>
        public CUGrid()
        {
            AutoGenerateColumns = false;
        }

        /// <summary>
        /// Mono 的 DataGridView 右键时不引发 CellContextMenuStripNeeded,在这里引发并显示菜单
        /// </summary>
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            // Type "Mono.Runtime" exists only under Mono. Header cells (index -1) are skipped.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0 && Type.GetType("Mono.Runtime") != null)
            {
                DataGridViewCellContextMenuStripNeededEventArgs args = new DataGridViewCellContextMenuStripNeededEventArgs(e.ColumnIndex, e.RowIndex);
                OnCellContextMenuStripNeeded(args);
                if (args.ContextMenuStrip != null)
                {
                    args.ContextMenuStrip.Show(this, PointToClient(Cursor.Position));
                }
            }
        }
    }
}
