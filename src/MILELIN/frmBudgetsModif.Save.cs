/*
 * Saves the edited budget of an exercise by replacing its budgets_items row and detail rows. The
 * status flags of the earlier row are carried over, a new header is built from the totals and text
 * boxes, and each grid row becomes one detail row. Stored corrections are then deleted or moved to
 * the new id depending on ModifRaz, and the form leaves edit mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmBudgetsModif : Form
    {
        // Enregistrement du budget modifié (pendant de BudgetsSaisie_Save ; le statut du budget est conservé)
        public void BudgetsModif_Save(string paramexercice)
        {
            // Nothing is saved when validation fails.
            if (BudgetsModif_Valide() == true)
            {
                string exerciceSql = BudgetsModif_SqlText(paramexercice);
                // These defaults apply when the period has no budget yet: statut 0 with both flags
                // true.
                bool DefStatut = true;
                bool ModifStatut = true;
                int Statut = 0;
                Int64 BudId = 0;

                DataSet MyDS1 = Globales.dbFAEG.Get_Dataset("select budgid,budgstatut,budgstatutdef,budgstatutmod from budgets_items where budgperiode = '" + exerciceSql + "' order by budgid");
                if (MyDS1.Tables[0].Rows.Count > 0)
                {
                    // Only the first row by budgid is read, and only its details and the row
                    // itself are deleted.
                    DataRow theRow = MyDS1.Tables[0].Rows[0];
                    BudId = Convert.ToInt64(theRow["budgid"].ToString());
                    Statut = Convert.ToInt32(theRow["budgstatut"].ToString());
                    DefStatut = Convert.ToBoolean(theRow["budgstatutdef"]);
                    ModifStatut = Convert.ToBoolean(theRow["budgstatutmod"]);
                    Globales.dbFAEG.Save_DataSet("delete * from budgets_items_details where budgdetbudid = " + BudId);
                    Globales.dbFAEG.Save_DataSet("delete * from budgets_items where budgid = " + BudId);
                }

                foreach (TextBox txt in new TextBox[] { txtBudget_Sld01, txtBudget_Sld02, txtBudget_Sld03, txtBudget_Art20, txtBudget_Art52 })
                    if (txt.TextLength == 0) txt.Text = "0.00";

                Globales.dbFAEG.Save_DataSet("insert into budgets_items (budgdatecrea,budgstatut,budgstatutdef,budgstatutmod," +
                    "budgperiode,budgtotrec,budgtotdep,budgjust01,budgjust02,budgjust03,budgjust04,budgsubspen,budgsubsant,budgreliq,budgart20,budgart52) " +
                    "values('" + DateTime.Now + "'," + Statut + "," + DefStatut + "," + ModifStatut + ",'" + exerciceSql + "'," +
                    Convert.ToDouble(lblTotRecettes.Text) + "," + Convert.ToDouble(lblTotDepenses.Text) + "," +
                    "'" + BudgetsModif_SqlText(txtBudget_Just01.Text) + "','" + BudgetsModif_SqlText(txtBudget_Just02.Text) + "'," +
                    "'" + BudgetsModif_SqlText(txtBudget_Just03.Text) + "','" + BudgetsModif_SqlText(txtBudget_Just04.Text) + "'," +
                    Convert.ToDouble(txtBudget_Sld01.Text) + "," + Convert.ToDouble(txtBudget_Sld02.Text) + "," + Convert.ToDouble(txtBudget_Sld03.Text) + "," +
                    Convert.ToDouble(txtBudget_Art20.Text) + "," + Convert.ToDouble(txtBudget_Art52.Text) + ")");

                // The new id links the detail rows and, below, the kept corrections.
                BudId = Globales.dbFAEG.Get_LastID("budgets_items", "budgid");
                // Marks as having an opened budget the exercise whose start year equals the
                // period.
                Globales.dbFAEG.Save_DataSet("update exercices set exeropenedbud = 1 where format(exerstart,'yyyy') = '" + exerciceSql + "'");

                // Détails : une ligne par article de chaque grille (Rec ord., Rec extra., Dép. ord. 1 et 2, Dép. extra.)
                DataGridView[] grids = { dtgBudgets_ReOrd, dtgBudgets_ReExt, dtgBudgets_DeOrd1, dtgBudgets_DeOrd2, dtgBudgets_DeExt };
                // The prefix for each grid builds its cell names. For example, "buddo1" + "budact"
                // reads column buddo1budact of the second ordinary expense grid.
                string[] prefix = { "budro", "budre", "buddo1", "buddo2", "budde" };
                for (int g = 0; g < grids.Length; g++)
                {
                    foreach (DataGridViewRow row in grids[g].Rows)
                    {
                        // The two modification columns come from BudgetsModif_GetModifBudgetaire
                        // for this article, with arguments 1 and 2.
                        Int64 iteid = Convert.ToInt64(row.Cells[prefix[g] + "iteid"].Value);
                        Globales.dbFAEG.Save_DataSet("insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1," +
                            "budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) values(" + BudId + "," + iteid + ",'" + exerciceSql + "'," +
                            Convert.ToDouble(row.Cells[prefix[g] + "budact"].Value) + "," + Convert.ToDouble(row.Cells[prefix[g] + "cptact"].Value) + "," +
                            Convert.ToDouble(row.Cells[prefix[g] + "budm1"].Value) + "," + Convert.ToDouble(row.Cells[prefix[g] + "cptm1"].Value) + "," +
                            Convert.ToDouble(row.Cells[prefix[g] + "budm2"].Value) + "," + Convert.ToDouble(row.Cells[prefix[g] + "cptm2"].Value) + "," +
                            BudgetsModif_GetModifBudgetaire(iteid, paramexercice, 1) + "," + BudgetsModif_GetModifBudgetaire(iteid, paramexercice, 2) + ")");
                    }
                }

                // With ModifRaz set, the period's corrections are discarded. Otherwise they are
                // pointed at the new budget id, since the old row was deleted.
                if (ModifRaz == true)
                    Globales.dbFAEG.Save_DataSet("delete * from budgets_items_modif where budgmodperiode = '" + exerciceSql + "'");
                else
                    Globales.dbFAEG.Save_DataSet("update budgets_items_modif set budgmodbudid = " + BudId + " where budgmodperiode = '" + exerciceSql + "'");

                // Clears the pending-change flag and the edit toolbar, then updates the
                // previous-year budget amounts for the current period.
                BudModif = false;
                BudgetsModif_MaintToolbar(false);
                BudgetsModif_MaintainBudM1OnSave(Globales.dbFAEG.Signaletique.SignPeriode);
            }
        }
    }
}
