/*
 * Shows a lookup dialog over the customers table, filtered by a custtype value given to the
 * constructor, and lets the user pick one row. The Load handler builds the grid columns and fills
 * them with every unmasked row of that type. The radio buttons set SearchType, and the text box,
 * toolbar button and activity combo box then rerun the query through SupplierSearch_Filter with
 * the chosen criterion. Pressing Enter or double-clicking a row copies its fields into the shared
 * VariablesGlobales.Globales.referenceSearch object and closes the form, so the selection is left
 * there for whoever opened the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

namespace MILELIN
{
    public partial class frmReferenceSearch : Form
    {
        /// <summary>
        /// Index of the filter criterion, 0 to 5, read by SupplierSearch_Filter; each radio button
        /// sets it to its own number minus one, and Init resets it to 0 to match rbCrit_01 being
        /// checked.
        /// </summary>
        public int SearchType;
        /// <summary>
        /// The custtype value put into every query this form runs; the value 2 also turns on the
        /// activity filter in SupplierSearch_Init.
        /// </summary>
        public int ReferenceType;
        /// <summary>
        /// Resource set passed to Get_Translation with each msgLab key and its French text when the
        /// grid headers and tooltips are built.
        /// </summary>
        private ResourceManager RM = null;
        
        public frmReferenceSearch(int paramtype)
        {
            // Resources are named after this form's own resource set, the same one the designer
            // code reads through ComponentResourceManager.
            RM = new System.Resources.ResourceManager("MILELIN.frmReferenceSearch", typeof(frmReferenceSearch).Assembly);

            // ReferenceType is stored here, before Load fires, so SupplierSearch_Init already has
            // it when it builds the first query.
            ReferenceType = paramtype;
            InitializeComponent();
        }

        /// <summary>
        /// Runs once per form instance from the Load handler; it adds the columns every time it is
        /// called, so a second call would duplicate them.
        /// </summary>
        private void SupplierSearch_Init()
        {
         
            SearchType = 0;
            // The same call the pick handlers make before filling referenceSearch, made here
            // before any row is chosen.
            VariablesGlobales.Globales.referenceSearch.ReferenceDataInit();

            // With automatic columns off, only the ten columns added below appear, whatever extra
            // fields the query returns.
            dtgSuppResult.AutoGenerateColumns = false;

            //1
            DataGridViewColumn xNewCol = new DataGridViewTextBoxColumn();
            // Each column's DataPropertyName equals its Name, which binds it to the query field of
            // that name; the pick handlers also read cells by these names.
            xNewCol.Name = "CUSTID";
            xNewCol.DataPropertyName = xNewCol.Name;
            xNewCol.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab001", "Numéro");
            xNewCol.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab001", "Numéro");
            // Hidden but still bound, since the pick handlers read the row id from this column.
            xNewCol.Visible = false;
            dtgSuppResult.Columns.Add(xNewCol);
            //2
            DataGridViewColumn xNewCol2 = new DataGridViewTextBoxColumn();
            xNewCol2.Name = "CUSTCODE";
            xNewCol2.DataPropertyName = xNewCol2.Name;
            xNewCol2.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab002", "Code du fournisseur");
            xNewCol2.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab003", "Code");
            xNewCol2.Width = 150;
            dtgSuppResult.Columns.Add(xNewCol2);

            //3
            DataGridViewColumn xNewCol3 = new DataGridViewTextBoxColumn();
            xNewCol3.Name = "CUSTNAME";
            xNewCol3.DataPropertyName = xNewCol3.Name;
            xNewCol3.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab004", "Nom du fournisseur");
            xNewCol3.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab005", "Nom");
            xNewCol3.Width = 250;
            dtgSuppResult.Columns.Add(xNewCol3);

            //4
            DataGridViewColumn xNewCol4 = new DataGridViewTextBoxColumn();
            xNewCol4.Name = "CUSTLOC";
            xNewCol4.DataPropertyName = xNewCol4.Name;
            xNewCol4.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab006", "Localité");
            xNewCol4.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab006", "Localité");
            xNewCol4.Width = 150;
            dtgSuppResult.Columns.Add(xNewCol4);

            //5
            DataGridViewColumn xNewCol5 = new DataGridViewTextBoxColumn();
            xNewCol5.Name = "CUSTPOCO";
            xNewCol5.DataPropertyName = xNewCol5.Name;
            xNewCol5.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab007", "Code postal");
            xNewCol5.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab008", "Cde. post.");
            xNewCol5.Width = 85;
            dtgSuppResult.Columns.Add(xNewCol5);

            //6
            DataGridViewColumn xNewCol6 = new DataGridViewTextBoxColumn();
            xNewCol6.Name = "CUSTADR01";
            xNewCol6.DataPropertyName = xNewCol6.Name;
            xNewCol6.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab009", "Adresse du fournisseur");
            xNewCol6.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab010", "Adresse");
            xNewCol6.Width = 271;
            dtgSuppResult.Columns.Add(xNewCol6);

            //7
            DataGridViewColumn xNewCol7 = new DataGridViewTextBoxColumn();
            xNewCol7.Name = "CUSTADRNUM";
            xNewCol7.DataPropertyName = xNewCol7.Name;
            xNewCol7.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab011", "Numéro");
            xNewCol7.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Numéro");
            xNewCol7.Width = 120;
            dtgSuppResult.Columns.Add(xNewCol7);
            //8
            DataGridViewColumn xNewCol8 = new DataGridViewTextBoxColumn();
            xNewCol8.Name = "CUSTVATNUM";
            xNewCol8.DataPropertyName = xNewCol8.Name;
            xNewCol8.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab012", "Numéro de T.V.A.");
            xNewCol8.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "T.V.A.");
            xNewCol8.Width = 120;
            dtgSuppResult.Columns.Add(xNewCol8);
            //9
            DataGridViewColumn xNewCol9 = new DataGridViewTextBoxColumn();
            // The first query selects no custbanknum, so this column is filled only once a filter
            // query has run.
            xNewCol9.Name = "CUSTBANKNUM";
            xNewCol9.DataPropertyName = xNewCol9.Name;
            xNewCol9.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab014", "Numéro de compte bancaire");
            xNewCol9.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab015", "Banque");
            xNewCol9.Width = 120;
            dtgSuppResult.Columns.Add(xNewCol9);

            //10
            DataGridViewColumn xNewCol10 = new DataGridViewTextBoxColumn();
            xNewCol10.Name = "CUSTCOUNTRY";
            xNewCol10.DataPropertyName = xNewCol10.Name;
            xNewCol10.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab016", "Pays");
            xNewCol10.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab016", "Pays");
            xNewCol10.Width = 120;
            // Hidden like CUSTID; the pick handlers still copy its value into RefCountry.
            xNewCol10.Visible = false;
            dtgSuppResult.Columns.Add(xNewCol10);

            try
            {
                // Lists every unmasked row of the current type in code order.
                DataTable msgResult = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select custid,custcode,custname,custloc,custpoco,custadr01,custadrnum,custvatnum,custcountry from customers where custtype = " + ReferenceType + " and custmasked = false order by custcode").Tables[0];

                dtgSuppResult.DataSource = msgResult;
                
            }
            catch (Exception xErr)
            {
                // On failure the full exception text is shown and the grid stays without a data
                // source.
                MessageBox.Show(xErr.ToString());
            }

            //Init des filtres facultatifs
            rbCrit_01.Checked = true;
            // The combo box shows only after rbCrit_06 is clicked; the text box is the default
            // input.
            cmbClients_Activites.Visible = false;

            if (ReferenceType == 2)
            {
                //rubrique des activités du client
                rbCrit_06.Visible = true;
                // Activity list comes from the dbSys database, not from dbFAEG, which holds the
                // customers.
                DataSet msActivites = VariablesGlobales.Globales.dbSys.Get_Dataset("select * from custactivites order by actirubtype,actiid");
                cmbClients_Activites.DataSource = msActivites.Tables[0];
                // The display column depends on the current language; with a CurrentLanguage of
                // "FR" the combo would show the actinameFR field.
                cmbClients_Activites.DisplayMember = "actiname" + VariablesGlobales.Globales.CurrentLanguage;
                cmbClients_Activites.ValueMember = "actiid";
                // Forces a first entry to be selected so SelectedValue is set when the activity
                // search runs.
                if (cmbClients_Activites.SelectedIndex < 0) cmbClients_Activites.SelectedIndex = 0;
            }
            else
            {
                rbCrit_06.Visible = false;
            }
        }

        /// <summary>
        /// Builds a where clause from SearchType and the given text, prefixes it with the select
        /// list and the custtype test, and rebinds the grid to the result.
        /// </summary>
        private void SupplierSearch_Filter(string searchparam)
        {
            string qry = "";
            // A null parameter becomes an empty string, and each single quote is doubled so it
            // stays inside the SQL string literal: "d'Or" becomes "d''Or".
            searchparam = (searchparam ?? "").Replace("'", "''");

            switch (SearchType)
            {
                case 0:
                    // Cases 0 to 4 match the text anywhere in one column; for SearchType 2 and
                    // "Mons" with ReferenceType 1 the full query reads "... where custtype = 1 and
                    // custloc like('%Mons%') and custmasked = false order by custloc,custname". An
                    // empty text gives like('%%'), which matches every row whose column is not
                    // null.
                    qry = "custname like('%" + searchparam + "%') and custmasked = false order by custname";
                    break;
                case 1:
                    qry = "custpoco like('%" + searchparam + "%') and custmasked = false order by custpoco,custname";
                    break;
                case 2:
                    qry = "custloc like('%" + searchparam + "%') and custmasked = false order by custloc,custname";
                    break;
                case 3:
                    qry = "custvatnum like('%" + searchparam + "%') and custmasked = false order by custvatnum,custname";
                    break;
                case 4:
                    qry = "custbanknum like('%" + searchparam + "%') and custmasked = false order by custbanknum,custname";
                    break;
                case 5:
                    // The activity id is placed unquoted, as the value taken from the combo box's
                    // SelectedValue.
                    qry = "custactid = " + searchparam + " and custmasked = false order by custname";
                    break;

                default:
                    qry = " order by custname,custpoco";
                    break;
            }

            // Unlike the initial query, this select list includes custbanknum, which fills the
            // Banque column.
            qry = "select custid,custcode,custname,custloc,custpoco,custadr01,custadrnum,custvatnum,custcountry,custbanknum from customers where custtype = " + ReferenceType + " and " + qry;

            try
            {
                DataTable msgResult = VariablesGlobales.Globales.dbFAEG.Get_Dataset(qry).Tables[0];

                dtgSuppResult.DataSource = msgResult;
            }
            catch (Exception xErr)
            {
                // Errors are shown as text and the grid keeps its previous rows.
                MessageBox.Show(xErr.ToString());
            }
        }

        /// <summary>
        /// The search itself runs in KeyDown; here the Enter character is only marked handled so
        /// the single-line text box does no further processing of it.
        /// </summary>
        private void txtCible_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }                      
        }

        private void txtCible_KeyDown(object sender, KeyEventArgs e)
        {
            

            // Keys.Return and Keys.Enter are the same enum value, so this tests Enter or Tab.
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
            {
                // Enter or Tab alone searches; with Shift held it only moves focus back to the
                // first criterion.
                if (e.Shift == false)
                {
                    SupplierSearch_Filter(txtCible.Text);
                    // Focus goes to the grid only when rows came back, so a following Enter there
                    // picks the selected row.
                    if (dtgSuppResult.RowCount > 0)
                        dtgSuppResult.Focus();
                    else
                        txtCible.Focus();
                }
                else
                {
                    rbCrit_01.Focus();
                }
            }
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // For the activity criterion the filter gets the selected activity id instead of the
            // text box content.
            if (SearchType != 5)
                SupplierSearch_Filter(txtCible.Text);
            else
                SupplierSearch_Filter(cmbClients_Activites.SelectedValue.ToString());


            if (dtgSuppResult.RowCount > 0)
                dtgSuppResult.Focus();
            else
                txtCible.Focus();
        }

        /// <summary>
        /// Each criterion handler sets SearchType and shows the text box; only rbCrit_06 swaps in
        /// the activity combo box.
        /// </summary>
        private void rbCrit_01_Click(object sender, EventArgs e)
        {
            SearchType = 0;
            txtCible.Visible = true;
            cmbClients_Activites.Visible = false;
        }

        private void rbCrit_02_Click(object sender, EventArgs e)
        {
            SearchType = 1;
            txtCible.Visible = true;
            cmbClients_Activites.Visible = false;
        }

        private void rbCrit_03_Click(object sender, EventArgs e)
        {
            SearchType = 2;
            txtCible.Visible = true;
            cmbClients_Activites.Visible = false;
        }

        private void rbCrit_04_Click(object sender, EventArgs e)
        {
            SearchType = 3;
            txtCible.Visible = true;
            cmbClients_Activites.Visible = false;
        }


        private void rbCrit_05_Click(object sender, EventArgs e)
        {
            SearchType = 4;
            txtCible.Visible = true;
            cmbClients_Activites.Visible = false;
        }

        /// <summary>
        /// SearchType 5 makes the filter compare custactid with the combo's SelectedValue.
        /// </summary>
        private void rbCrit_06_Click(object sender, EventArgs e)
        {
            SearchType = 5;
            txtCible.Visible = false;
            cmbClients_Activites.Visible = true;
        }

        private void frmReferenceSearch_Load(object sender, EventArgs e)
        {
            SupplierSearch_Init();
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the dialog from any focused control.
        /// </summary>
        private void frmReferenceSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Enter on a selected row fills referenceSearch and closes; with MultiSelect off,
        /// SelectedRows holds at most one row.
        /// </summary>
        private void dtgSuppResult_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && (dtgSuppResult.SelectedRows.Count > 0))
            {
                // The shared object is reset before the fields are copied; the copy then reads the
                // selected row's cells by column name.
                VariablesGlobales.Globales.referenceSearch.ReferenceDataInit();
                // The row id is converted to a 64-bit number; every other field is kept as trimmed
                // text, and a database null gives an empty string.
                VariablesGlobales.Globales.referenceSearch.RefNum = Convert.ToInt64(dtgSuppResult.SelectedRows[0].Cells["CUSTID"].Value.ToString());
                VariablesGlobales.Globales.referenceSearch.RefCode = dtgSuppResult.SelectedRows[0].Cells["CUSTCODE"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefLibel = dtgSuppResult.SelectedRows[0].Cells["CUSTNAME"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefCountry = dtgSuppResult.SelectedRows[0].Cells["CUSTCOUNTRY"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefPostCode = dtgSuppResult.SelectedRows[0].Cells["CUSTPOCO"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefLocality = dtgSuppResult.SelectedRows[0].Cells["CUSTLOC"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefStreet = dtgSuppResult.SelectedRows[0].Cells["CUSTADR01"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefStreetNum = dtgSuppResult.SelectedRows[0].Cells["CUSTADRNUM"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefVatNum = dtgSuppResult.SelectedRows[0].Cells["CUSTVATNUM"].Value.ToString().Trim();

                Close();
            }
        }

        /// <summary>
        /// Double-clicking copies the same fields as Enter in the grid, so a change to the copied
        /// fields must be made in both handlers.
        /// </summary>
        private void dtgSuppResult_DoubleClick(object sender, EventArgs e)
        {
            if (dtgSuppResult.SelectedRows.Count > 0)
            {
                VariablesGlobales.Globales.referenceSearch.ReferenceDataInit();
                VariablesGlobales.Globales.referenceSearch.RefNum = Convert.ToInt64(dtgSuppResult.SelectedRows[0].Cells["CUSTID"].Value.ToString());
                VariablesGlobales.Globales.referenceSearch.RefCode = dtgSuppResult.SelectedRows[0].Cells["CUSTCODE"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefLibel = dtgSuppResult.SelectedRows[0].Cells["CUSTNAME"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefCountry = dtgSuppResult.SelectedRows[0].Cells["CUSTCOUNTRY"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefPostCode = dtgSuppResult.SelectedRows[0].Cells["CUSTPOCO"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefLocality = dtgSuppResult.SelectedRows[0].Cells["CUSTLOC"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefStreet = dtgSuppResult.SelectedRows[0].Cells["CUSTADR01"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefStreetNum = dtgSuppResult.SelectedRows[0].Cells["CUSTADRNUM"].Value.ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefVatNum = dtgSuppResult.SelectedRows[0].Cells["CUSTVATNUM"].Value.ToString().Trim();

                Close();
            }
        }

        /// <summary>
        /// Enter or Tab here reruns the filter with the selected activity id, but leaves focus on
        /// the combo box instead of moving it to the grid.
        /// </summary>
        private void cmbClients_Activites_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
                SupplierSearch_Filter(cmbClients_Activites.SelectedValue.ToString());

        }
    }
}
