/*
 * Starts the main window on a single-threaded apartment thread and shows any exception that
 * reaches Main in a message box.
 */
using System;
using System.Windows.Forms;

namespace TranslationMachine
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new PE_Main_Interface());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fatal Error", MessageBoxButtons.OK);
            }
        }
    }
}
