/*
 * A user control that draws an image at its top-left corner over whatever lies beneath it, using a
 * transparent window style and skipping background painting. The image shown is set through the
 * Image property, and the first mouse move swaps it for a resource image cached in closeImg.
 * Moves, mouse leaves and relocations force a redraw by hiding and reshowing the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using soldatec.Properties;

namespace soldatec
{
    public class tranPictureBox : UserControl
    {
        private IContainer components = null;
        private Image img;
        private Image closeImg;

        public tranPictureBox()
        {
            this.InitializeComponent();
            // Opaque stops the background from being erased, so only what OnPaint draws covers the
            // area behind the control.
            this.SetStyle(ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            base.BackColor = Color.Transparent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "tranPictureBox";
            base.ResumeLayout(false);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            // Hiding then reshowing makes the area underneath repaint, so old pixels do not
            // linger.
            base.Visible = false;
            base.Visible = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.Visible = false;
            base.Visible = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // closeImg is loaded once and reused on later moves.
            this.img = this.closeImg ?? (this.closeImg = Resources.close1);
            base.Visible = false;
            base.Visible = true;
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (this.img != null)
            {
                base.OnPaint(pe);
                pe.Graphics.DrawImage(this.img, 0, 0);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // 0x20 is WS_EX_TRANSPARENT, which lets windows beneath paint before this one.
                createParams.ExStyle |= 0x20;
                return createParams;
            }
        }

        public Image Image
        {
            get
            {
                return this.img;
            }
            set
            {
                this.img = value;
                this.Invalidate();
            }
        }
    }

    public delegate bool CallBack(int hwnd, int y);

    public delegate void HotkeyEventHandler(int HotKeyID);
}
