/*
 * Prepares the debtor or supplier accounts form, depending on CliType. It sets the window title
 * and binds the country, 281-form, rubric and activity combo boxes from the system database. It
 * then builds fixed column sets for the client, contact and history grids, and loads the clients
 * of the current type from the company database into TblClients. All of this runs with bCliEnabled
 * and bCliLoad cleared, and both are set back to true only after the grid is bound and the detail
 * areas and toolbars are reset. Lookup display columns are picked by appending CurrentLanguage to
 * a base column name.
 */
using System; 
using System.Data; 
using System.Windows.Forms; 
 
namespace MILELIN 
{ 
	public partial class frmComptesClients : System.Windows.Forms.Form 
	{ 
		private void Clients_Init()
		{
			// Désactive les touches evenement call-back
			bCliEnabled = false;
			// Both flags stay false until the end of this method. Assigning DataSource,
			// SelectedValue and SelectedIndex below can raise selection events, and a handler that
			// tests these flags can tell that setup is still running.
			bCliLoad = false;
			
			// Titre de la fenêtre + couleurs
			this.Text = "";
			// Only the value 1 gives the debtor title. Any other CliType, not just the supplier
			// value, falls through to the supplier title.
			if (CliType == 1)
			{
				this.Text = this.Text + VariablesGlobales.Globales.Get_Translation(RM, "msgLab023", "Gestion des débiteurs");
			}
			else
			{
				this.Text = this.Text + VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Gestion des fournisseurs");
			}
 
			// Remplit les combobox            
            System.Data.DataSet RecSet = VariablesGlobales.Globales.dbSys.Get_Dataset("select * from country order by countnamefr");
			// The table is ordered by the French name column whatever the current language. Only
			// the displayed column follows CurrentLanguage.
			cmClients_Pays.DataSource = RecSet.Tables[0];
			// The display column name is built at run time: a CurrentLanguage value of "fr" gives
			// "countnamefr". The country table must therefore have one name column for each
			// language suffix in use.
			cmClients_Pays.DisplayMember = "countname" + VariablesGlobales.Globales.CurrentLanguage;
			cmClients_Pays.ValueMember = "countcode";
			// The company's own country from the signaletique record is the preferred default.
			cmClients_Pays.SelectedValue = VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrCountry;
			// If that code has no matching row, SelectedIndex stays at -1 and the first country is
			// used instead. This assumes the country table is not empty.
			if ( cmClients_Pays.SelectedIndex < 0 ) cmClients_Pays.SelectedIndex = 0;

            RecSet = VariablesGlobales.Globales.dbSys.Get_Dataset("select * from combo where combotitre = 'fiches281' order by comboordre");
			// No ValueMember is set here, so the combo's SelectedValue is the bound row itself
			// rather than one column of it.
			cmbFiche281.DataSource = RecSet.Tables[0];
			cmbFiche281.DisplayMember = "comboitem" + VariablesGlobales.Globales.CurrentLanguage;
			// Same fallback to the first row as for the country combo when nothing is selected
			// after binding.
			if ( cmbFiche281.SelectedIndex < 0 ) cmbFiche281.SelectedIndex = 0;

            ////--- Rubriques et activités
            if ( CliType == 1 )
			{
				cmbClients_Rubriques.Visible = false;
				label20.Visible = false;
				// DataSource must be cleared before the Items collection is edited. WinForms does
				// not allow Items to be changed while a data source is bound.
				cmbClients_Rubriques.DataSource = null;
				cmbClients_Rubriques.Items.Clear();
				// A single placeholder entry with index 0 gives the hidden combo a defined
				// selection, so code that reads it later still finds an item selected.
				cmbClients_Rubriques.Items.Add( "Aucune" );
				cmbClients_Rubriques.SelectedIndex = 0;
				
				cmbClients_Activites.Visible = false;
				label21.Visible = false;
				cmbClients_Activites.DataSource = null;
				// Same unbinding and placeholder as for the rubric combo, so the hidden activity
				// combo also has one selected entry.
				cmbClients_Activites.Items.Clear();
				cmbClients_Activites.Items.Add( "Aucune" );
				cmbClients_Activites.SelectedIndex = 0;
			}
			else
			{
				// In the supplier case both combos are bound from lookup tables, and the rubric
				// combo must be filled first because the activity query depends on its selection.
				RecSet = VariablesGlobales.Globales.dbSys.Get_Dataset("select * from custrubriques order by rubrid");
				cmbClients_Rubriques.DataSource = RecSet.Tables[0];
				cmbClients_Rubriques.DisplayMember = "rubrname" + VariablesGlobales.Globales.CurrentLanguage;
				cmbClients_Rubriques.ValueMember = "rubrid";
				// If no rubric is selected after binding, the first one is selected, so
				// SelectedValue is set before the activity query reads it.
				if ( cmbClients_Rubriques.SelectedIndex < 0 ) cmbClients_Rubriques.SelectedIndex = 0;
    
				// The selected rubid is parsed to Int64 and passed to Clients_GetRubriqueParam.
				// The number it returns is put into the query as actirubtype, so only activities
				// of that rubric's type are listed.
				RecSet = VariablesGlobales.Globales.dbSys.Get_Dataset("select * from custactivites where actirubtype = "+Convert.ToString( Clients_GetRubriqueParam( Convert.ToInt64( cmbClients_Rubriques.SelectedValue.ToString() ) ) ) + " order by actiid");
				cmbClients_Activites.DataSource = RecSet.Tables[0];
				cmbClients_Activites.DisplayMember = "actiname" + VariablesGlobales.Globales.CurrentLanguage;
                cmbClients_Activites.ValueMember = "actiid";
				// Falls back to the first activity when the filtered list yields no selection.
				if ( cmbClients_Activites.SelectedIndex < 0 ) cmbClients_Activites.SelectedIndex = 0;
			}

            ////--------> GESTION DES CLIENTS
            dtgClients.AutoGenerateColumns = false;
			// With AutoGenerateColumns off, only the columns declared here appear. Each Name
			// equals its DataPropertyName, so cells can be found by the database column name.
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTID", DataPropertyName = "CUSTID", Visible = false});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTCODE", DataPropertyName = "CUSTCODE", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab025", "Code"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab025", "Code"), Visible = true, Width = 100});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTNAME", DataPropertyName = "CUSTNAME", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab026", "Nom du client"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab027", "Nom"), Visible = true, Width = 200});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTPOCO", DataPropertyName = "CUSTPOCO", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab028", "Code postal du client"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Code postal"), Visible = true, Width = 100});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTLOC", DataPropertyName = "CUSTLOC", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab030", "Localité du client"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab031", "Localité"), Visible = true, Width = 150});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTADR01", DataPropertyName = "CUSTADR01", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab032", "Adresse du client"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab033", "Adresse"), Visible = true, Width = 260});
			// The hidden columns still carry each row's values, so the detail fields can read them
			// from the selected row without a new query.
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTADR02", DataPropertyName = "CUSTADR02", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab032", "Adresse du client"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab033", "Adresse"), Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTADRNUM", DataPropertyName = "CUSTADRNUM", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab034", "Numéro"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab034", "Numéro"), Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTSTATE", DataPropertyName = "CUSTSTATE", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab035", "Pays"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab035", "Pays"), Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTCOUNTRY", DataPropertyName = "CUSTCOUNTRY", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTTELE", DataPropertyName = "CUSTTELE", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTFAX", DataPropertyName = "CUSTFAX", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTGSM", DataPropertyName = "CUSTGSM", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTEMAIL", DataPropertyName = "CUSTEMAIL", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTURL", DataPropertyName = "CUSTURL", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTVATTYPE", DataPropertyName = "CUSTVATTYPE", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTVATNUM", DataPropertyName = "CUSTVATNUM", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTSOCTYPE", DataPropertyName = "CUSTSOCTYPE", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTNATREG", DataPropertyName = "CUSTNATREG", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTNATNUM", DataPropertyName = "CUSTNATNUM", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTBANKNUM", DataPropertyName = "CUSTBANKNUM", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTIBAN", DataPropertyName = "CUSTIBAN", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTBIC", DataPropertyName = "CUSTBIC", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTBANKNAME", DataPropertyName = "CUSTBANKNAME", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTBANKAGENC", DataPropertyName = "CUSTBANKAGENC", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTGENERI", DataPropertyName = "CUSTGENERI", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTMASKED", DataPropertyName = "CUSTMASKED", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTHISTOR", DataPropertyName = "CUSTHISTOR", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTCHARGE", DataPropertyName = "CUSTCHARGE", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTMATCH", DataPropertyName = "CUSTMATCH", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTF281", DataPropertyName = "CUSTF281", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTMEMO", DataPropertyName = "CUSTMEMO", ToolTipText = "", HeaderText = "", Visible = false, Width = 244});
			// The rubric and activity ids are kept in the row so the rubric and activity combos
			// can be matched to the selected client.
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTRUBID", DataPropertyName = "CUSTRUBID", Visible = false});
			dtgClients.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSTACTID", DataPropertyName = "CUSTACTID", Visible = false});

			//--------> GESTION DES CONTACTS
			dtgClients_Contacts.AutoGenerateColumns = false;
			// The contact id column is hidden but bound, which keeps each row's key available for
			// edit and delete.
			dtgClients_Contacts.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSCOID", DataPropertyName = "CUSCOID", Visible = false});
			dtgClients_Contacts.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSCONAME", DataPropertyName = "CUSCONAME", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab036", "Nom du contact"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab037", "Nom"), Visible = true, Width = 300});
			dtgClients_Contacts.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSCOTELE", DataPropertyName = "CUSCOTELE", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab038", "Téléphone du contact"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab039", "Téléphone"), Visible = true, Width = 100});
			dtgClients_Contacts.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSCOFAX", DataPropertyName = "CUSCOFAX", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab040", "Fax du contact"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Fax"), Visible = false, Width = 100});
			dtgClients_Contacts.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSCOGSM", DataPropertyName = "CUSCOGSM", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "G.S.M. du contact"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab043", "G.S.M."), Visible = true, Width = 100});
			dtgClients_Contacts.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSCOEMAIL", DataPropertyName = "CUSCOEMAIL", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab044", "Email du contact"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab045", "Email"), Visible = true, Width = 268});
			// The contact memo is bound but never shown in the grid.
			dtgClients_Contacts.Columns.Add(new DataGridViewTextBoxColumn{Name = "CUSCOMEMO", DataPropertyName = "CUSCOMEMO", Visible = false});

			//--------> GESTION DE L'HISTORIQUE
            dtgClients_Histo.AutoGenerateColumns = false;
            // The operation type column is bound but hidden. Its 20-pixel width applies only if it
            // is made visible.
            dtgClients_Histo.Columns.Add(new DataGridViewTextBoxColumn{Name = "ENTRTYPE", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab046", "Opération"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab047", "O."), DataPropertyName = "ENTRTYPE", Visible = false, Width = 20});
            dtgClients_Histo.Columns.Add(new DataGridViewTextBoxColumn{Name = "ENTRDOCNUM", DataPropertyName = "ENTRDOCNUM", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab048", "Numéro du paiement"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Paiement"), Visible = true, Width = 115});
            dtgClients_Histo.Columns.Add(new DataGridViewTextBoxColumn{Name = "ENTRDATE", DataPropertyName = "ENTRDATE", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab050", "Date de l'opération"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab051", "Date"), Visible = true, Width = 97});
            dtgClients_Histo.Columns.Add(new DataGridViewTextBoxColumn{Name = "ENTRTTCAFF", DataPropertyName = "ENTRTTCAFF", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab052", "Montant de l'opération"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab053", "Montant"), Visible = true, Width = 100});
			// Columns.Count - 1 points at the amount column just added, so these two style lines
			// must stay directly after it and before the comment column is added.
			dtgClients_Histo.Columns[dtgClients_Histo.Columns.Count - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			// Amounts are formatted with the company's AmountFormat string, so the grid follows
			// the same number format as the company settings.
			dtgClients_Histo.Columns[dtgClients_Histo.Columns.Count - 1].DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat;
            dtgClients_Histo.Columns.Add(new DataGridViewTextBoxColumn{Name = "ENTRCOMMENT", DataPropertyName = "ENTRCOMMENT", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab054", "Commentaire de l'opération"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab055", "Commentaire"), Visible = true, Width = 300});
            dtgClients_Histo.Columns.Add(new DataGridViewTextBoxColumn{Name = "ENTRMATCH", DataPropertyName = "ENTRMATCH", ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab056", "Lettrage du paiement"), HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab057", "Lettrage"), Visible = true, Width = 170});

			//--------> Début
			dtgClients_Contacts.Enabled = false;
			// The contact grid and its toolbar stay disabled until a client is chosen, because the
			// form is not yet showing any client's contacts.
			tstClients_Contacts.Enabled = false;

            // Only rows whose custtype equals CliType and whose custsyst is false are loaded,
            // ordered by code. CliType is an integer, so it is joined into the query as digits.
            System.Data.DataSet Mytable = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from customers where custtype = " + CliType.ToString() + " and custsyst = false order by custcode");
            // TblClients keeps the loaded table after this method returns, and it is the table
            // that dtgClients is bound to.
            TblClients = Mytable.Tables[0];

			//====== Chargement du grid
			dtgClients.DataSource = TblClients;
			
			//====== Désactivation de la zone client
			txtClients_Code.Enabled = false;
			
			// The client and contact detail areas are both set up with false before any client is
			// selected.
			Clients_Enabled(false);
			Clients_Contact_Enabled(false);
			// The grid is enabled and given focus only when the query returned rows. With an empty
			// table it is left in whatever state the designer set.
			if ( dtgClients.RowCount > 0 )
			{
				dtgClients.Enabled = true;
				dtgClients.Focus();
			}
			// Resetting lgCliID to 0 means no client id is current when the form opens.
			lgCliID = 0;
			// The toolbar is set with false while the callback flags are still cleared.
			Clients_Toolbar(false);
			
			//===> Ré-active les événements call-back
			bCliLoad = true;
			// The flags are turned back on only now, after every binding above has been made, so
			// the maintenance toolbar call that follows runs with events already enabled.
			bCliEnabled = true;
			Clients_MaintToolbar(false);
		}
	} 
} 
