/*
 * Starts the WPF application from a custom entry point. Any unhandled exception is written to
 * standard error and ends the process with exit code 1.
 */
using System;
using System.Windows;

namespace DotNet40TestApp
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public const int RET_SUCCESS = 0;
        public const int RET_FAILURE = 1;

        [STAThread]
        public static void Main()
        {
            // Subscribed before the App is created, so exceptions thrown while loading App.xaml or
            // building MainWindow are also reported.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            var app = new App();
            app.InitializeComponent();
            app.Run(new MainWindow());
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Console.Error.Write(e.ExceptionObject.ToString());
            Console.Error.Flush();
            // The flush comes first so the exception text reaches the error stream before the
            // process ends.
            Environment.Exit(RET_FAILURE);
        }
    }
}
