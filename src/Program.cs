using System;
using System.Windows.Forms;

namespace INIedit
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The form looks for "readcsv" in the command line itself.
            Application.Run(new FormINIedit(args.Length > 0 ? args[0] : ""));
        }
    }
}
