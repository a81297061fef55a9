/*
 * Saves and reloads the budget of one fiscal period, entered on this form across a header and five
 * item grids. BudgetsSaisie_Save checks the form with BudgetsSaisie_Valide, then deletes the
 * lowest-id budget header stored for the period and its detail rows, keeping that header's two
 * status flags. It then inserts a new header from the form's totals and text boxes, reads back its
 * id, and flags the matching exercise as having an opened budget. Next it inserts one detail row
 * per grid row, each carrying two modification amounts from BudgetsSaisie_GetModifBudgetaire, and
 * either deletes or relinks the period's modification rows. BudgetsSaisie_LoadDetail does the
 * reverse, refilling each grid from a join of header, detail and item rows filtered by item
 * category 1 to 5. The header insert must come before Get_LastID, and the detail inserts must come
 * after it, since each detail row takes the new header id.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.Windows.Forms;

namespace MILELIN
{
	public partial class frmBudgetsSaisie : System.Windows.Forms.Form
	{
		/// <summary>
		/// Does nothing unless BudgetsSaisie_Valide returns true. paramexercice is embedded,
		/// quote-escaped, in every SQL literal, but is passed unescaped to
		/// BudgetsSaisie_GetModifBudgetaire.
		/// </summary>
		public void BudgetsSaisie_Save(string paramexercice)
		{
			// BudAct and BudM1 receive the type 1 and type 2 modification amounts for the current
			// grid row. They are shared by all five loops and assigned on every row before use.
			double BudAct;
			double BudM1;
			
			if (BudgetsSaisie_Valide() == true)
			{
				// Doubles single quotes so the period can sit inside a SQL string literal, and
				// turns null into an empty string; for example "2024" stays "2024" and "a'b"
				// becomes "a''b".
				string exerciceSql = (paramexercice ?? string.Empty).Replace("'", "''");
				
				// On regarde la valeur actuelle du budget
				// pour voir si les propriétés de statut modif etc... doivent être sauvegardées
				bool DefStatut;
				// Both flags default to true and keep that value when no header exists yet for the
				// period, so a first save stores true, true.
				bool ModifStatut;
				DefStatut = true;
				ModifStatut = true;
				// BudId first holds the id of the existing header, used for the deletes, and is
				// later overwritten with the id of the newly inserted header.
				Int64 BudId;
				BudId = 0;
				
				DataSet MyDS1;
				// Rows are ordered by budgid, and only the first row is used, so the lowest id
				// wins when several headers share the period.
				MyDS1 = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgid from budgets_items where budgperiode = '" + exerciceSql + "' order by budgid");

				// With no existing header, nothing is deleted and the default flags stand.
				if (MyDS1.Tables[0].Rows.Count > 0)
				{
					BudId = Convert.ToInt64(MyDS1.Tables[0].Rows[0]["budgid"].ToString());
					
					// Each flag is read with its own scalar query on the chosen header id and
					// converted with Convert.ToBoolean before the delete removes that row.
					DefStatut = Convert.ToBoolean(VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select budgstatutdef from budgets_items where budgid = " + BudId));
					ModifStatut = Convert.ToBoolean(VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select budgstatutmod from budgets_items where budgid = " + BudId));
					
					// MyDS1 is disposed only on this branch, once the id and flags have been read.
					MyDS1.Dispose();
					
					// Detail rows are removed before their header, and only those linked to this
					// one header id.
					VariablesGlobales.Globales.dbFAEG.Save_DataSet("delete * from budgets_items_details where budgdetbudid = " + BudId);
					VariablesGlobales.Globales.dbFAEG.Save_DataSet("delete * from budgets_items where budgid = " + BudId);
				}
				
				// Les variables doivent obligatoirement comporter une valeur dans les queries SQL
				// Si le texte est vide : envoie 0
				if (txtBudget_Sld01.TextLength == 0)
					txtBudget_Sld01.Text = "0.00";
				if (txtBudget_Sld02.TextLength == 0)
					txtBudget_Sld02.Text = "0.00";
				if (txtBudget_Sld03.TextLength == 0)
					txtBudget_Sld03.Text = "0.00";
				if (txtBudget_Art20.TextLength == 0)
					txtBudget_Art20.Text = "0.00";
				if (txtBudget_Art52.TextLength == 0)
					txtBudget_Art52.Text = "0.00";

				// ******************************
				// Save entête
				double MyBudgetRecettes;
				MyBudgetRecettes = Convert.ToDouble(lblTotRecettes.Text);
				
				string Query01;
				// Sixteen columns match sixteen values in order. Sld01, Sld02 and Sld03 go to
				// budgsubspen, budgsubsant and budgreliq. The combo box SelectedIndex goes into
				// budgstatut, which is -1 when nothing is selected. The booleans are concatenated
				// as text, True or False, and DateTime.Now and the doubles take their text from
				// the current culture. The four justification texts are quote-escaped.
				Query01 = "insert into budgets_items (budgdatecrea,budgstatut,budgstatutdef,budgstatutmod," +
					      "budgperiode,budgtotrec,budgtotdep,budgjust01,budgjust02,budgjust03,budgjust04,budgsubspen,budgsubsant,budgreliq,budgart20,budgart52) " +
					      "values(" + "'" + DateTime.Now +"'" + "," +
					      cmbBudgets_Statut.SelectedIndex + "," +
					      DefStatut + "," +
					      ModifStatut + "," +
					      "'" + exerciceSql + "'" + "," +
					      Convert.ToDouble(lblTotRecettes.Text) + "," +
					      Convert.ToDouble(lblTotDepenses.Text) + "," +
					      "'" + txtBudget_Just01.Text.Replace("'","''") + "'" + "," +
					      "'" + txtBudget_Just02.Text.Replace("'","''") + "'" + "," +
					      "'" + txtBudget_Just03.Text.Replace("'","''") + "'" + "," +
					      "'" + txtBudget_Just04.Text.Replace("'","''") + "'" + "," +
					      Convert.ToDouble(txtBudget_Sld01.Text) + "," +
					      Convert.ToDouble(txtBudget_Sld02.Text) + "," +
					      Convert.ToDouble(txtBudget_Sld03.Text) + "," +
					      Convert.ToDouble(txtBudget_Art20.Text) + "," +
					      Convert.ToDouble(txtBudget_Art52.Text) + ")";

				// The header is written first because the detail rows below need its generated id.
				VariablesGlobales.Globales.dbFAEG.Save_DataSet(Query01);
				
				string QueryExer;
				// Every detail insert and the modification update below use the value Get_LastID
				// returns for budgets_items.budgid, so this must run right after the header
				// insert.
				BudId = VariablesGlobales.Globales.dbFAEG.Get_LastID("budgets_items","budgid");
				
				// Matches the exercise whose start date, formatted as a four-digit year, equals
				// the period string. For example, period "2024" flags the exercise starting in
				// 2024, so the period is expected to be a year.
				QueryExer = "update exercices set exeropenedbud = 1 where format(exerstart,'yyyy') = '" + exerciceSql +"'";
				VariablesGlobales.Globales.dbFAEG.Save_DataSet(QueryExer);

				// *************************************
				// Rec Ordinaires budget principal
				for (int i = 0; i < dtgBudgets_ReOrd.Rows.Count; i++)
				{ 
					// Ventilation des budgets modifiés
					BudAct = BudgetsSaisie_GetModifBudgetaire(Convert.ToInt64(dtgBudgets_ReOrd.Rows[i].Cells["budroiteid"].Value), paramexercice, 1);
					// The same item id is queried twice, with type 1 and type 2. The results go
					// into budgdetmod01 and budgdetmod02.
					BudM1 = BudgetsSaisie_GetModifBudgetaire(Convert.ToInt64(dtgBudgets_ReOrd.Rows[i].Cells["budroiteid"].Value), paramexercice, 2);
					
					Query01 = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1," +
						"budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) values(" + 
						BudId + "," +
						dtgBudgets_ReOrd.Rows[i].Cells["budroiteid"].Value + "," +
						"'" + exerciceSql + "'" + "," +
						Convert.ToDouble(dtgBudgets_ReOrd.Rows[i].Cells["budrobudact"].Value) + "," +
						Convert.ToDouble(dtgBudgets_ReOrd.Rows[i].Cells["budrocptact"].Value) + "," +
						Convert.ToDouble(dtgBudgets_ReOrd.Rows[i].Cells["budrobudm1"].Value) + "," +
						Convert.ToDouble(dtgBudgets_ReOrd.Rows[i].Cells["budrocptm1"].Value) + "," +
						Convert.ToDouble(dtgBudgets_ReOrd.Rows[i].Cells["budrobudm2"].Value) + "," +
						Convert.ToDouble(dtgBudgets_ReOrd.Rows[i].Cells["budrocptm2"].Value) + "," +
						BudAct + "," +
						BudM1 + ")";
					// One insert per grid row, so a grid with n rows issues n inserts, plus 2n
					// modification lookups.
					VariablesGlobales.Globales.dbFAEG.Save_DataSet(Query01);
				}

				// *************************************
				// Rec extraordinaires budget principal
				BudAct = 0;
				BudM1 = 0;
				// Second grid, with columns prefixed budre. It is loaded from items of category 2
				// and saved the same way under the same header id.
				for (int i = 0; i < dtgBudgets_ReExt.Rows.Count; i++)
				{ 
					// Ventilation des budgets modifiés
					BudAct = BudgetsSaisie_GetModifBudgetaire(Convert.ToInt64(dtgBudgets_ReExt.Rows[i].Cells["budreiteid"].Value), paramexercice, 1);
					// Type 1 and type 2 modification amounts for this row's item, as in the first
					// grid.
					BudM1 = BudgetsSaisie_GetModifBudgetaire(Convert.ToInt64(dtgBudgets_ReExt.Rows[i].Cells["budreiteid"].Value), paramexercice, 2);
					
					Query01 = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1," +
						"budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) values(" +
						BudId + "," +
						dtgBudgets_ReExt.Rows[i].Cells["budreiteid"].Value + "," +
						"'" + exerciceSql + "'" + "," +
						Convert.ToDouble(dtgBudgets_ReExt.Rows[i].Cells["budrebudact"].Value) + "," +
						Convert.ToDouble(dtgBudgets_ReExt.Rows[i].Cells["budrecptact"].Value) + "," +
						Convert.ToDouble(dtgBudgets_ReExt.Rows[i].Cells["budrebudm1"].Value) + "," +
						Convert.ToDouble(dtgBudgets_ReExt.Rows[i].Cells["budrecptm1"].Value) + "," +
						Convert.ToDouble(dtgBudgets_ReExt.Rows[i].Cells["budrebudm2"].Value) + "," +
						Convert.ToDouble(dtgBudgets_ReExt.Rows[i].Cells["budrecptm2"].Value) + "," +
						BudAct + "," +
						BudM1 + ")";
					// Each row is written as soon as its query is built.
					VariablesGlobales.Globales.dbFAEG.Save_DataSet(Query01);
				}
				
				// *************************************
				// Dep Ordinaires dirigeants budget principal
				BudAct = 0;
				BudM1 = 0;
				// Third grid, with columns prefixed buddo1, for category 3 items.
				for (int i = 0; i < dtgBudgets_DeOrd1.Rows.Count; i++)
				{ 
					// Ventilation des budgets modifiés
					BudAct = BudgetsSaisie_GetModifBudgetaire(Convert.ToInt64(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1iteid"].Value), paramexercice, 1);
					// The same two-type lookup per row.
					BudM1 = BudgetsSaisie_GetModifBudgetaire(Convert.ToInt64(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1iteid"].Value), paramexercice, 2);
					
					Query01 = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1," +
						"budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) values(" +
						BudId + "," +
						dtgBudgets_DeOrd1.Rows[i].Cells["buddo1iteid"].Value + "," +
						"'" + exerciceSql + "'" + "," +
						Convert.ToDouble(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budact"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptact"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm1"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm1"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm2"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm2"].Value) + "," +
						BudAct + "," +
						BudM1 + ")";
					// Inserted under the new BudId, like the other grids.
					VariablesGlobales.Globales.dbFAEG.Save_DataSet(Query01);
				}
				
				// *************************************
				// Dep Ordinaires agents budget principal
				BudAct = 0;
				BudM1 = 0;
				// Fourth grid, with columns prefixed buddo2, for category 4 items.
				for (int i = 0; i < dtgBudgets_DeOrd2.Rows.Count; i++)
				{ 
					// Ventilation des budgets modifiés
					BudAct = BudgetsSaisie_GetModifBudgetaire(Convert.ToInt64(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2iteid"].Value), paramexercice, 1);
					// The same two-type lookup per row.
					BudM1 = BudgetsSaisie_GetModifBudgetaire(Convert.ToInt64(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2iteid"].Value), paramexercice, 2);
					
					Query01 = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1," +
						"budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) values(" +
						BudId + "," +
						dtgBudgets_DeOrd2.Rows[i].Cells["buddo2iteid"].Value + "," +
						"'" + exerciceSql + "'" + "," +
						Convert.ToDouble(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budact"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptact"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm1"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm1"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm2"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm2"].Value) + "," +
						BudAct + "," +
						BudM1 + ")";
					// Inserted under the new BudId.
					VariablesGlobales.Globales.dbFAEG.Save_DataSet(Query01);
				}
				
				// *************************************
				// Dep extraordinaires dirigeants budget principal
				BudAct = 0;
				BudM1 = 0;
				// Fifth grid, with columns prefixed budde, for category 5 items.
				for (int i = 0; i < dtgBudgets_DeExt.Rows.Count; i++)
				{ 
					// Ventilation des budgets modifiés
					BudAct = BudgetsSaisie_GetModifBudgetaire(Convert.ToInt64(dtgBudgets_DeExt.Rows[i].Cells["buddeiteid"].Value), paramexercice, 1);
					// The same two-type lookup per row.
					BudM1 = BudgetsSaisie_GetModifBudgetaire(Convert.ToInt64(dtgBudgets_DeExt.Rows[i].Cells["buddeiteid"].Value), paramexercice, 2);

					Query01 = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1," +
						"budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) values(" +
						BudId + "," +
						dtgBudgets_DeExt.Rows[i].Cells["buddeiteid"].Value + "," +
						"'" + exerciceSql + "'" + "," +
						Convert.ToDouble(dtgBudgets_DeExt.Rows[i].Cells["buddebudact"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeExt.Rows[i].Cells["buddecptact"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeExt.Rows[i].Cells["buddebudm1"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeExt.Rows[i].Cells["buddecptm1"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeExt.Rows[i].Cells["buddebudm2"].Value) + "," +
						Convert.ToDouble(dtgBudgets_DeExt.Rows[i].Cells["buddecptm2"].Value) + "," +
						BudAct + "," +
						BudM1 + ")";
					// Last detail insert; all five grids are now stored under one header.
					VariablesGlobales.Globales.dbFAEG.Save_DataSet(Query01);
				}

				// When the ModifRaz field is true, every modification row for the period is
				// deleted. Otherwise they are repointed to the new header, because the header id
				// they held was deleted above.
				if(ModifRaz == true)
				{
					VariablesGlobales.Globales.dbFAEG.Save_DataSet("delete * from budgets_items_modif where budgmodperiode = '" + exerciceSql + "'");
				}
				else
				{
					// The update covers every modification row of the period, whatever header id
					// it held before.
					Query01 = "update budgets_items_modif set budgmodbudid = " + BudId + " where budgmodperiode = '" + exerciceSql + "'";
					VariablesGlobales.Globales.dbFAEG.Save_DataSet(Query01);
				}
				
				// Clears the modified flag and refreshes the toolbar once all writes are done.
				BudModif = false;
				BudgetsSaisie_MaintToolbar(false);
				// Receives the global Signaletique.SignPeriode, not paramexercice, so it can act
				// on a different period than the one just saved.
				BudgetsSaisie_MaintainBudM1OnSave(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
			}
		}
		
		/// <summary>
		/// Rebuilds the five grids for one period. Each returned row runs
		/// Convert.ToInt32(paramExercice), so the period must be an integer string whenever any
		/// rows come back; with no rows the conversion never runs.
		/// </summary>
		public void BudgetsSaisie_LoadDetail(string paramExercice)
		{
			int i;
			// Same quote escaping as in BudgetsSaisie_Save; null becomes an empty string.
			string exerciceSql = (paramExercice ?? string.Empty).Replace("'", "''");
			
			// ***********************************
			// Rec Ordinaires
			lblBudgetRO_BU01.Text = "0.00";
			// Summary labels for this section are reset to "0.00" before the grid is refilled.
			lblBudgetRO_BU02.Text = "0.00";
			lblBudgetRO_CP00.Text = "0.00";
			lblBudgetRO_CP01.Text = "0.00";
			lblBudgetRO_CP02.Text = "0.00";
			
			// Clearing first keeps a reload from appending duplicate rows.
			dtgBudgets_ReOrd.Rows.Clear();

			DataSet MyDS1;
			// The join joins detail to header by budgid and to item by cartid. cartcha = 1 picks
			// the first grid's items, and categories 1 to 5 map to the five grids in the same
			// order as the save loops. If several headers share the period, rows from each of them
			// appear.
			MyDS1 = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items,budgets_items_details,items where budgid = budgdetbudid and budgdetiteid = cartid and cartcha = 1" +
			                                                      " and budgperiode = '" + exerciceSql + "' order by cartnum");
			foreach(DataRow theRow in MyDS1.Tables[0].Rows)
			{
				// Rows.Add returns the index of the new row, which is used for every cell
				// assignment that follows.
				i = dtgBudgets_ReOrd.Rows.Add();
				dtgBudgets_ReOrd.Rows[i].Cells["budroiteid"].Value = theRow["cartid"].ToString();
				dtgBudgets_ReOrd.Rows[i].Cells["budroitenum"].Value = theRow["cartnum"].ToString();
				// ToUpper makes the check case-insensitive, so "nl" or "NL" shows the Dutch budget
				// name; any other language shows the French one.
				if(VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) // STR_NL
					dtgBudgets_ReOrd.Rows[i].Cells["budroitename"].Value = theRow["cartnamebudnl"].ToString();
				else
					dtgBudgets_ReOrd.Rows[i].Cells["budroitename"].Value = theRow["cartnamebudfr"].ToString();
				
				// The stored amount is parsed and formatted with the global AmountFormat. This
				// formatted string is what BudgetsSaisie_Save later parses back.
				dtgBudgets_ReOrd.Rows[i].Cells["budrobudact"].Value = Convert.ToDouble(theRow["budgdetbudact"].ToString().ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				// The current-year account amount is not read from the stored budgdetcptact.
				// BudgetsSaisie_GetCompte recomputes it from the item id and the integer year, so
				// it is refreshed on every load and stored again on save.
				dtgBudgets_ReOrd.Rows[i].Cells["budrocptact"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(theRow["cartid"].ToString()),Convert.ToInt32(paramExercice)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				// Prior-year budget and account amounts and the M2 pair come straight from the
				// detail row, formatted like the current budget.
				dtgBudgets_ReOrd.Rows[i].Cells["budrobudm1"].Value = Convert.ToDouble(theRow["budgdetbudm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_ReOrd.Rows[i].Cells["budrocptm1"].Value = Convert.ToDouble(theRow["budgdetcptm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_ReOrd.Rows[i].Cells["budrobudm2"].Value = Convert.ToDouble(theRow["budgdetbudm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_ReOrd.Rows[i].Cells["budrocptm2"].Value = Convert.ToDouble(theRow["budgdetcptm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
			}

			// ***********************************
			// Rec Extraordinaires
			lblBudgetRE_BU01.Text = "0.00";
			lblBudgetRE_BU01.Text = "0.00";
			lblBudgetRE_BU01.Text = "0.00";
			lblBudgetRE_BU01.Text = "0.00";
			lblBudgetRE_BU01.Text = "0.00";

			// Second grid, refilled the same way from category 2 items.
			dtgBudgets_ReExt.Rows.Clear();

			// cartcha = 2 selects the items shown in the second grid.
			MyDS1 = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items,budgets_items_details,items where budgid = budgdetbudid and budgdetiteid = cartid and cartcha = 2" +
			                                                      " and budgperiode = '" + exerciceSql + "' order by cartnum");
			foreach(DataRow theRow in MyDS1.Tables[0].Rows)
			{
				i = dtgBudgets_ReExt.Rows.Add();
				dtgBudgets_ReExt.Rows[i].Cells["budreiteid"].Value = theRow["cartid"].ToString();
				dtgBudgets_ReExt.Rows[i].Cells["budreitenum"].Value = theRow["cartnum"].ToString();
				if(VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) // STR_NL
					dtgBudgets_ReExt.Rows[i].Cells["budreitename"].Value = theRow["cartnamebudnl"].ToString();
				else
					dtgBudgets_ReExt.Rows[i].Cells["budreitename"].Value = theRow["cartnamebudfr"].ToString();
				
				dtgBudgets_ReExt.Rows[i].Cells["budrebudact"].Value = Convert.ToDouble(theRow["budgdetbudact"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				// Recomputed through BudgetsSaisie_GetCompte, as in the first grid.
				dtgBudgets_ReExt.Rows[i].Cells["budrecptact"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(theRow["cartid"].ToString()),Convert.ToInt32(paramExercice)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_ReExt.Rows[i].Cells["budrebudm1"].Value = Convert.ToDouble(theRow["budgdetbudm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_ReExt.Rows[i].Cells["budrecptm1"].Value = Convert.ToDouble(theRow["budgdetcptm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_ReExt.Rows[i].Cells["budrebudm2"].Value = Convert.ToDouble(theRow["budgdetbudm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_ReExt.Rows[i].Cells["budrecptm2"].Value = Convert.ToDouble(theRow["budgdetcptm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
			}


			// ***********************************
			// Dep Ordinaires dirigeants
			lblBudgetDO1_BU01.Text = "0.00";

			lblBudgetDO1_BU01.Text = "0.00";

			lblBudgetDO1_BU01.Text = "0.00";

			lblBudgetDO1_BU01.Text = "0.00";

			lblBudgetDO1_BU01.Text = "0.00";

			// Third grid, refilled from category 3 items.
			dtgBudgets_DeOrd1.Rows.Clear();

			// cartcha = 3 selects the items shown in the third grid.
			MyDS1 = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items,budgets_items_details,items where budgid = budgdetbudid and budgdetiteid = cartid and cartcha = 3" +
			                                                      " and budgperiode = '" + exerciceSql + "' order by cartnum");
			foreach(DataRow theRow in MyDS1.Tables[0].Rows)
			{
				i = dtgBudgets_DeOrd1.Rows.Add();
				dtgBudgets_DeOrd1.Rows[i].Cells["buddo1iteid"].Value = theRow["cartid"].ToString();
				dtgBudgets_DeOrd1.Rows[i].Cells["buddo1itenum"].Value = theRow["cartnum"].ToString();
				if(VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) // STR_NL
					dtgBudgets_DeOrd1.Rows[i].Cells["buddo1itename"].Value = theRow["cartnamebudnl"].ToString();
				else
					dtgBudgets_DeOrd1.Rows[i].Cells["buddo1itename"].Value = theRow["cartnamebudfr"].ToString();
				
				dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budact"].Value = Convert.ToDouble(theRow["budgdetbudact"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				// Recomputed through BudgetsSaisie_GetCompte, as in the other grids.
				dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptact"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(theRow["cartid"].ToString()),Convert.ToInt32(paramExercice)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm1"].Value = Convert.ToDouble(theRow["budgdetbudm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm1"].Value = Convert.ToDouble(theRow["budgdetcptm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm2"].Value = Convert.ToDouble(theRow["budgdetbudm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm2"].Value = Convert.ToDouble(theRow["budgdetcptm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
			}
			
			// ***********************************
			// Dep Ordinaires agents
			lblBudgetDO2_BU01.Text = "0.00";

			lblBudgetDO2_BU01.Text = "0.00";

			lblBudgetDO2_BU01.Text = "0.00";

			lblBudgetDO2_BU01.Text = "0.00";

			lblBudgetDO2_BU01.Text = "0.00";

			// Fourth grid, refilled from category 4 items.
			dtgBudgets_DeOrd2.Rows.Clear();

			// cartcha = 4 selects the items shown in the fourth grid.
			MyDS1 = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items,budgets_items_details,items where budgid = budgdetbudid and budgdetiteid = cartid and cartcha = 4" +
			                                                      " and budgperiode = '" + exerciceSql + "' order by cartnum");
			foreach(DataRow theRow in MyDS1.Tables[0].Rows)
			{
				i = dtgBudgets_DeOrd2.Rows.Add();
				dtgBudgets_DeOrd2.Rows[i].Cells["buddo2iteid"].Value = theRow["cartid"].ToString();
				dtgBudgets_DeOrd2.Rows[i].Cells["buddo2itenum"].Value = theRow["cartnum"].ToString();
				if(VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) // STR_NL
					dtgBudgets_DeOrd2.Rows[i].Cells["buddo2itename"].Value = theRow["cartnamebudnl"].ToString();
				else
					dtgBudgets_DeOrd2.Rows[i].Cells["buddo2itename"].Value = theRow["cartnamebudfr"].ToString();
				
				dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budact"].Value = Convert.ToDouble(theRow["budgdetbudact"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				// Recomputed through BudgetsSaisie_GetCompte, as in the other grids.
				dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptact"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(theRow["cartid"].ToString()),Convert.ToInt32(paramExercice)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm1"].Value = Convert.ToDouble(theRow["budgdetbudm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm1"].Value = Convert.ToDouble(theRow["budgdetcptm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm2"].Value = Convert.ToDouble(theRow["budgdetbudm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm2"].Value = Convert.ToDouble(theRow["budgdetcptm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
			}

			// ***********************************
			// Dep Extraordinaires
			lblBudgetDE_BU01.Text = "0.00";

			lblBudgetDE_BU01.Text = "0.00";

			lblBudgetDE_BU01.Text = "0.00";

			lblBudgetDE_BU01.Text = "0.00";

			lblBudgetDE_BU01.Text = "0.00";

			// Fifth grid, refilled from category 5 items.
			dtgBudgets_DeExt.Rows.Clear();

			// cartcha = 5 selects the items shown in the fifth grid.
			MyDS1 = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items,budgets_items_details,items where budgid = budgdetbudid and budgdetiteid = cartid and cartcha = 5" +
			                                                      " and budgperiode = '" + exerciceSql + "' order by cartnum");
			foreach(DataRow theRow in MyDS1.Tables[0].Rows)
			{
				i = dtgBudgets_DeExt.Rows.Add();
				dtgBudgets_DeExt.Rows[i].Cells["buddeiteid"].Value = theRow["cartid"].ToString();
				dtgBudgets_DeExt.Rows[i].Cells["buddeitenum"].Value = theRow["cartnum"].ToString();
				if(VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) // STR_NL
					dtgBudgets_DeExt.Rows[i].Cells["buddeitename"].Value = theRow["cartnamebudnl"].ToString();
				else
					dtgBudgets_DeExt.Rows[i].Cells["buddeitename"].Value = theRow["cartnamebudfr"].ToString();
				
				dtgBudgets_DeExt.Rows[i].Cells["buddebudact"].Value = Convert.ToDouble(theRow["budgdetbudact"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				// Recomputed through BudgetsSaisie_GetCompte, as in the other grids.
				dtgBudgets_DeExt.Rows[i].Cells["buddecptact"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(theRow["cartid"].ToString()),Convert.ToInt32(paramExercice)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				// The remaining four amounts are copied from the stored detail row and formatted
				// with AmountFormat, ready to be parsed back on the next save.
				dtgBudgets_DeExt.Rows[i].Cells["buddebudm1"].Value = Convert.ToDouble(theRow["budgdetbudm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeExt.Rows[i].Cells["buddecptm1"].Value = Convert.ToDouble(theRow["budgdetcptm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeExt.Rows[i].Cells["buddebudm2"].Value = Convert.ToDouble(theRow["budgdetbudm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeExt.Rows[i].Cells["buddecptm2"].Value = Convert.ToDouble(theRow["budgdetcptm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
			}
		}
	}
}
