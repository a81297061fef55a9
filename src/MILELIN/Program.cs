/*
 * Starts the Windows Forms application after adjusting the thread's cultures. Number formatting
 * uses a space as group separator and a dot as decimal separator. The first command-line argument
 * picks the UI language: Dutch for NL in any letter case, otherwise French, which is also used
 * when no argument is given. The main form then runs on this STA thread.
 */
using System;
using System.Windows.Forms;

namespace MILELIN
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // A writable clone is assigned first, since the system culture can be read-only and
            // changing its NumberFormat would then throw.
            System.Threading.Thread.CurrentThread.CurrentCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            if (System.Threading.Thread.CurrentThread.CurrentCulture != null)
            {
                System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator = " ";
                System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = " ";
                System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator = ".";
                System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
            }
            if (args.Length > 0)
            {
                if (args[0].ToUpper() == "NL")
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("nl-NL");
                }
                else
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
                }
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Run blocks until this form closes.
            Application.Run(new frmMainFabric());
        }
    }
}
