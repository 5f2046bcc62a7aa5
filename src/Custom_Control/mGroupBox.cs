/*
 * Group box painted by hand: the background is cleared, a BorderColor frame is drawn, and the
 * caption is written over the frame's top edge.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Custom_Control
{
    public class mGroupBox : GroupBox
    {
        public Color BorderColor { get; set; } = Color.Black; // 边框颜色

        public mGroupBox(IContainer container)
        {
            container.Add(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
            e.Graphics.Clear(this.BackColor);
            using (Pen pen = new Pen(this.BorderColor))
            {
                // The top edge starts at half the caption height (16 px text gives y=8), so the
                // frame passes through the caption; the minus one keeps the right and bottom edges
                // visible.
                e.Graphics.DrawRectangle(pen, 0, textSize.Height / 2, this.Width - 1, this.Height - textSize.Height / 2 - 1);
            }
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Point(8, 0), this.ForeColor, this.BackColor);
        }
    }
}
