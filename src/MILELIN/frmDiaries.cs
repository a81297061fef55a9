/*
 * Manages the diaries rows of one diary type in a master/detail form: a read-only grid lists the
 * rows, and an entry panel edits one row while a second tab shows its movements and their total.
 * The type passed to the constructor filters every diaries query and picks the window title. Once
 * the form's Load event has run Diaries_Init, choosing a row (double-click, the Open button, F6 or
 * Ctrl+O) runs Diaries_Load and then Diaries_Load_Histo. Edits raise bDiaModif through the shared
 * change handlers. Diaries_Save then inserts or updates the row and writes its opening-balance
 * entry in entries_items, reloads the grid and resets the panel through Diaries_New.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using VariablesGlobales;

namespace MILELIN
{
	/// <summary>
	/// Description résumée de frmDiaries.
	/// </summary>
	public class frmDiaries : System.Windows.Forms.Form
	{
		//Déclarations des variables globales utilisées dans cette fiche
		private System.Resources.ResourceManager RM = null;
		/// <summary>
		/// Identifier of the row loaded in the entry panel. It is 0 when nothing is loaded or a new
		/// row is being typed, and it feeds the update's where clause and the opening-balance
		/// lookups.
		/// </summary>
		private long lgDiaID = 0;
				
		/// <summary>
		/// True after Diaries_New, so Diaries_Save inserts; false after Diaries_Load, so it
		/// updates.
		/// </summary>
		private bool bDiaNew = false;  //variable indiquant un nouveau client
		/// <summary>
		/// Set by the TextChanged and CheckedChanged handlers; it blocks reloading by keyboard and
		/// makes FormClosing ask before discarding.
		/// </summary>
		private bool bDiaModif = false; //variable indiquant une modification en cours
		private bool bDiaLoad = false; //variable indiquant si le chargement des données est fini
		/// <summary>
		/// Gate for the change handlers: while false, filling the fields in code does not count as
		/// a user modification.
		/// </summary>
		private bool bDiaEnabled = true;

		/// <summary>
		/// Diary type given by the caller; the value 3 switches the title to the "financiers"
		/// wording.
		/// </summary>
		private int DiaType = 0;
		/// <summary>
		/// Rebuilt from the database after every save or delete and rebound to dtgDiaries, so the
		/// grid always shows a fresh query result.
		/// </summary>
		private System.Data.DataTable TblDiaries = new System.Data.DataTable();
		private System.Windows.Forms.ToolStrip tstClients;
		private System.Windows.Forms.ToolStripButton tstDiaries_New;
		private System.Windows.Forms.ToolStripButton tstDiaries_Open;
		private System.Windows.Forms.ToolStripButton tstDiaries_Save;
		private System.Windows.Forms.ToolStripButton tstDiaries_Preview;
		private System.Windows.Forms.SplitContainer spcDiaries;
		private System.Windows.Forms.GroupBox grbDiaries_Liste;
		private System.Windows.Forms.GroupBox grbDiaries_Fiche;
		private System.Windows.Forms.ToolStripButton tstDiaries_Delete;
		private System.Windows.Forms.DataGridView dtgDiaries;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.TabControl tabDiaries;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.RadioButton rbtDiaries_Mask02;
		private System.Windows.Forms.RadioButton rbtDiaries_Mask01;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtDiaries_Code;
		private System.Windows.Forms.TextBox txtDiaries_Swift;
		private System.Windows.Forms.TextBox txtDiaries_Iban;
		private System.Windows.Forms.TextBox txtDiaries_Number;
		private System.Windows.Forms.TextBox txtDiaries_NameNL;
		private System.Windows.Forms.TextBox txtDiaries_NameFR;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.DataGridView dtgDiaries_Histo;
		private System.Windows.Forms.Label lblDiaries_Solde;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtDiaries_Solde;
		private System.Windows.Forms.Label label9;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Constructeur de la fiche
		/// </summary>
		/// <param name="paramTypeDiaries">Type des journaux</param>
		public frmDiaries(int paramTypeDiaries)
		{
			// Resource set passed to Globales.Get_Translation, which is called with a key and a
			// French fallback text.
			RM = new System.Resources.ResourceManager("MILELIN.frmDiaries",typeof(frmDiaries).Assembly);
			DiaType = paramTypeDiaries;
			// The designer code must run first, because spcDiaries, used on the next line, is
			// created there.
			InitializeComponent();
			
			Globales.SetBackGroundImage(spcDiaries.Panel1);
		}
	
		#region "Subs"
		
		/// <summary>
		/// Mise de la fiche
		/// </summary>
		private void Diaries_Init()
		{
			// Both flags stay false until setup ends, so nothing done while building the form is
			// taken for a user edit.
			bDiaEnabled = false;
			bDiaLoad = false;
			
			this.Text = "";
			if (DiaType == 3)
			{
				this.Text += Globales.Get_Translation(this.RM, "msgLab001", "Gestion des financiers");
			}
			else
			{
				this.Text += Globales.Get_Translation(this.RM, "msgLab002", "Gestion des journaux");
			}
			
			//Initialisation de la liste Liste des comptes
			this.dtgDiaries.AutoGenerateColumns = false;
			// Hidden identifier column; Diaries_Load, Print and the delete and history handlers
			// read it by the name "DIARYID". DataPropertyName equals Name, so each column binds to
			// the field of the same name in TblDiaries.
			DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
			column1.Name = "DIARYID";
			column1.DataPropertyName = column1.Name;
			column1.Visible = false;
			this.dtgDiaries.Columns.Add(column1);
			
			DataGridViewColumn columnType = new DataGridViewTextBoxColumn();
			columnType.Name = "DIARYTYPE";
			columnType.DataPropertyName = columnType.Name;
			columnType.Visible = false;
			this.dtgDiaries.Columns.Add(columnType);
			
			DataGridViewColumn Caption2 = new DataGridViewTextBoxColumn();
			Caption2.Name = "DIARYCODE";
			Caption2.DataPropertyName = Caption2.Name;
			Caption2.ToolTipText = Globales.Get_Translation(this.RM, "msgLab003", "Code");
			Caption2.HeaderText = Globales.Get_Translation(this.RM, "msgLab003", "Code");
			Caption2.Visible = true;
			Caption2.Width = 97;
			this.dtgDiaries.Columns.Add(Caption2);
			
			DataGridViewColumn column3 = new DataGridViewTextBoxColumn();
			column3.Name = "DIARYNAMEFR";
			column3.DataPropertyName = column3.Name;
			column3.ToolTipText = Globales.Get_Translation(this.RM, "msgLab004", "Français");
			column3.HeaderText = Globales.Get_Translation(this.RM, "msgLab004", "Français");
			column3.Visible = true;
			column3.Width = 200;
			this.dtgDiaries.Columns.Add(column3);
			
			DataGridViewColumn column4 = new DataGridViewTextBoxColumn();
			column4.Name = "DIARYNAMENL";
			column4.DataPropertyName = column4.Name;
			column4.ToolTipText = Globales.Get_Translation(this.RM, "msgLab005", "Néerlandais");
			column4.HeaderText = Globales.Get_Translation(this.RM, "msgLab005", "Néerlandais");
			column4.Visible = true;
			column4.Width = 200;
			this.dtgDiaries.Columns.Add(column4);
			
			DataGridViewColumn column5 = new DataGridViewTextBoxColumn();
			column5.Name = "DIARYBQNUM";
			column5.DataPropertyName = column5.Name;
			column5.ToolTipText = Globales.Get_Translation(this.RM, "msgLab006", "Numéro");
			column5.HeaderText = Globales.Get_Translation(this.RM, "msgLab006", "Numéro");
			column5.Visible = true;
			column5.Width = 157;
			this.dtgDiaries.Columns.Add(column5);
			
			DataGridViewColumn column7 = new DataGridViewTextBoxColumn();
			column7.Name = "DIARYIBAN";
			column7.DataPropertyName = column7.Name;
			column7.ToolTipText = Globales.Get_Translation(this.RM, "msgLab007", "IBAN");
			column7.HeaderText = Globales.Get_Translation(this.RM, "msgLab007", "IBAN");
			column7.Visible = true;
			column7.Width = 157;
			this.dtgDiaries.Columns.Add(column7);
			
			DataGridViewColumn column6 = new DataGridViewTextBoxColumn();
			column6.Name = "DIARYSWIFT";
			column6.DataPropertyName = column6.Name;
			column6.ToolTipText = Globales.Get_Translation(this.RM, "msgLab008", "Swift");
			column6.HeaderText = Globales.Get_Translation(this.RM, "msgLab008", "Swift");
			// SWIFT is built but hidden; Diaries_Load still reads its cell value to fill the text
			// box.
			column6.Visible = false;
			column6.Width = 100;
			this.dtgDiaries.Columns.Add(column6);
			
			DataGridViewColumn column8 = new DataGridViewTextBoxColumn();
			// Hidden flag column; Diaries_Load casts its value straight to bool to pick a radio
			// button, so it must hold a boolean.
			column8.Name = "DIARYMASKED";
			column8.DataPropertyName = column8.Name;
			column8.Visible = false;
			this.dtgDiaries.Columns.Add(column8);
			
			//Initialisation de la liste des Mouvements financiers
			this.dtgDiaries_Histo.AutoGenerateColumns = false;
			// CUSTTYPE must stay the first column of the history grid, because the RowPostPaint
			// handler reads Cells[0] to colour the row.
			DataGridViewColumn column9 = new DataGridViewTextBoxColumn();
			column9.Name = "CUSTTYPE";
			column9.DataPropertyName = column9.Name;
			column9.ToolTipText = Globales.Get_Translation(this.RM, "msgLab009", "Opération (Recette/Dépense)");
			column9.HeaderText = Globales.Get_Translation(this.RM, "msgLab010", "O.");
			column9.Visible = false;
			column9.Width = 20;
			this.dtgDiaries_Histo.Columns.Add(column9);
			
			DataGridViewColumn column12 = new DataGridViewTextBoxColumn();
			column12.Name = "ENTRDOCNUM";
			column12.DataPropertyName = column12.Name;
			column12.ToolTipText = Globales.Get_Translation(this.RM, "msgLab011", "Numéro du paiement");
			column12.HeaderText = Globales.Get_Translation(this.RM, "msgLab012", "Pièce");
			column12.Visible = true;
			column12.Width = 90;
			this.dtgDiaries_Histo.Columns.Add(column12);
			
			DataGridViewColumn column10 = new DataGridViewTextBoxColumn();
			column10.Name = "ENTRDATE";
			column10.DataPropertyName = column10.Name;
			column10.ToolTipText = Globales.Get_Translation(this.RM, "msgLab013", "Date de l'opération");
			column10.HeaderText = Globales.Get_Translation(this.RM, "msgLab014", "Date");
			column10.Visible = true;
			column10.Width = 65;
			this.dtgDiaries_Histo.Columns.Add(column10);
			
			DataGridViewColumn column11 = new DataGridViewTextBoxColumn();
			column11.Name = "CUSTNAME";
			column11.DataPropertyName = column11.Name;
			column11.ToolTipText = Globales.Get_Translation(this.RM, "msgLab015", "Bénéficiaire (débiteur/fournisseur)");
			column11.HeaderText = Globales.Get_Translation(this.RM, "msgLab016", "Bénéficiaire");
			column11.Visible = true;
			column11.Width = 132;
			this.dtgDiaries_Histo.Columns.Add(column11);
			
			DataGridViewColumn column13 = new DataGridViewTextBoxColumn();
			column13.Name = "ENTRNUMEXTR";
			column13.DataPropertyName = column13.Name;
			column13.ToolTipText = Globales.Get_Translation(this.RM, "msgLab017", "Numéro de l'extrait");
			column13.HeaderText = Globales.Get_Translation(this.RM, "msgLab018", "Extrait");
			column13.Visible = true;
			column13.Width = 60;
			this.dtgDiaries_Histo.Columns.Add(column13);
			
			DataGridViewColumn column14 = new DataGridViewTextBoxColumn();
			column14.Name = "ENTRNUMOPER";
			column14.DataPropertyName = column14.Name;
			column14.ToolTipText = Globales.Get_Translation(this.RM, "msgLab019", "Numéro de l'opération");
			column14.HeaderText = Globales.Get_Translation(this.RM, "msgLab020", "Opération");
			column14.Visible = true;
			column14.Width = 60;
			this.dtgDiaries_Histo.Columns.Add(column14);
			
			DataGridViewColumn column17 = new DataGridViewTextBoxColumn();
			column17.Name = "ENTRTTC";
			column17.DataPropertyName = column17.Name;
			column17.ToolTipText = Globales.Get_Translation(this.RM, "msgLab021", "Montant de l'opération");
			column17.HeaderText = Globales.Get_Translation(this.RM, "msgLab022", "Montant");
			column17.Visible = true;
			column17.Width = 100;
			column17.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			// Amounts use the shared AmountFormat; the balance label and the Solde text box use
			// the same format.
			column17.DefaultCellStyle.Format = Globales.dbFAEG.Signaletique.AmountFormat;
			this.dtgDiaries_Histo.Columns.Add(column17);
			
			DataGridViewColumn column21 = new DataGridViewTextBoxColumn();
			column21.Name = "ENTRCOMMENT";
			column21.DataPropertyName = column21.Name;
			column21.ToolTipText = Globales.Get_Translation(this.RM, "msgLab023", "Commentaire de l'opération");
			column21.HeaderText = Globales.Get_Translation(this.RM, "msgLab024", "Commentaire");
			column21.Visible = true;
			column21.Width = 165;
			this.dtgDiaries_Histo.Columns.Add(column21);
			
			DataGridViewColumn column22 = new DataGridViewTextBoxColumn();
			column22.Name = "ENTRMATCH";
			column22.DataPropertyName = column22.Name;
			column22.ToolTipText = Globales.Get_Translation(this.RM, "msgLab025", "Lettrage du paiement");
			column22.HeaderText = Globales.Get_Translation(this.RM, "msgLab026", "Lettrage");
			column22.Visible = true;
			column22.Width = 110;
			this.dtgDiaries_Histo.Columns.Add(column22);
			
			//chargement des Comptes
			TblDiaries = Globales.dbFAEG.Get_Dataset("select * from diaries where diarytype = " + DiaType.ToString() + " order by diarycode").Tables[0];
			dtgDiaries.DataSource = TblDiaries;
			
			// Fields start disabled, and the grid gets focus only when it has rows.
			Diaries_Enabled(false);
			if (dtgDiaries.RowCount > 0)
			{
				dtgDiaries.Enabled = true;
				dtgDiaries.Focus();
			}

			lgDiaID = 0;
			bDiaLoad = true;
			bDiaEnabled = true;
			// Save stays off until a change handler turns it back on.
			Diaries_MaintToolbar(false);
		}

		/// <summary>
		/// Enregristrement de la fiche
		/// </summary>
		private void Diaries_Save()
		{
			// Despite its name, this holds true when the update may go ahead: the code is
			// unchanged or the new code is free.
			bool bCDiaExiste = false;
			string strSql = "";
			
			string strTypeFinjou = "";
			if (DiaType == 3) strTypeFinjou = "Financiers";
			else strTypeFinjou = "Journaux";

			// Saving needs a pending modification; otherwise the user is told there is nothing to
			// save.
			if (bDiaModif)
			{
				// Diaries_Validated may also fill in the code from the French name, copy the
				// French name into the Dutch one, and reformat the balance.
				if (Diaries_Validated())
				{
					if (bDiaModif)
					{
						if(bDiaNew)
						{
							//si le code n'existe pas on ajoute une entrée dans la table
							if(!Diaries_ExistID(txtDiaries_Code.Text.Trim(),DiaType))
							{
								// The code is uppercased and every text value has its quotes
								// doubled before being put into the SQL. The masked flag comes
								// from rbtDiaries_Mask01, the amount starts at 0, and the
								// last-period and last-number fields start empty.
								strSql = "insert into diaries (diarydatecrea, diarydatemodif, diarytype, diarycode, diarynamefr, diarynamenl, diarylastper, diarylastnum, diarybqnum, diaryiban, diaryswift, diaryamount, diarymasked, diarycentral) values('" + System.DateTime.Now + "','" + System.DateTime.Now + "'," + DiaType + ",'" + txtDiaries_Code.Text.Replace("'","''").ToUpper() + "','" + txtDiaries_NameFR.Text.Replace("'","''") + "','" + txtDiaries_NameNL.Text.Replace("'","''") + "','','','" + this.txtDiaries_Number.Text.Replace("'","''") + "','" + this.txtDiaries_Iban.Text.Replace("'","''") + "','" + txtDiaries_Swift.Text.Replace("'","''") + "',0," + rbtDiaries_Mask01.Checked + ",0)";
								Globales.dbFAEG.Save_DataSet(strSql);
								
								
								//Journal non affecté/Solde à l'ouverture
								string strDossier = "0000/000000";
								string strPeriod = "0000";
								string strDate = "01/01/2000";
								string strCaption = "Solde à l'ouverture";
								string strEditable = "1";
								string strDeleted = "0";
								// The new row's identifier is read back by its code, because the
								// insert does not return it.
								long lngDiaID = Globales.dbFAEG.Get_DatasetScalarToLong("select diaryid from diaries where diarycode = '" + txtDiaries_Code.Text.Replace("'","''") + "'");
								// Builds the matching key from the code and the document number.
								// For example, code BQ1 gives "T-BQ1&0000/000000".
								string strmatch = "T-" + txtDiaries_Code.Text.Replace("'","''") + "&" + strDossier;
								// The balance text was already parsed and reformatted by
								// Diaries_Validated; it is written both as the displayed amount
								// and as the amount.
								strSql = "insert into entries_items (entrdatecrea,entrdatemodif,entrtype,entrdocnum,entrsupid,entrdiaid,entrperiod,entrdate,entrduedate,entrttcaff,entrttc,entrvcstype,entrvcstxt,entrcomment,entrnumextr,entrnumoper,entrmatch,entrpaieid,entrdeleted) values('" + System.DateTime.Now + "','" + System.DateTime.Now + "',3,'" + strDossier + "',0," + lngDiaID + ",'" + strPeriod + "','" + strDate + "','" + strDate + "'," + Convert.ToDouble(txtDiaries_Solde.Text) + "," + Convert.ToDouble(txtDiaries_Solde.Text) + ",0,'','" + strCaption.Replace("'","''") + "','" + strEditable + "','" + strDeleted + "','" + strmatch + "',-1,0)";
								Globales.dbFAEG.Save_DataSet(strSql);
							
								// After a successful insert, the grid is reloaded and the panel is
								// cleared and disabled.
								TblDiaries = Globales.dbFAEG.Get_Dataset("select * from diaries where diarytype = " + DiaType.ToString() + " order by diarycode").Tables[0];
								dtgDiaries.DataSource = TblDiaries;
								Diaries_New();
								Diaries_Enabled(false);
							}
							else //Le code existe déjà
							{
								// Clearing the code fires TextChanged, so the form stays marked as
								// modified and the user can type another code.
								txtDiaries_Code.Text = "";
								MessageBox.Show(Globales.Get_Translation(this.RM, "msgLab027", "Impossible d'enregistrer cette fiche, le code existe déjà !"),this.Text,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Stop);
							}
						}
						else
						{
							// Tag holds the code as it was loaded (set in Diaries_Load), so a
							// difference means the user changed it. Text uppercased by the KeyDown
							// handler also counts as a change.
							if(txtDiaries_Code.Tag.ToString() != txtDiaries_Code.Text)  //si le code a changé
							{
								bCDiaExiste = !Diaries_ExistID(txtDiaries_Code.Text.Trim(),DiaType); //on regarde s'il existe déjà
							}
							else
							{
								bCDiaExiste = true;
							}
							//si le code est inchangé ou le nouveau code n'existe pas
							if (bCDiaExiste)
							{
								// Updates the row found by lgDiaID, with the same uppercasing and
								// quote doubling as the insert.
								strSql = "update diaries set diarydatemodif = '" + System.DateTime.Now + "',diarycode = '" + txtDiaries_Code.Text.Replace("'","''").ToUpper() + "',diarynamefr = '" + txtDiaries_NameFR.Text.Replace("'","''") + "',diarynamenl = '" + txtDiaries_NameNL.Text.Replace("'","''")  + "',diarybqnum = '" + txtDiaries_Number.Text.Replace("'","''") + "',diaryiban = '" + this.txtDiaries_Iban.Text.Replace("'","''") + "',diaryswift = '" + this.txtDiaries_Swift.Text.Replace("'","''") + "',diarymasked = " + rbtDiaries_Mask01.Checked + " where diaryid = " + lgDiaID;
								Globales.dbFAEG.Save_DataSet(strSql);
								
								// Balance text that does not parse leaves dTemp at 0 for this
								// comparison with the stored opening balance.
								double dTemp = 0;
								double.TryParse(txtDiaries_Solde.Text,out dTemp);
								if (dTemp != Globales.dbFAEG.Get_DatasetScalarToDouble("select entrttc from entries_items where entrtype = 3 and entrperiod = '0000' and entrdiaid = " + lgDiaID))
								{
									//Display un message si le nouveau solde est différent!
									if (MessageBox.Show(Globales.Get_Translation(this.RM,"msgLab035","Attention, le montant saisi est différent de celui du solde actuel !") + "\n" + Globales.Get_Translation(this.RM,"msgLab036","Voulez-vous enregistrer le NOUVEAU solde ?"),Globales.Get_Translation(this.RM,"msgLab037","Attention"),MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
									{
										//Supprime l'ancien solde
										Globales.dbFAEG.Save_DataSet("delete * from entries_items where entrtype = 3 and entrperiod = '0000' and entrdiaid = " + lgDiaID);
									
										//Enregistre le nouveau solde
										string strDossier = "0000/000000";
										string strPeriod = "0000";
										string strDate = "01/01/2000";
										string strCaption = "Solde à l'ouverture";
										string strEditable = "1";
										string strDeleted = "0";
										long lngDiaID = Globales.dbFAEG.Get_DatasetScalarToLong("select diaryid from diaries where diarycode = '" + txtDiaries_Code.Text.Replace("'","''") + "'");
										string strmatch = "T-" + txtDiaries_Code.Text.Replace("'","''").ToUpper() + "&" + strDossier;
										strSql = "insert into entries_items (entrdatecrea,entrdatemodif,entrtype,entrdocnum,entrsupid,entrdiaid,entrperiod,entrdate,entrduedate,entrttcaff,entrttc,entrvcstype,entrvcstxt,entrcomment,entrnumextr,entrnumoper,entrmatch,entrpaieid,entrdeleted) values('" + System.DateTime.Now + "','" + System.DateTime.Now + "',3,'" + strDossier + "',0," + lngDiaID + ",'" + strPeriod + "','" + strDate + "','" + strDate + "'," + Convert.ToDouble(txtDiaries_Solde.Text) + "," + Convert.ToDouble(txtDiaries_Solde.Text) + ",0,'','" + strCaption.Replace("'","''") + "','" + strEditable + "','" + strDeleted + "','" + strmatch + "',-1,0)";
										Globales.dbFAEG.Save_DataSet(strSql);
									}
								}

								// Both update outcomes that get past the duplicate check reload
								// the grid and reset the panel.
								TblDiaries = Globales.dbFAEG.Get_Dataset("select * from diaries where diarytype = " + DiaType.ToString() + " order by diarycode").Tables[0];
								dtgDiaries.DataSource = TblDiaries;
								Diaries_New();
								Diaries_Enabled(false);
							}
							else //Le code existe déjà
							{
								txtDiaries_Code.Text = "";
								MessageBox.Show(Globales.Get_Translation(this.RM, "msgLab027", "Impossible d'enregistrer cette fiche, le code existe déjà !"),this.Text,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Stop);
							}
						}
					}
				}
			}
			else
			{
				MessageBox.Show(Globales.Get_Translation(this.RM, "msgLab028", "Il n'y a pas de donnée à enregistrer."),this.Text,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
			}
			// Save is switched off on every path; a later edit turns it back on.
			Diaries_MaintToolbar(false);
		}

		/// <summary>
		/// Prépare les champs pour une nouvelle fiche
		/// </summary>
		private void Diaries_New()
		{
			//Titre de la fiche
			this.Text = "";
			if (DiaType == 3)
			{
				this.Text += Globales.Get_Translation(this.RM, "msgLab001", "Gestion des financiers");
			}
			else
			{
				this.Text += Globales.Get_Translation(this.RM, "msgLab002", "Gestion des journaux");
			}
				
			// Clearing the fields fires TextChanged, so the flags are reset after this block, not
			// before.
			txtDiaries_Code.Text = "";
			// An empty Tag means no original code; a new row uses the existence check instead.
			txtDiaries_Code.Tag = "";
			txtDiaries_NameFR.Text = "";
			txtDiaries_NameNL.Text = "";
			txtDiaries_Number.Text = "";
			txtDiaries_Iban.Text = "";
			txtDiaries_Swift.Text = "";
			txtDiaries_Solde.Text = "";
			// A new row starts with the Mask02 choice. Both radio buttons are kept out of the tab
			// order because the KeyDown handlers move focus by hand.
			rbtDiaries_Mask02.Checked = true;
			this.rbtDiaries_Mask01.TabStop = false;
			this.rbtDiaries_Mask02.TabStop = false;
			
			bDiaModif = false;
			bDiaNew = true;

			Diaries_Enabled(true);
			
			// Zero marks that no stored row is being edited.
			lgDiaID = 0;
			if (txtDiaries_Code.Enabled)
			{
				txtDiaries_Code.SelectAll();
				txtDiaries_Code.Focus();
			}
			
			Diaries_MaintToolbar(false);
		}

		/// <summary>
		/// Supprimer la fiche sélectionnée
		/// </summary>
		/// <param name="diarID">identifiant de la fiche en cours</param>
		private void Diaries_Delete(long diarID)
		{
			// Deletion is confirmed with Yes as the default button. The toolbar path first calls
			// Diaries_Deletable; the Ctrl+Delete path calls this method directly.
			if(MessageBox.Show(Globales.Get_Translation(this.RM, "msgLab029", "Voulez-vous supprimer la fiche ?"),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
			{
				string strSql = "delete * from diaries where diaryid = " + diarID;
				Globales.dbFAEG.Save_DataSet(strSql);
				// Removes the diary's opening-balance entry together with the row.
				Globales.dbFAEG.Save_DataSet("delete * from entries_items where entrtype = 3 and entrperiod = '0000' and entrdiaid = " + diarID);
				TblDiaries = Globales.dbFAEG.Get_Dataset("select * from diaries where diarytype = " + DiaType.ToString() + " order by diarycode").Tables[0];
				dtgDiaries.DataSource = TblDiaries;
				Diaries_New();
			}
		}

		/// <summary>
		/// Imprimer la fiche
		/// </summary>
		private void Diaries_Print()
		{
			// Printing needs a selected row; it opens the "HISTOFIN" edition for that row's id and
			// the current period, as a modal window.
			if (dtgDiaries.SelectedRows.Count == 0) return;
			frmEditions frmEdition = new frmEditions("HISTOFIN",System.Convert.ToInt64(dtgDiaries.SelectedRows[0].Cells["diaryid"].Value.ToString()),Globales.dbFAEG.Signaletique.SignPeriode,"",true);
			frmEdition.ShowDialog();
		}

		/// <summary>
		/// Charger la fiche dans le panel de saisie
		/// </summary>
		private void Diaries_Load()
		{
			// Resets the panel state and clears every field before filling it. bDiaEnabled is
			// false during this, so the programmatic fill does not flag a modification.
			lgDiaID = 0;
			string strSql = "";
			this.bDiaModif = false;
			this.bDiaNew = false;
			this.bDiaLoad = true;
			this.bDiaEnabled = false;
			
			txtDiaries_Code.Text = "";
			txtDiaries_Code.Tag = "";
			txtDiaries_NameFR.Text = "";
			txtDiaries_NameNL.Text = "";
			txtDiaries_Number.Text = "";
			txtDiaries_Iban.Text = "";
			txtDiaries_Swift.Text = "";
			txtDiaries_Solde.Text = "";
			rbtDiaries_Mask02.Checked = true;
			
			if(dtgDiaries.SelectedRows.Count > 0)
			{
				// The selected grid row supplies the identifier used by the balance lookup and,
				// later, by the update.
				lgDiaID = Convert.ToInt64(dtgDiaries.SelectedRows[0].Cells["DIARYID"].Value.ToString().Trim());
				
				// This title uses literal French text rather than the translated strings used
				// elsewhere.
				this.Text = "";
				if (DiaType == 3)
				{
					this.Text += "Gestion des financiers";
				}
				else
				{
					this.Text += "Gestion des journaux";
				}
				this.Text += " : " + dtgDiaries.SelectedRows[0].Cells["DIARYNAMEFR"].Value.ToString().Trim();
				
				txtDiaries_Code.Text = dtgDiaries.SelectedRows[0].Cells["DIARYCODE"].Value.ToString().Trim();
				// Keeps the loaded code so Diaries_Save can tell whether it was changed.
				txtDiaries_Code.Tag = txtDiaries_Code.Text;
				txtDiaries_NameFR.Text = dtgDiaries.SelectedRows[0].Cells["DIARYNAMEFR"].Value.ToString().Trim();
				txtDiaries_NameNL.Text = dtgDiaries.SelectedRows[0].Cells["DIARYNAMENL"].Value.ToString().Trim();
				txtDiaries_Number.Text = dtgDiaries.SelectedRows[0].Cells["DIARYBQNUM"].Value.ToString().Trim();
				txtDiaries_Iban.Text = dtgDiaries.SelectedRows[0].Cells["DIARYIBAN"].Value.ToString().Trim();
				txtDiaries_Swift.Text = dtgDiaries.SelectedRows[0].Cells["DIARYSWIFT"].Value.ToString().Trim();
				// The balance field shows the amount of the opening-balance entry, formatted with
				// AmountFormat.
				txtDiaries_Solde.Text = Globales.dbFAEG.Get_DatasetScalarToDouble("select entrttc from entries_items where entrtype = 3 and entrperiod = '0000' and entrdiaid = " + lgDiaID).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				if ((bool)dtgDiaries.SelectedRows[0].Cells["DIARYMASKED"].Value) rbtDiaries_Mask01.Checked = true;
				else rbtDiaries_Mask02.Checked = true;
				
				Diaries_Enabled(true);
				// Focus moves to the code field only when the first tab is showing.
				switch (this.tabDiaries.SelectedIndex)
				{
					case 0:
						txtDiaries_Code.Focus();
						break;
					case 1:
						break;
				}
			}
			else
			{
				//si aucun résultat n'a été trouvé, on vide les champs
				Diaries_Enabled(false);
			}
			
			// From here on, typing in the fields marks the form as modified.
			bDiaEnabled = true;
			Diaries_MaintToolbar(false);
		}

		/// <summary>
		/// Active ou non les champs pour la saisie
		/// </summary>
		void Diaries_Enabled(bool bEnabled)
		{
			// Toggles only the entry fields; the grid and the toolbar are not affected.
			txtDiaries_Code.Enabled = bEnabled;
			txtDiaries_NameFR.Enabled = bEnabled;
			txtDiaries_NameNL.Enabled = bEnabled;
			txtDiaries_Number.Enabled = bEnabled;
			txtDiaries_Iban.Enabled = bEnabled;
			txtDiaries_Swift.Enabled = bEnabled;
			txtDiaries_Iban.Enabled = bEnabled;
			txtDiaries_Solde.Enabled = bEnabled;
			rbtDiaries_Mask01.Enabled = bEnabled;
			rbtDiaries_Mask02.Enabled = bEnabled;
		}

		/// <summary>
		/// Savoir si les données sont valides
		/// </summary>
		private bool Diaries_Validated()
		{
			// Checks the fields in order and stops at the first failure, showing a message and
			// focusing the faulty field.
			bool bValide = true;
			
			if (txtDiaries_Code.Text.Length == 0)
			{
				if(bDiaNew)
				{
					// For a new row, an empty code is generated from the trimmed French name by
					// Globales.AutoCode; if that still gives nothing, validation fails.
					txtDiaries_Code.Text = Globales.AutoCode(txtDiaries_NameFR.Text.Trim());
				}
				if(txtDiaries_Code.Text.Length == 0)
				{
					bValide = false;
					MessageBox.Show(Globales.Get_Translation(this.RM, "msgLab030", "Cette zone ne peut être vide !"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Stop);
					txtDiaries_Code.Focus();
				}
			}
			
			if(bValide)
			{
				if (txtDiaries_NameFR.Text.Length == 0)
				{
					bValide = false;
					MessageBox.Show(Globales.Get_Translation(this.RM, "msgLab030", "Cette zone ne peut être vide !"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Stop);
					txtDiaries_NameFR.Focus();
				}
				else //vérifier le solde en début de synthèse
				{
					if (this.txtDiaries_Solde.Text.Length == 0)
					{
						bValide = false;
						MessageBox.Show(Globales.Get_Translation(this.RM, "msgLab030", "Cette zone ne peut être vide !"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Stop);
						txtDiaries_Solde.Focus();
					}
					else
					{
						// The balance is normalised to AmountFormat. The KeyPress filter limits
						// this field to digits, backspace, the decimal separator and the negative
						// sign.
						this.txtDiaries_Solde.Text = Convert.ToDouble(txtDiaries_Solde.Text).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
					}
				}
				
				if (txtDiaries_NameNL.Text.Length == 0)
				{
					// An empty Dutch name takes the French name.
					txtDiaries_NameNL.Text = txtDiaries_NameFR.Text;
				}
			}
			
			return bValide;
		}

		/// <summary>
		/// Controle si le code choisi n'existe pas déjà
		/// </summary>
		/// <param name="diacode">Code du compte</param>
		/// <param name="diatype">Financier:3 - Journal:4</param>
		/// <returns>Boolean</returns>
		public bool Diaries_ExistID(string diacode, int diatype)
		{
			// Returns true when a row with this code and type exists. If the query throws, the
			// error is shown and false is returned.
			bool bResult_OK = false;
			
			System.Data.DataSet tblTmpFolder = new System.Data.DataSet();
			try
			{
				// Quotes in the code are doubled before it is put into the SQL; the adapter runs
				// on the shared connection.
				System.Data.OleDb.OleDbDataAdapter cmdTmpFolder = new System.Data.OleDb.OleDbDataAdapter("select diaryid from diaries where diarycode = '" + diacode.Replace("'","''") + "' and diarytype = " + diatype,Globales.dbFAEG.connection);
				cmdTmpFolder.Fill(tblTmpFolder, "Table");
				if (tblTmpFolder.Tables["Table"].Rows.Count > 0) bResult_OK = true;
				cmdTmpFolder.Dispose();
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(Globales.Get_Translation(this.RM, "msgLab031", "Erreur") + " : " + ex.ToString(),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
			
			return bResult_OK;
		}

		/// <summary>
		/// Regarde si le poste peut être supprimé
		/// </summary>
		/// <param name="paramID">Identifiant du financier</param>
		private bool Diaries_Deletable(long paramID)
		{
			// A diary counts as used when any of its entries has a period other than '0000'. Its
			// opening-balance entry alone does not block deletion.
			bool bResult_OK = true;
			
			string strResult = Globales.dbFAEG.Get_DatasetScalar("select entrdiaid from entries_items where entrdiaid = " + paramID + " and entrperiod <> '0000'");
			
			// Any non-empty scalar result means such an entry exists, so the user is told and
			// false is returned.
			if (strResult.Length != 0)
			{
				bResult_OK = false;
				MessageBox.Show(Globales.Get_Translation(this.RM, "msgLab032", "Cette fiche ne peut être supprimée, elle est utilisée dans les saisies."),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
			
			return bResult_OK;
		}

		/// <summary>
		/// Charger l'historique des mouvements du poste sélectionné ainsi que son solde
		/// </summary>
		/// <param name="paramID">Identifiant du compte</param>
		private void Diaries_Load_Histo(long paramID)
		{
			// Lists every entry of the diary, newest date first, joined to customers to supply the
			// CUSTNAME and CUSTTYPE columns. Entries without a customer still appear because the
			// join is a left join.
			string strSql = "select * from entries_items left join customers on entries_items.entrsupid = customers.custid where entrdiaid = " + paramID + " order by entrdate desc,entrdocnum,entrnumextr,entrnumoper";
			System.Data.DataSet TblHisto = Globales.dbFAEG.Get_Dataset(strSql);
			this.dtgDiaries_Histo.DataSource = TblHisto.Tables[0];

			// Sums every entry, opening balance included. For example, entries of 100, 250 and -40
			// give 310. With no entries the sum comes back empty and is replaced by "0".
			string sTemp = Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramID);
			if (sTemp.Length == 0) sTemp = "0";
			lblDiaries_Solde.Text = Convert.ToDouble(sTemp).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
		}

		/// <summary>
		/// Only the Save button follows the modification state.
		/// </summary>
		private void Diaries_MaintToolbar(bool paramEnabled)
		{
			tstDiaries_Save.Enabled = paramEnabled;
		}
		
		#endregion


		#region "Evénements"
		
		/// <summary>
		/// The form has KeyPreview set, so these shortcuts work whichever control has focus.
		/// </summary>
		private void frmDiaries_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Alt && e.KeyCode == System.Windows.Forms.Keys.F4) // refermer cette fenêtre
			{
				this.Close();
			}
			else if (e.Control)
			{
				switch (e.KeyCode)
				{
					case System.Windows.Forms.Keys.N:
						Diaries_New();
						break;
					case System.Windows.Forms.Keys.O:
						// Loading another row is ignored while a modification is pending, so
						// unsaved edits are not overwritten.
						if(!bDiaModif)
						{
							Diaries_Load();
							if (dtgDiaries.SelectedRows.Count > 0) Diaries_Load_Histo(System.Convert.ToInt32(dtgDiaries.SelectedRows[0].Cells["DIARYID"].Value.ToString()));
						}
						break;
					case System.Windows.Forms.Keys.P:
						Diaries_Print();
						break;
					case System.Windows.Forms.Keys.S:
						Diaries_Save();
						break;
					case System.Windows.Forms.Keys.Delete:
						if (dtgDiaries.SelectedRows.Count > 0) Diaries_Delete(System.Convert.ToInt32(dtgDiaries.SelectedRows[0].Cells["DIARYID"].Value.ToString()));
						break;
					// Ctrl+Q and Ctrl+R are caught but do nothing.
					case System.Windows.Forms.Keys.Q:
						break;
					case System.Windows.Forms.Keys.R:
						break;
				}
			}
			else
			{
				switch (e.KeyCode)
				{
					case System.Windows.Forms.Keys.Insert:
						Diaries_New();
						break;
					case System.Windows.Forms.Keys.F6:
						if(!bDiaModif)
						{
							Diaries_Load();
							if (dtgDiaries.SelectedRows.Count > 0) Diaries_Load_Histo(System.Convert.ToInt32(dtgDiaries.SelectedRows[0].Cells["DIARYID"].Value.ToString()));
						}
						break;
					case System.Windows.Forms.Keys.F9:
						Diaries_Print();
						break;
					// Page Down (Keys.Next) saves.
					case System.Windows.Forms.Keys.Next:
						Diaries_Save();
						break;
					// Escape closes the form, which goes through the unsaved-changes prompt in
					// FormClosing.
					case System.Windows.Forms.Keys.Escape:
						this.Close();
						break;
				}
			}
		}

		private void frmDiaries_Load(object sender, System.EventArgs e)
		{
			// Setup runs on Load, once the designer controls exist.
			Diaries_Init();
		}
		
		private void tstDiaries_New_Click(object sender, System.EventArgs e)
		{
			Diaries_New();
		}
				
		private void tstDiaries_Open_Click(object sender, System.EventArgs e)
		{
			// Open reuses the double-click path: load the row, then its history.
			dtgDiaries_DoubleClick(sender, e);
		}
		
		private void tstDiaries_Save_Click(object sender, System.EventArgs e)
		{
			Diaries_Save();
		}
		
		private void tstDiaries_Preview_Click(object sender, System.EventArgs e)
		{
			Diaries_Print();
		}
		
		private void tstDiaries_Delete_Click(object sender, System.EventArgs e)
		{
			// The && stops early, so Diaries_Deletable (which may show a message) runs only when a
			// row is selected.
			if(dtgDiaries.SelectedRows.Count > 0 && Diaries_Deletable(System.Convert.ToInt32(dtgDiaries.SelectedRows[0].Cells["DIARYID"].Value.ToString())))
			{
				Diaries_Delete(System.Convert.ToInt32(dtgDiaries.SelectedRows[0].Cells["DIARYID"].Value.ToString()));
			}
		}
		
		/// <summary>
		/// Charger les fiche sélectionnée dans le panel de saisie
		/// </summary>
		private void dtgDiaries_DoubleClick(object sender, System.EventArgs e)
		{
			Diaries_Load();
			// The history is loaded only when a row is selected, after Diaries_Load has filled the
			// panel.
			if (dtgDiaries.SelectedRows.Count > 0) Diaries_Load_Histo(System.Convert.ToInt32(dtgDiaries.SelectedRows[0].Cells["DIARYID"].Value.ToString()));
		}
		
		/// <summary>
		/// Enter is swallowed. Digits, backspace, '.' and ASCII letters are let through; accented
		/// letters such as 'é' are rejected. char.IsNumber also accepts digits from other scripts.
		/// </summary>
		private void txtDiaries_Code_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
			}
			else if (!char.IsNumber(e.KeyChar) && !char.IsLetter(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
			{
				//contrôle texte autorisé
				e.Handled = true;
			}
			else
			{
				if(char.IsLetter(e.KeyChar))
				{
					if((e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 97 && e.KeyChar <= 122))
					{
						e.Handled = false;
					}
					else
					{
						e.Handled = true;
					}
				}
				else
				{
					e.Handled = false;
				}
			}
		}

		/// <summary>
		/// Shared by the name, number, IBAN and SWIFT boxes: Enter is swallowed so the KeyDown
		/// handlers can use it to move focus.
		/// </summary>
		private void txtDiaries_NameFR_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
			}
		}

		#region "Evenement texte"

		/// <summary>
		/// Shared TextChanged handler for every text box, Solde included: after loading, any change
		/// marks the form as modified and enables Save.
		/// </summary>
		private void txtDiaries_Code_TextChanged(object sender, System.EventArgs e)
		{
			if(bDiaEnabled)
			{
				bDiaModif = true;
				Diaries_MaintToolbar(true);
			}
		}
		
		/// <summary>
		/// Enter or Tab uppercases the code, then moves to the French name, or back to the tab
		/// control with Shift.
		/// </summary>
		private void txtDiaries_Code_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return || e.KeyCode==Keys.Return || e.KeyCode==Keys.Tab)
			{
				txtDiaries_Code.Text = txtDiaries_Code.Text.ToUpper();
				
				if(e.Shift)
				{
					this.tabDiaries.Focus();
				}
				else
				{
					if(txtDiaries_NameFR.Enabled) txtDiaries_NameFR.Focus();
				}
			}
		}

		private void txtDiaries_LibelFR_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return || e.KeyCode==Keys.Return || e.KeyCode==Keys.Tab)
			{
				if(e.Shift)
				{
					if(txtDiaries_Code.Enabled) txtDiaries_Code.Focus();
				}
				else
				{
					if(txtDiaries_NameNL.Enabled) txtDiaries_NameNL.Focus();
				}
			}
		}
		
		private void txtDiaries_LibelNL_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return || e.KeyCode==Keys.Return || e.KeyCode==Keys.Tab)
			{
				if(e.Shift)
				{
					if(txtDiaries_NameFR.Enabled) txtDiaries_NameFR.Focus();
				}
				else
				{
					// Moving forward from an empty Dutch name copies the French name into it.
					if (txtDiaries_NameNL.Text.Length == 0)
					{
						if(txtDiaries_NameFR.Text.Length > 0)
						{
							txtDiaries_NameNL.Text = txtDiaries_NameFR.Text;
						}
					}
					if(txtDiaries_Number.Enabled) txtDiaries_Number.Focus();
				}
			}
		}
		
		private void txtDiaries_Number_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return || e.KeyCode==Keys.Return || e.KeyCode==Keys.Tab)
			{
				if(e.Shift)
				{
					if(this.txtDiaries_NameNL.Enabled) txtDiaries_NameNL.Focus();
				}
				else
				{
					if(this.txtDiaries_Iban.Enabled) txtDiaries_Iban.Focus();
				}
			}
		}

		private void txtDiaries_Iban_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return || e.KeyCode==Keys.Return || e.KeyCode==Keys.Tab)
			{
				if(e.Shift)
				{
					if(this.txtDiaries_Number.Enabled) txtDiaries_Number.Focus();
				}
				else
				{
					if(this.txtDiaries_Swift.Enabled) txtDiaries_Swift.Focus();
				}
			}
		}

		private void txtDiaries_Swift_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return || e.KeyCode==Keys.Return || e.KeyCode==Keys.Tab)
			{
				if(e.Shift)
				{
					if(this.txtDiaries_Iban.Enabled) txtDiaries_Iban.Focus();
				}
				else
				{
					if(this.txtDiaries_Solde.Enabled) txtDiaries_Solde.Focus();
				}
			}
		}
		
		/// <summary>
		/// Shared by both radio buttons: Shift goes back to the balance field, and moving forward
		/// wraps round to the code field with its text selected.
		/// </summary>
		private void rbtDiaries_Mask01_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return || e.KeyCode==Keys.Return || e.KeyCode==Keys.Tab)
			{
				if(e.Shift)
				{
					if(this.txtDiaries_Solde.Enabled)
					{
						txtDiaries_Solde.Focus();
					}
				}
				else
				{
					if(this.txtDiaries_Code.Enabled)
					{
						txtDiaries_Code.SelectAll();
						txtDiaries_Code.Focus();
					}
				}
			}
		}

		private void rbtDiaries_Mask01_Enter(object sender, System.EventArgs e)
		{
			rbtDiaries_Mask01.ForeColor = System.Drawing.Color.Blue;
		}
		
		private void rbtDiaries_Mask01_Leave(object sender, System.EventArgs e)
		{
			rbtDiaries_Mask01.ForeColor = System.Drawing.Color.Black;
		}
		
		/// <summary>
		/// Changing the choice counts as a modification once loading is done; TabStop is reset so
		/// the button stays out of the tab order.
		/// </summary>
		private void rbtDiaries_Mask01_CheckedChanged(object sender, System.EventArgs e)
		{
			if(bDiaEnabled)
			{
				bDiaModif = true;
				Diaries_MaintToolbar(true);
			}
			rbtDiaries_Mask01.TabStop = false;
		}
		
		private void rbtDiaries_Mask02_Enter(object sender, System.EventArgs e)
		{
			rbtDiaries_Mask02.ForeColor = System.Drawing.Color.Blue;
		}
		
		private void rbtDiaries_Mask02_Leave(object sender, System.EventArgs e)
		{
			rbtDiaries_Mask02.ForeColor = System.Drawing.Color.Black;
		}
		
		private void rbtDiaries_Mask02_CheckedChanged(object sender, System.EventArgs e)
		{
			if(bDiaEnabled)
			{
				bDiaModif = true;
				Diaries_MaintToolbar(true);
			}
			rbtDiaries_Mask02.TabStop = false;
		}
		
		#endregion

		private void dtgDiaries_Histo_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
		{
		}

		/// <summary>
		/// Colours each history row by the hidden CUSTTYPE value in the first cell: "1" gives
		/// green, "2" gives yellow, and any other value keeps the default style.
		/// </summary>
		private void dtgDiaries_Histo_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
		{
			//contrôle de la couleur à appliquer
			
			string strTemp = dtgDiaries_Histo.Rows[e.RowIndex].Cells[0].Value.ToString();
			switch (strTemp)
			{
				case "1":	//Financier
					dtgDiaries_Histo.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.PaleGreen;
					break;
				case "2":	//Journal
					dtgDiaries_Histo.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LemonChiffon;
					break;
			}
		}

		/// <summary>
		/// Si l'utilisateur quitte la fenêtre sans sauvegardé
		/// </summary>
		private void frmDiaries_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With unsaved changes, the user must confirm closing; No is the default and cancels
			// the close.
			if(bDiaModif)
			{
				if(MessageBox.Show(Globales.Get_Translation(this.RM, "msgLab033", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + Globales.Get_Translation(this.RM, "msgLab034", "Voulez-vous continuer sans sauvegarder ?"),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Allows digits, backspace, and the first character of the current culture's decimal
		/// separator and negative sign. For example, under a culture that uses a comma, ',' is
		/// accepted and '.' is not.
		/// </summary>
		private void txtDiaries_Solde_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
			}
			else if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] && e.KeyChar != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NegativeSign[0])
			{
				e.Handled = true;
			}
			else
			{
				e.Handled = false;
			}
		}

		private void txtDiaries_Solde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return || e.KeyCode==Keys.Return || e.KeyCode==Keys.Tab)
			{
				if (e.Shift)
				{
					if(this.txtDiaries_Swift.Enabled) txtDiaries_Swift.Focus();
				}
				else
				{
					// Moving forward focuses whichever radio button is checked.
					if (rbtDiaries_Mask01.Checked)
					{
						if(this.rbtDiaries_Mask01.Enabled) rbtDiaries_Mask01.Focus();
					}
					else
					{
						if(this.rbtDiaries_Mask02.Enabled) rbtDiaries_Mask02.Focus();
					}
				}
				// On leaving by Enter or Tab, a non-empty balance is reformatted with
				// AmountFormat, as in Diaries_Validated.
				if (txtDiaries_Solde.TextLength > 0) txtDiaries_Solde.Text = Convert.ToDouble(txtDiaries_Solde.Text).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}
		}

		#endregion

		#region "code généré par le designer"
		
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components when disposing is requested, then lets the base
			// form release its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
					
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne pas modifier
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDiaries));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			this.spcDiaries = new System.Windows.Forms.SplitContainer();
			this.grbDiaries_Fiche = new System.Windows.Forms.GroupBox();
			this.tabDiaries = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.txtDiaries_Solde = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.rbtDiaries_Mask02 = new System.Windows.Forms.RadioButton();
			this.rbtDiaries_Mask01 = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.txtDiaries_Code = new System.Windows.Forms.TextBox();
			this.txtDiaries_Swift = new System.Windows.Forms.TextBox();
			this.txtDiaries_Iban = new System.Windows.Forms.TextBox();
			this.txtDiaries_Number = new System.Windows.Forms.TextBox();
			this.txtDiaries_NameNL = new System.Windows.Forms.TextBox();
			this.txtDiaries_NameFR = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.lblDiaries_Solde = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.dtgDiaries_Histo = new System.Windows.Forms.DataGridView();
			this.grbDiaries_Liste = new System.Windows.Forms.GroupBox();
			this.dtgDiaries = new System.Windows.Forms.DataGridView();
			this.tstClients = new System.Windows.Forms.ToolStrip();
			this.tstDiaries_Preview = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tstDiaries_New = new System.Windows.Forms.ToolStripButton();
			this.tstDiaries_Save = new System.Windows.Forms.ToolStripButton();
			this.tstDiaries_Delete = new System.Windows.Forms.ToolStripButton();
			this.tstDiaries_Open = new System.Windows.Forms.ToolStripButton();
			this.spcDiaries.Panel2.SuspendLayout();
			this.spcDiaries.SuspendLayout();
			this.grbDiaries_Fiche.SuspendLayout();
			this.tabDiaries.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgDiaries_Histo)).BeginInit();
			this.grbDiaries_Liste.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgDiaries)).BeginInit();
			this.tstClients.SuspendLayout();
			this.SuspendLayout();
			// 
			// spcDiaries
			// 
			this.spcDiaries.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.spcDiaries, "spcDiaries");
			this.spcDiaries.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.spcDiaries.Name = "spcDiaries";
			this.spcDiaries.Panel1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.spcDiaries.Panel1, "spcDiaries.Panel1");
			// 
			// spcDiaries.Panel2
			// 
			this.spcDiaries.Panel2.Controls.Add(this.grbDiaries_Fiche);
			this.spcDiaries.Panel2.Controls.Add(this.grbDiaries_Liste);
			this.spcDiaries.TabStop = false;
			// 
			// grbDiaries_Fiche
			// 
			this.grbDiaries_Fiche.Controls.Add(this.tabDiaries);
			this.grbDiaries_Fiche.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.grbDiaries_Fiche, "grbDiaries_Fiche");
			this.grbDiaries_Fiche.Name = "grbDiaries_Fiche";
			this.grbDiaries_Fiche.TabStop = false;
			// 
			// tabDiaries
			// 
			this.tabDiaries.Controls.Add(this.tabPage1);
			this.tabDiaries.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.tabDiaries, "tabDiaries");
			this.tabDiaries.Multiline = true;
			this.tabDiaries.Name = "tabDiaries";
			this.tabDiaries.SelectedIndex = 0;
			this.tabDiaries.TabStop = false;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.White;
			this.tabPage1.Controls.Add(this.txtDiaries_Solde);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.panel4);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.txtDiaries_Code);
			this.tabPage1.Controls.Add(this.txtDiaries_Swift);
			this.tabPage1.Controls.Add(this.txtDiaries_Iban);
			this.tabPage1.Controls.Add(this.txtDiaries_Number);
			this.tabPage1.Controls.Add(this.txtDiaries_NameNL);
			this.tabPage1.Controls.Add(this.txtDiaries_NameFR);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label2);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// txtDiaries_Solde
			// 
			this.txtDiaries_Solde.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtDiaries_Solde, "txtDiaries_Solde");
			this.txtDiaries_Solde.Name = "txtDiaries_Solde";
			this.txtDiaries_Solde.TabStop = false;
			this.txtDiaries_Solde.TextChanged += new System.EventHandler(this.txtDiaries_Code_TextChanged);
			this.txtDiaries_Solde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiaries_Solde_KeyDown);
			this.txtDiaries_Solde.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiaries_Solde_KeyPress);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Name = "label9";
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.Transparent;
			this.panel4.Controls.Add(this.rbtDiaries_Mask02);
			this.panel4.Controls.Add(this.rbtDiaries_Mask01);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// rbtDiaries_Mask02
			// 
			resources.ApplyResources(this.rbtDiaries_Mask02, "rbtDiaries_Mask02");
			this.rbtDiaries_Mask02.BackColor = System.Drawing.Color.Transparent;
			this.rbtDiaries_Mask02.Checked = true;
			this.rbtDiaries_Mask02.Name = "rbtDiaries_Mask02";
			this.rbtDiaries_Mask02.TabStop = true;
			this.rbtDiaries_Mask02.UseVisualStyleBackColor = false;
			this.rbtDiaries_Mask02.Leave += new System.EventHandler(this.rbtDiaries_Mask02_Leave);
			this.rbtDiaries_Mask02.Enter += new System.EventHandler(this.rbtDiaries_Mask02_Enter);
			this.rbtDiaries_Mask02.CheckedChanged += new System.EventHandler(this.rbtDiaries_Mask02_CheckedChanged);
			this.rbtDiaries_Mask02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtDiaries_Mask01_KeyDown);
			// 
			// rbtDiaries_Mask01
			// 
			resources.ApplyResources(this.rbtDiaries_Mask01, "rbtDiaries_Mask01");
			this.rbtDiaries_Mask01.BackColor = System.Drawing.Color.Transparent;
			this.rbtDiaries_Mask01.Name = "rbtDiaries_Mask01";
			this.rbtDiaries_Mask01.UseVisualStyleBackColor = false;
			this.rbtDiaries_Mask01.Leave += new System.EventHandler(this.rbtDiaries_Mask01_Leave);
			this.rbtDiaries_Mask01.Enter += new System.EventHandler(this.rbtDiaries_Mask01_Enter);
			this.rbtDiaries_Mask01.CheckedChanged += new System.EventHandler(this.rbtDiaries_Mask01_CheckedChanged);
			this.rbtDiaries_Mask01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtDiaries_Mask01_KeyDown);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Name = "label7";
			// 
			// txtDiaries_Code
			// 
			this.txtDiaries_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtDiaries_Code, "txtDiaries_Code");
			this.txtDiaries_Code.Name = "txtDiaries_Code";
			this.txtDiaries_Code.TabStop = false;
			this.txtDiaries_Code.TextChanged += new System.EventHandler(this.txtDiaries_Code_TextChanged);
			this.txtDiaries_Code.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiaries_Code_KeyDown);
			this.txtDiaries_Code.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiaries_Code_KeyPress);
			// 
			// txtDiaries_Swift
			// 
			this.txtDiaries_Swift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtDiaries_Swift, "txtDiaries_Swift");
			this.txtDiaries_Swift.Name = "txtDiaries_Swift";
			this.txtDiaries_Swift.TabStop = false;
			this.txtDiaries_Swift.TextChanged += new System.EventHandler(this.txtDiaries_Code_TextChanged);
			this.txtDiaries_Swift.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiaries_Swift_KeyDown);
			this.txtDiaries_Swift.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiaries_NameFR_KeyPress);
			// 
			// txtDiaries_Iban
			// 
			this.txtDiaries_Iban.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtDiaries_Iban, "txtDiaries_Iban");
			this.txtDiaries_Iban.Name = "txtDiaries_Iban";
			this.txtDiaries_Iban.TabStop = false;
			this.txtDiaries_Iban.TextChanged += new System.EventHandler(this.txtDiaries_Code_TextChanged);
			this.txtDiaries_Iban.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiaries_Iban_KeyDown);
			this.txtDiaries_Iban.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiaries_NameFR_KeyPress);
			// 
			// txtDiaries_Number
			// 
			this.txtDiaries_Number.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtDiaries_Number, "txtDiaries_Number");
			this.txtDiaries_Number.Name = "txtDiaries_Number";
			this.txtDiaries_Number.TabStop = false;
			this.txtDiaries_Number.TextChanged += new System.EventHandler(this.txtDiaries_Code_TextChanged);
			this.txtDiaries_Number.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiaries_Number_KeyDown);
			this.txtDiaries_Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiaries_NameFR_KeyPress);
			// 
			// txtDiaries_NameNL
			// 
			this.txtDiaries_NameNL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtDiaries_NameNL, "txtDiaries_NameNL");
			this.txtDiaries_NameNL.Name = "txtDiaries_NameNL";
			this.txtDiaries_NameNL.TabStop = false;
			this.txtDiaries_NameNL.TextChanged += new System.EventHandler(this.txtDiaries_Code_TextChanged);
			this.txtDiaries_NameNL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiaries_LibelNL_KeyDown);
			this.txtDiaries_NameNL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiaries_NameFR_KeyPress);
			// 
			// txtDiaries_NameFR
			// 
			this.txtDiaries_NameFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtDiaries_NameFR, "txtDiaries_NameFR");
			this.txtDiaries_NameFR.Name = "txtDiaries_NameFR";
			this.txtDiaries_NameFR.TabStop = false;
			this.txtDiaries_NameFR.TextChanged += new System.EventHandler(this.txtDiaries_Code_TextChanged);
			this.txtDiaries_NameFR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiaries_LibelFR_KeyDown);
			this.txtDiaries_NameFR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiaries_NameFR_KeyPress);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.White;
			this.tabPage2.Controls.Add(this.lblDiaries_Solde);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.dtgDiaries_Histo);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// lblDiaries_Solde
			// 
			this.lblDiaries_Solde.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblDiaries_Solde, "lblDiaries_Solde");
			this.lblDiaries_Solde.ForeColor = System.Drawing.Color.Red;
			this.lblDiaries_Solde.Name = "lblDiaries_Solde";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Name = "label8";
			// 
			// dtgDiaries_Histo
			// 
			this.dtgDiaries_Histo.AllowUserToAddRows = false;
			this.dtgDiaries_Histo.AllowUserToDeleteRows = false;
			this.dtgDiaries_Histo.AllowUserToResizeColumns = false;
			this.dtgDiaries_Histo.AllowUserToResizeRows = false;
			this.dtgDiaries_Histo.BackgroundColor = System.Drawing.Color.Silver;
			this.dtgDiaries_Histo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dtgDiaries_Histo.CausesValidation = false;
			this.dtgDiaries_Histo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.dtgDiaries_Histo.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dtgDiaries_Histo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Red;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtgDiaries_Histo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.dtgDiaries_Histo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Silver;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dtgDiaries_Histo.DefaultCellStyle = dataGridViewCellStyle10;
			this.dtgDiaries_Histo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dtgDiaries_Histo.GridColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.dtgDiaries_Histo, "dtgDiaries_Histo");
			this.dtgDiaries_Histo.MultiSelect = false;
			this.dtgDiaries_Histo.Name = "dtgDiaries_Histo";
			this.dtgDiaries_Histo.ReadOnly = true;
			this.dtgDiaries_Histo.RowHeadersVisible = false;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle11.ForeColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Silver;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			this.dtgDiaries_Histo.RowsDefaultCellStyle = dataGridViewCellStyle11;
			this.dtgDiaries_Histo.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dtgDiaries_Histo.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
			this.dtgDiaries_Histo.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
			this.dtgDiaries_Histo.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			this.dtgDiaries_Histo.RowTemplate.Height = 20;
			this.dtgDiaries_Histo.RowTemplate.ReadOnly = true;
			this.dtgDiaries_Histo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtgDiaries_Histo.StandardTab = true;
			this.dtgDiaries_Histo.TabStop = false;
			this.dtgDiaries_Histo.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgDiaries_Histo_RowPostPaint);
			this.dtgDiaries_Histo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDiaries_Histo_CellFormatting);
			// 
			// grbDiaries_Liste
			// 
			this.grbDiaries_Liste.Controls.Add(this.dtgDiaries);
			this.grbDiaries_Liste.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.grbDiaries_Liste, "grbDiaries_Liste");
			this.grbDiaries_Liste.Name = "grbDiaries_Liste";
			this.grbDiaries_Liste.TabStop = false;
			// 
			// dtgDiaries
			// 
			this.dtgDiaries.AllowUserToAddRows = false;
			this.dtgDiaries.AllowUserToDeleteRows = false;
			this.dtgDiaries.AllowUserToResizeColumns = false;
			this.dtgDiaries.AllowUserToResizeRows = false;
			this.dtgDiaries.BackgroundColor = System.Drawing.Color.Silver;
			this.dtgDiaries.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dtgDiaries.CausesValidation = false;
			this.dtgDiaries.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.dtgDiaries.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dtgDiaries.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Red;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtgDiaries.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.dtgDiaries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Silver;
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dtgDiaries.DefaultCellStyle = dataGridViewCellStyle14;
			this.dtgDiaries.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dtgDiaries.GridColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.dtgDiaries, "dtgDiaries");
			this.dtgDiaries.MultiSelect = false;
			this.dtgDiaries.Name = "dtgDiaries";
			this.dtgDiaries.ReadOnly = true;
			this.dtgDiaries.RowHeadersVisible = false;
			dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle15.ForeColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Silver;
			dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			this.dtgDiaries.RowsDefaultCellStyle = dataGridViewCellStyle15;
			this.dtgDiaries.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dtgDiaries.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
			this.dtgDiaries.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
			this.dtgDiaries.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			this.dtgDiaries.RowTemplate.Height = 20;
			this.dtgDiaries.RowTemplate.ReadOnly = true;
			this.dtgDiaries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtgDiaries.StandardTab = true;
			this.dtgDiaries.TabStop = false;
			this.dtgDiaries.DoubleClick += new System.EventHandler(this.dtgDiaries_DoubleClick);
			// 
			// tstClients
			// 
			this.tstClients.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tstDiaries_Preview,
            this.tstDiaries_New,
            this.tstDiaries_Save,
            this.tstDiaries_Delete,
            this.tstDiaries_Open});
			resources.ApplyResources(this.tstClients, "tstClients");
			this.tstClients.Name = "tstClients";
			// 
			// tstDiaries_Preview
			// 
			this.tstDiaries_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tstDiaries_Preview, "tstDiaries_Preview");
			this.tstDiaries_Preview.Name = "tstDiaries_Preview";
			this.tstDiaries_Preview.Click += new System.EventHandler(this.tstDiaries_Preview_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tstDiaries_New
			// 
			this.tstDiaries_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tstDiaries_New, "tstDiaries_New");
			this.tstDiaries_New.Name = "tstDiaries_New";
			this.tstDiaries_New.Click += new System.EventHandler(this.tstDiaries_New_Click);
			// 
			// tstDiaries_Save
			// 
			this.tstDiaries_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tstDiaries_Save, "tstDiaries_Save");
			this.tstDiaries_Save.Name = "tstDiaries_Save";
			this.tstDiaries_Save.Click += new System.EventHandler(this.tstDiaries_Save_Click);
			// 
			// tstDiaries_Delete
			// 
			this.tstDiaries_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tstDiaries_Delete, "tstDiaries_Delete");
			this.tstDiaries_Delete.Name = "tstDiaries_Delete";
			this.tstDiaries_Delete.Click += new System.EventHandler(this.tstDiaries_Delete_Click);
			// 
			// tstDiaries_Open
			// 
			this.tstDiaries_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tstDiaries_Open, "tstDiaries_Open");
			this.tstDiaries_Open.Name = "tstDiaries_Open";
			this.tstDiaries_Open.Click += new System.EventHandler(this.tstDiaries_Open_Click);
			// 
			// frmDiaries
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.spcDiaries);
			this.Controls.Add(this.tstClients);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDiaries";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmDiaries_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDiaries_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDiaries_KeyDown);
			this.spcDiaries.Panel2.ResumeLayout(false);
			this.spcDiaries.ResumeLayout(false);
			this.grbDiaries_Fiche.ResumeLayout(false);
			this.tabDiaries.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgDiaries_Histo)).EndInit();
			this.grbDiaries_Liste.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtgDiaries)).EndInit();
			this.tstClients.ResumeLayout(false);
			this.tstClients.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion


	}
}
