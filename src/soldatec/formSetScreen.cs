using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace soldatec
{
    /// <summary>
    /// The capture frame (fss). Its green area marks what is recorded: Form1 makes green see-through
    /// while recording and YellowGreen while framing, and sets its size, border, opacity and children.
    /// Green starts see-through, so a frame kept on screen while recording is not recorded itself.
    /// Tag tells Form1 what closing it means ("cap" or "new").
    /// </summary>
    public class formSetScreen : Form
    {
        [DllImport("user32.dll")]
        private static extern bool SetLayeredWindowAttributes(IntPtr hwnd, int crKey, byte bAlpha, int dwFlags);

        private const int LWA_COLORKEY = 0x1;

        private int keyTries;

        public formSetScreen()
        {
            this.BackColor = Color.Green;
            this.TransparencyKey = Color.Green;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "取景框";
            this.Tag = "cap";
        }

        /// <summary>
        /// The colour shown see-through. It is also handed to user32 as the layered window's colour
        /// key, which is how the see-through area is made where the toolkit leaves the key unused.
        /// </summary>
        public new Color TransparencyKey
        {
            get { return base.TransparencyKey; }
            set
            {
                base.TransparencyKey = value;
                ApplyColorKey();
            }
        }

        /// <summary>Windows makes the window layered when its handle is made, before it is first shown.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SetLayeredWindowAttributes(Handle, ColorTranslator.ToWin32(TransparencyKey), 255, 0);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            ApplyColorKey();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplyColorKey();
        }

        private void ApplyColorKey()
        {
            if (!IsHandleCreated || !Visible)
                return;
            // The key is read from what the window shows, so it is painted first.
            Invalidate(true);
            Update();
            foreach (Control c in Controls)
                c.Update();
            bool keyed = SetLayeredWindowAttributes(Handle, ColorTranslator.ToWin32(TransparencyKey), 255, TransparencyKey.IsEmpty ? 0 : LWA_COLORKEY);
            // A background in the key colour shows key pixels once the window is on screen and painted;
            // until then it is tried again after the messages before it.
            if (!keyed && TransparencyKey == BackColor && ++keyTries < 25)
                BeginInvoke(new MethodInvoker(ApplyColorKey));
            else
                keyTries = 0;
        }

        /// <summary>A close by the user only hides the frame, after Form1's handlers ran, so it can be shown again.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
