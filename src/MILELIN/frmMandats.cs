/*
 * Lists the current period's purchase entry lines (joined with their article, supplier and any
 * linked mandate) in a grid, and lets the user create, view, unlink and print mandates for them.
 * Mandats_SetData fills the grid from the database, Mandats_Load copies the selected row into the
 * edit fields, and Mandats_Save inserts a mandate and links it back to the line before reloading.
 * The flags bMandLoad, bMandEnabled, bMandModif and bMandNew are shared state: bMandEnabled gates
 * whether text edits count as changes, and bMandModif blocks printing, deleting and silent closing
 * until the data is saved. Keyboard shortcuts are routed through the form because KeyPreview is
 * on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace MILELIN
{
	/// <summary>
	/// Description résumée de FormMandats.
	/// </summary>
	public partial class frmMandats : System.Windows.Forms.Form
	{

		/// <summary>
		/// The resource manager is created before InitializeComponent so that RM is ready for every
		/// Get_Translation call made later by the form's handlers.
		/// </summary>
		public frmMandats()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			RM = new System.Resources.ResourceManager("MILELIN.frmMandats",typeof(frmMandats).Assembly);

			InitializeComponent();

			
			// Panel1 of the split container gets the shared background picture; the working
			// controls all sit in Panel2, which is the fixed-size panel.
			VariablesGlobales.Globales.SetBackGroundImage(this.spcMandats.Panel1);	// Image de fond

		}


		#region "Mandats"


		/// <summary>
		/// Builds the grid columns by hand, loads the data and leaves the edit fields disabled
		/// until a row is opened or a new mandate is started.
		/// </summary>
		private void Mandats_Init()
		{
			// Both flags are lowered while the grid is built and filled, so that any TextChanged
			// raised meanwhile does not set bMandModif.
			bMandEnabled = false;
			bMandLoad = false;

			// With auto-generation off, only the columns added below appear; each binds to the
			// query column of the same name through DataPropertyName.
			dtgMand_Liste.AutoGenerateColumns = false;

			// This column must stay first: Mandats_Save and dtgMand_Liste_RowPostPaint read
			// Cells[0] and treat its value as the mandate link, where 0 means no mandate.
			DataGridViewColumn item1 = new DataGridViewTextBoxColumn();
			item1.Name = "ENTRDETMANDID";
			item1.DataPropertyName = item1.Name;
			item1.Visible = false;
			this.dtgMand_Liste.Columns.Add(item1);

			DataGridViewColumn item2 = new DataGridViewTextBoxColumn();
			item2.Name = "ENTRID";
			item2.DataPropertyName =item2.Name;
			item2.Visible = false;
			this.dtgMand_Liste.Columns.Add(item2);

			DataGridViewColumn item3 = new DataGridViewTextBoxColumn();
			item3.Name = "ENTRDETID";
			item3.DataPropertyName = item3.Name;
			item3.Visible = false;
			this.dtgMand_Liste.Columns.Add(item3);

			DataGridViewColumn item4 = new DataGridViewTextBoxColumn();
			item4.Name = "CARTID";
			item4.DataPropertyName = item4.Name;
			item4.Visible = false;
			this.dtgMand_Liste.Columns.Add(item4);

			DataGridViewColumn item5 = new DataGridViewTextBoxColumn();
			item5.Name = "CUSTID";
			item5.DataPropertyName =item5.Name;
			item5.Visible = false;
			this.dtgMand_Liste.Columns.Add(item5);

			DataGridViewColumn item55 = new DataGridViewTextBoxColumn();
			item55.Name = "CUSTCODE";
			item55.DataPropertyName =item55.Name;
			item55.Visible = false;
			this.dtgMand_Liste.Columns.Add(item55);

			DataGridViewColumn item6 = new DataGridViewTextBoxColumn();
			item6.Name = "MANDID";
			item6.DataPropertyName = item6.Name;
			item6.Visible = false;
			this.dtgMand_Liste.Columns.Add(item6);

			DataGridViewColumn item7 = new DataGridViewTextBoxColumn();
			item7.Name = "MANDCOMMENT";
			item7.DataPropertyName = item7.Name;
			item7.Visible = false;
			this.dtgMand_Liste.Columns.Add(item7);


			// The hidden columns carry the IDs, supplier code, mandate comment and entry text that
			// Mandats_Save and Mandats_Load read from the selected row without showing them.
			DataGridViewColumn item111 = new DataGridViewTextBoxColumn();
			item111.Name = "ENTRVCSTXT";
			item111.DataPropertyName = item111.Name;
			item111.Visible = false;
			this.dtgMand_Liste.Columns.Add(item111);

			DataGridViewColumn item8 = new DataGridViewTextBoxColumn();
			item8.Name = "ENTRDOCNUM";
			item8.DataPropertyName = item8.Name;
			item8.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab001","Numéro du document");
			item8.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab002","Numéro");
			item8.Width=100;
			item8.Visible = true;
			this.dtgMand_Liste.Columns.Add(item8);

			DataGridViewColumn item9 = new DataGridViewTextBoxColumn();
			item9.Name = "ENTRDATE";
			item9.DataPropertyName = item9.Name;
			item9.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab003","Date du document");
			item9.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab004","Document");
			item9.Width=70;
			item9.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat;
			item9.Visible = true;
			this.dtgMand_Liste.Columns.Add(item9);

			DataGridViewColumn item9_0 = new DataGridViewTextBoxColumn();
			item9_0.Name = "MANDDATE";
			item9_0.DataPropertyName = item9_0.Name;
			item9_0.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab005","Date du mandat");
			item9_0.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab006","Mandat");
			item9_0.Width=70;
			item9_0.DefaultCellStyle.Format=  VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat;
			item9_0.Visible = true;
			this.dtgMand_Liste.Columns.Add(item9_0);

			DataGridViewColumn item10 = new DataGridViewTextBoxColumn();
			item10.Name = "ENTRDETBASEAFF";
			item10.DataPropertyName = item10.Name;
			item10.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab007","Montant");
			item10.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab007","Montant");
			item10.Width=100;
			item10.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat;
			item10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			item10.Visible = true;
			this.dtgMand_Liste.Columns.Add(item10);

			DataGridViewColumn item11 = new DataGridViewTextBoxColumn();
			item11.Name = "CUSTNAME";
			item11.DataPropertyName = item11.Name;
			item11.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab008","Nom du fournisseur");
			item11.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab009","Nom");
			item11.Width=200;
			item11.Visible = true;
			this.dtgMand_Liste.Columns.Add(item11);

			DataGridViewColumn item15 = new DataGridViewTextBoxColumn();
			item15.Name = "CARTNUM";
			item15.DataPropertyName = item15.Name;
			item15.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab010","Numéro de l'article");
			item15.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab011","Numéro");
			item15.Width=50;
			item15.Visible = true;
			this.dtgMand_Liste.Columns.Add(item15);

			DataGridViewColumn item16 = new DataGridViewTextBoxColumn();
			item16.Name = "CARTNAMEFR";
			item16.DataPropertyName = item16.Name;
			item16.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab012","Nom de l'article");
			item16.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab013","Nom");
			item16.Width=222;
			item16.Visible = true;
			this.dtgMand_Liste.Columns.Add(item16);


			// Passing 0 loads the list without selecting or scrolling to any particular line.
			Mandats_SetData(0);
			Mandats_Enabled(false);

			// An empty list leaves the grid disabled, so nothing can be opened or double-clicked
			// until data exists.
			if(this.dtgMand_Liste.RowCount > 0)
			{
				this.dtgMand_Liste.Enabled = true;
				this.dtgMand_Liste.Focus() ;
			}
			else this.dtgMand_Liste.Enabled = false;

			bMandLoad = true;
			bMandEnabled = true;

			// Shows the selection counter as "(0/N)", for example "(0/40)" for forty lines;
			// dtgMand_Liste_Click keeps it up to date afterwards.
			this.lblTotSel.Text ="(0/" + this.dtgMand_Liste.RowCount + ")";

		}


		/// <summary>
		/// Prepares the edit fields for a new mandate with today's date and empty values, then
		/// enables them and puts the cursor in the date.
		/// </summary>
		public void Mandats_New()
		{
			errorMain.SetError(txtMand_Date, null);

			// Setting the texts raises TextChanged, which can set bMandModif; the flags are set
			// afterwards so the blank form does not count as unsaved data.
			txtMand_Date.Text = DateTime.Now.ToString("dd/MM/yyyy");
			lblMand_SupCode.Text = "";
			lblMand_ArtNum.Text = "";
			lblMand_Mont.Text = "";
			txtMand_Comment.Text = "";
			bMandModif = false;
			bMandNew = true;

			Mandats_Enabled(true);

			if(this.txtMand_Date.Enabled)
			{
				this.txtMand_Date.SelectAll();
				this.txtMand_Date.Focus();
			}
		
		}

		/// <summary>
		/// Saves a mandate for the selected grid line: only when the line has no mandate yet and
		/// the date and comment pass Mandats_Validated.
		/// </summary>
		public void Mandats_Save()
		{

			Int32 lign=0;
			Int64 lastId =0;
			string mySQL = "";
			
			if(this.dtgMand_Liste.SelectedRows.Count == 0) return;
			// Cell 0 is ENTRDETMANDID; a non-zero value means the line is already linked to a
			// mandate and the else branch refuses to save.
			if(Convert.ToInt64(this.dtgMand_Liste.SelectedRows[0].Cells[0].Value.ToString()) == 0)
			{
				if(Mandats_Validated())
				{
					// Any mandate rows already attached to this entry line are removed first, so
					// the line ends up with exactly one mandate after the insert below.
					VariablesGlobales.Globales.dbFAEG.Save_DataSet("delete * from mandats where mandentrid = " + this.dtgMand_Liste.SelectedRows[0].Cells["entrdetid"].Value.ToString());

					// Creation and modification dates are both set to now; single quotes in the
					// typed date and comment are doubled so they stay inside the SQL string
					// literals.
					mySQL = "insert into mandats (manddatecrea,manddatemodif,mandexerc,manddate,manditeid,mandmont,mandsupid,mandentrid,mandcomment)" +
							" values('" + DateTime.Now + "','" + DateTime.Now + "'," + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode +
							",'" + this.txtMand_Date.Text.Replace("'","''") + "'," +
							this.dtgMand_Liste.SelectedRows[0].Cells["cartid"].Value.ToString() +
							"," + this.dtgMand_Liste.SelectedRows[0].Cells["entrdetbaseaff"].Value.ToString() +
							"," + this.dtgMand_Liste.SelectedRows[0].Cells["custid"].Value.ToString() +
							"," + this.dtgMand_Liste.SelectedRows[0].Cells["entrdetid"].Value.ToString() +
							",'" + this.txtMand_Comment.Text.Trim().Replace("'","''") + "')";

					try
					{
						VariablesGlobales.Globales.dbFAEG.Save_DataSet(mySQL,true);

						// The new mandate's ID is read back from the mandats table and written
						// into the entry line, which is what later marks the row as linked.
						lastId = VariablesGlobales.Globales.dbFAEG.Get_LastID("mandats","mandid");


						VariablesGlobales.Globales.dbFAEG.Save_DataSet("update entries_items_details set entrdetmandid = " + lastId + " where entrdetid = " + this.dtgMand_Liste.SelectedRows[0].Cells["entrdetid"].Value.ToString());
						bMandNew = false;
						bMandModif = false;
						// Reloads the grid and reselects the same entry line by its entrdetid, so
						// the user stays on the row just saved.
						Mandats_SetData(Convert.ToInt64(this.dtgMand_Liste.SelectedRows[0].Cells["entrdetid"].Value.ToString()));

					}
					catch (System.Exception e)
					{
						System.Windows.Forms.MessageBox.Show(e.Message,this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					}


					// The trace row is written whether or not the insert succeeded; after a
					// failure before Get_LastID it records the initial value 0.
					mySQL = "insert into traces (tracedtcrea,tracetype,tracetxt) values('" + DateTime.Now + "',3,'Mandats - Save : " + lastId + "')";
					VariablesGlobales.Globales.dbFAEG.Save_DataSet(mySQL);
				}
				else
				{

					// Enabled fields mean a mandate was being edited but failed validation;
					// disabled fields mean nothing was opened, so the date error is cleared and a
					// "nothing to save" message shown instead.
					if(this.txtMand_Date.Enabled && this.txtMand_Comment.Enabled)
						System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab014","Impossible d'enregistrer les données !") +"\n"+
							VariablesGlobales.Globales.Get_Translation(RM,"msgLab015","(Certaines zones ne sont pas valides)"),
							this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					else
					{
						errorMain.SetError(txtMand_Date, null);
						System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab016","Il n'y a aucune donnée à enregistrer !"),
							this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);

					}                   

				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab014","Impossible d'enregistrer les données !") +"\n"+
					VariablesGlobales.Globales.Get_Translation(RM,"msgLab017","(Un mandat a déjà été créé)"),
					this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}			
			// Cleared on every path past the selection check, including failed validation and the
			// refusal for an existing mandate.
			bMandModif = false;
		}


		/// <summary>
		/// Fills the edit fields and labels from the selected grid row and enables editing; the
		/// values come entirely from the row's cells.
		/// </summary>
		public void Mandats_Load(Int64 mandID)
		{


			errorMain.SetError(txtMand_Date, null);

			txtMand_Date.Text = "";	
			txtMand_Comment.Text="";

			// With bMandEnabled false, the text assignments below do not mark the form as modified
			// through TextChanged.
			bMandEnabled = false;

			bMandModif = false;
			bMandNew = false;

			if(this.dtgMand_Liste.SelectedRows.Count > 0)
			{

				// A line without a mandate is prefilled from the document's date and entry text,
				// and bMandModif is set so that the prefilled values count as unsaved: closing
				// asks for confirmation and printing or deleting is refused until saved.
				if(Convert.ToDouble(this.dtgMand_Liste.SelectedRows[0].Cells["entrdetmandid"].Value.ToString()) == 0)
				{
					txtMand_Date.Text = Convert.ToDateTime(this.dtgMand_Liste.SelectedRows[0].Cells["entrdate"].Value.ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
					txtMand_Comment.Text = this.dtgMand_Liste.SelectedRows[0].Cells["entrvcstxt"].Value.ToString();

					bMandModif = true;
				}
				else
				{
					// A line that already has a mandate shows the mandate's own stored date and
					// comment instead of the document's.
					txtMand_Date.Text = Convert.ToDateTime(this.dtgMand_Liste.SelectedRows[0].Cells["manddate"].Value.ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
					txtMand_Comment.Text = this.dtgMand_Liste.SelectedRows[0].Cells["mandcomment"].Value.ToString();
				}

                    lblMand_SupCode.Text = this.dtgMand_Liste.SelectedRows[0].Cells["custcode"].Value.ToString();
                    lblMand_SupName.Text = this.dtgMand_Liste.SelectedRows[0].Cells["custname"].Value.ToString();
                    lblMand_ArtNum.Text = this.dtgMand_Liste.SelectedRows[0].Cells["cartnum"].Value.ToString();
                    lblMand_ArtName.Text = this.dtgMand_Liste.SelectedRows[0].Cells["cartnamefr"].Value.ToString();
                    // The amount is parsed as a double and reformatted with the period's amount
                    // format, the same format used by the grid's amount column.
                    lblMand_Mont.Text = Convert.ToDouble(this.dtgMand_Liste.SelectedRows[0].Cells["entrdetbaseaff"].Value.ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);


				Mandats_Enabled(true);

				if(this.txtMand_Date.Enabled)
				{
					this.txtMand_Date.SelectAll();
					this.txtMand_Date.Focus();
				}
			}
			// Re-enabled only after all fields are filled, so only typing by the user from here on
			// sets bMandModif.
			bMandEnabled = true;
		}

		/// <summary>
		/// Unlinks a mandate by resetting entrdetmandid to 0 on every entry line pointing to it;
		/// nothing happens while unsaved changes are pending.
		/// </summary>
		public void Mandats_Delete(Int64 mandID)
		{
			if(!bMandModif)
			{
				if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab018","Voulez-vous supprimer ce mandat ?"),
					this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// The mandats row itself stays in its table; Mandats_Save later deletes
					// mandate rows for the same entry line before inserting a new one.
					VariablesGlobales.Globales.dbFAEG.Save_DataSet("update entries_items_details set entrdetmandid = 0 where entrdetmandid = "+ mandID);
					Mandats_SetData(0);                          
				}
			}
		}


		/// <summary>
		/// Affiche des factures dans le tableau
		/// </summary>
		/// <param name="paramID">ID de la SAISIE</param>
		private void Mandats_SetData(Int64 paramID)
		{

			// Only lines of entries with entrtype 2, entrdeleted at least 0 and the current period
			// are listed; the left joins keep entry lines that have no article, supplier or
			// mandate.
			DataTable dt_liste = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select " +
				"entrdetmandid,entrid,entrdetid,cartid,custid,custcode,entrdocnum,entrdate,entrdetbaseaff,entrvcstxt,custname,cartnum,cartnamefr" + 
				",mandid,manddate,mandcomment"+
				" from (((entries_items" + 
				" left join entries_items_details on entries_items.entrid = entries_items_details.entrdetdocid)" + 
				" left join items on entries_items_details.entrdetiteid = items.cartid)" + 
				" left join customers on entries_items.entrsupid = customers.custid)" + 
				" left join mandats on entries_items_details.entrdetmandid = mandats.mandid" + 
				" where entrtype = 2 and entrdeleted  >= 0 and entrperiod = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + 
				"' order by " +
				"entrperiod desc,entrdocnum desc,cartnum").Tables[0];

			// Binding replaces the whole grid content, so any previous selection is lost.
			this.dtgMand_Liste.DataSource = dt_liste;

			if(paramID> 0)
			{
				// The grid is bound to the table's default view, so sorting it by entrdetid also
				// reorders the grid; that keeps the index returned by Find equal to the grid row
				// index.
				dt_liste.DefaultView.Sort = "entrdetid";

				int intRow = dt_liste.DefaultView.Find(paramID);

				// An ID not present in the current period's list leaves the grid without a
				// selection.
				if(intRow == -1) return;

				this.dtgMand_Liste.Rows[intRow].Selected = true;
				this.dtgMand_Liste.FirstDisplayedScrollingRowIndex = intRow;
			}

		}

		/// <summary>
		/// Records a print trace and opens the editions form modally for a single mandate; the call
		/// returns only after that form closes.
		/// </summary>
		private void Mandats_PrintSingle(Int64 mandID)
		{

			string mySQL = "insert into traces (tracedtcrea,tracetype,tracetxt) values('" + DateTime.Now + "',3,'Mandats - Print :')";
			VariablesGlobales.Globales.dbFAEG.Save_DataSet(mySQL);

			frmEditions f = new frmEditions("MANDSINGLE",mandID,"","",true);
			f.ShowDialog();
		}

		/// <summary>
		/// mandID is the comma-separated list built by tstMandats_Preview_Click, and Multi comes
		/// from rbOption2.
		/// </summary>
		private void Mandats_PrintListe(string mandID, bool Multi)
		{
            string mySQL = "insert into traces (tracedtcrea,tracetype,tracetxt) values('" + DateTime.Now + "',3,'Mandats liste - Print')";
			VariablesGlobales.Globales.dbFAEG.Save_DataSet(mySQL);

			frmEditions f = new frmEditions("MANDLISTE",0,"",mandID,Multi);
			f.ShowDialog();
		}

		/// <summary>
		/// Checks the date first and the comment only when the date is present, so at most one new
		/// error icon is set per call.
		/// </summary>
		private bool Mandats_Validated()
		{
			bool Validated = true;

			if(this.txtMand_Date.TextLength == 0)
			{
				errorMain.SetError(txtMand_Date, "Le champ 'Date' ne peut pas être vide !");
				Validated = false;
			}
			else
			{
				errorMain.SetError(txtMand_Date, null);
			}

			if(Validated)
			{
				if(this.txtMand_Comment.TextLength == 0)
				{
					errorMain.SetError(txtMand_Comment, "Le champ 'Commentaire' ne peut pas être vide !");
					Validated = false;
				}
				else
				{
					errorMain.SetError(txtMand_Comment, null);
				}
			}

			return Validated;
		}

		/// <summary>
		/// Only the date and comment are editable; the labels are merely greyed together with them.
		/// </summary>
		private void Mandats_Enabled(bool bEnabled)
		{	
			txtMand_Date.Enabled = bEnabled;
			lblMand_SupCode.Enabled = bEnabled;
			lblMand_ArtNum.Enabled = bEnabled;
			lblMand_Mont.Enabled = bEnabled;
			txtMand_Comment.Enabled = bEnabled;
			lblMand_ArtName.Enabled = bEnabled;
		}

		#endregion


		/// <summary>
		/// All grid building and the first data load happen here, once the form is loading, rather
		/// than in the constructor.
		/// </summary>
		private void frmMandats_Load(object sender, System.EventArgs e)
		{
			Mandats_Init();
		}


		/// <summary>
		/// Swallowing the Return character stops the text box from beeping; the date check itself
		/// runs in txtMand_Date_KeyDown.
		/// </summary>
		private void txtMand_Date_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{	
			if( e.KeyChar == (char)13 ) // Return
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Filters typing to a number: digits, control keys, the current culture's decimal
		/// separator and the minus sign pass through; everything else is blocked.
		/// </summary>
		private void txtMand_Montant_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{	

			if(e.KeyChar == (char)13) // Return
			{
				e.Handled = true;
			}
			else
			{
				if(Char.IsNumber(e.KeyChar))
				{
					// Char.IsNumber also accepts the superscript two and three characters, so they
					// are rejected here explicitly.
					if( e.KeyChar == (char)178 || e.KeyChar == (char)179 ) // 2 - 3
						e.Handled = true;
					else 
						e.Handled = false;
				}
				else
				{
					if(Char.IsControl(e.KeyChar))
					{
						e.Handled = false;
					}
					else
					{
						if(((e.KeyChar == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]))|| 
							(e.KeyChar == '-'))
							e.Handled = false;
						else
							e.Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// Return is swallowed so the comment cannot receive a line break or beep; Shift+Return
		/// navigation is handled in txtMand_Comment_KeyDown.
		/// </summary>
		private void txtMand_Comment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{	
			if( e.KeyChar == (char)13 ) // Return
			{
				e.Handled = true;
			}
		}


		private void txtMand_ArtNum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{	
			if( e.KeyChar == (char)13 ) // Return
			{
				e.Handled = true;
			}
		}

		private void txtMand_Mandataire_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{	
			if( e.KeyChar == (char)13 ) // Return
			{
				e.Handled = true;
			}
		}


		/// <summary>
		/// On Return or Enter without Shift, validates and normalises the date, warns when its year
		/// differs from the current period, and moves on to the comment.
		/// </summary>
		private void txtMand_Date_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter) )
			{
				string retour;
				if(e.Shift == false)
				{
					if ( VariablesGlobales.Globales.ValideDate(this.txtMand_Date.Text,out retour) )
					{
						// The normalised text from ValideDate replaces what was typed, which
						// raises TextChanged and sets bMandModif when bMandEnabled is on.
						this.txtMand_Date.Text = retour;
						// Compares the date's four-digit year with SignPeriode as strings;
						// answering No to the warning leaves the cursor in the date field.
						if(Convert.ToDateTime(this.txtMand_Date.Text).ToString("yyyy").CompareTo(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 0)
						{
							if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab019","Cette date est en dehors de l'exercice en cours !") +"\n" +
								VariablesGlobales.Globales.Get_Translation(RM,"msgLab020","Voulez-vous confirmer cette date ?"),
								this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.Yes)
							{
								this.txtMand_Comment.SelectAll();
								this.txtMand_Comment.Focus();

							}
						}
						else
						{
							this.txtMand_Comment.SelectAll();
							this.txtMand_Comment.Focus();

						}

					}
					else
					{
						System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab021","Le format de la date n'est pas valide"),
							this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);

						this.txtMand_Date.SelectAll();
						this.txtMand_Date.Focus();
					}
				}

				return;
			}
			
		}


		/// <summary>
		/// Shift+Return in the comment moves the cursor back to the date field when it is enabled;
		/// other keys pass through unchanged.
		/// </summary>
		private void txtMand_Comment_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter) )
			{


				if(e.Shift == true)
				{
					if(this.txtMand_Date.Enabled)
					{
						this.txtMand_Date.SelectAll();
						this.txtMand_Date.Focus();
					}

				}

				return;
			}
		}


		#region "EVENEMENTS"


		/// <summary>
		/// Shared by both text boxes; edits count as changes only while bMandEnabled is true, which
		/// filters out text set by code during loading.
		/// </summary>
		private void txtMand_Date_TextChanged(object sender, System.EventArgs e)
		{
			if(bMandEnabled) bMandModif = true;
		}

		private void tstMandats_New_Click(object sender, System.EventArgs e)
		{
			Mandats_New();
		}

		private void tstMandats_Save_Click(object sender, System.EventArgs e)
		{
			Mandats_Save();
		}

		/// <summary>
		/// Deleting needs a selected row whose entrdetmandid is above 0; the MANDID of that row
		/// identifies the mandate to unlink.
		/// </summary>
		private void tstMandats_Delete_Click(object sender, System.EventArgs e)
		{
			if(this.dtgMand_Liste.SelectedRows.Count > 0 && Convert.ToDouble(this.dtgMand_Liste.SelectedRows[0].Cells["entrdetmandid"].Value.ToString()) > 0)
				Mandats_Delete(Convert.ToInt32(this.dtgMand_Liste.SelectedRows[0].Cells["MANDID"].Value.ToString()));
			else
				System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab022","Il n'y a aucun mandat pour ce document !"),
					this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

		/// <summary>
		/// An empty MANDID cell, as on a line without a mandate, is passed as 0.
		/// </summary>
		private void tstArticles_Open_Click(object sender, System.EventArgs e)
		{
			if(this.dtgMand_Liste.SelectedRows.Count > 0)
				Mandats_Load(this.dtgMand_Liste.SelectedRows[0].Cells["MANDID"].Value.ToString().Length == 0 ? 0 : Convert.ToInt32(this.dtgMand_Liste.SelectedRows[0].Cells["MANDID"].Value.ToString()));
		}



		/// <summary>
		/// Opens the selected line in the edit fields; Return or Enter in the grid does the same
		/// through dtgMand_Liste_KeyDown.
		/// </summary>
		private void dtgMand_Liste_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.dtgMand_Liste.SelectedRows.Count > 0)
				Mandats_Load(Convert.ToInt32(this.dtgMand_Liste.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
		}

		private void dtgMand_Liste_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter) )
				dtgMand_Liste_DoubleClick(sender,e);
		}


		/// <summary>
		/// Prints the mandates of all selected rows, after checking that a row is selected and no
		/// unsaved changes are pending.
		/// </summary>
		private void tstMandats_Preview_Click(object sender, System.EventArgs e)
		{

			string lst_mandid = "";
            string lst_mandNoLink = "";

			if(this.dtgMand_Liste.SelectedRows.Count > 0)
			{
				if(!bMandModif)
				{
					for(int i=0;i<this.dtgMand_Liste.SelectedRows.Count;i++)
					{
						// Rows with an empty link cell are skipped; non-zero links are collected
						// as IDs, zero links as document numbers to report. For example selected
						// links 12 and 0 on document F17 give "12," and "F17\n".
						if(this.dtgMand_Liste.SelectedRows[i].Cells["ENTRDETMANDID"].Value.ToString().Length != 0)
						{
							if(Convert.ToInt32(this.dtgMand_Liste.SelectedRows[i].Cells["ENTRDETMANDID"].Value.ToString()) != 0)
								lst_mandid = lst_mandid + this.dtgMand_Liste.SelectedRows[i].Cells["ENTRDETMANDID"].Value.ToString()+ ",";
							else
								lst_mandNoLink = lst_mandNoLink + this.dtgMand_Liste.SelectedRows[i].Cells["ENTRDOCNUM"].Value.ToString() + "\n";
						}
					}

                    // If some rows have mandates and some not, the user is asked before printing
                    // the ones found; if none have mandates, only the missing documents are
                    // reported.
                    if (lst_mandid.Length > 0)
                    {
                        if (lst_mandNoLink.Length > 0)
                        {
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab030", "Il n'y a pas de mandats pour certaines saisies !") +
                                "\n" + lst_mandNoLink + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Voulez-vous continuer ?"), VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Impressions"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                Mandats_PrintListe(lst_mandid, rbOption2.Checked);
                            }


                        }
                        else
                        {
                            Mandats_PrintListe(lst_mandid, rbOption2.Checked);
                        }
                    }
                    else
                    {
                        if(lst_mandNoLink.Length > 0)
                        {
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab031", "Il n'y a pas de mandats pour les saisies sélectionnées !")
                                + "\n" + lst_mandNoLink, VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Impressions"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
				}
				else
					System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab025","Vous devez d'abord enregistrer les données !"),
					VariablesGlobales.Globales.Get_Translation(RM,"msgLab024","Impressions"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			else
				System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab026","Vous devez d'abord sélectionner une saisie !"),
					VariablesGlobales.Globales.Get_Translation(RM,"msgLab024","Impressions"),MessageBoxButtons.OK,MessageBoxIcon.Warning);


		}

		/// <summary>
		/// Colours each row after it is painted: a link value of "0" gives white, any other value
		/// gives pale green so that lines with mandates stand out.
		/// </summary>
		private void dtgMand_Liste_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
		{
			switch (this.dtgMand_Liste.Rows[e.RowIndex].Cells[0].Value.ToString())
			{
				case "0":
					this.dtgMand_Liste.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
					break;
				default :
					this.dtgMand_Liste.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.PaleGreen;
					break;
			}
		}


		/// <summary>
		/// Unsaved changes trigger a confirmation whose default button is No; answering No cancels
		/// the close.
		/// </summary>
		private void frmMandats_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if( bMandModif)
			{
				if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab027","Les données actuelles n'ont pas été sauvegardées.") +"\n" +
					VariablesGlobales.Globales.Get_Translation(RM,"msgLab028","Voulez-vous continuer sans sauvegarder ?"),
					this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2 ) == DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Because KeyPreview is on, these shortcuts work whichever control has focus: Ctrl+P or F9
		/// prints, Ctrl+S or Page Down saves, Escape or Alt+F4 closes.
		/// </summary>
		private void frmMandats_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.Alt&& e.KeyCode == Keys.F4)
			{
				Close();
			}

			if(e.Control)
			{
				switch(e.KeyCode)
				{
					case Keys.P :
						this.tstMandats_Preview_Click(sender,e);
						break;
					case Keys.S:
						this.tstMandats_Save_Click(sender,e);
						break;
				}
			}
			else
			{
				switch(e.KeyCode)
				{
					case Keys.F9 : 
						this.tstMandats_Preview_Click(sender,e);
						break;
					case Keys.Next : 
						this.tstMandats_Save_Click(sender,e);
						break;
					case Keys.Escape : 
						Close();
						break;
				}
			}
		}


		#endregion

		/// <summary>
		/// Refreshes the counter as "(selected/total)", for example "(3/40)" when three of forty
		/// rows are selected.
		/// </summary>
		private void dtgMand_Liste_Click(object sender, EventArgs e)
		{
			this.lblTotSel.Text = "(" + this.dtgMand_Liste.SelectedRows.Count + "/" + this.dtgMand_Liste.RowCount + ")";
		}
	}
}
