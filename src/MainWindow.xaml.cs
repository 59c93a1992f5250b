/*
 * Prints a greeting and the CLR version once the window has loaded. Half a second later, a
 * thread-pool timer callback ends the process with exit code 0.
 */
using System;
using System.Threading;
using System.Windows;

namespace DotNet40TestApp
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Kept in a field so the timer stays referenced until it fires.
        /// </summary>
        private Timer _exitTimer;

        public MainWindow()
        {
            InitializeComponent();
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("MainWindow_Loaded: I am DotNet40TestApp. Time is: " + DateTime.Now.ToString());
            Console.WriteLine("MainWindow_Loaded: CLR Version: " + Environment.Version.ToString());
            Console.Out.Flush();

            // Due after 500 ms, with an infinite period, so the callback runs once.
            _exitTimer = new Timer(_exitTimer_Elapsed, null, 500, Timeout.Infinite);
        }

        private void _exitTimer_Elapsed(object obj)
        {
            Console.WriteLine("MainWindow_Loaded: Wait over. Exiting...");
            Console.Out.Flush();

            // Runs on a timer thread rather than the UI thread, and ends the process without the
            // window being closed first.
            Environment.Exit(App.RET_SUCCESS);
        }
    }
}
