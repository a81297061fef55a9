/*
 * Edits the budget modification records of the current period, held one at a time in a
 * clsModifBudget. The number list holds the saved numbers plus the next free number, and picking
 * an entry loads that record into the controls. Save copies the controls back into the same object
 * in a fixed row order, stores it and rebuilds the list. Print saves first and opens the report
 * only if that worked. ModifType, fixed by the constructor, chooses between modifications (0) and
 * reassignments (1) for the queries, the title and the report name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using VariablesGlobales;

namespace MILELIN
{
    public partial class frmBudgetsModifFormulaire : Form
    {
        protected ResourceManager RM;
        /// <summary>
        /// 0 for modifications, 1 for reassignments through the subclass; it filters the head query
        /// and is passed to every clsModifBudget built here.
        /// </summary>
        private int ModifType;
        /// <summary>
        /// The record shown on screen, replaced on each load; Save writes into it, so a number must
        /// have been selected, and so loaded, before saving.
        /// </summary>
        private clsModifBudget cModif;

        // modification budgétaire (type 0)
        public frmBudgetsModifFormulaire() : this(0)
        {
        }

        /// <summary>
        /// Protected so the subclass can choose the type; ModifType is set before the Load handler
        /// reads it.
        /// </summary>
        protected frmBudgetsModifFormulaire(int type)
        {
            RM = new ResourceManager("MILELIN.frmBudgetsModifFormulaire", typeof(frmBudgetsModifFormulaire).Assembly);
            ModifType = type;
            InitializeComponent();
        }

        #region Mes méthodes
        private void BudgetsModif_Init()
        {
            if (ModifType == 0)
                this.Text = Globales.Get_Translation(RM, "msgLab001", "Modifications budgétaires de l'exercice") + " " + Globales.dbFAEG.Signaletique.SignPeriode;
            else
                this.Text = Globales.Get_Translation(RM, "msgLab002", "Réaffectations budgétaires de l'exercice") + " " + Globales.dbFAEG.Signaletique.SignPeriode;
            // Item order matters: the selected index is stored as Statut, so 0 is "En cours" and 1
            // is "Consolidée".
            cmbStatut.Items.Add(Globales.Get_Translation(RM, "msgLab003", "En cours"));
            cmbStatut.Items.Add(Globales.Get_Translation(RM, "msgLab004", "Consolidée"));
            // The stored presence values are indexes into this list (0 present, 1 excused, 2
            // absent), read by BudgetsModif_Load and written back by BudgetsModif_Presence.
            PRESENCE.Items.Add(Globales.Get_Translation(RM, "msgLab005", "Présent"));
            PRESENCE.Items.Add(Globales.Get_Translation(RM, "msgLab006", "Excusé"));
            PRESENCE.Items.Add(Globales.Get_Translation(RM, "msgLab007", "Absent"));
            // Number 0 is never listed, so the form opens on the last entry, the number of a new
            // record.
            BudgetsModif_List(0);
        }

        // Liste des numéros de l'exercice, suivie du numéro d'une nouvelle modification
        private void BudgetsModif_List(int numero)
        {
            // Only records of this type and period that are not deleted, in ascending number
            // order.
            DataSet dsNum = Globales.dbFAEG.Get_Dataset("select modifnum from modificationform_head where modifdeleted = 0 and modiftype = " + ModifType + " and modifperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode + "' order by modifnum");
            cmbNumero.Items.Clear();
            foreach (DataRow row in dsNum.Tables[0].Rows)
            {
                // Items are boxed ints, so IndexOf(numero) and the (int) casts find them; another
                // type would not match.
                cmbNumero.Items.Add(Convert.ToInt32(row["modifnum"]));
            }
            // A fresh clsModifBudget supplies the number a new record would get; it goes last so
            // the New button can select it.
            cmbNumero.Items.Add(new clsModifBudget(Globales.dbFAEG.connection, Globales.dbFAEG.Signaletique.SignPeriode, ModifType).Numero);
            // Example: saved 1, 2, 3 and new 4; asked for 0, IndexOf gives -1, so 4 is selected.
            // Setting SelectedItem raises SelectedIndexChanged, which loads the record.
            if (cmbNumero.Items.IndexOf(numero) < 0) numero = (int)cmbNumero.Items[cmbNumero.Items.Count - 1];
            cmbNumero.SelectedItem = numero;
        }

        private void BudgetsModif_Load(int numero)
        {
            cModif = new clsModifBudget(Globales.dbFAEG.connection, Globales.dbFAEG.Signaletique.SignPeriode, ModifType);
            // When the number is the next free one, the fresh object stays as a blank new record;
            // otherwise it is filled from the database.
            if (numero != cModif.Numero) cModif.LoadOnNumero(numero, Globales.dbFAEG.Signaletique.SignPeriode);
            dtpDate.Value = cModif.Date;
            // Statut must be 0 or 1 here, or setting SelectedIndex throws
            // ArgumentOutOfRangeException.
            cmbStatut.SelectedIndex = cModif.Statut;
            txtTexte.Text = cModif.Texte;

            // Exactly eleven rows in this order; BudgetsModif_Save reads them back by index 0 to
            // 10, so both lists must change together.
            dtgPresences.Rows.Clear();
            // Each presence value must be 0 to 2, because it indexes the three PRESENCE items.
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab010", "Président"), cModif.PresidentLibelle, PRESENCE.Items[cModif.PresidentPresence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab011", "Secrétaire"), cModif.SecretaireLibelle, PRESENCE.Items[cModif.SecretairePresence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab012", "Trésorier"), cModif.TresorierLibelle, PRESENCE.Items[cModif.TresorierPresence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab013", "Bourgmestre"), cModif.BourgmestreLibelle, PRESENCE.Items[cModif.BourgmestrePresence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab014", "Curé"), cModif.CureLibelle, PRESENCE.Items[cModif.CurePresence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 1", cModif.Intervenant1Libelle, PRESENCE.Items[cModif.Intervenant1Presence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 2", cModif.Intervenant2Libelle, PRESENCE.Items[cModif.Intervenant2Presence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 3", cModif.Intervenant3Libelle, PRESENCE.Items[cModif.Intervenant3Presence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 4", cModif.Intervenant4Libelle, PRESENCE.Items[cModif.Intervenant4Presence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 5", cModif.Intervenant5Libelle, PRESENCE.Items[cModif.Intervenant5Presence]);
            dtgPresences.Rows.Add(Globales.Get_Translation(RM, "msgLab015", "Membre") + " 6", cModif.Intervenant6Libelle, PRESENCE.Items[cModif.Intervenant6Presence]);

            txtVoixPour.Text = cModif.VoixPour.ToString();
            txtVoixContre.Text = cModif.VoixContre.ToString();
            txtVoixAbst.Text = cModif.VoixAbstention.ToString();
            chkJust01.Checked = cModif.Justification01;
            chkJust02.Checked = cModif.Justification02;
            chkJust03.Checked = cModif.Justification03;
            chkJust04.Checked = cModif.Justification04;
            chkJust05.Checked = cModif.Justification05;
            txtJustRais.Text = cModif.JustificatifRaison;

            dtgItems.Rows.Clear();
            foreach (DataRow row in cModif.GetItemsList().Tables[0].Rows)
            {
                // Values go in the grid's column order: ItemId, Numero, Libel, MontOld, MontNew,
                // Comment.
                dtgItems.Rows.Add(row["itemid"], row["cartnum"], row["cartnamefr"], row["montold"], row["montnew"], row["comment"]);
            }
        }

        private int BudgetsModif_Presence(int row)
        {
            // Gives -1 when the cell is empty or holds none of the three texts.
            return PRESENCE.Items.IndexOf(dtgPresences.Rows[row].Cells["PRESENCE"].Value);
        }

        private string BudgetsModif_Libelle(int row)
        {
            // An empty cell becomes an empty string, because Convert.ToString turns null into "".
            return Convert.ToString(dtgPresences.Rows[row].Cells["LIBELLE"].Value);
        }

        private bool BudgetsModif_Save()
        {
            int voixPour, voixContre, voixAbst;
            // Votes are checked first; on a bad value nothing in cModif has changed yet and false
            // stops printing.
            if (!int.TryParse(txtVoixPour.Text, out voixPour) || !int.TryParse(txtVoixContre.Text, out voixContre) || !int.TryParse(txtVoixAbst.Text, out voixAbst))
            {
                MessageBox.Show(Globales.Get_Translation(RM, "msgBox001", "Le nombre de voix n'est pas valide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Commits any cell still being edited, so the values read below include it.
            dtgPresences.EndEdit();
            dtgItems.EndEdit();

            // .Date drops the time part of the picker's value.
            cModif.Date = dtpDate.Value.Date;
            cModif.Statut = cmbStatut.SelectedIndex;
            cModif.Texte = txtTexte.Text;
            cModif.PresidentLibelle = BudgetsModif_Libelle(0);
            cModif.PresidentPresence = BudgetsModif_Presence(0);
            cModif.SecretaireLibelle = BudgetsModif_Libelle(1);
            cModif.SecretairePresence = BudgetsModif_Presence(1);
            cModif.TresorierLibelle = BudgetsModif_Libelle(2);
            cModif.TresorierPresence = BudgetsModif_Presence(2);
            cModif.BourgmestreLibelle = BudgetsModif_Libelle(3);
            cModif.BourgmestrePresence = BudgetsModif_Presence(3);
            cModif.CureLibelle = BudgetsModif_Libelle(4);
            cModif.CurePresence = BudgetsModif_Presence(4);
            cModif.Intervenant1Libelle = BudgetsModif_Libelle(5);
            cModif.Intervenant1Presence = BudgetsModif_Presence(5);
            cModif.Intervenant2Libelle = BudgetsModif_Libelle(6);
            cModif.Intervenant2Presence = BudgetsModif_Presence(6);
            cModif.Intervenant3Libelle = BudgetsModif_Libelle(7);
            cModif.Intervenant3Presence = BudgetsModif_Presence(7);
            cModif.Intervenant4Libelle = BudgetsModif_Libelle(8);
            cModif.Intervenant4Presence = BudgetsModif_Presence(8);
            cModif.Intervenant5Libelle = BudgetsModif_Libelle(9);
            cModif.Intervenant5Presence = BudgetsModif_Presence(9);
            cModif.Intervenant6Libelle = BudgetsModif_Libelle(10);
            cModif.Intervenant6Presence = BudgetsModif_Presence(10);
            cModif.VoixPour = voixPour;
            cModif.VoixContre = voixContre;
            cModif.VoixAbstention = voixAbst;
            cModif.Justification01 = chkJust01.Checked;
            cModif.Justification02 = chkJust02.Checked;
            cModif.Justification03 = chkJust03.Checked;
            cModif.Justification04 = chkJust04.Checked;
            cModif.Justification05 = chkJust05.Checked;
            cModif.JustificatifRaison = txtJustRais.Text;

            // The item list is rebuilt from the grid. Rows with no ItemId, such as the new-row
            // line or a number that was not found, are left out.
            cModif.Items.Clear();
            foreach (DataGridViewRow dgvRow in dtgItems.Rows)
            {
                if (dgvRow.Cells["ItemId"].Value != null)
                {
                    clsModifBudgetItem item = new clsModifBudgetItem();
                    item.Itemid = Convert.ToInt64(dgvRow.Cells["ItemId"].Value);
                    // An empty amount cell becomes 0. Example: old 1000 and new 1250 give
                    // Montmodif 250.
                    item.Montold = Convert.ToDouble(dgvRow.Cells["MontOld"].Value);
                    item.Montnew = Convert.ToDouble(dgvRow.Cells["MontNew"].Value);
                    item.Montmodif = item.Montnew - item.Montold;
                    item.Comment = Convert.ToString(dgvRow.Cells["Comment"].Value);
                    cModif.Items.Add(item);
                }
            }
            cModif.Save();
            // Rebuilding with the saved number keeps that record selected. A new record now shows
            // among the saved ones, and a further free number is added at the end.
            BudgetsModif_List(cModif.Numero);
            return true;
        }

        // Recherche de l'article saisi : libellé et budget actuel (budget + corrections)
        private void BudgetsModif_ItemFind(DataGridViewRow row)
        {
            // Trimmed, and single quotes doubled so the number stays inside the SQL string
            // literal.
            string cartnum = Convert.ToString(row.Cells["Numero"].Value).Trim().Replace("'", "''");
            DataSet dsItem = Globales.dbFAEG.Get_Dataset("select cartid, cartnamefr from items where cartnum = '" + cartnum + "' and cartdeleted = false");
            if (dsItem.Tables[0].Rows.Count > 0)
            {
                // The first matching row is used when several have the same number.
                row.Cells["ItemId"].Value = dsItem.Tables[0].Rows[0]["cartid"];
                row.Cells["Libel"].Value = dsItem.Tables[0].Rows[0]["cartnamefr"];
                // The current budget is budgdetbudact plus budgdetmod01 for this item in the
                // current period.
                row.Cells["MontOld"].Value = Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact + budgdetmod01 from budgets_items_details where budgdetiteid = " + row.Cells["ItemId"].Value + " and budgdetperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode + "'");
            }
            else
            {
                // An unknown number clears the id and the label, so Save skips the row; MontOld
                // keeps its old value.
                row.Cells["ItemId"].Value = null;
                row.Cells["Libel"].Value = null;
                MessageBox.Show(Globales.Get_Translation(RM, "msgBox002", "Ce numéro d'article n'existe pas !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Evénements
        private void frmBudgetsModifFormulaire_Load(object sender, EventArgs e)
        {
            this.BudgetsModif_Init();
        }
        private void cmbNumero_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against a call while nothing is selected.
            if (cmbNumero.SelectedItem != null) this.BudgetsModif_Load((int)cmbNumero.SelectedItem);
        }
        private void tsbModif_New_Click(object sender, EventArgs e)
        {
            // The last entry is always the next free number added by BudgetsModif_List.
            cmbNumero.SelectedIndex = cmbNumero.Items.Count - 1;
        }
        private void tsbModif_Save_Click(object sender, EventArgs e)
        {
            this.BudgetsModif_Save();
        }
        private void tsbModif_Print_Click(object sender, EventArgs e)
        {
            if (this.BudgetsModif_Save())
            {
                // The report name follows the type, and it receives the number just saved and the
                // period.
                frmEditions frm = new frmEditions(ModifType == 0 ? "BUDGETMODIFBUDGETAIRE" : "BUDGETREAFFECTATIONBUDGETAIRE", cModif.Numero, Globales.dbFAEG.Signaletique.SignPeriode, "", true);
                frm.ShowDialog();
            }
        }
        private void dtgItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the item number column starts a lookup; the amount and comment columns are
            // taken as typed.
            if (dtgItems.Columns[e.ColumnIndex].Name == "Numero")
            {
                this.BudgetsModif_ItemFind(dtgItems.Rows[e.RowIndex]);
            }
        }
        #endregion
    }

    // réaffectation budgétaire (type 1) : le même formulaire
    public class frmBudgetsReafectation : frmBudgetsModifFormulaire
    {
        /// <summary>
        /// The same form, with type 1 passed to the shared constructor.
        /// </summary>
        public frmBudgetsReafectation() : base(1)
        {
        }
    }
}
