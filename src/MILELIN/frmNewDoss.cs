/*
 * A fixed-size dialog asks for a fabrique name, a locality and the first exercise year. With an
 * empty paramDossier it copies the FEBASE.PLA model to the first free FABRIQUEnn.FAEG in the data
 * folder, then writes the signalétique and rebuilds the exercices table in that copy. With any
 * other value it updates the locality and the current language's name of the dossier already open
 * in Globales.dbFAEG.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    // Création d'un dossier à partir du modèle FEBASE.PLA (paramDossier vide),
    // ou signalétique du dossier ouvert (paramDossier = son fichier).
    public class frmNewDoss : Form
    {
        private ResourceManager RM = new ResourceManager("MILELIN.frmNewDoss", typeof(frmNewDoss).Assembly);
        /// <summary>
        /// Only compared with "" to choose between creating and editing; its value is not otherwise
        /// used.
        /// </summary>
        private string paramDossier = "";
        private Label lblName, lblLoc, lblFirstEx;
        private TextBox txtName, txtLoc, txtFirstEx;
        private Button butValide, butCancel;

        public frmNewDoss(string paramDossier)
        {
            this.paramDossier = paramDossier;
            InitializeComponent();
        }

        /// <summary>
        /// Lays out three rows of label and text box. Even indexes are labels at x 12 and width
        /// 160, odd ones are boxes at x 180 and width 300, and each row sits at y = 15 + 32 ×
        /// (index / 2), so txtLoc (index 3) is at 180, 47.
        /// </summary>
        private void InitializeComponent()
        {
            lblName = new Label(); lblLoc = new Label(); lblFirstEx = new Label();
            txtName = new TextBox(); txtLoc = new TextBox(); txtFirstEx = new TextBox();
            butValide = new Button(); butCancel = new Button();
            lblName.Name = "lblName"; lblLoc.Name = "lblLoc"; lblFirstEx.Name = "lblFirstEx";
            txtName.Name = "txtName"; txtLoc.Name = "txtLoc"; txtFirstEx.Name = "txtFirstEx";
            butValide.Name = "butValide"; butCancel.Name = "butCancel";
            Control[] controls = { lblName, txtName, lblLoc, txtLoc, lblFirstEx, txtFirstEx };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].SetBounds(i % 2 == 0 ? 12 : 180, 15 + (i / 2) * 32, i % 2 == 0 ? 160 : 300, 23);
                this.Controls.Add(controls[i]);
            }
            butValide.SetBounds(286, 115, 94, 28);
            butCancel.SetBounds(386, 115, 94, 28);
            butValide.Click += new EventHandler(butValide_Click);
            butCancel.Click += new EventHandler(butCancel_Click);
            this.Controls.Add(butValide);
            this.Controls.Add(butCancel);
            this.AcceptButton = butValide;
            this.CancelButton = butCancel;
            this.ClientSize = new System.Drawing.Size(494, 155);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewDoss";
            this.Load += new EventHandler(frmNewDoss_Load);
        }

        private void frmNewDoss_Load(object sender, EventArgs e)
        {
            this.Text = Globales.Get_Translation(RM, paramDossier == "" ? "msgLab001" : "msgLab002", "Nouveau dossier");
            lblName.Text = Globales.Get_Translation(RM, "msgLab003", "Nom de la fabrique");
            lblLoc.Text = Globales.Get_Translation(RM, "msgLab004", "Localité");
            lblFirstEx.Text = Globales.Get_Translation(RM, "msgLab005", "Premier exercice");
            butValide.Text = Globales.Get_Translation(RM, "msgLab006", "Valider");
            butCancel.Text = Globales.Get_Translation(RM, "msgLab007", "Annuler");
            txtFirstEx.Text = DateTime.Now.Year.ToString();
            if (paramDossier != "")
            {
                txtName.Text = Globales.dbFAEG.Signaletique.SignFabrName;
                txtLoc.Text = Globales.dbFAEG.Signaletique.SignFabrLoc;
                txtFirstEx.Text = Globales.dbFAEG.Signaletique.SignFirstEx;
                txtFirstEx.ReadOnly = true;
            }
        }

        private void butValide_Click(object sender, EventArgs e)
        {
            int year;
            // The first year must be exactly four characters that parse as an integer, so "24" and
            // "20a4" are refused before anything is written.
            if (txtName.Text.Trim() == "" || txtLoc.Text.Trim() == "" || txtFirstEx.Text.Length != 4 || !int.TryParse(txtFirstEx.Text, out year))
            {
                MessageBox.Show(Globales.Get_Translation(RM, "msgBox001", "Veuillez saisir le nom, la localité et l'année du premier exercice."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Quotes are doubled for the SQL string literals: A'B is sent as 'A''B' and stored as
            // A'B.
            string name = txtName.Text.Trim().Replace("'", "''");
            string loc = txtLoc.Text.Trim().Replace("'", "''");
            if (paramDossier != "")
            {
                // The name column is chosen by Globales.CurrentLanguage, so only that language's
                // name changes. The in-memory signalétique takes the trimmed texts without doubled
                // quotes.
                Globales.dbFAEG.Save_DataSet("update signaletique set signfabrname" + Globales.CurrentLanguage + " = '" + name + "', signfabrloc = '" + loc + "' where signid > 0");
                Globales.dbFAEG.Signaletique.SignFabrName = txtName.Text.Trim();
                Globales.dbFAEG.Signaletique.SignFabrLoc = txtLoc.Text.Trim();
                this.Close();
                return;
            }
            // Nouveau fichier du dossier : copie du modèle
            int num = 1;
            while (File.Exists(Path.Combine(Globales.AppParam.appDataPath, "FABRIQUE" + num.ToString("00") + ".FAEG"))) num++;
            // Takes the first free number: with FABRIQUE01 and FABRIQUE03 present, the copy
            // becomes FABRIQUE02.FAEG. Past 99 the number has three digits.
            string dbName = Path.Combine(Globales.AppParam.appDataPath, "FABRIQUE" + num.ToString("00") + ".FAEG");
            File.Copy(Path.Combine(Globales.AppParam.appDataPath, "FEBASE.PLA"), dbName);
            Globales.DatabaseFAEG db = new Globales.DatabaseFAEG(dbName);
            // Both language names get the same text. The exercise bounds are parsed from
            // day/month/year text in the current culture and written back in that culture's
            // default date format.
            db.Save_DataSet("update signaletique set signfabrnamefr = '" + name + "', signfabrnamenl = '" + name + "', signfabrloc = '" + loc + "', signperiod = '" + year +
                            "', signstartex = '" + Convert.ToDateTime("01/01/" + year) + "', signendex = '" + Convert.ToDateTime("31/12/" + year) + "' where signid > 0");
            db.Save_DataSet("delete * from exercices");
            // comme le modèle : deux exercices avant le premier (non ouverts), le premier (ouvert) et les cinq suivants ;
            // l'exercice précédent en premier : la reprise prend le premier exercice non bloqué comme budget - 1
            foreach (int i in new[] { -1, 0, 1, 2, 3, 4, 5, -2 })
                db.Save_DataSet("insert into exercices (exerstart, exerend, exeropened) values ('" + Convert.ToDateTime("01/01/" + (year + i)) + "','" + Convert.ToDateTime("31/12/" + (year + i)) + "'," + (i == 0 ? 1 : 0) + ")");
            db.Close();
            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
