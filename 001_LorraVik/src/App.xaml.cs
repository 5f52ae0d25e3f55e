using System.Diagnostics;
using System.Windows;

namespace LorraVik
{
    /// <summary>
    /// Provides project-specific behavior to supplement the default Application class.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Constructor for the Application object.
        /// </summary>
        public App()
        {
            // Global handler for uncaught exceptions.
            UnhandledException += Application_UnhandledException;

            // Standard Silverlight initialization
            InitializeComponent();

        }

        // Code to execute if an unhandled exception is caught.
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // Only breaks into an attached debugger; e.Handled is left unset, so the exception is
            // not marked as handled.
            if (Debugger.IsAttached)
            {
                // An unhandled exception has occurred; break into the debugger.
                Debugger.Break();
            }
        }
    }
}
