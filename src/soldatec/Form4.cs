/*
 * Lets the user read a machine code and enter a registration code. The machine code is refilled
 * from Form1.GetCPUSerialNumber each time the window becomes visible, so it is read fresh on every
 * showing and not once at construction. The button trims the typed text, refuses an empty entry
 * with a message, and otherwise writes it to Settings.Default.ccpu, saves the settings and hides.
 * A close by the user becomes a hide, so the one instance survives and keeps its fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using soldatec.Properties;

namespace soldatec
{
    /// <summary>
    /// The registration window (f4): shows this machine's code and stores the registration code that
    /// the user types in Settings.ccpu. Form1_Load checks it at the next start; this window makes,
    /// derives and accepts no code itself. Tag is "noreg" or "reg", set by Form1.
    /// </summary>
    public class Form4 : Form
    {
        private Label labelMachine = new Label();
        private TextBox textBoxMachine = new TextBox();
        private Label labelCode = new Label();
        private TextBox textBoxCode = new TextBox();
        private Button buttonOK = new Button();

        public Form4()
        {
            this.Text = "注册为收费版";
            this.Tag = "noreg";
            this.ClientSize = new Size(360, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;

            this.labelMachine.Text = "本机机器码：";
            this.labelMachine.Location = new Point(12, 15);
            this.labelMachine.AutoSize = true;
            this.textBoxMachine.ReadOnly = true;
            this.textBoxMachine.Location = new Point(100, 12);
            this.textBoxMachine.Size = new Size(245, 21);
            this.labelCode.Text = "注册码：";
            this.labelCode.Location = new Point(12, 55);
            this.labelCode.AutoSize = true;
            this.textBoxCode.Location = new Point(100, 52);
            this.textBoxCode.Size = new Size(245, 21);
            this.buttonOK.Text = "注册";
            this.buttonOK.Location = new Point(270, 100);
            this.buttonOK.Size = new Size(75, 28);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.Controls.Add(this.labelMachine);
            this.Controls.Add(this.textBoxMachine);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.buttonOK);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Only on becoming visible: hiding raises this event too, and then the text is left as
            // it was.
            if (this.Visible)
                this.textBoxMachine.Text = Form1.GetCPUSerialNumber();
            base.OnVisibleChanged(e);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are cut before the check, so input of only spaces counts as empty
            // and nothing is saved.
            string code = this.textBoxCode.Text.Trim();
            if (code.Length == 0)
            {
                MessageBox.Show("请输入注册码。", "注册提示");
                return;
            }
            Settings.Default.ccpu = code;
            // Without Save the value would stay in memory only and be lost when the program ends.
            Settings.Default.Save();
            MessageBox.Show("注册码已保存，重新启动后生效。", "注册提示");
            Hide();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Closes for other reasons, such as the application exiting, are not cancelled.
                e.Cancel = true;
                Hide();
            }
        }
    }
}
