/*
 * Runs when the form loads. It sets a window caption from the current UI culture, then sets the
 * caption to an empty string. It then passes control to exactly one report-building method, chosen
 * by the reportname string. Some report names choose between two builders using Get_DioceseId(),
 * Get_ProvinceId() or paramid. Many builders receive the SignProvRegion value from the shared
 * Signaletique record in VariablesGlobales.Globales.dbFAEG. reportname and paramid must be set
 * before the form is shown, because Load reads them only once.
 */
using System;
using System.Windows.Forms;

namespace MILELIN
{
    public partial class frmEditions
        : Form
    {
        void frmEditions_Load(Object eventSender, EventArgs eventArgs)
        {

            {
                // CompareTo returns 0 only when the culture name is exactly "fr-FR". Any other
                // culture, including other French ones such as "fr-BE", takes the first branch.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().CompareTo("fr-FR") != 0)
                {
                    this.Text = "Uitgave";
                }
                else
                {
                    this.Text = "Editions";
                }
            }
            this.Text = "";
            // Matching is exact and case-sensitive. A null or unlisted reportname falls through to
            // default, so no builder runs.
            switch (reportname)
            {
                case "REALITEM":
                    Editions_Resultats_Items();
                    break;
                case "HISTITEM":
                    Editions_Historique_Items();
                    break;
                case "REALDEBFOU":
                    // These three report names share one builder and differ only in the selector
                    // passed to it: 0 for REALDEBFOU, 1 for REALDEB and 2 for REALFOU.
                    Editions_Resultats_DebFrn(0);
                    break;
                case "REALDEB":
                    Editions_Resultats_DebFrn(1);
                    break;
                case "REALFOU":
                    Editions_Resultats_DebFrn(2);
                    break;
                case "COMPTES":
                    // A diocese id of 10 selects an alternative builder. Every other id, including
                    // 0, gets the simplified accounts report. The later diocese checks follow the
                    // same pattern.
                    if (Get_DioceseId() == 10)
                    {
                        Editions_GrandLivre_Executif(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                    }
                    else
                    {
                        Editions_Resultats_Comptes_Simplifies(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                    }
                    break;
                case "COMPTESCHRONO":
                    Editions_Resultats_Comptes_Chrono();
                    break;
                case "COMPTESCOMPLETS":
                    Editions_Resultats_Comptes_Complets(0);
                    break;
                case "COMPTESOFFICIELS":
                    if (Get_DioceseId() == 10)
                    {
                        Editions_Resultats_Comptes_Executif(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                    }
                    else
                    {
                        Editions_Resultats_Comptes_Officiels(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                    }
                    break;
                case "MANDSINGLE":
                    Editions_Mandats_Single();
                    break;
                case "MANDLISTE":
                    Editions_Mandats_Liste();
                    break;
                case "HISTOFIN":
                    // Only a paramid of exactly 0 gives the multiple report. Any other value,
                    // negative ones included, gives the single report.
                    if (paramid == 0)
                    {
                        Editions_Financier_Multiple();
                    }
                    else
                    {
                        Editions_Financier_Unique();
                    }
                    break;
                case "BUDGETS":
                    Editions_Budgets();
                    break;
                case "BUDGETSAISIES":
                    Editions_BudgetSaisies();
                    break;
                case "BUDGETSAISIESMODIF":
                    Editions_BudgetSaisiesModif();
                    break;
                case "BUDGETSSIMPLIFIED":
                    Editions_BudgetsSimplifie();
                    break;
                case "BUDGETSOFFICIELS":
                    // This call runs before either budget builder, whatever the diocese id.
                    // Whatever it does to the budget input therefore comes before the report is
                    // built.
                    Editions_BudgetsSaisie_Maintain();
                    if (Get_DioceseId() == 10)
                    {
                        // Within diocese 10, the province id makes a second choice. Province 11
                        // gets Editions_Budgets_Executif, and every other province gets the _Bwl
                        // variant.
                        if (Get_ProvinceId() == 11)
                        {
                            Editions_Budgets_Executif(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                        }
                        else
                        {
                            Editions_Budgets_Executif_Bwl(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                        }
                    }
                    else
                    {
                        Editions_Budgets_Officiels(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                    }
                    break;
                case "BUDGETMODIFBUDGETAIRE":
                    // These two builders take paramid as an int, so it is cast here. Other cases
                    // such as CUSTSUPPLISTPRINT and DELIBERATION pass paramid unconverted.
                    Editions_ModificationBudgetaire(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion, (int)paramid);
                    break;
                case "BUDGETREAFFECTATIONBUDGETAIRE":
                    Editions_ReaffectationsBudgetaire(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion, (int)paramid);
                    break;
                case "BUDGETSOFFICIELSM2":
                    Editions_Budgets_Officiels_Modele2(0);
                    break;
                case "BUDGETSMODIFTUTELLE":
                    if (Get_DioceseId() == 10)
                    {
                        Editions_BudgetsModif_Executif(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                    }
                    else
                    {
                        Editions_BudgetsModif_Officiels(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                    }
                    break;
                case "JOURNALCODE":
                    Editions_Journal_Code_OnDate();
                    break;
                case "JOURNALDATE":
                    Editions_Journal_Date_OnDate();
                    break;
                case "JOURNALOFFDATE":
                    // This is the only journal report that receives SignProvRegion. The other
                    // journal builders take no arguments.
                    Editions_Journal_Off_Date_OnDate(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                    break;
                case "JOURNALCODEPERIODE":
                    Editions_Journal_Code_OnPeriode();
                    break;
                case "JOURNALDATEPERIODE":
                    Editions_Journal_Date_OnPeriode();
                    break;
                case "INTERCALAIRES":
                    Editions_Intercalaires();
                    break;
                case "ITEMSLISTPRINT":
                    Editions_ItemsList();
                    break;
                case "CUSTSUPPLISTPRINT":
                    Editions_CustSuppList(paramid);
                    break;
                case "DELIBERATION":
                    Editions_Deliberation(paramid);
                    break;
                case "CONSOLIDATION":
                    // Only a paramid of 1 (budget) or 2 (accounts) builds a consolidation report.
                    // Any other value leaves the inner switch without calling a builder.
                    switch (paramid)
                    {
                        case 1:
                            Editions_Consolidate_Budget(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                            break;
                        case 2:
                            Editions_Consolidate_Compte(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion);
                            break;
                    }
                    break;
                // Unknown report names end up here, and the form keeps its empty caption with no
                // report built.
                default:
                    break;
            }
        }
    }
}
