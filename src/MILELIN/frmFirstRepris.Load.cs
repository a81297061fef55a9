/*
 * Fills the opening-balance takeover form: it works out four year labels from the first open
 * exercise, then loads five grids of items with their amounts for two account years and two budget
 * years. The years are computed first and stored in Param, and every caption, year label and
 * column header below reads them. Each of the five blocks repeats one pattern for a different
 * cartcha value from 1 to 5: reset the entry boxes and total labels, clear the grid, set the
 * headers, then add one row per joined items/tempo_reprises record. The totals and toolbar are
 * updated only after all five grids are filled, and BudInit is set last.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.XPath;

using VariablesGlobales;

namespace MILELIN
{
	public partial class frmFirstRepris : System.Windows.Forms.Form
	{
		#region Methodes internes
		/// <summary>
		/// Does all its work on form controls and Param, and returns nothing; an exception from any
		/// query or conversion stops it before FirstRepris_Total runs and before BudInit is set.
		/// </summary>
		private void FirstRepris_Load()
		{
			// Reads exerstart from exercices rows not marked 99, ordered by exerid, and keeps only
			// its four-digit year as a string; if that start falls in year Y, BudM1 becomes "Y".
			Param.BudM1 = Convert.ToDateTime(Globales.dbFAEG.Get_DatasetScalar("select exerstart from exercices where exeropened <> 99 order by exerid")).ToString("yyyy");
			// The budget year before BudM1, so for BudM1 = Y this gives Y-1.
			Param.BudM2 = (Convert.ToInt32(Param.BudM1) - 1).ToString();
			
			// on suppose qu'on execute apres l'ouverture du nouvel exercice
			Param.CptM1 = (Convert.ToInt32(Param.BudM1) - 1).ToString();
			// Both account years sit one year behind the budget years: with BudM1 = Y, CptM1 = Y-1
			// (the same value as BudM2) and CptM2 = Y-2.
			Param.CptM2 = (Convert.ToInt32(Param.BudM1) - 2).ToString();
			
			// Each caption shares one translation key for both years and differs only by the year
			// appended; the third argument is the French text used by Get_Translation as its
			// default.
			grbTotCompteM2.Text = Globales.Get_Translation(RM, "msgLab012", "Totaux à porter aux comptes") + " " + Param.CptM2;
			grbTotCompteM1.Text = Globales.Get_Translation(RM, "msgLab012", "Totaux à porter aux comptes") + " " + Param.CptM1;
			grbTotBudgetM2.Text = Globales.Get_Translation(RM, "msgLab013", "Totaux à porter aux budgets") + " " + Param.BudM2;
			grbTotBudgetM1.Text = Globales.Get_Translation(RM, "msgLab013", "Totaux à porter aux budgets") + " " + Param.BudM1;
			
			// The four entry boxes of the cartcha 1 block start at 0.00 and disabled, whatever
			// they held before.
			txtROCptM1.Text = "0.00";
			txtROCptM2.Text = "0.00";
			txtROBudM1.Text = "0.00";
			txtROBudM2.Text = "0.00";
			txtROCptM1.Enabled = false;
			txtROCptM2.Enabled = false;
			txtROBudM1.Enabled = false;
			txtROBudM2.Enabled = false;
			
			// Clears the block's four total labels so that no figure from an earlier load stays on
			// screen.
			lblTot_ReOrd_CptM1.Text = "0.00";
			lblTot_ReOrd_CptM2.Text = "0.00";
			lblTot_ReOrd_BudM1.Text = "0.00";
			lblTot_ReOrd_BudM2.Text = "0.00";
			
			// Emptying the grid first keeps a second call from appending the same items again.
			dtg_ReOrd.Rows.Clear();
			
			// One index variable is reused by all five blocks; each block resets it before its
			// loop.
			Int32		idx = 0;
			
			lblROCptM1.Text = Param.CptM1;
			lblROCptM2.Text = Param.CptM2;
			lblROBudM1.Text = Param.BudM1;
			lblROBudM2.Text = Param.BudM2;
			
			// Headers are built like the group box captions: the translated word plus the year, so
			// the Compte columns show Y-2 and Y-1 and the Budget columns Y-1 and Y.
			dtg_ReOrd.Columns["ROCPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM2;
			dtg_ReOrd.Columns["ROCPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM1;
			dtg_ReOrd.Columns["ROBUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM2;
			dtg_ReOrd.Columns["ROBUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM1;

			DataSet		dts;
            
			// Joins items to tempo_reprises on repriteid = cartid and keeps only cartcha 1 items
			// that are not deleted and have cartdiavis set; ordering by cartnum puts grid rows in
			// item-number order, and an item with several tempo_reprises rows appears once per
			// row.
			dts = Globales.dbFAEG.Get_Dataset("select * from items,tempo_reprises where repriteid = cartid and cartcha = 1 and cartdeleted = false and cartdiavis = true order by cartnum");

			foreach (DataRow row in dts.Tables[0].Rows)
			{
				// Rows.Add returns the index of the new row, which addresses all its cells below.
				idx = dtg_ReOrd.Rows.Add();
				dtg_ReOrd.Rows[idx].Cells["roiteid"].Value = row["cartid"].ToString();
				dtg_ReOrd.Rows[idx].Cells["roitenum"].Value = row["cartnum"].ToString();
				
				// The Dutch budget name is shown when the current language is NL in any letter
				// case; every other language gets the French name.
				if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
					dtg_ReOrd.Rows[idx].Cells["roitename"].Value = row["cartnamebudnl"].ToString();
				else
					dtg_ReOrd.Rows[idx].Cells["roitename"].Value = row["cartnamebudfr"].ToString();
				
				dtg_ReOrd.Rows[idx].Cells["rocptm1"].Value = Convert.ToDouble(row["reprcptm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_ReOrd.Rows[idx].Cells["rocptm2"].Value = Convert.ToDouble(row["reprcptm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_ReOrd.Rows[idx].Cells["robudm1"].Value = Convert.ToDouble(row["reprbudm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_ReOrd.Rows[idx].Cells["robudm2"].Value = Convert.ToDouble(row["reprbudm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}
			
			// Second block, same steps as the first, for the cartcha 2 items shown in dtg_ReExt.
			txtRECptM1.Text = "0.00";
			txtRECptM2.Text = "0.00";
			txtREBudM1.Text = "0.00";
			txtREBudM2.Text = "0.00";
			txtRECptM1.Enabled = false;
			txtRECptM2.Enabled = false;
			txtREBudM1.Enabled = false;
			txtREBudM2.Enabled = false;
			
			lblTot_ReExt_CptM1.Text = "0.00";
			lblTot_ReExt_CptM2.Text = "0.00";
			lblTot_ReExt_BudM1.Text = "0.00";
			lblTot_ReExt_BudM2.Text = "0.00";
			
			dtg_ReExt.Rows.Clear();
			
			// Reset for form only: the value is overwritten by Rows.Add before its first use.
			idx = 0;
			
			lblRECptM1.Text = Param.CptM1;
			lblRECptM2.Text = Param.CptM2;
			lblREBudM1.Text = Param.BudM1;
			lblREBudM2.Text = Param.BudM2;
			
			dtg_ReExt.Columns["RECPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM2;
			dtg_ReExt.Columns["RECPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM1;
			dtg_ReExt.Columns["REBUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM2;
			dtg_ReExt.Columns["REBUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM1;

			// Same join and filters as the first block, restricted to cartcha 2.
			dts = Globales.dbFAEG.Get_Dataset("select * from items,tempo_reprises where repriteid = cartid and cartcha = 2 and cartdeleted = false and cartdiavis = true order by cartnum");

			foreach (DataRow row in dts.Tables[0].Rows)
			{
				idx = dtg_ReExt.Rows.Add();
				dtg_ReExt.Rows[idx].Cells["reiteid"].Value = row["cartid"].ToString();
				dtg_ReExt.Rows[idx].Cells["reitenum"].Value = row["cartnum"].ToString();
				
				if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
					dtg_ReExt.Rows[idx].Cells["reitename"].Value = row["cartnamebudnl"].ToString();
				else
					dtg_ReExt.Rows[idx].Cells["reitename"].Value = row["cartnamebudfr"].ToString();
				
				// Same string-to-double-to-AmountFormat conversion as the first block, with the
				// same failure on a null amount.
				dtg_ReExt.Rows[idx].Cells["recptm1"].Value = Convert.ToDouble(row["reprcptm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_ReExt.Rows[idx].Cells["recptm2"].Value = Convert.ToDouble(row["reprcptm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_ReExt.Rows[idx].Cells["rebudm1"].Value = Convert.ToDouble(row["reprbudm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_ReExt.Rows[idx].Cells["rebudm2"].Value = Convert.ToDouble(row["reprbudm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}
						
			// Third block, same steps, for the cartcha 3 items shown in dtg_DeOrd1.
			txtDO1CptM1.Text = "0.00";
			txtDO1CptM2.Text = "0.00";
			txtDO1BudM1.Text = "0.00";
			txtDO1BudM2.Text = "0.00";
			txtDO1CptM1.Enabled = false;
			txtDO1CptM2.Enabled = false;
			txtDO1BudM1.Enabled = false;
			txtDO1BudM2.Enabled = false;
			
			lblTot_DeOrd1_CptM1.Text = "0.00";
			lblTot_DeOrd1_CptM2.Text = "0.00";
			lblTot_DeOrd1_BudM1.Text = "0.00";
			lblTot_DeOrd1_BudM2.Text = "0.00";
			
			dtg_DeOrd1.Rows.Clear();
			
			idx = 0;
			
			lblDO1CptM1.Text = Param.CptM1;
			lblDO1CptM2.Text = Param.CptM2;
			lblDO1BudM1.Text = Param.BudM1;
			lblDO1BudM2.Text = Param.BudM2;
			
			dtg_DeOrd1.Columns["DO1CPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM2;
			dtg_DeOrd1.Columns["DO1CPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM1;
			dtg_DeOrd1.Columns["DO1BUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM2;
			dtg_DeOrd1.Columns["DO1BUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM1;

			// Same join and filters, restricted to cartcha 3.
			dts = Globales.dbFAEG.Get_Dataset("select * from items,tempo_reprises where repriteid = cartid and cartcha = 3 and cartdeleted = false and cartdiavis = true order by cartnum");

			foreach (DataRow row in dts.Tables[0].Rows)
			{
				idx = dtg_DeOrd1.Rows.Add();
				dtg_DeOrd1.Rows[idx].Cells["do1iteid"].Value = row["cartid"].ToString();
				dtg_DeOrd1.Rows[idx].Cells["do1itenum"].Value = row["cartnum"].ToString();
				
				if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
					dtg_DeOrd1.Rows[idx].Cells["do1itename"].Value = row["cartnamebudnl"].ToString();
				else
					dtg_DeOrd1.Rows[idx].Cells["do1itename"].Value = row["cartnamebudfr"].ToString();
				
				dtg_DeOrd1.Rows[idx].Cells["do1cptm1"].Value = Convert.ToDouble(row["reprcptm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_DeOrd1.Rows[idx].Cells["do1cptm2"].Value = Convert.ToDouble(row["reprcptm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_DeOrd1.Rows[idx].Cells["do1budm1"].Value = Convert.ToDouble(row["reprbudm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_DeOrd1.Rows[idx].Cells["do1budm2"].Value = Convert.ToDouble(row["reprbudm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}

			// Fourth block, same steps, for the cartcha 4 items shown in dtg_DeOrd2.
			txtDO2CptM1.Text = "0.00";
			txtDO2CptM2.Text = "0.00";
			txtDO2BudM1.Text = "0.00";
			txtDO2BudM2.Text = "0.00";
			txtDO2CptM1.Enabled = false;
			txtDO2CptM2.Enabled = false;
			txtDO2BudM1.Enabled = false;
			txtDO2BudM2.Enabled = false;
			
			lblTot_DeOrd2_CptM1.Text = "0.00";
			lblTot_DeOrd2_CptM2.Text = "0.00";
			lblTot_DeOrd2_BudM1.Text = "0.00";
			lblTot_DeOrd2_BudM2.Text = "0.00";
			
			dtg_DeOrd2.Rows.Clear();
			
			idx = 0;
			
			lblDO2CptM1.Text = Param.CptM1;
			lblDO2CptM2.Text = Param.CptM2;
			lblDO2BudM1.Text = Param.BudM1;
			lblDO2BudM2.Text = Param.BudM2;
			
			dtg_DeOrd2.Columns["DO2CPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM2;
			dtg_DeOrd2.Columns["DO2CPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM1;
			dtg_DeOrd2.Columns["DO2BUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM2;
			dtg_DeOrd2.Columns["DO2BUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM1;

			// Same join and filters, restricted to cartcha 4.
			dts = Globales.dbFAEG.Get_Dataset("select * from items,tempo_reprises where repriteid = cartid and cartcha = 4 and cartdeleted = false and cartdiavis = true order by cartnum");

			foreach (DataRow row in dts.Tables[0].Rows)
			{
				idx = dtg_DeOrd2.Rows.Add();
				dtg_DeOrd2.Rows[idx].Cells["do2iteid"].Value = row["cartid"].ToString();
				dtg_DeOrd2.Rows[idx].Cells["do2itenum"].Value = row["cartnum"].ToString();
				
				if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
					dtg_DeOrd2.Rows[idx].Cells["do2itename"].Value = row["cartnamebudnl"].ToString();
				else
					dtg_DeOrd2.Rows[idx].Cells["do2itename"].Value = row["cartnamebudfr"].ToString();
				
				dtg_DeOrd2.Rows[idx].Cells["do2cptm1"].Value = Convert.ToDouble(row["reprcptm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_DeOrd2.Rows[idx].Cells["do2cptm2"].Value = Convert.ToDouble(row["reprcptm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_DeOrd2.Rows[idx].Cells["do2budm1"].Value = Convert.ToDouble(row["reprbudm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_DeOrd2.Rows[idx].Cells["do2budm2"].Value = Convert.ToDouble(row["reprbudm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}
						
			// Fifth and last block, same steps, for the cartcha 5 items shown in dtg_DeExt.
			txtDECptM1.Text = "0.00";
			txtDECptM2.Text = "0.00";
			txtDEBudM1.Text = "0.00";
			txtDEBudM2.Text = "0.00";
			txtDECptM1.Enabled = false;
			txtDECptM2.Enabled = false;
			txtDEBudM1.Enabled = false;
			txtDEBudM2.Enabled = false;
			
			lblTot_DeExt_CptM1.Text = "0.00";
			lblTot_DeExt_CptM2.Text = "0.00";
			lblTot_DeExt_BudM1.Text = "0.00";
			lblTot_DeExt_BudM2.Text = "0.00";
			
			dtg_DeExt.Rows.Clear();
			
			idx = 0;
			
			lblDECptM1.Text = Param.CptM1;
			lblDECptM2.Text = Param.CptM2;
			lblDEBudM1.Text = Param.BudM1;
			lblDEBudM2.Text = Param.BudM2;
			
			dtg_DeExt.Columns["DECPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM2;
			dtg_DeExt.Columns["DECPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM1;
			dtg_DeExt.Columns["DEBUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM2;
			dtg_DeExt.Columns["DEBUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM1;

			// Same join and filters, restricted to cartcha 5.
			dts = Globales.dbFAEG.Get_Dataset("select * from items,tempo_reprises where repriteid = cartid and cartcha = 5 and cartdeleted = false and cartdiavis = true order by cartnum");

			foreach (DataRow row in dts.Tables[0].Rows)
			{
				idx = dtg_DeExt.Rows.Add();
				dtg_DeExt.Rows[idx].Cells["deiteid"].Value = row["cartid"].ToString();
				dtg_DeExt.Rows[idx].Cells["deitenum"].Value = row["cartnum"].ToString();
				
				if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
					dtg_DeExt.Rows[idx].Cells["deitename"].Value = row["cartnamebudnl"].ToString();
				else
					dtg_DeExt.Rows[idx].Cells["deitename"].Value = row["cartnamebudfr"].ToString();
				
				// An empty result leaves the grid with no rows and its total labels at 0.00.
				dtg_DeExt.Rows[idx].Cells["decptm1"].Value = Convert.ToDouble(row["reprcptm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_DeExt.Rows[idx].Cells["decptm2"].Value = Convert.ToDouble(row["reprcptm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_DeExt.Rows[idx].Cells["debudm1"].Value = Convert.ToDouble(row["reprbudm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtg_DeExt.Rows[idx].Cells["debudm2"].Value = Convert.ToDouble(row["reprbudm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}
												
			// Called only once all five grids are filled and their total labels reset, so it sees
			// the complete loaded data.
			FirstRepris_Total();
			// Affichage standard de la barre d'état avec message de pret
			FirstRepris_MaintToolbar(false);
			// Set as the last step, so it becomes true only when every query, conversion and the
			// totals call above have completed.
			BudInit = true;
		}
		#endregion Methodes internes
	}
}
