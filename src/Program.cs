using System;
using System.Windows.Forms;

namespace CS_IFC_RD_Model_export
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // Both settings must come before the first window is created, or
            // SetCompatibleTextRenderingDefault throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
