/*
 * Starts the WinForms app on an STA thread and runs MainForm's message loop. Any unhandled
 * UI-thread exception becomes a message box, after which the app exits.
 */
using System;
using System.Windows.Forms;

namespace DM2App
{
    static class Program
    {
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Subscribed before Run so that exceptions from form event handlers reach this
            // handler.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(UncaughtThreadExceptionHandler);
            Application.Run(new MainForm());
        }
        static void UncaughtThreadExceptionHandler(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            MessageBox.Show(String.Format("Exception: {0}", e.Exception.Message), "Uncaught Exception", MessageBoxButtons.OK);
            Application.Exit();
        }
    }
}
