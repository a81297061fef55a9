/*
 * Fills and shows the printable document for one numbered budget modification of the current
 * period. It loads the period's budget settings, the multi-commune option and the modification
 * record, then loads the report template and sets formula fields and data sources on subreports
 * Page_00 to Page_06. The values come from the signaletique table, the global Signaletique object,
 * the loaded modification object and SQL queries built here. Totals are computed as doubles and
 * written into the formulas as preformatted text. The viewer gets the report only at the very end,
 * after every subreport has been filled.
 */
#define TRACE
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using CrystalDecisions.CrystalReports.Engine;

namespace MILELIN {
	public partial class frmEditions : Form {
		/// <summary>
		/// Builds the modification report for record number numero in the current period
		/// (SignPeriode) and shows it in crvEditions. paramreg only picks the template to load, and
		/// every branch of the switch loads the same file. All amounts, names and titles are passed
		/// to the report as quoted Crystal string literals. A single quote inside a value is
		/// doubled so that the literal stays valid, so "l'église" becomes 'l''église'.
		/// </summary>
		private void Editions_ModificationBudgetaire(int paramreg, int numero) {
            // The third argument to Get_Translation is the French text for each key, passed along
            // with the resource manager RM.
            String Label002 = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab002", "Secrétaire");
            String Label003 = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab003", "Bourgmestre");
            String Label004 = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab004", "Greffier");
            String Label005 = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab005", "Président");

            // Met en mémoire les paramètres du Budget
            VariablesGlobales.Globales.Set_Items_Budgets(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            // Recherche les options "multicommunes"
            clsOptions clsOptions = new clsOptions(VariablesGlobales.Globales.dbFAEG.connection);

            // Chargement des paramètres de la modification budgétaire
            clsModifBudget clsModifBudget = new clsModifBudget(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, 0);
            // Loads the modification with this number for the same period the object was built
            // with. Every later read of clsModifBudget depends on this load: the names, presences,
            // Statut, ModificationType, Texte, votes and justification flags. So it must run
            // before any formula is set.
            clsModifBudget.LoadOnNumero(numero, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            // Variables locales
            string strSQL = "";

            // Every case, including default, loads Report_Budgets_Modifications.rpt from
            // appReportPath, so any paramreg value gives the same template. Loading resets all
            // formulas to the template's defaults. Any field the code below does not set keeps the
            // text stored in the .rpt.
            switch (paramreg) {
                case 0:
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Modifications.rpt");
                    break;
                case 1:
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Modifications.rpt");
                    break;
                case 2:
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Modifications.rpt");
                    break;
                default:
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Modifications.rpt");
                    break;
            }

            // Description de la signalétique
            DataSet dstSignaletique = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique");
            // Stores the diocese label back into the shared Signaletique object with its quotes
            // already doubled, so any later reader of SignFabrDioc gets the escaped form. Rows[0]
            // needs at least one row in signaletique, or it throws. A null SignFabrDiocId becomes
            // an empty string, which Convert.ToInt64 rejects.
            VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrDioc = VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrDiocId"].ToString())).Replace("'", "''");

            // The diocese, province and arrondissement labels are looked up by the ids in the
            // first signaletique row, each with the "FR" argument. Each label is then quoted for
            // the cover page subreport Page_00.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "FR").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
            // Locality and parish name come straight from the dataset row and not from the
            // Signaletique object. Their quotes are doubled like the other values.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + dstSignaletique.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + dstSignaletique.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleArrondissement"].Text = "'" + VariablesGlobales.Globales.Get_ParamArrondissement(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrArroId"].ToString()), "FR").Replace("'", "''") + "'";
            // The fabrique number and the enterprise number both come from the global Signaletique
            // object. Only the fabrique number has its quotes doubled here.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNumero"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNum.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNumeroEntreprise"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumEntr + "'";
            // Get_Titre takes a comma-separated list of codes and a default title. Page_00 uses
            // "4" for the secretary, "3" for the president, "2" for the director and "1,5,6" for
            // the burgomaster.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + this.Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + this.Get_Titre("3", "Le Président").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + this.Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + this.Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";
            // The person names for Page_00 come from the loaded modification, except
            // FormuleSecretaireCommunal. That field is filled from SignDirecteurName in the
            // signalétique.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + clsModifBudget.SecretaireLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + clsModifBudget.PresidentLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireCommunal"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignDirecteurName.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + clsModifBudget.BourgmestreLibelle.Replace("'", "''") + "'";
            // The treasurer title is resolved from SignTresTitrID by the form's
            // Get_TresorierTitre, and the treasurer name comes from the modification record.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleTresorierTitre"].Text = "'" + this.Get_TresorierTitre(VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTitrID).Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleTresorier"].Text = "'" + clsModifBudget.TresorierLibelle.Replace("'", "''") + "'";
            // FormuleDemandeNum prints the numero argument as given, while Page_05 prints
            // clsModifBudget.Numero.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDemandeNum"].Text = "'" + numero.ToString() + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresidentTitre2"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignInt01Titr.ToString().Replace("'", "''") + "'";

            // The mailing address line joins the treasurer's street and house number with one
            // space, for example "Rue Haute 12". Postcode and locality go into their own fields.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCourrierAdr"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresRue.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresNumero.ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCourrierCP"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresPoCo.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCourrierLoc"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresLoc.Replace("'", "''") + "'";

            //01
            double mtBudgetLibInitial01 = clsModifBudget.GetBudgetInital(1, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, numero, clsModifBudget.Statut == 1);
            // Type 1 feeds the Recettes fields and type 2 the Depenses fields. The last argument
            // is true only when Statut equals 1. The final amount is initial plus modification: an
            // initial 10000 with a modification of 500 gives 10500.
            double mtBudgetLibModif01 = clsModifBudget.GetBudgetModifications(1, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, numero, clsModifBudget.Statut == 1);
            double mtBudgetLibFinal01 = mtBudgetLibInitial01 + mtBudgetLibModif01;
            //02
            double mtBudgetLibInitial02 = clsModifBudget.GetBudgetInital(2, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, numero, clsModifBudget.Statut == 1);
            // Same computation for type 2. With an initial 9800 and a modification of 700, the
            // final amount is 10500.
            double mtBudgetLibModif02 = clsModifBudget.GetBudgetModifications(2, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, numero, clsModifBudget.Statut == 1);
            double mtBudgetLibFinal02 = mtBudgetLibInitial02 + mtBudgetLibModif02;

            // When Texte is null, FormuleTexte keeps the template's text. Otherwise "\r" and "\n"
            // are each replaced by "<br>", so a CRLF pair gives two tags: "a\r\nb" becomes
            // "a<br><br>b".
            if (clsModifBudget.Texte != null) {
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleTexte"].Text = "'" + clsModifBudget.Texte.Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
            }

            // Page_01 is the summary table: for both receipts and expenses it shows the initial,
            // modification and final amounts. All of them are formatted with the signalétique
            // AmountFormat.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Exercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Recettes01"].Text = "'" + mtBudgetLibInitial01.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Recettes02"].Text = "'" + mtBudgetLibModif01.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Recettes03"].Text = "'" + mtBudgetLibFinal01.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Depenses01"].Text = "'" + mtBudgetLibInitial02.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Depenses02"].Text = "'" + mtBudgetLibModif02.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Depenses03"].Text = "'" + mtBudgetLibFinal02.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            // Each balance is receipts minus expenses in the same column. With the numbers above,
            // Solde01 = 10000 - 9800 = 200, Solde02 = 500 - 700 = -200, and Solde03 = 10500 -
            // 10500 = 0.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Solde01"].Text = "'" + (mtBudgetLibInitial01 - mtBudgetLibInitial02).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Solde02"].Text = "'" + (mtBudgetLibModif01 - mtBudgetLibModif02).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Solde03"].Text = "'" + (mtBudgetLibFinal01 - mtBudgetLibFinal02).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            // découpage des montants positifs et négatifs
            strSQL = "select carttype,cartcha,cartniv,cartcla,cartnum,cartnamefr,comment,montold,montnew,iif(montmodif < 0,-montmodif ) as montneg,iif(montmodif >= 0,montmodif) as montpos from items,modificationform_items,modificationform_head where modifid = headid and carttype = 1 and cartdeleted = false and cartid = itemid and periode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and modifnum = " + numero + " and modificationform_head.modiftype = " + clsModifBudget.ModificationType + " order by cartnum";
            // Receipt lines (carttype 1) of this modification: items are joined to the form lines
            // through cartid = itemid and to the header through modifid = headid. Rows are kept
            // only for this period, this modifnum and the loaded ModificationType, without deleted
            // items, and are ordered by cartnum. montmodif is split by sign: -150 gives montneg
            // 150, and 150 gives montpos 150.
            dstSignaletique = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL);
            // dstSignaletique is reused here for query results. From this point on it no longer
            // holds the signalétique row.
            rpdEditions.Subreports["Page_02_Recettes"].SetDataSource(dstSignaletique.Tables[0]);
            //

            strSQL = "select carttype,cartcha,cartniv,cartcla,cartnum,cartnamefr,comment,montold,montnew,iif(montmodif < 0,-montmodif ) as montneg,iif(montmodif >= 0,montmodif) as montpos from items,modificationform_items,modificationform_head where modifid = headid and carttype = 2 and cartdeleted = false and cartid = itemid and periode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and modifnum = " + numero + " and modificationform_head.modiftype = " + clsModifBudget.ModificationType + " order by cartnum";
            // Same query for expense lines (carttype 2), bound to Page_02_Depenses.
            dstSignaletique = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL);
            rpdEditions.Subreports["Page_02_Depenses"].SetDataSource(dstSignaletique.Tables[0]);
            //

            strSQL = "select carttype,cartcha,cartniv,cartcla,cartnum,cartnamefr,montold,montnew from items,modificationform_items,modificationform_head where modifid = headid and cartdeleted = false and cartid = itemid and periode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and modifnum = " + numero + " and modificationform_head.modiftype = " + clsModifBudget.ModificationType + " order by cartnum";
            // Page_03 gets every line of the modification, of both types, in a single list ordered
            // by cartnum. It carries only the old and new amounts, with no comment and no sign
            // split.
            dstSignaletique = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL);
            rpdEditions.Subreports["Page_03"].SetDataSource(dstSignaletique.Tables[0]);

            // *************************************
            // Page four
            // *************************************
            if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignCommLoc != "") {
                // An empty SignCommLoc makes the place name fall back to SignFabrLoc.
                rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignCommLoc.Replace("'", "''") + "'";
            }
            else {
                rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
            }

            // Page_04 carries the presences text built from the modification, then repeats the
            // signature titles and names of Page_00.
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Presences"].Text = "'" + this.Get_ParamPresences(clsModifBudget) + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + this.Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + this.Get_Titre("3", "Le Président").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + clsModifBudget.SecretaireLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + clsModifBudget.PresidentLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + this.Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
            // On Page_04 the burgomaster title uses only code "1", while Page_00 and Page_06 use
            // "1,5,6".
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + this.Get_Titre("1", "Le bourgmestre").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleSecretaireCommunal"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignDirecteurName.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + clsModifBudget.BourgmestreLibelle.Replace("'", "''") + "'";

            // *************************************
            // Page five
            // *************************************
            dstSignaletique = clsModifBudget.GetItemsList();
            // Page_05 gets its rows from GetItemsList on the loaded modification. The date is
            // formatted with the signalétique DateFormat after Convert.ToDateTime.
            rpdEditions.OpenSubreport("Page_05").SetDataSource(dstSignaletique.Tables[0]);
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibDate"].Text = "'" + Convert.ToDateTime(clsModifBudget.Date).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibNum"].Text = "'" + clsModifBudget.Numero.ToString() + "'";
            // Each member line is the name, a fixed role in parentheses, then the text
            // PresenceLabel returns for that member's presence value. For example: "Dupont
            // (Président)" followed by the label.
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibPres"].Text = "'" + clsModifBudget.PresidentLibelle.Replace("'", "''") + " (Président)" + clsModifBudget.PresenceLabel(clsModifBudget.PresidentPresence).Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibSecr"].Text = "'" + clsModifBudget.SecretaireLibelle.Replace("'", "''") + " (Secrétaire)" + clsModifBudget.PresenceLabel(clsModifBudget.SecretairePresence).Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibTres"].Text = "'" + clsModifBudget.TresorierLibelle.Replace("'", "''") + " (Trésorier)" + clsModifBudget.PresenceLabel(clsModifBudget.TresorierPresence).Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibBourg"].Text = "'" + clsModifBudget.BourgmestreLibelle.Replace("'", "''") + " (Bourgmestre)" + clsModifBudget.PresenceLabel(clsModifBudget.BourgmestrePresence).Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCure"].Text = "'" + clsModifBudget.CureLibelle.Replace("'", "''") + " (Curé)" + clsModifBudget.PresenceLabel(clsModifBudget.CurePresence).Replace("'", "''") + "'";
            // The six extra participants get no role suffix. Name and presence label are separated
            // by one space, and the label is inserted without quote doubling.
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv1"].Text = "'" + clsModifBudget.Intervenant1Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant1Presence) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv2"].Text = "'" + clsModifBudget.Intervenant2Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant2Presence) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv3"].Text = "'" + clsModifBudget.Intervenant3Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant3Presence) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv4"].Text = "'" + clsModifBudget.Intervenant4Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant4Presence) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv5"].Text = "'" + clsModifBudget.Intervenant5Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant5Presence) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv6"].Text = "'" + clsModifBudget.Intervenant6Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant6Presence) + "'";
            // DelibObjet prints NumeroCardinal, and DelibExercice prints the period.
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibObjet"].Text = "'" + clsModifBudget.NumeroCardinal + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // *************************************
            // Page six
            // *************************************
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibObjet"].Text = "'" + clsModifBudget.NumeroCardinal + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            // Each vote count is written after a leading space inside the literal, so the printed
            // value starts with a space.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibVoixPour"].Text = "' " + clsModifBudget.VoixPour + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibVoixContre"].Text = "' " + clsModifBudget.VoixContre + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibAbstention"].Text = "' " + clsModifBudget.VoixAbstention + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["SecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["PresidentTitre"].Text = "'" + Get_Titre("3", "Le President").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["TresorierTitre"].Text = "'" + Get_TresorierTitre(VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTitrID).Replace("'", "''") + "'";
            // The curé title is a fixed literal and is not looked up through Get_Titre.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["CureTitre"].Text = "'Le curé'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["BourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le Bourgmestre").Replace("'", "''") + "'";
            //
            string strItemTT = VariablesGlobales.Globales.Art17;
            // Article numbers are read from global settings and used as cartnum values in the
            // lookups below.
            string strItemDFRCE = VariablesGlobales.Globales.ArtR25;
            string strItemB = VariablesGlobales.Globales.ArtR20;
            string strItemORD = VariablesGlobales.Globales.ArtD52;
            //
            double DelibMont17 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and cartnum = '" + strItemTT + "' and carttype = 1");
            // Each lookup reads budgdetbudact for one article in the current period. The first
            // three are receipt items (carttype 1), and the ORD article is an expense item
            // (carttype 2).
            double DelibMont25 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and cartnum = '" + strItemDFRCE + "' and carttype = 1");
            double DelibMont20 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and cartnum = '" + strItemB + "' and carttype = 1");
            double DelibMont52 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and cartnum = '" + strItemORD + "' and carttype = 2");
            // These start at zero and are all overwritten just below.
            double DelibMont01 = 0;
            double DelibMont02 = 0;
            double DelibMont03 = 0;
            double DelibMont04 = 0;
            double DelibMont05 = 0;
            double DelibMont06 = 0;
            double DelibMont07 = 0;
            //
            DelibMont01 = clsModifBudget.GetBudgetFinalByClass(1, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, clsModifBudget.Numero, clsModifBudget.Statut == 1, "1");
            // Receipts are summed by class list "1" and "2", and expenses by "3,4,5", "6,7,8" and
            // "9". DelibMont03 and DelibMont07 add up these parts. Example: 1000 + 500 gives 1500
            // for receipts, and 300 + 200 + 100 gives 600 for expenses.
            DelibMont02 = clsModifBudget.GetBudgetFinalByClass(1, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, clsModifBudget.Numero, clsModifBudget.Statut == 1, "2");
            DelibMont03 = DelibMont01 + DelibMont02;
            DelibMont04 = clsModifBudget.GetBudgetFinalByClass(2, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, clsModifBudget.Numero, clsModifBudget.Statut == 1, "3,4,5");
            DelibMont05 = clsModifBudget.GetBudgetFinalByClass(2, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, clsModifBudget.Numero, clsModifBudget.Statut == 1, "6,7,8");
            DelibMont06 = clsModifBudget.GetBudgetFinalByClass(2, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, clsModifBudget.Numero, clsModifBudget.Statut == 1, "9");
            DelibMont07 = DelibMont04 + DelibMont05 + DelibMont06;
            //
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont01"].Text = "' " + DelibMont01.ToString("###,###,0.00") + "'";
            // The formula numbers do not follow the variable numbers. The mapping is: 02←17,
            // 03←02, 04←25, 05←20, 06←04, 07←05, 08←06, 09←52, 10←03, 11←07. DelibMont12 is 03
            // minus 07, so the example above gives 1500 - 600 = 900.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont02"].Text = "' " + DelibMont17.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont03"].Text = "' " + DelibMont02.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont04"].Text = "' " + DelibMont25.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont05"].Text = "' " + DelibMont20.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont06"].Text = "' " + DelibMont04.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont07"].Text = "' " + DelibMont05.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont08"].Text = "' " + DelibMont06.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont09"].Text = "' " + DelibMont52.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont10"].Text = "' " + DelibMont03.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont11"].Text = "' " + DelibMont07.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont12"].Text = "' " + (DelibMont03 - DelibMont07).ToString("###,###,0.00") + "'";
            //
            // impression chaine justificatifs
            if (clsModifBudget.Justification01) {
                // For each justification flag, only one of its two fields is set. A true flag
                // writes the text into the _N field, and a false flag writes it into the _S field.
                // The other field keeps whatever the freshly loaded template defines.
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte1_N"].Text = "'- un tableau explicatif sommaire des prévisions budgétaires;'";
            }
            else {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte1_S"].Text = "'- un tableau explicatif sommaire des prévisions budgétaires;'";
            }
            //
            if (clsModifBudget.Justification02) {
                // Same rule for the second justification: the flag chooses Texte2_N or Texte2_S.
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte2_N"].Text = "'- un tableau prévisionnel de l’évolution des charges salariales;'";
            }
            else {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte2_S"].Text = "'- un tableau prévisionnel de l’évolution des charges salariales;'";
            }
            //
            if (clsModifBudget.Justification03) {
                // Same rule for the third justification: the flag chooses Texte3_N or Texte3_S.
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte3_N"].Text = "'- un état détaillé de la situation patrimoniale;'";
            }
            else {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte3_S"].Text = "'- un état détaillé de la situation patrimoniale;'";
            }
            //
            if (clsModifBudget.Justification04) {
                // Same rule for the fourth justification: the flag chooses Texte4_N or Texte4_S.
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte4_N"].Text = "'- un tableau des voies et moyens pour le financement des dépenses extraordinaires;'";
            }
            else {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte4_S"].Text = "'- un tableau des voies et moyens pour le financement des dépenses extraordinaires;'";
            }
            //
            if (clsModifBudget.Justification05) {
                // Same rule for the fifth justification. This is the only one whose line ends with
                // a period instead of a semicolon.
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte5_N"].Text = "'- un relevé des célébrations cultuelles privées prévues avec les tarifications d’application.'";
            }
            else {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte5_S"].Text = "'- un relevé des célébrations cultuelles privées prévues avec les tarifications d’application.'";
            }
            //
            if (clsOptions.MultiCommune) {
                // With MultiCommune, the first line names both communes (SignFabrLoc and
                // SignFabrLoc2), and a third line names the province's governor. The apostrophe in
                // "l'Organe" is written doubled directly in the literal.
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL1"].Text = "'- aux Conseils communaux des communes de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + " et de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc2.Replace("'", "''") + ";'";
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL2"].Text = "'- à l''Organe représentatif du culte reconnu;'";
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL3"].Text = "'- au Gouverneur de la province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + ".'";
            }
            else {
                // For a single commune there are two lines, and DelibCadreL3 is set to empty text.
                // The second line ends with a period because it is the last entry.
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL1"].Text = "'- au Conseil communal de la commune de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + ";'";
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL2"].Text = "'- à l''Organe représentatif du culte reconnu.'";
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL3"].Text = "";
            }
            //
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibJustRais"].Text = "'" + clsModifBudget.JustificatifRaison.Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";

            // The _P5 member lines are the name, a space and the presence label, without the role
            // suffix the Page_05 lines carry.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibSecr_P5"].Text = "'" + clsModifBudget.SecretaireLibelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.SecretairePresence) + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibPres_P5"].Text = "'" + clsModifBudget.PresidentLibelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.PresidentPresence) + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibTres_P5"].Text = "'" + clsModifBudget.TresorierLibelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.TresorierPresence) + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibBourg_P5"].Text = "'" + clsModifBudget.BourgmestreLibelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.BourgmestrePresence) + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCure_P5"].Text = "'" + clsModifBudget.CureLibelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.CurePresence) + "'";

            // The six participants again have no quote doubling on their presence labels, as on
            // Page_05.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv1_P5"].Text = "'" + clsModifBudget.Intervenant1Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant1Presence) + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv2_P5"].Text = "'" + clsModifBudget.Intervenant2Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant2Presence) + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv3_P5"].Text = "'" + clsModifBudget.Intervenant3Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant3Presence) + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv4_P5"].Text = "'" + clsModifBudget.Intervenant4Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant4Presence) + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv5_P5"].Text = "'" + clsModifBudget.Intervenant5Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant5Presence) + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv6_P5"].Text = "'" + clsModifBudget.Intervenant6Libelle.Replace("'", "''") + " " + clsModifBudget.PresenceLabel(clsModifBudget.Intervenant6Presence) + "'";


            // The viewer gets the report only after every formula and data source has been set.
            // Setting anything later would not appear until the next refresh.
            crvEditions.ReportSource = rpdEditions;
            crvEditions.Refresh();
        }

    }
}
