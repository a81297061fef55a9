/*
 * Builds the printed budget reallocation document for one modification number and shows it in the
 * form's Crystal Reports viewer. It loads one report template, then fills its subreports Page_00
 * to Page_06 in turn. Header fields come from the signaletique table and the global Signaletique
 * object, and budget totals and signatories from a clsModifBudget instance. Item lists come from
 * SQL queries joining items with the modificationform tables, and vote counts and justification
 * lines complete the deliberation pages. Text values go into Crystal formula fields as
 * single-quoted literals with any inner single quote doubled, and the viewer is bound only once
 * every subreport has been filled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmEditions : Form
    {
        
        /// <summary>
        /// numero is the modification number, used to load the record, filter the item queries and
        /// print on the cover page. Every branch of the switch on paramreg loads the same template,
        /// so paramreg does not change the output here.
        /// </summary>
        private void Editions_ReaffectationsBudgetaire(int paramreg,int numero)
        {
            string strf = Globales.Get_Translation(RM, "msgLab002", "Secrétaire");
            string strg = Globales.Get_Translation(RM, "msgLab003", "Bourgmestre");
            string strh = Globales.Get_Translation(RM, "msgLab004", "Greffier");
            string stri = Globales.Get_Translation(RM, "msgLab005", "Président");
            
            // Runs with the current period before any object or query below reads budget data for
            // that period.
            Globales.Set_Items_Budgets(Globales.dbFAEG.Signaletique.SignPeriode);
            
            // Three helpers share the global connection. copt supplies only the MultiCommune flag
            // used on Page_06. cDelb supplies the presence values used on Page_05. pmodb supplies
            // everything else once it has been loaded by number.
            clsOptions copt = new clsOptions(Globales.dbFAEG.connection);
            clsDeliberation cDelb = new clsDeliberation(Globales.dbFAEG.connection, Globales.dbFAEG.Signaletique.SignPeriode, 0);
            clsModifBudget pmodb = new clsModifBudget(Globales.dbFAEG.connection, Globales.dbFAEG.Signaletique.SignPeriode, 1);
            
            // Every later read of pmodb (status, signatory names, text, votes, modification type)
            // happens after this load, so the load must stay ahead of them.
            pmodb.LoadOnNumero(numero,Globales.dbFAEG.Signaletique.SignPeriode);
            
            string query="";
            // All four branches, the default included, load Report_Budget_Reaffectation.rpt from
            // the configured report folder. rpdEditions must be loaded before any of its
            // Subreports or formula fields are touched below.
            switch (paramreg)
            {

                case 0:
                    rpdEditions.Load(Globales.AppParam.appReportPath + "Report_Budget_Reaffectation.rpt");
                    break;
                case 1:
                    rpdEditions.Load(Globales.AppParam.appReportPath + "Report_Budget_Reaffectation.rpt");
                    break;
                case 2:
                    rpdEditions.Load(Globales.AppParam.appReportPath + "Report_Budget_Reaffectation.rpt");
                    break;
                default:
                    rpdEditions.Load(Globales.AppParam.appReportPath + "Report_Budget_Reaffectation.rpt");
                    break;
            }

            

            
           
            
            // Only the first row of signaletique is read. An empty table makes Rows[0] throw, and
            // a null id column becomes an empty string that Convert.ToInt64 rejects with a
            // FormatException.
            DataSet dso = Globales.dbFAEG.Get_Dataset("select * from signaletique");
            // This stores the diocese label, already quote-doubled, back into the shared
            // Signaletique object, so other code reading SignFabrDioc later sees the escaped form.
            // The call has no "FR" argument, unlike the formula on the next line.
            Globales.dbFAEG.Signaletique.SignFabrDioc = Globales.Get_ParamDiocese(Convert.ToInt64(dso.Tables[0].Rows[0]["SignFabrDiocId"].ToString())).Replace("'", "''");
            // Each formula's Text must be a Crystal expression, so each value is wrapped in single
            // quotes with inner quotes doubled. For example, L'Eglise becomes 'L''Eglise', which
            // the report prints as L'Eglise.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + Globales.Get_ParamDiocese(Convert.ToInt64(dso.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "FR").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + Globales.Get_ParamProvince(Convert.ToInt64(dso.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + dso.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + dso.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + Globales.dbFAEG.Signaletique.SignPeriode + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleArrondissement"].Text = "'" + Globales.Get_ParamArrondissement(Convert.ToInt64(dso.Tables[0].Rows[0]["SignFabrArroId"].ToString()),"FR").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNumero"].Text = "'" + Globales.dbFAEG.Signaletique.SignFabrNum.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNumeroEntreprise"].Text = "'" + Globales.dbFAEG.Signaletique.SignFabrNumEntr + "'";
            // Get_Titre takes its code list as a string ("4", "3", "2", or "1,5,6" for several
            // codes) plus a second text argument. The same four title lookups are repeated for
            // Page_04.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre("3", "Le Président").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + pmodb.SecretaireLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + pmodb.PresidentLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireCommunal"].Text = "'" + Globales.dbFAEG.Signaletique.SignDirecteurName.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + pmodb.BourgmestreLibelle.Replace("'", "''") + "'";
            // numero is an int, so it is inserted without quote doubling.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDemandeNum"].Text = "'" + numero +"'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresidentTitre2"].Text = "'" + Globales.dbFAEG.Signaletique.SignInt01Titr.ToString().Replace("'","''") + "'";
            // The courier address line joins street and house number with one space inside a
            // single literal.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCourrierAdr"].Text = "'" + Globales.dbFAEG.Signaletique.SignTresRue.Replace("'", "''") + " " + Globales.dbFAEG.Signaletique.SignTresNumero.ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCourrierCP"].Text = "'" + Globales.dbFAEG.Signaletique.SignTresPoCo.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCourrierLoc"].Text = "'" + Globales.dbFAEG.Signaletique.SignTresLoc.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleTresorierTitre"].Text = "'" + Get_TresorierTitre(Globales.dbFAEG.Signaletique.SignTresTitrID).Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleTresorier"].Text = "'" + pmodb.TresorierLibelle.Replace("'", "''") + "'";


            
            // Type 1 is read here for the receipts side and type 2 below for expenses. The last
            // argument is true only when the loaded modification has Statut 1, and the same flag
            // is passed to all four amount calls.
            double cDelbR25_recettesBudgetInitial = pmodb.GetBudgetInital(1, Globales.dbFAEG.Signaletique.SignPeriode, numero,pmodb.Statut == 1);
            double cDelbR25_recettesBudgetModifCours = pmodb.GetBudgetModifications(1, Globales.dbFAEG.Signaletique.SignPeriode, numero, pmodb.Statut == 1);
            
            // The current total is initial plus modifications. For example, 10,000.00 initial and
            // 1,500.00 of modifications give 11,500.00.
            double cDelbR25_recettesBudgetTotalCours = cDelbR25_recettesBudgetInitial + cDelbR25_recettesBudgetModifCours;

            
            double cDelbR25_depensesBudgetInitial = pmodb.GetBudgetInital(2, Globales.dbFAEG.Signaletique.SignPeriode, numero,pmodb.Statut == 1);
            double cDelbR25_depensesBudgetModifCours = pmodb.GetBudgetModifications(2, Globales.dbFAEG.Signaletique.SignPeriode,numero, pmodb.Statut == 1);
            
            double cDelbR25_depensesBudgetTotalCours = cDelbR25_depensesBudgetInitial + cDelbR25_depensesBudgetModifCours;
            
            //PAGE 01
            if (pmodb.Texte != null)
            {
                // When Texte is null, FormuleTexte is left untouched and keeps whatever the
                // template defines.
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleTexte"].Text = "'" + pmodb.Texte.Replace("'", "''") + "'";
            }
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Exercice"].Text = "'" + Globales.dbFAEG.Signaletique.SignPeriode + "'";
            // Amounts use the number format stored in Signaletique.AmountFormat, unlike Page_06,
            // which uses a fixed pattern.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Recettes01"].Text = "'" + cDelbR25_recettesBudgetInitial.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Recettes02"].Text = "'" + cDelbR25_recettesBudgetModifCours.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Recettes03"].Text = "'" + cDelbR25_recettesBudgetTotalCours.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Depenses01"].Text = "'" + cDelbR25_depensesBudgetInitial.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Depenses02"].Text = "'" + cDelbR25_depensesBudgetModifCours.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Depenses03"].Text = "'" + cDelbR25_depensesBudgetTotalCours.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            // Each balance column is receipts minus expenses in the same column. For example,
            // receipts 11,500 and expenses 11,200 in the total column give a Solde03 of 300.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Solde01"].Text = "'" + (cDelbR25_recettesBudgetInitial - cDelbR25_depensesBudgetInitial).ToString(Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Solde02"].Text = "'" + (cDelbR25_recettesBudgetModifCours - cDelbR25_depensesBudgetModifCours).ToString(Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Solde03"].Text = "'" + (cDelbR25_recettesBudgetTotalCours - cDelbR25_depensesBudgetTotalCours).ToString(Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            //PAGE 02
            query = "select carttype,cartcha,cartniv,cartcla,cartnum,cartnamefr,comment,montold,montnew,iif(montmodif < 0,-montmodif ) as montneg,iif(montmodif >= 0,montmodif) as montpos from items,modificationform_items,modificationform_head where modifid = headid and carttype = 1 and cartdeleted = false and cartid = itemid and periode = '" + Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and modifnum = " + numero + " and modificationform_head.modiftype = " + pmodb.ModificationType + " order by cartnum";
            dso = Globales.dbFAEG.Get_Dataset(query);
            // dso is reused for each query, and each subreport receives only Tables[0] of the
            // dataset returned for it.
            rpdEditions.Subreports["Page_02_Recettes"].SetDataSource(dso.Tables[0]);

            // Same query as for receipts except carttype = 2, feeding the expenses subreport.
            query = "select carttype,cartcha,cartniv,cartcla,cartnum,cartnamefr,comment,montold,montnew,iif(montmodif < 0,-montmodif ) as montneg,iif(montmodif >= 0,montmodif) as montpos from items,modificationform_items,modificationform_head where modifid = headid and carttype = 2 and cartdeleted = false and cartid = itemid and periode = '" + Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and modifnum = " + numero + " and modificationform_head.modiftype = " + pmodb.ModificationType + " order by cartnum";
            dso = Globales.dbFAEG.Get_Dataset(query);
            rpdEditions.Subreports["Page_02_Depenses"].SetDataSource(dso.Tables[0]);
            
            
            //PAGE 03
            query = "select carttype,cartcha,cartniv,cartcla,cartnum,cartnamefr,montold,montnew from items,modificationform_items,modificationform_head where modifid = headid and cartdeleted = false and cartid = itemid and periode = '" + Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and modifnum = " + numero + " and modificationform_head.modiftype = " + pmodb.ModificationType + " order by cartnum";
            dso = Globales.dbFAEG.Get_Dataset(query);
            rpdEditions.Subreports["Page_03"].SetDataSource(dso.Tables[0]);

            //PAGE04
            if (Globales.dbFAEG.Signaletique.SignCommLoc != "")
            {
                rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + Globales.dbFAEG.Signaletique.SignCommLoc.Replace("'", "''") + "'";
            }
            else
            {
                rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
            }
            // The presence text built from the loaded modification is inserted as is, without the
            // quote doubling used on the neighbouring fields.
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Presences"].Text = "'" + Get_ParamPresences(pmodb) + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre("3", "Le Président").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + pmodb.SecretaireLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + pmodb.PresidentLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleSecretaireCommunal"].Text = "'" + Globales.dbFAEG.Signaletique.SignDirecteurName.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + pmodb.BourgmestreLibelle.Replace("'", "''") + "'";
             
            

            


            //PAGE05
            dso = pmodb.GetItemsList();
            // OpenSubreport returns the Page_05 subreport as its own ReportDocument so that the
            // item list can be bound to it. Its formula fields are then set through the Subreports
            // collection.
            CrystalDecisions.CrystalReports.Engine.ReportDocument sr = rpdEditions.OpenSubreport("Page_05");

            sr.SetDataSource(dso.Tables[0]);
            
            
            
            // pmodb.Date goes through Convert.ToDateTime and is printed with the date pattern from
            // Signaletique.DateFormat.
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibDate"].Text = "'" + Convert.ToDateTime(pmodb.Date).ToString(Globales.dbFAEG.Signaletique.DateFormat) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibNum"].Text = "'" + pmodb.Numero.ToString() + "'";
            // Each signatory line is the name from pmodb, a fixed role in parentheses, then a
            // presence label that pmodb.PresenceLabel computes from the matching cDelb presence
            // value.
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibPres"].Text = "'" + pmodb.PresidentLibelle.Replace("'", "''") + " (Président)" + pmodb.PresenceLabel(cDelb.PresidentPresence).Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibSecr"].Text = "'" + pmodb.SecretaireLibelle.Replace("'", "''") + " (Secrétaire)" + pmodb.PresenceLabel(cDelb.SecretairePresence).Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibTres"].Text = "'" + pmodb.TresorierLibelle.Replace("'", "''") + " (Trésorier)" + pmodb.PresenceLabel(cDelb.TresorierPresence).Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibBourg"].Text = "'" + pmodb.BourgmestreLibelle.Replace("'", "''") + " (Bourgmestre)" + pmodb.PresenceLabel(cDelb.BourgmestrePresence).Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCure"].Text = "'" + pmodb.CureLibelle.Replace("'", "''") + " (Curé)" + pmodb.PresenceLabel(cDelb.CurePresence).Replace("'", "''") + "'";

            // Speaker lines carry no role suffix: name, one space, then the presence label, which
            // here is inserted without quote doubling.
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv1"].Text = "'" + pmodb.Intervenant1Libelle.Replace("'", "''") + " " + pmodb.PresenceLabel(cDelb.Intervenant1Presence) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv2"].Text = "'" + pmodb.Intervenant2Libelle.Replace("'", "''") + " " + pmodb.PresenceLabel(cDelb.Intervenant2Presence) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv3"].Text = "'" + pmodb.Intervenant3Libelle.Replace("'", "''") + " " + pmodb.PresenceLabel(cDelb.Intervenant3Presence) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv4"].Text = "'" + pmodb.Intervenant4Libelle.Replace("'", "''") + " " + pmodb.PresenceLabel(cDelb.Intervenant4Presence) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv5"].Text = "'" + pmodb.Intervenant5Libelle.Replace("'", "''") + " " + pmodb.PresenceLabel(cDelb.Intervenant5Presence) + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv6"].Text = "'" + pmodb.Intervenant6Libelle.Replace("'", "''") + " " + pmodb.PresenceLabel(cDelb.Intervenant6Presence) + "'";
            // NumeroCardinal is concatenated as is and is not quote-doubled.
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibObjet"].Text = "'" + pmodb.NumeroCardinal + "'";
            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibExercice"].Text = "'" + Globales.dbFAEG.Signaletique.SignPeriode + "'";


            



            //PAGE06
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
            // Page_06 repeats the fabrique name, subject and period printed on Page_05, for the
            // decision text.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibObjet"].Text = "'" + pmodb.NumeroCardinal + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibExercice"].Text = "'" + Globales.dbFAEG.Signaletique.SignPeriode + "'";
            // The vote counts are prefixed with a space inside the literal, as are the DelibMont
            // amounts below.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibVoixPour"].Text = "' " + pmodb.VoixPour + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibVoixContre"].Text = "' " + pmodb.VoixContre + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibAbstention"].Text = "' " + pmodb.VoixAbstention + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["SecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["PresidentTitre"].Text = "'" + Get_Titre("3", "Le President").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["TresorierTitre"].Text = "'" + Get_TresorierTitre(Globales.dbFAEG.Signaletique.SignTresTitrID).Replace("'", "''") + "'";
            // The curé title is a fixed literal instead of a Get_Titre lookup.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["CureTitre"].Text = "'Le curé'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["BourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le Bourgmestre").Replace("'", "''") + "'";

            // Each of these four scalars reads the current-period budget amount of one article
            // whose number is held in a Globales field. The receipt articles use carttype 1 and
            // the expense article (ArtD52) uses carttype 2. Quote doubling keeps each period and
            // article string intact inside its SQL literal.
            double art17 = Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and cartnum = '" + Globales.Art17.Replace("'", "''") + "' and carttype = 1");
            double montantsVV = Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and cartnum = '" + Globales.ArtR25.Replace("'", "''") + "' and carttype = 1");
            double art21 = Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and cartnum = '" + Globales.ArtR20.Replace("'", "''") + "' and carttype = 1");
            double art53 = Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and cartnum = '" + Globales.ArtD52.Replace("'", "''") + "' and carttype = 2");

            // These totals sum cartbudgact across every non-deleted row of items, grouped by class
            // (1, 2, 3 to 5, 6 to 8, 9) or by type (1 for art16, 2 for art24). None of these
            // queries has a period condition.
            double art14 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 1 and cartdeleted = false");
            double art15 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 2 and cartdeleted = false");
            double art16 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 1 and cartdeleted = false");
            double art19 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in (3,4,5)  and cartdeleted = false");
            double art20 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in (6,7,8) and cartdeleted = false");
            double art21b = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 9 and cartdeleted = false");
            double art24 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 2 and cartdeleted = false");

            // The DelibMont slots do not follow the variable names in order: 01 art14, 02 art17,
            // 03 art15, 04 montantsVV, 05 art21, 06 art19, 07 art20, 08 art21b, 09 art53, 10
            // art16, 11 art24. The pattern "###,###,0.00" groups thousands and keeps two decimals,
            // so 1234567.5 prints as 1,234,567.50 with the current culture's separators.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont01"].Text = "' " + art14.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont02"].Text = "' " + art17.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont03"].Text = "' " + art15.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont04"].Text = "' " + montantsVV.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont05"].Text = "' " + art21.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont06"].Text = "' " + art19.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont07"].Text = "' " + art20.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont08"].Text = "' " + art21b.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont09"].Text = "' " + art53.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont10"].Text = "' " + art16.ToString("###,###,0.00") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont11"].Text = "' " + art24.ToString("###,###,0.00") + "'";
            // The last slot is the type 1 total minus the type 2 total. For example, 52,000 minus
            // 49,500 prints as 2,500.00.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont12"].Text = "' " + (art16 - art24).ToString("###,###,0.00") + "'";
            

            // Each justification flag decides which of two formula fields, _N or _S, receives the
            // same sentence. The other field is not assigned and keeps its template text. The same
            // pattern repeats for all five justifications.
            if (pmodb.Justification01)
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte1_N"].Text = "'- un tableau explicatif sommaire des prévisions budgétaires;'";
            }
            else
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte1_S"].Text = "'- un tableau explicatif sommaire des prévisions budgétaires;'";
            }

            // Second justification pair: the salary cost forecast line goes to Texte2_N when the
            // flag is set, otherwise to Texte2_S.
            if (pmodb.Justification02)
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte2_N"].Text = "'- un tableau prévisionnel de l’évolution des charges salariales;'";
            }
            else
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte2_S"].Text = "'- un tableau prévisionnel de l’évolution des charges salariales;'";
            }

            // Third justification pair: the patrimony statement line goes to Texte3_N when the
            // flag is set, otherwise to Texte3_S.
            if (pmodb.Justification03)
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte3_N"].Text = "'- un état détaillé de la situation patrimoniale;'";
            }
            else
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte3_S"].Text = "'- un état détaillé de la situation patrimoniale;'";
            }

            // Fourth justification pair: the financing table line goes to Texte4_N when the flag
            // is set, otherwise to Texte4_S.
            if (pmodb.Justification04)
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte4_N"].Text = "'- un tableau des voies et moyens pour le financement des dépenses extraordinaires;'";
            }
            else
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte4_S"].Text = "'- un tableau des voies et moyens pour le financement des dépenses extraordinaires;'";
            }

            // Fifth justification pair: the private celebrations line goes to Texte5_N when the
            // flag is set, otherwise to Texte5_S.
            if (pmodb.Justification05)
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte5_N"].Text = "'- un relevé des célébrations cultuelles privées prévues avec les tarifications d’application.'";
            }
            else
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte5_S"].Text = "'- un relevé des célébrations cultuelles privées prévues avec les tarifications d’application.'";
            }


            // With MultiCommune set, the distribution list names both localities (SignFabrLoc and
            // SignFabrLoc2) and adds a third line for the provincial governor. The doubled quote
            // in l''Organe is the escaped apostrophe inside the Crystal literal.
            if (copt.MultiCommune)
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL1"].Text = "'- aux Conseils communaux des communes de " + Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + " et de " + Globales.dbFAEG.Signaletique.SignFabrLoc2.Replace("'", "''") + ";'";
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL2"].Text = "'- à l''Organe représentatif du culte reconnu;'";
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL3"].Text = "'- au Gouverneur de la province de " + Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + ".'";
            }
            else
            {
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL1"].Text = "'- au Conseil communal de la commune de " + Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + ";'";
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL2"].Text = "'- à l''Organe représentatif du culte reconnu.'";
                // In the single-commune case DelibCadreL3 is set to an empty formula text, not to
                // a quoted empty string, and the second line ends with a full stop instead of a
                // semicolon.
                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL3"].Text = "";
            }

            // JustificatifRaison goes in quote-doubled like the other free texts.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibJustRais"].Text = "'" + pmodb.JustificatifRaison.Replace("'", "''") + "'";
            // The _P5 fields hold the bare names from pmodb, without the role or presence suffixes
            // used on Page_05.
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibSecr_P5"].Text = "'" + pmodb.SecretaireLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibPres_P5"].Text = "'" + pmodb.PresidentLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibTres_P5"].Text = "'" + pmodb.TresorierLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibBourg_P5"].Text = "'" + pmodb.BourgmestreLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCure_P5"].Text = "'" + pmodb.CureLibelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv1_P5"].Text = "'" + pmodb.Intervenant1Libelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv2_P5"].Text = "'" + pmodb.Intervenant2Libelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv3_P5"].Text = "'" + pmodb.Intervenant3Libelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv4_P5"].Text = "'" + pmodb.Intervenant4Libelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv5_P5"].Text = "'" + pmodb.Intervenant5Libelle.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv6_P5"].Text = "'" + pmodb.Intervenant6Libelle.Replace("'", "''") + "'";

            // The viewer is bound only after every subreport has its data source and formula
            // fields, and Refresh then renders the report with those values.
            crvEditions.ReportSource = rpdEditions;
            crvEditions.Refresh();

        }
    }
}
