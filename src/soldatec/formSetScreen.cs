using System.Drawing;
using System.Windows.Forms;

namespace soldatec
{
    /// <summary>
    /// The capture frame (fss). Its green area marks what is recorded: Form1 makes green see-through
    /// while recording and YellowGreen while framing, and sets its size, border, opacity and children.
    /// Tag tells Form1 what closing it means ("cap" or "new").
    /// </summary>
    public class formSetScreen : Form
    {
        public formSetScreen()
        {
            this.BackColor = Color.Green;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "取景框";
            this.Tag = "cap";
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
