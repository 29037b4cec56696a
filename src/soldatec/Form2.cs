using System;
using System.Windows.Forms;

namespace soldatec
{
    /// <summary>
    /// The preview (f2): Form1 docks its picture into it and plays the frames. From its menu the user
    /// asks to save or to edit what is shown: Tag becomes "save" or "edit" and the window hides.
    /// </summary>
    public class Form2 : Form
    {
        private ContextMenuStrip menu = new ContextMenuStrip();

        public Form2()
        {
            this.Text = "预览（右键：保存、编辑）";
            this.Tag = "pre";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.menu.Items.Add("保存", null, new EventHandler(this.save_Click));
            this.menu.Items.Add("编辑", null, new EventHandler(this.edit_Click));
            this.ContextMenuStrip = this.menu;
        }

        /// <summary>The picture that Form1 docks in covers the window, so it gets the same menu.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control.ContextMenuStrip == null)
                e.Control.ContextMenuStrip = this.menu;
        }

        private void save_Click(object sender, EventArgs e)
        {
            this.Tag = "save";
            Hide();
        }

        private void edit_Click(object sender, EventArgs e)
        {
            this.Tag = "edit";
            Hide();
        }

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
