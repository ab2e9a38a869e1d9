// Stand-in for the program-update service updateSystemDotNet, which no package registry serves and
// whose update server cannot be reached here. It has only the members the GPS-Konverter calls and
// always reports that no update is available.
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace updateSystemDotNet
{
    public delegate void checkForUpdatesCompletedEventHandler(object sender, appEventArgs.checkForUpdatesCompletedEventArgs e);

    public delegate void updateFoundEventHandler(object sender, appEventArgs.updateFoundEventArgs e);
}

namespace updateSystemDotNet.appEventArgs
{
    public class checkForUpdatesCompletedEventArgs : EventArgs
    {
        public checkForUpdatesCompletedEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }

    public class updateFoundEventArgs : EventArgs
    {
    }
}

namespace updateSystemDotNet.Controller
{
    public class updateController : Component
    {
        public bool autoCloseHostApplication { get; set; }

        public bool restartApplication { get; set; }

        public event checkForUpdatesCompletedEventHandler checkForUpdatesCompleted;

        public event updateFoundEventHandler updateFound;

        /// <summary>
        /// Meldet das Ende der Suche im Thread des Aufrufers, sobald er wieder frei ist; ein Update
        /// wird nie gefunden, updateFound also nie ausgelöst.
        /// </summary>
        public void checkForUpdatesAsync()
        {
            SynchronizationContext kontext = SynchronizationContext.Current;
            if (kontext != null)
                kontext.Post(delegate { suchBeendet(); }, null);
            else
                suchBeendet();
        }

        private void suchBeendet()
        {
            if (checkForUpdatesCompleted != null)
                checkForUpdatesCompleted(this, new appEventArgs.checkForUpdatesCompletedEventArgs(null));
        }

        public void updateInteractive(Form owner)
        {
            MessageBox.Show(owner, "Es ist kein Update verfügbar.", "Programm-Update");
        }
    }
}
