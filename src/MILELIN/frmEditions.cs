/*
 * Displays accounting editions as Crystal Reports in one maximized viewer form. The constructor
 * stores a report name, an item id, a period, a list string and a multi flag in public fields.
 * Each private Editions_ method then queries the database held by the shared Globales object,
 * loads a .rpt file from the configured report path, fills its formula fields with quoted text,
 * binds the query's first table and hands the document to the viewer. In three of those methods
 * the current UI culture, compared with the Dutch culture, selects the Dutch or French report and
 * titles. Helper methods read the signaletique table for ids and role titles, and build a
 * treasurer title and a list of absent members.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Resources;
using VariablesGlobales;
using MyGlobals = VariablesGlobales.Globales;

using CrystalDecisions.CrystalReports.Engine;

namespace MILELIN
{
    public partial class frmEditions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container, released by Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		private ConvertToLettres.AmountToLettres AmountToLettres = new ConvertToLettres.AmountToLettres();

		/// <summary>
		/// Single report document shared by every Editions_ method; each one calls Load on it
		/// before setting formulas or data, so the viewer shows whatever was loaded last.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportDocument rpdEditions;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crvEditions;

		/// <summary>
		/// Built in the constructor from the resources embedded under "MILELIN.frmEditions" in this
		/// form's assembly.
		/// </summary>
		private ResourceManager RM = null;
		/// <summary>
		/// Public fields that hold the constructor arguments; paramid and paramperiode are read by
		/// the item history edition, which needs them to build its query.
		/// </summary>
		public string reportname;
        public long paramid;
		public string paramperiode;
		public string paramlist;
		public bool paramMulti = false;

		/// <summary>
		/// Arguments are stored before InitializeComponent runs, so they are already set when the
		/// designer-wired Load event fires later.
		/// </summary>
		public frmEditions(string paramreport, long paramid, string paramperiode, string paramlist, bool paramMulti) 
		{
			RM = new ResourceManager("MILELIN.frmEditions", typeof(frmEditions).Assembly);

			this.reportname = paramreport;
			this.paramid = paramid;
			this.paramperiode = paramperiode;
			this.paramlist = paramlist;
			this.paramMulti = paramMulti;

			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Standard dispose pattern: managed components are released only on an explicit
			// Dispose, and the base form always gets the call.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The viewer starts with ActiveViewIndex -1 and no selection formulas, KeyPreview lets the
		/// form see keystrokes before the viewer, and the form opens maximized with its Load
		/// handler attached.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditions));
			this.rpdEditions = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
			this.crvEditions = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crvEditions
			// 
			this.crvEditions.ActiveViewIndex = -1;
			this.crvEditions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.crvEditions, "crvEditions");
			this.crvEditions.Name = "crvEditions";
			this.crvEditions.SelectionFormula = "";
			this.crvEditions.ViewTimeSelectionFormula = "";
			// 
			// frmEditions
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.crvEditions);
			this.KeyPreview = true;
			this.Name = "frmEditions";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmEditions_Load);
			this.ResumeLayout(false);
		}
		#endregion

		//
		//Convert the trésorier(s) title according to the number of person
		public string Get_TresorierTitre(long param)
		{
			// Maps a count or code to a French heading: 1 and 2 give "La Trésorière", 3 gives "Le
			// Trésorier", 4 to 6 give "Les trésoriers", and any other value, including 0 or a
			// negative, falls to "Le trésorier" with a lowercase t.
			string result = "";

			switch (param)
			{
				case 1:
				case 2:
					result = "La Trésorière";
					break;
				case 3:
					result = "Le Trésorier";
					break;
				case 4:
				case 5:
				case 6:
					result = "Les trésoriers";
					break;
				default:
					result = "Le trésorier";
					break;
			}

			return result;
		}

		//Get the actor(s) who are not present during meeting
		private string Get_ParamPresences(clsModifBudget modification)
		{ 
			// Lists absent members in a fixed order: president, treasurer, secretary, bourgmestre,
			// curé, then intervenants 1 to 6. A presence of 0 marks an absence, and an empty label
			// is skipped. Apostrophes are doubled so that a label cannot end a single-quoted
			// literal. Example: an absent president "A" and an absent treasurer "B" build "A, B,
			// ", which becomes "A, B". If nobody is absent, the result is the empty string.
			string result = "";
			
			if ((modification.PresidentPresence == 0) && (modification.PresidentLibelle != ""))
			{
				result = modification.PresidentLibelle.Replace("'", "''") + ", ";
			}
			if ((modification.TresorierPresence == 0) && (modification.TresorierLibelle != ""))
			{
				result = result + modification.TresorierLibelle.Replace("'", "''") + ", ";
			}
			if ((modification.SecretairePresence == 0) && (modification.SecretaireLibelle != ""))
			{
				result = result + modification.SecretaireLibelle.Replace("'", "''") + ", ";
			}
			if ((modification.BourgmestrePresence == 0) && (modification.BourgmestreLibelle != ""))
			{
				result = result + modification.BourgmestreLibelle.Replace("'", "''") + ", ";
			}
			if ((modification.CurePresence == 0) && (modification.CureLibelle != ""))
			{
				result = result + modification.CureLibelle.Replace("'", "''") + ", ";
			}
			if ((modification.Intervenant1Presence == 0) && (modification.Intervenant1Libelle != ""))
			{
				result = result + modification.Intervenant1Libelle.Replace("'", "''") + ", ";
			}
			if ((modification.Intervenant2Presence == 0) && (modification.Intervenant2Libelle != ""))
			{
				result = result + modification.Intervenant2Libelle.Replace("'", "''") + ", ";
			}
			if ((modification.Intervenant3Presence == 0) && (modification.Intervenant3Libelle != ""))
			{
				result = result + modification.Intervenant3Libelle.Replace("'", "''") + ", ";
			}
			if ((modification.Intervenant4Presence == 0) && (modification.Intervenant4Libelle != ""))
			{
				result = result + modification.Intervenant4Libelle.Replace("'", "''") + ", ";
			}
			if ((modification.Intervenant5Presence == 0) && (modification.Intervenant5Libelle != ""))
			{
				result = result + modification.Intervenant5Libelle.Replace("'", "''") + ", ";
			}
			if ((modification.Intervenant6Presence == 0) && (modification.Intervenant6Libelle != ""))
			{
				result = result + modification.Intervenant6Libelle.Replace("'", "''") + ", ";
			}
			// Removes the final ", " separator; TrimEnd also strips any commas or spaces that end
			// the last label itself.
			result = result.TrimEnd(',', ' ');

			return result;
		}

		//
		//retrieve DiosïeseID
		public long Get_DioceseId()
		{
			// Reads signfabrdiocid from the first signaletique row by signid; an empty table makes
			// Rows[0] throw, and a blank or non-numeric value makes Convert.ToInt64 throw a
			// FormatException.
			DataSet dstSignaletique = (DataSet)MyGlobals.dbFAEG.Get_Dataset("select * from signaletique order by signid");
			long result = Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["signfabrdiocid"].ToString());

			return result;
		}

		//
		//retrieve ProvincePBWID
		public long Get_ProvinceId()
		{
			// Same lookup as Get_DioceseId, but on the signfabrprovid column of the first
			// signaletique row.
			DataSet dstSignaletique = (DataSet)MyGlobals.dbFAEG.Get_Dataset("select * from signaletique order by signid");
			long result = Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["signfabrprovid"].ToString());

			return result;
		}

		//
		//retrieve Title
		public string Get_Titre(string param, string defval)
		{
			// Tries the signatory slots signint01libid to signint04libid in order and returns the
			// first French role name whose role type is in param, falling back to defval. The
			// param text is pasted directly into the IN list, so callers pass a comma-separated
			// list of type codes.
			string result = "";

			//
			//SIGNATURE
			long rolelib = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select signint01libid from signaletique");
			// The role id comes from the FAEG database, but the role name is read from the
			// separate system database.
			result = VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select rolefr from roles where roletype in (" + param + ") and roleid = " + rolelib);

			// An empty answer means the slot's role is missing or not of an allowed type, so the
			// next slot is tried.
			if (result == "")
			{
				rolelib = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select signint02libid from signaletique");
				result = VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select rolefr from roles where roletype in (" + param + ") and roleid = " + rolelib);
				if (result == "")
				{
					if (result == "")
					{
						rolelib = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select signint03libid from signaletique");
						result = VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select rolefr from roles where roletype in (" + param + ") and roleid = " + rolelib);
						if (result == "")
						{
							if (result == "")
							{
								rolelib = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select signint04libid from signaletique");
								result = VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select rolefr from roles where roletype in (" + param + ") and roleid = " + rolelib);
								if (result == "")
								{
									// None of the four slots matched, so the caller's default
									// title is used.
									result = defval;
								}
							}
						}
					}
				}
			}

			return result;
		}
		
		//
		//générer le grand livre des articles
		private void Editions_Resultats_Items()
		{
			try
			{
				// Result for the current period is the sum of affected amounts on type 1 items
				// minus the sum on type 2 items; for example, 1500 on type 1 and 400 on type 2
				// give 1100, which is later formatted with AmountFormat.
				double dblRecette = MyGlobals.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) from entries_items,entries_items_details,items where entrid = entrdetdocid and entrdetiteid = cartid and carttype = 1 and entrperiod = '" + MyGlobals.dbFAEG.Signaletique.SignPeriode + "'");
				dblRecette = dblRecette - MyGlobals.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) as tot from entries_items,entries_items_details,items where entrid = entrdetdocid and entrdetiteid = cartid and carttype = 2 and entrperiod = '" + MyGlobals.dbFAEG.Signaletique.SignPeriode + "'");

				// Joins headers, detail lines and items for the current period, sorted by date and
				// document number so the ledger reads chronologically.
				DataSet dstResItems = (DataSet)VariablesGlobales.Globales.dbFAEG.Get_Dataset("select carttype,cartnum,cartnamefr,cartnamenl,entrdate,entrdocnum,entrduedate,entrdetbase,entrdetbaseaff,entrdetcomment" +
					" from items,entries_items,entries_items_details where entrid = entrdetdocid and cartid = entrdetiteid" +
                    " and entries_items.[entrperiod]='" + MyGlobals.dbFAEG.Signaletique.SignPeriode + "' order by entrdate,entrdocnum");

                // Culture equality picks the Dutch report and title; every other culture gets the
                // French pair.
                if (Thread.CurrentThread.CurrentUICulture == MyGlobals.DutchCulture)
                {
                    rpdEditions.Load(MyGlobals.AppParam.appReportPath + "Report_Result_Items_NL.rpt");
                    rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grootboek van de artikelen - Boekjaar " + MyGlobals.dbFAEG.Signaletique.SignPeriode + "'";
                }
                else
                {
                    rpdEditions.Load(MyGlobals.AppParam.appReportPath + "Report_Result_Items.rpt");
                    rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grand livre des articles - Exercice " + MyGlobals.dbFAEG.Signaletique.SignPeriode + "'";
                }

				// Data and formulas are set only after Load, since they apply to the definition
				// just loaded.
				rpdEditions.SetDataSource(dstResItems.Tables[0]);
                // Formula text must be a Crystal string literal, hence the surrounding single
                // quotes and the doubled apostrophes inside the name.
                rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                rpdEditions.DataDefinition.FormulaFields["Formule_Resultat"].Text = "'" + dblRecette.ToString(MyGlobals.dbFAEG.Signaletique.AmountFormat) + "'";
                // Print stamp combines the date in the configured DateFormat with a fixed 24-hour
                // time, for example "<date> - 14:05:09".
                rpdEditions.DataDefinition.FormulaFields["FormulePrintDate"].Text = "'" + System.DateTime.Now.ToString(MyGlobals.dbFAEG.Signaletique.DateFormat) + " - " + System.DateTime.Now.ToString("HH:mm:ss") + "'";
				
				// Assigning the source and then refreshing makes the viewer render the newly bound
				// report.
				this.crvEditions.ReportSource = rpdEditions;
				this.crvEditions.Refresh();
			}

			catch(Exception except)
			{
				// Any failure in the query, the report load or a formula name is shown to the
				// user, and the form stays open without a report.
				MessageBox.Show(except.Message + "\nImpossible de continuer !");
				return;
			}
		}

		//
		//générer la vue historique de l'article
		private void Editions_Historique_Items()
		{
			try
			{
                // Treats paramperiode as a year and covers the two years before it: "2024" gives
                // the range "2022" to "2023". A non-numeric period throws here and lands in the
                // catch.
                string periode1 = (Convert.ToInt32(this.paramperiode)-2).ToString();
				string periode2 = (Convert.ToInt32(this.paramperiode)-1).ToString();

                string sSQL;
                sSQL = "select carttype,cartnum,cartnamefr,cartnamenl,entrperiod,entrdate,entrdocnum,entrduedate,entrdetbase,entrdetbaseaff,custname" +
                  " from items,entries_items,entries_items_details,customers where cartid = " + this.paramid +
                  " and entrperiod >= '" + periode1 + "' and entrperiod <= '" + periode2 + "'" +
                  " and entrid = entrdetdocid and cartid = entrdetiteid and entrsupid = custid order by entrperiod,entrdate,entrdocnum";

                DataSet dstResItems = (DataSet)VariablesGlobales.Globales.dbFAEG.Get_Dataset(sSQL);

				//If not empty
				if (dstResItems.Tables[0].Rows.Count > 0)
				{
					// This edition has no Dutch variant and always loads the same report.
					rpdEditions.Load(MyGlobals.AppParam.appReportPath + "Report_Histo_Items.rpt");

					//Fill the report with data
					rpdEditions.SetDataSource(dstResItems.Tables[0]);
					rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
					// Every row has the same cartid, so the first row provides the item number and
					// French name for the heading.
					rpdEditions.DataDefinition.FormulaFields["Formule_NomArticle"].Text = "'" + dstResItems.Tables[0].Rows[0]["cartnum"].ToString() + " - " + 
																								dstResItems.Tables[0].Rows[0]["cartnamefr"].ToString().Replace("'", "''") + "'";
					this.crvEditions.ReportSource = rpdEditions;
					this.crvEditions.Refresh();
				}
				else
				{
                    // With no rows, the user is warned and the form closes instead of showing an
                    // empty report.
                    MessageBox.Show("Il n'y a pas de donnée pour cette période !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.Close();
				}
			}

			catch(Exception except)
			{
				MessageBox.Show(except.Message + "\nImpossible de continuer !");
				return;
			}
		}

		//
		//générer la vue débiteurs / fournisseurs selon certains critères
		private void Editions_Resultats_DebFrn(int paramcpt)
		{
			string sSQL = "";

			try
			{
				// paramcpt 0 takes every customer type; any other value filters on custtype equal
				// to it. Culture only decides whether the Dutch or French item name column is
				// selected.
				if (paramcpt == 0)
				 if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
						sSQL = "select entrdate,entrdocnum,entrttc,entrttcaff,entrdetbase,entrdetbaseaff,entrdetcomment,custtype,custname,custvatnum,cartnamenl" +
							 " from customers,entries_items,entries_items_details,items where custid = entrsupid and entrid = entrdetdocid and cartid = entrdetiteid" +
                             " and entries_items.[entrperiod]='" + MyGlobals.dbFAEG.Signaletique.SignPeriode + "' order by entrdate,entrdocnum";
				  else
				        sSQL = "select entrdate,entrdocnum,entrttc,entrttcaff,entrdetbase,entrdetbaseaff,entrdetcomment,custtype,custname,custvatnum,cartnamefr" +
							 " from customers,entries_items,entries_items_details,items where custid = entrsupid and entrid = entrdetdocid and cartid = entrdetiteid" +
                             " and entries_items.[entrperiod]='" + MyGlobals.dbFAEG.Signaletique.SignPeriode + "' order by entrdate,entrdocnum";
				else
				 if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
						sSQL = "select entrdate,entrdocnum,entrttc,entrttcaff,entrdetbase,entrdetbaseaff,entrdetcomment,custtype,custname,custvatnum,cartnamenl" +
							" from customers,entries_items,entries_items_details,items where custid = entrsupid and custtype = " + paramcpt +
							" and entrid = entrdetdocid and cartid = entrdetiteid" +
                            " and entries_items.[entrperiod]='" + MyGlobals.dbFAEG.Signaletique.SignPeriode + "' order by entrdate,entrdocnum";
				  else
						sSQL = "select entrdate,entrdocnum,entrttc,entrttcaff,entrdetbase,entrdetbaseaff,entrdetcomment,custtype,custname,custvatnum,cartnamefr" +
							" from customers,entries_items,entries_items_details,items where custid = entrsupid and custtype = " + paramcpt +
							" and entrid = entrdetdocid and cartid = entrdetiteid" +
                            " and entries_items.[entrperiod]='" + MyGlobals.dbFAEG.Signaletique.SignPeriode + "' order by entrdate,entrdocnum";

				DataSet dstResCustomers = (DataSet)VariablesGlobales.Globales.dbFAEG.Get_Dataset(sSQL);

				// Report file is chosen by culture, independently of which customer type was
				// queried.
				if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
					rpdEditions.Load(MyGlobals.AppParam.appReportPath + "Report_Result_DebFou_NL.rpt");
				else
					rpdEditions.Load(MyGlobals.AppParam.appReportPath + "Report_Result_DebFou.rpt");

				rpdEditions.SetDataSource(dstResCustomers.Tables[0]);
				rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
				// Titles exist only for 0 (all), 1 and 2; any other paramcpt leaves
				// Formule_Exercice as the loaded report defines it.
				switch (paramcpt)
				{
					case 0:
						if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
							rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Groetboek van de schuldenaars en de leveranciers - Boekjaar " + MyGlobals.dbFAEG.Signaletique.SignPeriode + "'";
						else
							rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grand livre des débiteurs et fournisseurs - Exercice " + MyGlobals.dbFAEG.Signaletique.SignPeriode + "'";
						break;
					case 1:
						if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
							rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Groetboek van de schuldenaars - Boekjaar " + MyGlobals.dbFAEG.Signaletique.SignPeriode + "'";
						else
							rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grand livre des débiteurs - Exercice " + MyGlobals.dbFAEG.Signaletique.SignPeriode + "'";
						break;
					case 2:
						if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
							rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Groetboek van de leveranciers - Boekjaar " + MyGlobals.dbFAEG.Signaletique.SignPeriode + "'";
						else
							rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grand livre des fournisseurs - Exercice " + MyGlobals.dbFAEG.Signaletique.SignPeriode + "'";
						break;
				}

                // Same date and time stamp format as the item ledger.
                rpdEditions.DataDefinition.FormulaFields["FormulePrintDate"].Text = "'" + System.DateTime.Now.ToString(MyGlobals.dbFAEG.Signaletique.DateFormat) + " - " + System.DateTime.Now.ToString("HH:mm:ss") + "'";

				this.crvEditions.ReportSource = rpdEditions;
				this.crvEditions.Refresh();
			}

			catch(Exception except)
			{
				MessageBox.Show(except.Message + "\nImpossible de continuer !");
				return;
			}
		}

		//
		//générer la vue des comptes simplifiée
		private void Editions_Resultats_Comptes_Simplifies(int paramreg)
		{
			string sSQL = "";

			try
			{
                // Region flag 1 selects the detailed total recomputation, and the same flag later
                // picks the grouping column, so the two choices must stay paired.
                if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion == 1)
					VariablesGlobales.Globales.Set_Items_GrandLivreDetail(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
				else
					VariablesGlobales.Globales.Set_Items_GrandLivre(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

				//
				//Prepare the report
				if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
				{
					rpdEditions.Load(MyGlobals.AppParam.appReportPath + "Report_Comptes_Simplified01_NL.rpt");
					// Page_00 and Page_01 are subreport names inside the .rpt; a missing name
					// throws and ends in the catch.
					rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePage"].Text = "'Pagina'";
					rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grootboek over het jaar " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				}
				else
				{
					rpdEditions.Load(MyGlobals.AppParam.appReportPath + "Report_Comptes_Simplified01_FR.rpt");
					rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePage"].Text = "'Page'";
					// The doubled apostrophe in "l''année" keeps it inside the single-quoted
					// formula literal.
					rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grand livre pour l''année " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				}
				// Cover-page fields take diocese, province, locality, parish name and period from
				// the signaletique record, with apostrophes doubled for the same literal rule.
				rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrDioc.Replace("'", "''") + "'";
				rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + "'";
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
				rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";

                // For region 1, cartnum is aliased as cartnumgroup so that each item forms its own
                // group; otherwise the stored cartnumgroup column groups items.
                if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion == 1)
					sSQL = "select cartnum as cartnumgroup,cartnum,cartnamefr,cartnamenl,carttype,cartcla,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,custname," +
						"entrdetbase,entrdetbaseaff,entrdetcomment,entrdate,entrdocnum from entries_items,entries_items_details,items,customers" +
                    " where entrdetiteid = cartid and entrdetdocid = entrid and entrperiod = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' and entrsupid = custid order by carttype,cartcla,entrdocnum";
				else
					sSQL = "select cartnumgroup,cartnum,cartnamefr,cartnamenl,carttype,cartcla,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,custname," +
						"entrdetbase,entrdetbaseaff,entrdetcomment,entrdate,entrdocnum from entries_items,entries_items_details,items,customers" +
                    " where entrdetiteid = cartid and entrdetdocid = entrid and entrperiod = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' and entrsupid = custid order by carttype,cartcla,entrdocnum";

				DataSet dstResCustomers = (DataSet)VariablesGlobales.Globales.dbFAEG.Get_Dataset(sSQL);

				// Only the main report receives the query table here; the subreports get just
				// their formula texts in this method.
				rpdEditions.SetDataSource(dstResCustomers.Tables[0]);

				this.crvEditions.ReportSource = rpdEditions;
				this.crvEditions.Refresh();
			}

			catch(Exception except)
			{
				MessageBox.Show(except.Message + "\nImpossible de continuer !");
				return;
			}
		}

		//
		//générer la vue du tableau de synthèse par poste comptable sans le détail des entrées et sorties
		private void Editions_GrandLivre_Executif(int paramreg)
		{
			string sSQL = "";

			try
			{
				//On doit d'abord recalculer les totaux par article
				VariablesGlobales.Globales.Set_Items_GrandLivreDetail(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
				
				//Prepare the report
				rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Simplified02_FR.rpt");
				// This summary always loads the French report with French labels, whatever the UI
				// culture is.
				rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePage"].Text = "'Page'";
				rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grand livre pour l''année " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

				rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrDioc.Replace("'", "''") + "'";
				rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + "'";
				rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
				rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
				rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";

				// Query matches the region 1 branch of the simplified accounts edition, grouping
				// by cartnum, to fit the detailed totals recomputed just above.
				sSQL = "select cartnum as cartnumgroup,cartnum,cartnamefr,cartnamenl,carttype,cartcla,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,custname," +
					"entrdetbase,entrdetbaseaff,entrdetcomment,entrdate,entrdocnum from entries_items,entries_items_details,items,customers" +
                    " where entrdetiteid = cartid and entrdetdocid = entrid and entrperiod = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' and entrsupid = custid order by carttype,cartcla,entrdocnum";
				
				DataSet dstResCustomers = (DataSet)VariablesGlobales.Globales.dbFAEG.Get_Dataset(sSQL);

				rpdEditions.SetDataSource(dstResCustomers.Tables[0]);

				this.crvEditions.ReportSource = rpdEditions;
				this.crvEditions.Refresh();
			}

			catch(Exception except)
			{
				// Errors are reported in the same way as in the other editions, leaving the viewer
				// without a new report.
				MessageBox.Show(except.Message + "\nImpossible de continuer !");
				return;
			}
		}
	}
}
