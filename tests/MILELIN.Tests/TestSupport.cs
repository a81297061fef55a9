/*
 * Test fixtures for running the program's database and form code without a user. Dossier builds a
 * temporary folder with a copy of the template dossier and the system and preferences files, and
 * points the shared Globales data path and database handles at them. Its Dispose closes forms and
 * handles and deletes the folder. SetCulture applies the program's culture and, once per thread,
 * starts a timer whose ticks answer message boxes and hand modal forms to registered callbacks.
 * Ticks run only while the message loop runs, through Pump or a modal dialog's own loop. Parallel
 * tests are disabled at assembly level because all of this state is static.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VariablesGlobales;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MILELIN.Tests
{
    // A dossier copied from the built template, with the system and preferences files, opened as the program opens them.
    public sealed class Dossier : IDisposable
    {
        public readonly string Folder;
        public readonly string File;

        public Dossier()
        {
            TestSupport.SetCulture();
            // The "N" Guid format gives each dossier its own folder name, so runs never share
            // files.
            Folder = Path.Combine(Path.GetTempPath(), "fabrisoft-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "DATA"));
            File = Path.Combine(Folder, "DATA", "TEST.FAEG");
            System.IO.File.Copy(TestSupport.Template, File);
            foreach (string name in new[] { "FABREGL.SYS", "FABREGL.DAT" })
                System.IO.File.Copy(Path.Combine(TestSupport.BinFolder, name), Path.Combine(Folder, name));
            // These assignments replace the static handles, so only one Dossier is in use at a
            // time.
            Globales.AppParam.appDataPath = Path.Combine(Folder, "DATA") + Path.DirectorySeparatorChar;
            Globales.dbSys = new Globales.DatabaseSys(Path.Combine(Folder, "FABREGL.SYS"));
            Globales.dbDat = new Globales.DatabaseDat(Path.Combine(Folder, "FABREGL.DAT"));
            Globales.dbFAEG = new Globales.DatabaseFAEG(File);
            // Drops message texts recorded earlier so a test sees only its own.
            TestSupport.Messages.Clear();
        }

        // Runs a statement on the dossier (test data set up as the program would have written it).
        public void Exec(string sql) => Globales.dbFAEG.Save_DataSet(sql, true);

        public string Scalar(string sql) => Globales.dbFAEG.Get_DatasetScalar(sql);

        public void Dispose()
        {
            // The forms are copied to a list first because disposing a form removes it from
            // OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            Globales.dbFAEG?.Close();
            Globales.dbDat?.Close();
            Globales.dbSys?.Close();
            // An IOException, such as a file still held open, is ignored so cleanup never fails a
            // test; the folder may then stay in the temp path.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    public static class TestSupport
    {
        // Texts of the message boxes shown (caption: text), answered with Answers (OK when empty).
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Each message box takes the next answer in order; once the queue is empty, boxes get OK.
        /// </summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>
        /// Registrations stay in the order WhenShown added them, and each one is used for a single
        /// form.
        /// </summary>
        static readonly List<KeyValuePair<Type, Action<Form>>> dialogs = new List<KeyValuePair<Type, Action<Form>>>();
        /// <summary>
        /// One timer per thread, since a Windows Forms timer ticks through the message loop of the
        /// thread that created it.
        /// </summary>
        [ThreadStatic] static System.Windows.Forms.Timer timer;

        public static string BinFolder => AppDomain.CurrentDomain.BaseDirectory;

        public static string Template
        {
            get
            {
                // Climbs parent folders from the output folder until one holds
                // src/DATA/FEBASE.PLA; if none does, dir ends as null and Path.Combine throws.
                string dir = BinFolder;
                while (dir != null && !System.IO.File.Exists(Path.Combine(dir, "src", "DATA", "FEBASE.PLA"))) dir = Path.GetDirectoryName(dir);
                return Path.Combine(dir, "src", "DATA", "FEBASE.PLA");
            }
        }

        // The culture Program.Main sets.
        public static void SetCulture()
        {
            var culture = (CultureInfo)new CultureInfo("fr-FR").Clone();
            culture.NumberFormat.CurrencyGroupSeparator = " ";
            culture.NumberFormat.NumberGroupSeparator = " ";
            // With a space as group separator and a point as decimal separator, 1234.5 formatted
            // "N2" gives "1 234.50"; the UI culture stays plain fr-FR.
            culture.NumberFormat.CurrencyDecimalSeparator = ".";
            culture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            // Threads started later pick up the same formatting culture.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Watch();
                timer.Start();
            }
        }

        // Runs the action on the first modal form of type T that the code shows, then lets the code go on.
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            dialogs.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => action((T)f)));
        }

        // Lets the message loop run (forms load, timers tick) for a moment.
        public static void Pump(int milliseconds = 100)
        {
            // With the default 100 ms and a 50 ms timer, about two ticks can run before returning.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            // Throws instead of returning null so a misspelled name fails the test at once.
            if (found.Length == 0) throw new ArgumentException("No control " + name + " in " + parent.Name);
            return (T)found[0];
        }

        static void Watch()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible) continue;
                // The box is recognised by type name and its text is read from a private field; if
                // that field is missing the record is just "caption: ". Setting DialogResult
                // closes the modal box.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(form.Text + ": " + text?.GetValue(form));
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                    continue;
                }
                // Only the first matching registration is used, and it is removed before its
                // action runs, so a second registration of the same type waits for the next form.
                int i = dialogs.FindIndex(d => d.Key.IsInstanceOfType(form) && form.Modal);
                if (i < 0) continue;
                Action<Form> action = dialogs[i].Value;
                dialogs.RemoveAt(i);
                action(form);
            }
        }
    }
}
