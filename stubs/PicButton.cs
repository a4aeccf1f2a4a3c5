/*
 * 代用品: 第三方控件库 CSharpWin 的 PicButton (图片按钮) 的简单替代。
 * 按状态画 Image (平时)、Hover_Img (鼠标悬停)、Down_Img (按下) 三张图。
 */
using System.Drawing;
using System.Windows.Forms;

namespace CSharpWin
{
    /// <summary>
    /// Draws Down_Img while pressed, Hover_Img while hovered, else Image, stretched to fit; mouse
    /// events repaint it, and with no image it paints as a plain button.
    /// </summary>
    public class PicButton : Button
    {
        private bool m_Hover;
        private bool m_Down;

        /// <summary>
        /// 鼠标悬停时的图片
        /// </summary>
        public Image Hover_Img { get; set; }
        /// <summary>
        /// 鼠标按下时的图片
        /// </summary>
        public Image Down_Img { get; set; }

        public PicButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            m_Hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            m_Hover = m_Down = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_Down = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_Down = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Image img = (m_Down && Down_Img != null) ? Down_Img : (m_Hover && Hover_Img != null) ? Hover_Img : Image;
            if (img == null)
            {
                base.OnPaint(pevent);
                return;
            }
            pevent.Graphics.Clear(Parent != null ? Parent.BackColor : BackColor);
            pevent.Graphics.DrawImage(img, ClientRectangle);
        }
    }
}
