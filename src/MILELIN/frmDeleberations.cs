/*
 * Lets the user edit the deliberation for the current period and then save or print it. A type of
 * 0 gives a budget deliberation and any other type an account one. The Load event runs
 * Deliberations_Init, which translates the captions, fills the status and presence choice lists
 * and shows five or seven justification boxes. It then calls Deliberations_Load, which copies a
 * new clsDeliberation into the controls and grids. Saving parses the three vote counts, writes
 * every control back into that object, calls its Save and reloads. Presence rows are read back by
 * fixed positions 0 to 10, in the order Deliberations_Load adds them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using VariablesGlobales;

namespace MILELIN
{
    public partial class frmDeleberations : Form
    {
        /// <summary>
        /// Every Get_Translation call in this form uses it, each call passing a resource key and a
        /// French text.
        /// </summary>
        private ResourceManager RM;
        /// <summary>
        /// A value of 0 selects the budget title and five justification boxes, and any other value
        /// gives the account title and seven boxes. It is also passed to clsDeliberation and, when
        /// printing, to frmEditions.
        /// </summary>
        private int DelibType;
        /// <summary>
        /// Replaced on every Deliberations_Load, including the reload after each save, so later
        /// edits always go to the most recently built instance.
        /// </summary>
        private clsDeliberation cDelib;

        /// <summary>
        /// RM is created before InitializeComponent, and the type is only stored here; controls are
        /// filled later by the Load event.
        /// </summary>
        public frmDeleberations(int type)
        {
            RM = new ResourceManager("MILELIN.frmDeleberations", typeof(frmDeleberations).Assembly);
            DelibType = type;
            InitializeComponent();
        }

        #region Mes méthodes
        /// <summary>
        /// Runs once from the Load event. It adds list items rather than replacing them, so a
        /// second call would add the choices twice.
        /// </summary>
        private void Deliberations_Init()
        {
            if (DelibType == 0)
                this.Text = Globales.Get_Translation(RM, "msgLab001", "Délibération du budget de l'exercice") + " " + Globales.dbFAEG.Signaletique.SignPeriode;
            else
                this.Text = Globales.Get_Translation(RM, "msgLab002", "Délibération du compte de l'exercice") + " " + Globales.dbFAEG.Signaletique.SignPeriode;
            // The item order fixes the index stored in cDelib.Statut: 0 for the first entry and 1
            // for the second.
            cmbStatut.Items.Add(Globales.Get_Translation(RM, "msgLab003", "Ordinaire"));
            cmbStatut.Items.Add(Globales.Get_Translation(RM, "msgLab004", "Extraordinaire"));
            // Presence codes are positions in this list (0, 1 and 2), both when Deliberations_Load
            // shows a code and when Deliberations_Presence reads one back. Reordering these
            // entries would change the meaning of stored codes.
            PRESENCE.Items.Add(Globales.Get_Translation(RM, "msgLab005", "Présent"));
            PRESENCE.Items.Add(Globales.Get_Translation(RM, "msgLab006", "Excusé"));
            PRESENCE.Items.Add(Globales.Get_Translation(RM, "msgLab007", "Absent"));
            CheckBox[] chkJust = { chkJust01, chkJust02, chkJust03, chkJust04, chkJust05, chkJust06, chkJust07 };
            // Example: type 0 gives nbJust 5, so boxes 1 to 5 show with keys msgJust01 to
            // msgJust05 and boxes 6 and 7 are hidden. Type 1 shows all seven with keys msgJust11
            // to msgJust17. Each key is "msgJust" followed by the type and the 1-based box number.
            int nbJust = (DelibType == 0) ? 5 : 7;
            for (int i = 0; i < chkJust.Length; i++)
            {
                chkJust[i].Visible = (i < nbJust);
                if (i < nbJust) chkJust[i].Text = Globales.Get_Translation(RM, "msgJust" + DelibType + (i + 1), "");
            }
            // Must run after the lists above are filled, because loading sets
            // cmbStatut.SelectedIndex and indexes PRESENCE.Items.
            Deliberations_Load();
        }

        private void Deliberations_Load()
        {
            // Built from the shared connection, the current period and DelibType; every value
            // shown below comes from its properties.
            cDelib = new clsDeliberation(Globales.dbFAEG.connection, Globales.dbFAEG.Signaletique.SignPeriode, DelibType);
            dtpDate.Value = cDelib.Date;
            // Statut must be -1, 0 or 1, because ComboBox throws ArgumentOutOfRangeException for
            // any other index.
            cmbStatut.SelectedIndex = cDelib.Statut;
            chkAuto.Checked = cDelib.Automatic;
            txtTexte.Text = cDelib.Texte;

            // Cleared first because this method also runs after each save. Each presence code must
            // be 0 to 2, or the PRESENCE.Items lookup throws. The row positions 0 to 10 added here
            // are the ones Deliberations_Save reads back.
            dtgPresences.Rows.Clear();
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab010", "Président"), cDelib.PresidentLibelle, PRESENCE.Items[cDelib.PresidentPresence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab011", "Secrétaire"), cDelib.SecretaireLibelle, PRESENCE.Items[cDelib.SecretairePresence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab012", "Trésorier"), cDelib.TresorierLibelle, PRESENCE.Items[cDelib.TresorierPresence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab013", "Bourgmestre"), cDelib.BourgmestreLibelle, PRESENCE.Items[cDelib.BourgmestrePresence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab014", "Curé"), cDelib.CureLibelle, PRESENCE.Items[cDelib.CurePresence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 1", cDelib.Intervenant1Libelle, PRESENCE.Items[cDelib.Intervenant1Presence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 2", cDelib.Intervenant2Libelle, PRESENCE.Items[cDelib.Intervenant2Presence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 3", cDelib.Intervenant3Libelle, PRESENCE.Items[cDelib.Intervenant3Presence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 4", cDelib.Intervenant4Libelle, PRESENCE.Items[cDelib.Intervenant4Presence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 5", cDelib.Intervenant5Libelle, PRESENCE.Items[cDelib.Intervenant5Presence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 6", cDelib.Intervenant6Libelle, PRESENCE.Items[cDelib.Intervenant6Presence]);

            // Counts are shown as text and parsed again by Deliberations_Save. All seven flags are
            // set, even when boxes 6 and 7 are hidden.
            txtVoixPour.Text = cDelib.VoixPour.ToString();
            txtVoixContre.Text = cDelib.VoixContre.ToString();
            txtVoixAbst.Text = cDelib.VoixAbstention.ToString();
            chkJust01.Checked = cDelib.Justificatif1;
            chkJust02.Checked = cDelib.Justificatif2;
            chkJust03.Checked = cDelib.Justificatif3;
            chkJust04.Checked = cDelib.Justificatif4;
            chkJust05.Checked = cDelib.Justificatif5;
            chkJust06.Checked = cDelib.Justificatif6;
            chkJust07.Checked = cDelib.Justificatif7;
            txtJustRais.Text = cDelib.JustificatifRaison;

            // articles de la délibération : la grille du formulaire est celle que la classe enregistre
            dtgItems.Rows.Clear();
            // Only the first table is read, and only when the data set has one. Each grid row gets
            // the id, number, French name, old amount and new amount in column order.
            if (cDelib.DataSetItems.Tables.Count > 0)
            {
                foreach (DataRow row in cDelib.DataSetItems.Tables[0].Rows)
                {
                    dtgItems.Rows.Add(row["itemid"], row["cartnum"], row["cartnamefr"], row["montold"], row["montnew"]);
                }
            }
            cDelib.GridItems = dtgItems;
        }

        /// <summary>
        /// Returns the position of the cell value in PRESENCE.Items, or -1 when the cell holds a
        /// value outside that list, such as an empty cell.
        /// </summary>
        private int Deliberations_Presence(int row)
        {
            return PRESENCE.Items.IndexOf(dtgPresences.Rows[row].Cells["PRESENCE"].Value);
        }

        /// <summary>
        /// An empty cell gives an empty string, because Convert.ToString turns null into
        /// String.Empty.
        /// </summary>
        private string Deliberations_Libelle(int row)
        {
            return Convert.ToString(dtgPresences.Rows[row].Cells["LIBELLE"].Value);
        }

        /// <summary>
        /// Returns false without touching cDelib when any vote count is not an integer, e.g. "12a"
        /// or an empty box. Otherwise it copies all controls into cDelib, saves, reloads and
        /// returns true. tsbDelib_Print_Click uses that result to decide whether to print.
        /// </summary>
        private bool Deliberations_Save()
        {
            int voixPour, voixContre, voixAbst;
            if (!int.TryParse(txtVoixPour.Text, out voixPour) || !int.TryParse(txtVoixContre.Text, out voixContre) || !int.TryParse(txtVoixAbst.Text, out voixAbst))
            {
                MessageBox.Show(Globales.Get_Translation(RM, "msgBox001", "Le nombre de voix n'est pas valide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Commits any cell still being edited, so the reads below see its typed value.
            dtgPresences.EndEdit();
            dtgItems.EndEdit();

            // Only the date part is kept; the time of day is dropped.
            cDelib.Date = dtpDate.Value.Date;
            cDelib.Statut = cmbStatut.SelectedIndex;
            cDelib.Automatic = chkAuto.Checked;
            cDelib.Texte = txtTexte.Text;
            cDelib.PresidentLibelle = Deliberations_Libelle(0);
            cDelib.PresidentPresence = Deliberations_Presence(0);
            cDelib.SecretaireLibelle = Deliberations_Libelle(1);
            cDelib.SecretairePresence = Deliberations_Presence(1);
            cDelib.TresorierLibelle = Deliberations_Libelle(2);
            cDelib.TresorierPresence = Deliberations_Presence(2);
            cDelib.BourgmestreLibelle = Deliberations_Libelle(3);
            cDelib.BourgmestrePresence = Deliberations_Presence(3);
            cDelib.CureLibelle = Deliberations_Libelle(4);
            cDelib.CurePresence = Deliberations_Presence(4);
            cDelib.Intervenant1Libelle = Deliberations_Libelle(5);
            cDelib.Intervenant1Presence = Deliberations_Presence(5);
            cDelib.Intervenant2Libelle = Deliberations_Libelle(6);
            cDelib.Intervenant2Presence = Deliberations_Presence(6);
            cDelib.Intervenant3Libelle = Deliberations_Libelle(7);
            cDelib.Intervenant3Presence = Deliberations_Presence(7);
            cDelib.Intervenant4Libelle = Deliberations_Libelle(8);
            cDelib.Intervenant4Presence = Deliberations_Presence(8);
            cDelib.Intervenant5Libelle = Deliberations_Libelle(9);
            cDelib.Intervenant5Presence = Deliberations_Presence(9);
            cDelib.Intervenant6Libelle = Deliberations_Libelle(10);
            cDelib.Intervenant6Presence = Deliberations_Presence(10);
            cDelib.VoixPour = voixPour;
            cDelib.VoixContre = voixContre;
            cDelib.VoixAbstention = voixAbst;
            cDelib.Justificatif1 = chkJust01.Checked;
            cDelib.Justificatif2 = chkJust02.Checked;
            cDelib.Justificatif3 = chkJust03.Checked;
            cDelib.Justificatif4 = chkJust04.Checked;
            cDelib.Justificatif5 = chkJust05.Checked;
            cDelib.Justificatif6 = chkJust06.Checked;
            cDelib.Justificatif7 = chkJust07.Checked;
            cDelib.JustificatifRaison = txtJustRais.Text;
            // Reloading after Save rebuilds cDelib and both grids from what was stored and hands
            // the refilled item grid to the new instance.
            cDelib.Save();
            Deliberations_Load();
            return true;
        }

        // Recherche de l'article saisi dans la colonne "Numéro"
        private void Deliberations_ItemFind(DataGridViewRow row)
        {
            // The number is trimmed and each single quote is doubled so it stays inside the SQL
            // string literal; e.g. O'12 becomes O''12. Deleted items are excluded, and when
            // several rows match, the first one wins.
            string cartnum = Convert.ToString(row.Cells["Numero"].Value).Trim().Replace("'", "''");
            DataSet dsItem = Globales.dbFAEG.Get_Dataset("select cartid, cartnamefr from items where cartnum = '" + cartnum + "' and cartdeleted = false");
            if (dsItem.Tables[0].Rows.Count > 0)
            {
                row.Cells["ItemId"].Value = dsItem.Tables[0].Rows[0]["cartid"];
                row.Cells["Libel"].Value = dsItem.Tables[0].Rows[0]["cartnamefr"];
            }
            else
            {
                // An unknown number clears the id and label, so the row does not keep values from
                // an earlier match.
                row.Cells["ItemId"].Value = null;
                row.Cells["Libel"].Value = null;
                MessageBox.Show(Globales.Get_Translation(RM, "msgBox002", "Ce numéro d'article n'existe pas !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Evénements
        private void frmDeleberations_Load(object sender, EventArgs e)
        {
            this.Deliberations_Init();
        }
        private void tsbDelib_Save_Click(object sender, EventArgs e)
        {
            this.Deliberations_Save();
        }
        private void tsbDelib_Print_Click(object sender, EventArgs e)
        {
            // Printing saves first and opens the report form only when the save succeeded, so the
            // report reads the values just stored.
            if (this.Deliberations_Save())
            {
                frmEditions frm = new frmEditions("DELIBERATION", DelibType, Globales.dbFAEG.Signaletique.SignPeriode, "", true);
                frm.ShowDialog();
            }
        }
        private void dtgItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits in the Numero column trigger the item lookup.
            if (dtgItems.Columns[e.ColumnIndex].Name == "Numero")
            {
                this.Deliberations_ItemFind(dtgItems.Rows[e.RowIndex]);
            }
        }
        #endregion
    }
}
