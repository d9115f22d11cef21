using System;
using System.Windows.Forms;

namespace ValvaTec
{
    /// <summary>
    /// The program's start.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form1 form = new Form1();
            // A form that could not open its databases has closed itself, which disposed it.
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
