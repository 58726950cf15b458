/*
 * Button with a drop-down part. A strip SplitWidth pixels wide at its right edge opens the
 * assigned ContextMenuStrip under the button instead of clicking it, and Alt+Down opens the same
 * menu from the keyboard. OnPaint marks the strip with an arrow and a dotted separator only while
 * the menu has items, and OnMouseDown checks the same condition, so an empty menu leaves an
 * ordinary button. The overrides read Menu and SplitWidth on each event, so changing them needs no
 * other call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace lanroVio
{
    public class DropDownButton : Button
    {
        [DefaultValue(null)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ContextMenuStrip Menu
        {
            get;set;
        }

        /// <summary>
        /// Width in pixels of the right-hand strip. The constructor sets 20 to match the
        /// DefaultValue attribute, so the designer treats 20 as unchanged.
        /// </summary>
        [DefaultValue(20)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int SplitWidth
        {
            get;
            set;
        }

        public DropDownButton()
        {
            SplitWidth = 20; 
        }

        public void ShowDropDownMenu()
        {
            if (Menu != null)
            {
                // The offset (0, Height) puts the menu's top-left corner at the button's
                // bottom-left corner.
                Menu.Show(this, 0, this.Height);
            }
        }


        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // With the default width of 20 on a 100-pixel button, presses at x 80 to 99 open the
            // menu. Base handling is skipped there, so no click follows. A menu with no items is
            // not drawn (OnPaint), so the whole face then acts as a normal button.
            Rectangle splitButtonRect = new Rectangle(this.Width - SplitWidth, 0, this.SplitWidth, this.Height);
            if ((Menu != null) && (Menu.Items.Count > 0) && (mevent.Button == System.Windows.Forms.MouseButtons.Left)
                && (splitButtonRect.Contains(mevent.Location)))
            {
                Menu.Show(this, 0, this.Height);
            }
            else
            {
                base.OnMouseDown(mevent);
            }
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            Rectangle splitButtonRect = new Rectangle(this.Width - SplitWidth, 0, this.SplitWidth, this.Height);

            // Unlike the mouse path, this opens the menu even when it has no items.
            if ((Menu != null) && kevent.Alt && (kevent.KeyCode == Keys.Down))
            {
                Menu.Show(this, 0, this.Height);
            }
            else
            {
                base.OnKeyDown(kevent);
            }
        }


        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if ((this.Menu != null) && (this.SplitWidth > 0) && (this.Menu.Items.Count > 0))
            {
                // The arrow stays 14 pixels from the right edge whatever SplitWidth is. On a
                // 100x23 button, arrowX is 86 and arrowY is 10, giving a triangle from (86,10) to
                // (93,10) with its tip at (89,14).
                int arrowX = ClientRectangle.Width - 14;
                int arrowY = ClientRectangle.Height / 2 - 1;

                Brush brush = this.Enabled ? System.Drawing.SystemBrushes.ControlText
                    : System.Drawing.SystemBrushes.ButtonShadow;

                Point[] arrows = new Point[]{
                    new Point(arrowX, arrowY), new Point(arrowX+7, arrowY),
                    new Point(arrowX+3, arrowY+4)
                    };
                pevent.Graphics.FillPolygon(brush, arrows);

                int seperatorX = ClientRectangle.Width - this.SplitWidth;
                int seperatorY1 = arrowY - 4;
                int seperatorY2 = arrowY + 8 ;

                using (Pen pen = new Pen(System.Drawing.Brushes.DarkGray))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    pevent.Graphics.DrawLine(pen, seperatorX, seperatorY1, seperatorX, seperatorY2);
                }
            }
        }
    }
}
