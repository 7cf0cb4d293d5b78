/*
 * Starts the application. The exception handlers are hooked before any form exists, and visual
 * styles are turned on only when the user has them enabled. The main form then runs on the STA
 * thread until it closes. Exceptions on the UI thread show a message and are logged while the app
 * keeps running. Other unhandled exceptions show a message and exit.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using PFS;

static class Program
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [LoaderOptimization(LoaderOptimization.SingleDomain)]
    [STAThread]
    static void Main()
    {
        Application.ThreadException += Program.OnThreadException;
        AppDomain.CurrentDomain.UnhandledException += Program.OnUnhandledException;

        if (System.Windows.Forms.VisualStyles.VisualStyleInformation.IsEnabledByUser)
            Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        Application.Run(new Pro_Football_Simulator());

        Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
    }
    /// <summary>
    /// The finally block calls Application.Exit even if showing the message throws.
    /// </summary>
    static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
    {
        try
        {
            MessageBox.Show(StringTable.efe(805473699));
        }
        finally
        {
            Application.Exit();
        }
    }

    static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
    {
        MessageBox.Show(StringTable.efe(805473699) + e.Exception.Message);
        GameDataUtilities.LogException(e.Exception);
    }
}
