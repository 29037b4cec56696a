using System;
using System.Windows.Forms;

namespace soldatec
{
    static class Program
    {
        /// <summary>
        /// The first argument, when given, is a GIF to open for editing (the .gif association's "open").
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 form = new Form1();
            if (args.Length > 0)
                form.Tag = args;
            Application.Run(form);
        }
    }
}
