// Stand-in for the part of the phone platform's System.Windows that the client calls; no
// layout or rendering.
using System;

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        /// <summary>
        /// The frame that shows the app's pages.
        /// </summary>
        public object RootVisual { get; set; }

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Hands an exception that escaped the app's code to UnhandledException, as the phone
        /// does; returns whether a handler marked it handled.
        /// </summary>
        internal bool OnUnhandledException(Exception ex)
        {
            ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs();
            args.ExceptionObject = ex;
            if (null != UnhandledException)
            {
                UnhandledException(this, args);
            }
            return args.Handled;
        }
    }

    /// <summary>
    /// Writes the message to the console in place of a message box.
    /// </summary>
    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }
}
