using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MilaZo.Tests
{
    /// <summary>
    /// Testdaten, Zugriff auf die privaten Teile von Form1 und der Speichern-Dialog der Konvertierung.
    /// </summary>
    static class Hilfe
    {
        const BindingFlags Alle = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Kopiert eine Testdatei in einen neuen Ordner, da manche Jobs die .nmea-Datei ändern.
        /// </summary>
        public static string Kopie(string name)
        {
            string ordner = Path.Combine(Path.GetTempPath(), "gpsk-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            string ziel = Path.Combine(ordner, name);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name), ziel);
            return ziel;
        }

        public static Form1 Oeffne(string name)
        {
            GlobalVar.GPS_Version = 1;
            return new Form1(new[] { Kopie(name) });
        }

        public static T Feld<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Alle).GetValue(o);
        }

        public static object Rufe(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Alle).Invoke(o, args);
        }

        /// <summary>
        /// Ruft den Klick-Handler wie ein Klick und beantwortet den Speichern-Dialog, den er öffnet, mit
        /// name neben dem Log; gibt den Pfad zurück. Unter Mono ist der Dialog ein verwaltetes Formular,
        /// dessen Dateinamen-Feld ein Timer füllt und dessen Speichern-Knopf er drückt.
        /// </summary>
        public static string Speichern(Form1 form, string klick, string name)
        {
            string ziel = Path.Combine(Path.GetDirectoryName(Feld<string>(form, "filePath")), name);
            // parseNmeaFile kopiert plane.png von neben der exe, und die exe ist hier der Testhost
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plane.png"),
                Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "plane.png"), true);
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.AcceptButton != null);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = ziel;
                    dialog.AcceptButton.PerformClick();
                };
                timer.Start();
                Rufe(form, klick, null, EventArgs.Empty);
            }
            return ziel;
        }
    }
}
