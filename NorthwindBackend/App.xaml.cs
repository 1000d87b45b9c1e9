using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Diagnostics;
using System.Windows.Threading;
using System.Windows.Browser;

namespace NorthwindBackend
{
    public partial class App : Application
    {

        public App()
        {
            // Handlers are attached before InitializeComponent so failures during startup are
            // already caught.
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new Default();
        }
        
        private void Application_Exit(object sender, EventArgs e)
        {

        }

        // Code to execute if a Silverlight Application fails
        private void Application_UnhandledException(object sender, 
            ApplicationUnhandledExceptionEventArgs e)
        {
            // Under a debugger the exception stays unhandled so the debugger can break on it.
            // Otherwise Handled keeps the application running.
            if (!Debugger.IsAttached)
            {
                // If app is running outside of debugger then report the exception using 
                // the browser's exception mechanism showing the dialog that says the Silverlight
                // application has a problem
                // NOTE: This will allow the application to continue running after an
                // exception has been thrown but not handled. 
                // For production applications, this error handling should be replaced 
                // with something that reports the error to the website and stops the application.
                e.Handled = true;
                // Reporting is deferred through the dispatcher so it runs after this handler has
                // returned.
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            // Any exception while reporting is swallowed so the error path cannot fail again.
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Escapes text for a double-quoted script string. Backslashes are doubled first so
                // the backslashes added for line breaks are not doubled again. CRLF is replaced
                // before lone LF or CR, so "a\r\nb" becomes a, backslash, n, b rather than two
                // escapes.
                errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", @"\n")
                    .Replace("\n", @"\n").Replace("\r", @"\n");

                // Throwing a script Error hands the message to the browser's own error reporting.
                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
