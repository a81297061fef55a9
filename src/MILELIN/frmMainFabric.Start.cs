/*
 * Opens dossiers into the main window. At load the dossier menus are disabled. Picking a dossier
 * in the list enables them again only after it passes a version check and a licence check; its
 * signalétique in Globales.dbFAEG then sets the visible tools, the working exercise and the title.
 * Main_UpDateDataBase brings an older dossier file up to the program version by running every step
 * newer than the file's version, then writes the program version into signaletique. The db_
 * helpers each run one schema statement on their own connection; db_TableAdd and
 * db_FieldAddNumAuto share db_NewTable, so a new table is created only when its counter field is
 * added.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmMainFabric : Form
    {
        // Table créée par db_TableAdd, écrite avec son premier champ (compteur)
        private string db_NewTable = "";

        // Dossier du programme (MILELIN.exe) : DATA, REPORTS et les fichiers système s'y trouvent
        private static string ProgramFolder => Path.GetDirectoryName(typeof(frmMainFabric).Assembly.Location);

        /// <summary>
        /// Disables the dossier menus before Main_Init runs; the dossier list handler turns them
        /// back on once a dossier passes its checks.
        /// </summary>
        private void frmMainFabric_Load(object sender, EventArgs e)
        {
            MainMenuItemEnabled(false);
            Main_Init();
        }

        private void frmMainFabric_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Globales.dbFAEG != null) Globales.dbFAEG.Close();
            if (Globales.dbSys != null) Globales.dbSys.Close();
            if (Globales.dbDat != null) Globales.dbDat.Close();
        }

        // Gestion des licences dans le fichier DAT : ouvre le fichier, le nombre de dossiers reste celui par défaut.
        private bool Valide_LicenceInDat()
        {
            // Replaces any earlier dbDat with a new instance on FABREGL.DAT next to the program;
            // the result is true only if that instance's connection is open once it has been
            // built.
            Globales.dbDat = new Globales.DatabaseDat(Path.Combine(ProgramFolder, "FABREGL.DAT"));
            return Globales.dbDat.connection.State == ConnectionState.Open;
        }

        private void Valide_Start()
        {
            // Shows the Reprise tool only when the signalétique period is the first exercise, so
            // this must run after dbFAEG points at the newly opened dossier.
            tsmOutilReprise.Visible = IsFirstExercice(Globales.dbFAEG.Signaletique.SignPeriode);
        }

        private void MainMenuItemEnabled(bool paramEnabled)
        {
            // Only these 17 items are switched; anything not listed, such as tsCombo_SocList,
            // keeps its Enabled state, so the dossier list stays usable while these are off.
            ToolStripItem[] items = { tsmParamGen, tsmEdition, tsmSaisies, tsmBudgets, tsmDeliberations, tsmConsolidation, tsmOutils, tsmImpressions, tsmResultats,
                                      tsmSystem_Layout, tsmSystem_Amalgame, tsmSystem_BudgetCadre, tsmSystem_Reouverture, tsmSystem_Saisie, tsmSystem_Exercices, tsmSystem_Licence, tsmSystem_Options };
            foreach (ToolStripItem item in items) item.Enabled = paramEnabled;
        }

        // Si l'exercice de la signalétique n'est pas ouvert, demande l'exercice de travail
        private void Set_DefaultExercise()
        {
            // A status of 0 opens frmDefaultExerc; ShowDialog blocks, so the dossier list handler
            // reaches Main_Title only after this dialog is closed.
            if (Globales.Get_Exercice_Statut(Globales.dbFAEG.Signaletique.SignPeriode) == 0)
            {
                frmDefaultExerc frm = new frmDefaultExerc();
                frm.ShowDialog();
            }
        }

        private void MainFormTranslate()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainFabric));
            MainFormTranslate(resources, mnuMain.Items);
            MainFormTranslate(resources, mnuStripLangues.Items);
        }

        private void MainFormTranslate(System.ComponentModel.ComponentResourceManager resources, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                // Separators and combo boxes keep their Text. Every other item takes the string
                // stored under its Name plus ".Text", and ResourceManager.GetString gives null
                // when that key is absent.
                if (!(item is ToolStripSeparator) && !(item is ToolStripComboBox)) item.Text = resources.GetString(item.Name + ".Text", Thread.CurrentThread.CurrentUICulture);
                // Submenus are translated recursively, except the drop-down items under
                // tsmDocLeg_ModifBudget and tsmDocInt_Reaffectations, which keep their text; those
                // two items themselves are still translated above.
                if (item is ToolStripMenuItem && item.Name != tsmDocLeg_ModifBudget.Name && item.Name != tsmDocInt_Reaffectations.Name) MainFormTranslate(resources, ((ToolStripMenuItem)item).DropDownItems);
            }
        }

        // Ouvre le dossier choisi dans la liste comme Main_Init
        private void tsCombo_SocList_DropDownClosed(object sender, EventArgs e)
        {
            // Index 0 is not a dossier: entries from 1 map to appFilesName[index - 1], so index 3
            // opens appFilesName[2]. Nothing happens with no selection (-1) or when the open
            // dossier is picked again.
            if (tsCombo_SocList.SelectedIndex < 1 || tsCombo_SocList.SelectedItem.ToString() == oldDBName) return;
            // The current dossier is closed and the menus are disabled before the new one loads.
            // If the version or licence check below refuses it, the menus stay off and oldDBName
            // keeps the previous name.
            if (Globales.dbFAEG != null) Globales.dbFAEG.Close();
            MainMenuItemEnabled(false);
            Globales.dbFAEG = new Globales.DatabaseFAEG(Globales.AppParam.appFilesName[tsCombo_SocList.SelectedIndex - 1]);
            // Versions compare as text: a program at 1.85 refuses a dossier signed 1.86, since
            // "1.85".CompareTo("1.86") is negative.
            if (Globales.AppParam.appVersion.CompareTo(Globales.dbFAEG.Signaletique.SignVersion) < 0)
            {
                MessageBox.Show(Globales.Get_Translation(RM, "msgBox037", "Impossible d'ouvrir ce dossier, il a été ouvert avec un version plus récente du programme !"),
                                Globales.Get_Translation(RM, "msgBox038", "Mauvaise version du programme"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            else if (Valide_LicenceInFaeg("Supprimer cette ligne pour activer la gestion des licences"))
            {
                Param.ValideExit = true;
                if (Thread.CurrentThread.CurrentUICulture.ToString().ToUpper() == Globales.DutchCulture.ToString().ToUpper())
                    Globales.dbFAEG.Signaletique.SignFabrName = Globales.dbFAEG.Signaletique.SignFabrNameNL;
                else
                    Globales.dbFAEG.Signaletique.SignFabrName = Globales.dbFAEG.Signaletique.SignFabrNameFR;
                // Valide_Start and Set_DefaultExercise read the newly loaded signalétique,
                // Main_Title runs after the exercise dialog has closed, and oldDBName changes only
                // once the dossier has fully opened.
                Valide_Start();
                MainMenuItemEnabled(true);
                Set_DefaultExercise();
                Main_Title();
                oldDBName = tsCombo_SocList.SelectedItem.ToString();
            }
        }

        private void Main_Title()
        {
            // With appVersionMode empty the brackets hold only the version, e.g. "Title (1.86) -
            // Name (Place) - label : period". The label comes straight from RM.GetString, so a
            // missing msgLab002 leaves it empty.
            this.Text = Globales.AppParam.appTitle + " (" + Globales.AppParam.appVersion + (Globales.AppParam.appVersionMode != "" ? " - " + Globales.AppParam.appVersionMode : "") + ") - " +
                        Globales.dbFAEG.Signaletique.SignFabrName + " (" + Globales.dbFAEG.Signaletique.SignFabrLoc +
                        ") - " + RM.GetString("msgLab002") + " : " + Globales.dbFAEG.Signaletique.SignPeriode;
        }

        // Mise à jour d'un dossier d'une version précédente, étape par étape jusqu'à la version du programme
        private void Main_UpDateDataBase(string dbName)
        {
            // The version is read once, so each step below is tested against the file's original
            // version and every newer step runs in order. A 1.70 file skips Version_1_69_To_1_70,
            // because "1.70" is not below "1.70", and runs each step from Version_1_70_To_1_71 to
            // Version_1_85_To_1_86. A dossier newer than the program returns at once with its
            // version field untouched.
            string version = Globales.dbFAEG.Signaletique.SignVersion;
            if (Globales.AppParam.appVersion.CompareTo(version) < 0) return;
            if (version.CompareTo("1.48") < 0) Version_1_47_To_1_48(dbName);
            if (version.CompareTo("1.49") < 0) Version_1_48_To_1_49(dbName);
            if (version.CompareTo("1.50") < 0) Version_1_49_To_1_50(dbName);
            if (version.CompareTo("1.51") < 0) Version_1_50_To_1_51(dbName);
            // There is no step into 1.52, so a file at 1.51 or 1.52 gets Version_1_52_To_1_53 as
            // its next step.
            if (version.CompareTo("1.53") < 0) Version_1_52_To_1_53(dbName);
            if (version.CompareTo("1.59") < 0) Version_1_58_To_1_59(dbName);
            if (version.CompareTo("1.61") < 0) Version_1_60_To_1_61(dbName);
            if (version.CompareTo("1.62") < 0) Version_1_61_To_1_62(dbName);
            if (version.CompareTo("1.63") < 0) Version_1_62_To_1_63(dbName);
            if (version.CompareTo("1.64") < 0) Version_1_63_To_1_64(dbName);
            if (version.CompareTo("1.66") < 0) Version_1_65_To_1_66(dbName);
            if (version.CompareTo("1.68") < 0) Version_1_67_To_1_68(dbName);
            if (version.CompareTo("1.69") < 0) Version_1_68_To_1_69(dbName);
            if (version.CompareTo("1.70") < 0) Version_1_69_To_1_70(dbName);
            if (version.CompareTo("1.71") < 0) Version_1_70_To_1_71(dbName);
            if (version.CompareTo("1.72") < 0) Version_1_71_To_1_72(dbName);
            if (version.CompareTo("1.73") < 0) Version_1_72_To_1_73(dbName);
            if (version.CompareTo("1.74") < 0) Version_1_73_To_1_74(dbName);
            if (version.CompareTo("1.75") < 0) Version_1_74_To_1_75(dbName);
            if (version.CompareTo("1.76") < 0) Version_1_75_To_1_76(dbName);
            if (version.CompareTo("1.77") < 0) Version_1_76_To_1_77(dbName);
            if (version.CompareTo("1.78") < 0) Version_1_77_To_1_78(dbName);
            if (version.CompareTo("1.79") < 0) Version_1_78_To_1_79(dbName);
            if (version.CompareTo("1.80") < 0) Version_1_79_To_1_80(dbName);
            if (version.CompareTo("1.81") < 0) Version_1_80_To_1_81(dbName);
            if (version.CompareTo("1.82") < 0) Version_1_81_To_1_82(dbName);
            if (version.CompareTo("1.83") < 0) Version_1_82_To_1_83(dbName);
            if (version.CompareTo("1.84") < 0) Version_1_83_To_1_84(dbName);
            if (version.CompareTo("1.85") < 0) Version_1_84_To_1_85(dbName);
            if (version.CompareTo("1.86") < 0) Version_1_85_To_1_86(dbName);
            // Runs whenever the dossier is not newer, even when no step applied, and writes the
            // program version as it stands.
            Globales.dbFAEG.Save_DataSet("update signaletique set signversion = '" + Globales.AppParam.appVersion + "' where signid > 0");
        }

        private void db_Execute(string dbName, string sql)
        {
            // Each call opens its own connection on the file path, apart from Globales.dbFAEG, and
            // closes it even if the statement throws. Statements from earlier calls stay applied
            // when a later one fails.
            OleDbConnection connection = new OleDbConnection(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + dbName + @";Persist Security Info=False");
            connection.Open();
            try
            {
                OleDbCommand command = new OleDbCommand(sql, connection);
                command.ExecuteNonQuery();
            }
            finally
            {
                connection.Close();
            }
        }

        private void db_FieldAdd(string dbName, string table, string field, string type, int size)
        {
            db_FieldAdd(dbName, table, field, type, size, 0, "");
        }

        private void db_FieldAdd(string dbName, string table, string field, string type, int size, int defaultValue, string description)
        {
            // Types du moteur SQLite qui tient les dossiers (texte sans casse comme Access)
            string sqlType = type.ToUpper();
            // Access type names become SQLite ones: "Memo" gives "TEXT COLLATE NOCASE" and "Long"
            // gives "INTEGER"; unlisted names such as "Double" pass through upper-cased.
            if (sqlType == "TEXT" || sqlType == "MEMO") sqlType = "TEXT COLLATE NOCASE";
            if (sqlType == "LONG") sqlType = "INTEGER";
            if (sqlType == "DATE") sqlType = "DATETIME";
            if (sqlType == "YESNO") sqlType = "BOOLEAN";
            // A default is written only when it is not 0. A "Long" field F with 5 on table T gives
            // "alter table T add column F INTEGER default 5"; with 0 the column gets no default at
            // all.
            db_Execute(dbName, "alter table " + table + " add column " + field + " " + sqlType + (defaultValue != 0 ? " default " + defaultValue : ""));
        }

        private void db_FieldDelete(string dbName, string table, string field)
        {
            db_Execute(dbName, "alter table " + table + " drop column " + field);
        }

        private void db_TableAdd(string dbName, string table)
        {
            // Only records the upper-cased name; no SQL runs until db_FieldAddNumAuto is called
            // for this table in any case, so other statements on it before then find no table.
            db_NewTable = table.ToUpper();
        }

        private void db_FieldAddNumAuto(string dbName, string table, string field)
        {
            // A pending table is created with this field as its autoincrement primary key; on any
            // other table the counter is only a plain INTEGER column. The pending name is cleared
            // either way.
            if (table.ToUpper() == db_NewTable)
                db_Execute(dbName, "create table " + table + " (" + field + " INTEGER PRIMARY KEY AUTOINCREMENT)");
            else
                db_Execute(dbName, "alter table " + table + " add column " + field + " INTEGER");
            db_NewTable = "";
        }

        private void db_IndexdAdd(string dbName, string table, string index, bool primary, bool unique, string field)
        {
            db_Execute(dbName, "create " + (unique ? "unique " : "") + "index " + table + "_" + index + " on " + table + " (" + field + ")");
        }
    }
}
