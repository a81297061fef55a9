/*
 * Rebuilds the French and Dutch help-text columns of the items table and then fills them again,
 * item by item. First it drops cartinfofr and cartinfonl and adds them back as Memo columns. Next
 * it inserts item R28d if no row has that code. It then walks the receipt codes (R…) and the
 * expense codes (D…) in a fixed written order. For each code it looks up the row's cartid through
 * Globales.dbFAEG and saves an update keyed on that id, reusing the same two local variables for
 * every lookup and update pair.
 */
using System;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmMainFabric : Form
    {
        /// <summary>
        /// The database name goes only to the column drop and add calls. Every lookup and write
        /// after them goes through Globales.dbFAEG, so the updates reach the recreated columns only
        /// when both refer to the same database. The only branch in the body is the R28d existence
        /// check. Running the method again therefore drops and refills both columns again and skips
        /// only the insert.
        /// </summary>
        private void Version_1_47_To_1_48(string dbName)
        {
            // Dropping the French help-text column throws away the text already stored in it for
            // every item. The statements further down write that text back row by row, so they
            // must run after this drop and the add below, never before.
            db_FieldDelete(dbName, "items", "cartinfofr");
            // Drops the Dutch help-text column the same way. Both columns are removed before
            // either is recreated, so for a moment neither exists.
            db_FieldDelete(dbName, "items", "cartinfonl");

            // Recreates the French column with type Memo. The uppercase name here differs only in
            // case from the dropped column and from the lowercase cartinfofr used in the later
            // SQL. The statements below therefore depend on the database matching column names
            // without regard to case.
            db_FieldAdd(dbName, "items", "CARTINFOFR", "Memo", 0);
            // Recreates the Dutch column the same way. Existing rows get their help text only from
            // the update statements that follow, so any item code not listed below is left without
            // the text set here.
            db_FieldAdd(dbName, "items", "CARTINFONL", "Memo", 0);
            // Holds the SQL text of the current statement. Each block below fully replaces it
            // before handing it to Save_DataSet, so nothing carries over from one item to the
            // next.
            string question = "";
            // Holds the cartid found for the current item code. Each lookup overwrites it and the
            // update right after embeds it. Keep every lookup directly in front of its own update,
            // or an update would hit the row of the previous code.
            long lngItemId = 0;
            // Checks for an existing item with code R28d before adding one, so a database that
            // already has that row does not get a second one.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R28d'");
            // A result of zero is read as not found, and only then is the row inserted. A database
            // that already holds R28d skips the insert and receives just the text update near the
            // end of the method.
            if (lngItemId == 0)
            {
                // Builds the insert for item R28d. Both date columns get DateTime.Now, turned into
                // text by string concatenation, which formats it with the current culture, and the
                // result is wrapped in quotes. Apostrophes inside the French text are doubled,
                // SQL's escape for a quote within a string literal, so l''utilisation is stored as
                // l'utilisation. The three boolean columns receive true, false, false,
                // cartnumgroup gets 'R28', and cartinfofr, cartinfonl and cartmemo all get the
                // same French sentence. cartnamenl is the only Dutch value.
                question = "insert into items (cartdatecrea, cartdatemodif, cartpageco, cartniv, carttype, cartnum, cartnumgroup, cartcode, cartnamefr, cartnamenl, cartdiavis, cartfinvis, cartdivvis, cartword, cartcla, cartcha, cartinfofr, cartinfonl, cartmemo) values('" + DateTime.Now + "','" + DateTime.Now + "',21,1,1,'R28d','R28','702804','Recettes liées à l''utilisation du fond de réserve du budget précédent','Recepten met betrekking tot het gebruik van het reservefonds van de vorige begroting',true,false,false,'',2,2,'Calculé automatiquement : égal au montant inscrit au poste 49 - Fond de réserve du budget précédent.','Calculé automatiquement : égal au montant inscrit au poste 49 - Fond de réserve du budget précédent.','Calculé automatiquement : égal au montant inscrit au poste 49 - Fond de réserve du budget précédent.')";
                // Runs the insert. The help text written here is replaced by the R28d update near
                // the end of this method, while cartmemo keeps the sentence from this insert
                // because no later statement touches it.
                Globales.dbFAEG.Save_DataSet(question);
            }

            // Every item from here on follows one two-step pattern: fetch the cartid whose cartnum
            // equals a fixed code, then update that row by id. The lookup result goes into the
            // update without a check. When no row has the code, the update filters on whatever the
            // lookup returned.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R01'");
            // Writes one French sentence to both the French and the Dutch column of R01. The id is
            // appended by concatenation, so a lookup result of 42 ends the statement with where
            // cartid = 42. The text sends readers to 18e for tenants' share of charges, which is
            // the R18e item updated further down.
            question = "update items set cartinfofr = 'Recette ordinaire : loyers réels (avec ou sans contrat - non grevés de fondations) SANS la participation des locataires aux charges locatives pour le bien loué (cfr 18e). Peut aussi comprendre l''indemnité de logement de la part des desservants qui choisissent de verser leur indemnité pour logement à la FE. Les FE qui ont plusieurs immeubles en location et veulent subdiviser ce compte peuvent en faire la demande expresse au vicariat.', cartinfonl = 'Recette ordinaire : loyers réels (avec ou sans contrat - non grevés de fondations) SANS la participation des locataires aux charges locatives pour le bien loué (cfr 18e). Peut aussi comprendre l''indemnité de logement de la part des desservants qui choisissent de verser leur indemnité pour logement à la FE. Les FE qui ont plusieurs immeubles en location et veulent subdiviser ce compte peuvent en faire la demande expresse au vicariat.' where cartid = " + lngItemId;
            // Each Save_DataSet call runs one statement. If any call throws, the items after it in
            // this method are not reached, and the ones before it stay updated.
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R02, the item for rural rent on land let to a farmer.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R02'");
            // By this point the R02 lookup has already replaced the R01 id in lngItemId, which is
            // what keeps this update on its own row.
            question = "update items set cartinfofr = 'Recette ordinaire : loyer rural réel (avec ou sans contrat - non grevé de fondations) de terres confiées à un fermier pour son exploitation professionnelle.', cartinfonl = 'Recette ordinaire : loyer rural réel (avec ou sans contrat - non grevé de fondations) de terres confiées à un fermier pour son exploitation professionnelle.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R03, rural rent fixed in kind but converted to money.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R03'");
            // Both language columns receive the identical R03 sentence, as with R01 and R02.
            question = "update items set cartinfofr = 'Recette ordinaire : loyer rural défini en nature, mais converti en argent (avec ou sans contrat) de terres confiées à un fermier pour son exploitation professionnelle.', cartinfonl = 'Recette ordinaire : loyer rural défini en nature, mais converti en argent (avec ou sans contrat) de terres confiées à un fermier pour son exploitation professionnelle.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R04, real rent received for land concessions.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R04'");
            // This sentence contains no apostrophe, so no doubled quote is needed inside the
            // literal.
            question = "update items set cartinfofr = 'Recette ordinaire : loyer réel perçu pour la concession de terrains', cartinfonl = 'Recette ordinaire : loyer réel perçu pour la concession de terrains' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R05, the concession rent fixed in kind and converted to money,
            // which sits beside the real rent of R04.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R05'");
            // The commas inside the text are plain characters within the SQL string and do not
            // split the value.
            question = "update items set cartinfofr = 'Recette ordinaire : loyer, défini en nature mais converti en argent, perçu pour la concession de terrains', cartinfonl = 'Recette ordinaire : loyer, défini en nature mais converti en argent, perçu pour la concession de terrains' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R06, income from pious dispositions paid through the archdiocese.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R06'");
            // l''archevêché is stored as l'archevêché. Every apostrophe inside these literals must
            // stay doubled, or the string would end early and the statement would fail to parse.
            question = "update items set cartinfofr = 'Recette ordinaire : revenu des dispositions pieuses (fondations) versé par l''archevêché ayant reçu lui-même un don ou un legs pour le compte de la F.E.', cartinfonl = 'Recette ordinaire : revenu des dispositions pieuses (fondations) versé par l''archevêché ayant reçu lui-même un don ou un legs pour le compte de la F.E.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R07, farm and rent income from property burdened with foundations.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R07'");
            // Gives R07 its text. R06 and R07 both concern foundation income, so keep their
            // wording consistent when editing either one.
            question = "update items set cartinfofr = 'Recette ordinaire : revenu des fermages et loyers provenant de biens grevés de fondations.', cartinfonl = 'Recette ordinaire : revenu des fermages et loyers provenant de biens grevés de fondations.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R08, interest earned on a mortgage-backed loan granted by the
            // fabric.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R08'");
            // One of the longest receipt texts. It holds several escaped apostrophes (d''un,
            // s''imputent, d''un acte), and each one must stay doubled in both copies.
            question = "update items set cartinfofr = 'Recette ordinaire : dans le cas où la FE a consenti un prêt en faveur d''un tiers, moyennant constitution d''une garantie hypothécaire en faveur de la FE. Les intérêts liés au remboursement de ce crédit, qui constituent dans ce cas un revenu pour la FE s''imputent ici. Assez rarement utilisé car suppose que la FE ait été autorisée à consentir un crédit à un tiers, bien sûr avec garantie hypothécaire. Suppose la passation d''un acte notarié.', cartinfonl = 'Recette ordinaire : dans le cas où la FE a consenti un prêt en faveur d''un tiers, moyennant constitution d''une garantie hypothécaire en faveur de la FE. Les intérêts liés au remboursement de ce crédit, qui constituent dans ce cas un revenu pour la FE s''imputent ici. Assez rarement utilisé car suppose que la FE ait été autorisée à consentir un crédit à un tiers, bien sûr avec garantie hypothécaire. Suppose la passation d''un acte notarié.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);


            // Fetches the id of R09, net interest on state bonds. R23 further down refers back to
            // this item.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R09'");
            // Net here means after withholding tax is deducted, which separates R09 from the
            // capital itself, which belongs in R23.
            question = "update items set cartinfofr = 'Recette ordinaire : intérêts nets (après déduction du précompte mobilier) de bons d''Etat, d''emprunts émis par l''Etat', cartinfonl = 'Recette ordinaire : intérêts nets (après déduction du précompte mobilier) de bons d''Etat, d''emprunts émis par l''Etat' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R10. Its text marks the item as no longer used.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R10'");
            // The sentence redirects users to rubric 11, the R11 item updated next, so the two
            // texts have to agree if either changes.
            question = "update items set cartinfofr = 'Recette ordinaire : n''est plus utilisé, la Caisse d''Epargne n''existant plus - pour tous les intérêts de fonds placés dans des banques, utiliser la rubrique 11', cartinfonl = 'Recette ordinaire : n''est plus utilisé, la Caisse d''Epargne n''existant plus - pour tous les intérêts de fonds placés dans des banques, utiliser la rubrique 11' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R11, where R10 now sends all bank interest.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R11'");
            // R11 takes net positive interest taken from bank statements. R23 also points here for
            // interest.
            question = "update items set cartinfofr = 'Recette ordinaire : Tous les intérêts de fonds financiers, sur base des extraits de banque. (intérêts nets positifs après retenues diverses)', cartinfonl = 'Recette ordinaire : Tous les intérêts de fonds financiers, sur base des extraits de banque. (intérêts nets positifs après retenues diverses)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R12, sales of standing timber owned by the fabric.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R12'");
            // This text and the next use a semicolon after Recette ordinaire instead of the colon
            // used by most others. It is part of the stored value.
            question = "update items set cartinfofr = 'Recette ordinaire; produit de la vente de coupes de bois sur pied dont la FE est propriétaire', cartinfonl = 'Recette ordinaire; produit de la vente de coupes de bois sur pied dont la FE est propriétaire' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R13, a rubric the text describes as rarely used.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R13'");
            // The trailing space before the closing quote is kept as part of the stored value in
            // both columns.
            question = "update items set cartinfofr = 'Recette ordinaire; rubriquerarement utilisée , voire sans objet depuis la loi sur les cimetières et le transport funéraire (loi du 20 juillet 1971). ', cartinfonl = 'Recette ordinaire; rubriquerarement utilisée , voire sans objet depuis la loi sur les cimetières et le transport funéraire (loi du 20 juillet 1971). ' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R14, income from pews, chairs or stands.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R14'");
            // Gives R14 its text. The parenthesis notes that such seats are sometimes reserved and
            // paid for.
            question = "update items set cartinfofr = 'Recette ordinaire liée aux bancs, chaises ou tribunes (parfois réservés et payants)', cartinfonl = 'Recette ordinaire liée aux bancs, chaises ou tribunes (parfois réservés et payants)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R15, collections, offertory boxes and candle offerings.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R15'");
            // Shows a quoted word inside the text: ''ventes'' is stored as 'ventes', with the
            // quote marks kept as part of the help text.
            question = "update items set cartinfofr = 'Recette ordinaire: collectes revenant à la FE (au moins une par mois pour la FE et au moins une par mois pour la section AOP), produits des troncs et des oblations pour les bougies (il ne s''agit pas de ''ventes'' de bougies)', cartinfonl = 'Recette ordinaire: collectes revenant à la FE (au moins une par mois pour la FE et au moins une par mois pour la section AOP), produits des troncs et des oblations pour les bougies (il ne s''agit pas de ''ventes'' de bougies)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R16, the fabric's share of fees handled through a transit account.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R16'");
            // Gives R16 its text, which notes that these amounts change from one year to the next.
            question = "update items set cartinfofr = 'Recette ordinaire : part revenant à la FE sur les droits dans ces services, et gérés par l''AOP via son compte transit (cfr directive diocésaine). Ces montants évoluent d''année en année.', cartinfonl = 'Recette ordinaire : part revenant à la FE sur les droits dans ces services, et gérés par l''AOP via son compte transit (cfr directive diocésaine). Ces montants évoluent d''année en année.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);


            // Fetches the id of R17, the municipality's contribution for the current year's
            // ordinary costs of worship.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R17'");
            // Gives R17 its text. R25 further down covers the municipality's extraordinary
            // funding, so this one is limited to ordinary costs.
            question = "update items set cartinfofr = 'Recette ordinaire: somme reçue de la commune pour les frais ordinaires du culte de l''année en cours', cartinfonl = 'Recette ordinaire: somme reçue de la commune pour les frais ordinaires du culte de l''année en cours' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R18a, the first of the R18 sub-items, which are updated back to
            // back.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R18a'");
            // The text pairs R18a with D50a and D50b, whose own texts, written further down, point
            // back to R18a. A change to this wording should be matched there.
            question = "update items set cartinfofr = 'Recette ordinaire: Principe de non compensation : addition de la cotisation ONSS (que l''on retrouve en D50a) et du précompte professonnel (que l''on retrouve en D50b) de toutes les personnes sous contrat d''emploi. Ne comprend pas la part patronale. Concerne les sacristains, organistes, secrétaires, comptables, animateurs pastoraux ou toute personne liée à la FE par un contrat d''emploi.', cartinfonl = 'Recette ordinaire: Principe de non compensation : addition de la cotisation ONSS (que l''on retrouve en D50a) et du précompte professonnel (que l''on retrouve en D50b) de toutes les personnes sous contrat d''emploi. Ne comprend pas la part patronale. Concerne les sacristains, organistes, secrétaires, comptables, animateurs pastoraux ou toute personne liée à la FE par un contrat d''emploi.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);
            // Fetches the id of R18b. No blank line separates the R18 blocks, but each still
            // performs its own lookup before its update.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R18b'");
            // R18b covers amounts another parish pays for your sacristan or organist working there
            // during contracted hours.
            question = "update items set cartinfofr = 'Recette ordinaire : montant payé par une autre paroisse pour les services prestés par votre sacristian ou organiste (sous contrat de votre FE) auprès de cette autre paroisse pendant les heures de travail convenues avec votre Fabrique.', cartinfonl = 'Recette ordinaire : montant payé par une autre paroisse pour les services prestés par votre sacristian ou organiste (sous contrat de votre FE) auprès de cette autre paroisse pendant les heures de travail convenues avec votre Fabrique.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);
            // Fetches the id of R18c, gifts received in cash or by transfer.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R18c'");
            // Keeps R18c limited to ordinary gifts. Notarised gifts and bequests belong to R24,
            // which is updated later.
            question = "update items set cartinfofr = 'Recette ordinaire : argent reçu en liquide ou viré sur le compte à titre de don.', cartinfonl = 'Recette ordinaire : argent reçu en liquide ou viré sur le compte à titre de don.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R18d, the catch-all for receipts that fit no other category.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R18d'");
            // Like R12 and R13, this text uses a semicolon after Recette ordinaire.
            question = "update items set cartinfofr = 'Recette ordinaire; toutes recettes ou remboursements n''entrant dans aucune autre catégorie.', cartinfonl = 'Recette ordinaire; toutes recettes ou remboursements n''entrant dans aucune autre catégorie.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R18e, tenants' contribution to rental charges, the item named in
            // the R01 text.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R18e'");
            // Lists the kinds of rental charges and says how to ask for this account to be split
            // per building. The same request wording appears in the D31 and D50o texts.
            question = "update items set cartinfofr = 'Recette ordinaire : Contribution des locataires aux charges locatives (électricité, de chauffage, de gaz, d''eau,  taxe d''enlèvement des immondices, frais d''assurance, quote-part dans le chauffage, l''éclairage et l''entretien des locaux communs, remboursement éventuel du précompte immobilier). Les FE qui ont plusieurs immeubles en location et veulent subdiviser ce compte peuvent en faire la demande expresse au Vicariat général de Bruxelles (tel 02 000 00 00)', cartinfonl = 'Recette ordinaire : Contribution des locataires aux charges locatives (électricité, de chauffage, de gaz, d''eau,  taxe d''enlèvement des immondices, frais d''assurance, quote-part dans le chauffage, l''éclairage et l''entretien des locaux communs, remboursement éventuel du précompte immobilier). Les FE qui ont plusieurs immeubles en location et veulent subdiviser ce compte peuvent en faire la demande expresse au Vicariat général de Bruxelles (tel 02 000 00 00)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R19, the first extraordinary receipt.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R19'");
            // R19 takes the previous year's balance when it is positive. The D51 text covers the
            // same balance when it is a deficit, so the two describe opposite cases of one figure.
            question = "update items set cartinfofr = 'Recette extraordinaire : cet article ne s''utilise que dans le cadre des comptes - pas du budget. Il reprend le solde du compte de l''année précédente s''il est positif. Calcul automatique', cartinfonl = 'Recette extraordinaire : cet article ne s''utilise que dans le cadre des comptes - pas du budget. Il reprend le solde du compte de l''année précédente s''il est positif. Calcul automatique' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R20, arrears collected. The R22 text sends positive sale results
            // here.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R20'");
            // Gives R20 its text, which covers arrears received and farm rents.
            question = "update items set cartinfofr = 'Recette extraordinaire: montant des arriérés perçus, et des fermages.', cartinfonl = 'Recette extraordinaire: montant des arriérés perçus, et des fermages.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R21, loans from banks or other lenders.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R21'");
            // The text books the gross amount of the loan here and the interest paid in D44. D44's
            // own text, further down, refers back to R21.
            question = "update items set cartinfofr = 'Recette extraordinaire : emprunts auprès des banques ou autres prêteurs réclamant des intérêts. Inscrire le montant brut encaissé et mettre en D44 les intérêts payés. (Emprunts soumis à autorisation)', cartinfonl = 'Recette extraordinaire : emprunts auprès des banques ou autres prêteurs réclamant des intérêts. Inscrire le montant brut encaissé et mettre en D44 les intérêts payés. (Emprunts soumis à autorisation)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R22, net proceeds from selling property.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R22'");
            // Says where to post the result: a positive result goes to R20, a negative one to D52.
            // Both codes are updated elsewhere in this method.
            question = "update items set cartinfofr = 'Recette extraordinaire: recette nette des ventes de terrains, d''immeubles, de meubles, de tableaux etc. Toute vente de patrimoine étant soumise à un avis favorable du Conseil Economique, et devant préciser l''objet de l''affectation des revenus générés. Si le résultat est positif le reporter en R20; S''il est négatif, le reporter en D52', cartinfonl = 'Recette extraordinaire: recette nette des ventes de terrains, d''immeubles, de meubles, de tableaux etc. Toute vente de patrimoine étant soumise à un avis favorable du Conseil Economique, et devant préciser l''objet de l''affectation des revenus générés. Si le résultat est positif le reporter en R20; S''il est négatif, le reporter en D52' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R23, capital realised from investments.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R23'");
            // Excludes interest and sends it to R09 or R11. The double space after the colon is
            // kept as part of the stored text.
            question = "update items set cartinfofr = 'Recette extraordinaire:  réalisation des capitaux placés. (pas les intérêts; à mettre en R09 ou R11 selon le cas)', cartinfonl = 'Recette extraordinaire:  réalisation des capitaux placés. (pas les intérêts; à mettre en R09 ou R11 selon le cas)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R24, gifts and bequests.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R24'");
            // The escaped quotes around ''dons'' and ''legs'' become 'dons' and 'legs' in the
            // stored text.
            question = "update items set cartinfofr = 'Recette extraordinaire: ''dons'' = donation entre vifs par acte notarié, ''legs'' - libéralité faite par testament. Noter le montant net après paiement des droits d''enregistrement (don) ou  de succession (legs).', cartinfonl = 'Recette extraordinaire: ''dons'' = donation entre vifs par acte notarié, ''legs'' - libéralité faite par testament. Noter le montant net après paiement des droits d''enregistrement (don) ou  de succession (legs).' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R25, municipal funding for extraordinary expenses.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R25'");
            // The example in parentheses contains l''église, which is stored as l'église.
            question = "update items set cartinfofr = 'Recette extraordinaire: montant reçu de la commune suite à une demande pour financement de dépenses extraordinaires à laquelle la FE ne peut subvenir (ex. gros travaux de réparation de l''église)', cartinfonl = 'Recette extraordinaire: montant reçu de la commune suite à une demande pour financement de dépenses extraordinaires à laquelle la FE ne peut subvenir (ex. gros travaux de réparation de l''église)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R26, funding from the region or provinces for extraordinary
            // expenses.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R26'");
            // Gives R26 its text. It mirrors R25 but names a different funding body.
            question = "update items set cartinfofr = 'Recette extraordinaire: montant reçu de la Region Bruxelles capitale (ou des Provinces) suite à une demande pour  financement de dépenses extraordinaires à laquelle la FE ne peut subvenir.', cartinfonl = 'Recette extraordinaire: montant reçu de la Region Bruxelles capitale (ou des Provinces) suite à une demande pour  financement de dépenses extraordinaires à laquelle la FE ne peut subvenir.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R28a. The R28 sub-items are updated in the order a, b, c, and then
            // d, the row that may have been inserted at the top.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R28a'");
            // R28a covers temporary interest-free advances that cover short-term cash needs.
            question = "update items set cartinfofr = 'Recette extraordinaire: toute avance faite provisoirement et sans intérêt à la Fabrique pour lui permettre de surmonter des difficultés de trésorerie. (ex. de la part de la section AOP) Non soumis à autorisation.', cartinfonl = 'Recette extraordinaire: toute avance faite provisoirement et sans intérêt à la Fabrique pour lui permettre de surmonter des difficultés de trésorerie. (ex. de la part de la section AOP) Non soumis à autorisation.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R28b, insurance refunds after a loss.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R28b'");
            // Gives R28b its text, which keeps the repair cost visible in full and books the
            // insurer's refund here.
            question = "update items set cartinfofr = 'Recette extraordinaire: principe de non compensation. Si frais de réparation suite à un sinistre: les laisser apparaître dans leur intégralité, et imputer ici le montant effectivement remboursé par l''assurance.', cartinfonl = 'Recette extraordinaire: principe de non compensation. Si frais de réparation suite à un sinistre: les laisser apparaître dans leur intégralité, et imputer ici le montant effectivement remboursé par l''assurance.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of R28c, occasional event profits.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R28c'");
            // The trailing ... inside the quotes is literal text and ends the R28c help value.
            question = "update items set cartinfofr = 'Recette extraordinaire : ex.: Bénéfice d''une fête paroissiale occasionnelle, d''un concert,...', cartinfonl = 'Recette extraordinaire : ex.: Bénéfice d''une fête paroissiale occasionnelle, d''un concert,...' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Runs after the conditional insert at the top. On a database that lacked R28d, this
            // lookup finds the row created there.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R28d'");
            // Replaces the help text set by the insert with a version that refers to the accounts
            // rather than the budget. The leading space inside each quote is stored as part of the
            // value.
            question = "update items set cartinfofr = ' Recette extraordinaire calculée  automatiquement dans les comptes:  égal au montant inscrit au poste 49 Fond de réserve du compte précédent.', cartinfonl = ' Recette extraordinaire calculée  automatiquement dans les comptes:  égal au montant inscrit au poste 49 Fond de réserve du compte précédent.' where cartid = " + lngItemId;
            // Last receipt item. From here on the method updates the expense codes, ending with
            // D61c.
            Globales.dbFAEG.Save_DataSet(question);
            /* DEpenses ordinaires */
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D01'");
            // The D01 lookup sits just above, after the section remark. The expense blocks use the
            // same lookup-then-update pair as the receipts.
            question = "update items set cartinfofr = 'Dépense ordinaire de consommation pour le culte: hosties - pain pour l''eucharistie', cartinfonl = 'Dépense ordinaire de consommation pour le culte: hosties - pain pour l''eucharistie' where cartid = " + lngItemId;
            // Writes the D01 text, which covers hosts and bread for the Eucharist.
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D02, wine for worship.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D02'");
            // The shortest text in this group. Both columns get the same few words.
            question = "update items set cartinfofr = 'Dépense ordinaire de consommation pour le culte: vin', cartinfonl = 'Dépense ordinaire de consommation pour le culte: vin' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D03, incense, candles and similar consumables.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D03'");
            // Gives D03 its text. Candles bought here are separate from the candle offerings
            // received under R15.
            question = "update items set cartinfofr = 'Dépense ordinaire de consommation pour le culte: encens, cierges pascals, bougies, lumignons, neuvaines.', cartinfonl = 'Dépense ordinaire de consommation pour le culte: encens, cierges pascals, bougies, lumignons, neuvaines.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D04, oil.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D04'");
            // The trailing space after huile is part of both stored values.
            question = "update items set cartinfofr = 'Dépense ordinaire de consommation pour le culte: huile ', cartinfonl = 'Dépense ordinaire de consommation pour le culte: huile ' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D05, electricity for church and sacristy.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D05'");
            // The parenthesis rules out the presbytery and other buildings. D06a to D06c draw the
            // same line for water, gas and fuel oil.
            question = "update items set cartinfofr = 'Dépense ordinaire de consommation pour le culte: électricité pour l''église et la sacrisitie. (pas pour la cure ou autres batiments)', cartinfonl = 'Dépense ordinaire de consommation pour le culte: électricité pour l''église et la sacrisitie. (pas pour la cure ou autres batiments)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D06a, water. D06a to D06e are written without blank lines, but
            // each keeps its own lookup.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D06a'");
            // Gives D06a its text, limited to water for the church and sacristy.
            question = "update items set cartinfofr = 'Dépense ordinaire de consommation pour le culte: eau pour l''église et la sacristie (pas la cure et autres batiments)', cartinfonl = 'Dépense ordinaire de consommation pour le culte: eau pour l''église et la sacristie (pas la cure et autres batiments)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);
            // Fetches the id of D06b, gas for the church and sacristy.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D06b'");
            // Gives D06b its text. The exclusion of the presbytery and other buildings is written
            // as a second sentence here rather than in parentheses.
            question = "update items set cartinfofr = 'Dépense ordinaire de consommation pour le culte: gaz pour l''église et la sacristie. Pas pour la cure et autres batiments', cartinfonl = 'Dépense ordinaire de consommation pour le culte: gaz pour l''église et la sacristie. Pas pour la cure et autres batiments' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);
            // Fetches the id of D06c, fuel oil.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D06c'");
            // Gives D06c its text, with the same exclusion as D06b in slightly different wording.
            question = "update items set cartinfofr = 'Dépense ordinaire de consommation pour le culte: mazout pour l''église et la sacristie. Pas pour la cure et les autres batiments', cartinfonl = 'Dépense ordinaire de consommation pour le culte: mazout pour l''église et la sacristie. Pas pour la cure et les autres batiments' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D06d, flower decoration of the church.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D06d'");
            // Gives D06d its text. The escaped l''église again becomes l'église.
            question = "update items set cartinfofr = 'Dépense ordinaire de consommation pour le culte: décoration florale de l''église', cartinfonl = 'Dépense ordinaire de consommation pour le culte: décoration florale de l''église' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);
            // Fetches the id of D06e, other consumables for worship.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D06e'");
            // Gives D06e its text, which gives a Christmas tree as an example of other
            // consumables.
            question = "update items set cartinfofr = 'Dépense ordianire de consommation pour le culte: autres. (ex. sapin de Noël)', cartinfonl = 'Dépense ordianire de consommation pour le culte: autres. (ex. sapin de Noël)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D07, cleaning and repair of decorations and sacred objects.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D07'");
            // D07, D08 and D09 are the three rubrics that the D11b text names as excluded.
            question = "update items set cartinfofr = 'Dépense ordinaire : petits entretiens du mobilier pour le culte : nettoyage et réparations des décorations et objets sacrés.', cartinfonl = 'Dépense ordinaire : petits entretiens du mobilier pour le culte : nettoyage et réparations des décorations et objets sacrés.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);
            // Fetches the id of D08, cleaning and repair of furniture and utensils.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D08'");
            // Gives D08 its text, limited to the church and sacristy.
            question = "update items set cartinfofr = 'Dépense ordinaire: petits entretiens du mobilier pour le culte : nettoyage et réparations du mobilier et ustensiles dans l''église et la sacristie.', cartinfonl = 'Dépense ordinaire: petits entretiens du mobilier pour le culte : nettoyage et réparations du mobilier et ustensiles dans l''église et la sacristie.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);
            // Fetches the id of D09, care of liturgical linen.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D09'");
            // Gives D09 its text. The escaped d''autel is stored as d'autel.
            question = "update items set cartinfofr = 'Dépense ordinaire: entretien et nettoyage du linge pour le culte (nappes d''autel, aubes, chasubles, étoles).', cartinfonl = 'Dépense ordinaire: entretien et nettoyage du linge pour le culte (nappes d''autel, aubes, chasubles, étoles).' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D10, cleaning materials and products.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D10'");
            // Gives D10 its text, which excludes costs for the people who do the cleaning.
            question = "update items set cartinfofr = 'Dépense ordinaire: petits entretiens du mobilier pour le culte : matériel et produits de nettoyage pour l''église et la sacristie (mais pas les frais relatifs aux personnes qui effectuent le nettoyage)', cartinfonl = 'Dépense ordinaire: petits entretiens du mobilier pour le culte : matériel et produits de nettoyage pour l''église et la sacristie (mais pas les frais relatifs aux personnes qui effectuent le nettoyage)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D11a, upkeep of the sound system.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D11a'");
            // Gives D11a its text, which excludes first installation and full replacement.
            question = "update items set cartinfofr = 'Dépense ordinaire: tout frais d''entretien et amélioration  de la sonorisation de l''église et des autres lieux nécessaires au culte. (pas l''installation initiale ou le remplacement total ).', cartinfonl = 'Dépense ordinaire: tout frais d''entretien et amélioration  de la sonorisation de l''église et des autres lieux nécessaires au culte. (pas l''installation initiale ou le remplacement total ).' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);
            // Fetches the id of D11b, other upkeep of furniture.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D11b'");
            // Gives D11b its text, which names D07, D08 and D09 as excluded, so the meaning of
            // this rubric depends on those three texts.
            question = "update items set cartinfofr = 'Dépense ordinaire: tout autre entretien du mobilier autre D07, D08, D09 et autre que du simple nettoiement : cirage des parquets, entretien  des statues, location de tapis autonettoyants, etc...', cartinfonl = 'Dépense ordinaire: tout autre entretien du mobilier autre D07, D08, D09 et autre que du simple nettoiement : cirage des parquets, entretien  des statues, location de tapis autonettoyants, etc...' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D12, objects needed for worship. D54 refers back to this item for
            // lower-value objects.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D12'");
            // The French and Dutch values are written separately here, so an edit to one copy must
            // be repeated in the other.
            question = "update items set cartinfofr = 'Dépense ordinaire: objets nécessaires au culte : aubes, chasubles, calices, patènes, ostensoirs, encensoirs,... (pas les nappes d''autel, tentures de chœur,...)', cartinfonl = 'Dépense ordinaire: objets nécessaires au culte : aubes, chasubles, calices, patènes, ostensoirs, encensoirs,... (pas les nappes d''autel, tentures de chœur,...' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D13, furniture and small equipment for worship.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D13'");
            // Gives D13 its text, which lists examples of the furniture and small equipment it
            // covers.
            question = "update items set cartinfofr = 'Dépense ordinaire: meubles et de petit matériel nécessaire au culte : porte chasubles, tables roulantes, ambons,...', cartinfonl = 'Dépense ordinaire: meubles et de petit matériel nécessaire au culte : porte chasubles, tables roulantes, ambons,...' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D14, altar linen.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D14'");
            // Gives D14 its text. It excludes vestments, which belong to D12, the reverse of D12's
            // own exclusion of altar linen.
            question = "update items set cartinfofr = 'Dépense ordinaire: linges nécessaire à l''autel : nappes, tentures de chœur, tissus pour l''ambon etc... (pas les chasubles, aubes,...)', cartinfonl = 'Dépense ordinaire: linges nécessaire à l''autel : nappes, tentures de chœur, tissus pour l''ambon etc... (pas les chasubles, aubes,...' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D15, liturgical books and media.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D15'");
            // The trailing space before the closing quote is stored in both columns.
            question = "update items set cartinfofr = 'Dépense ordinaire: livres, liseuses, bibles, calendrier liturgique, préparation au mariage, baptême, feuillets liturgiques et de chants, jeux, et tous les medias nécessaires pour la liturgie. ', cartinfonl = 'Dépense ordinaire: livres, liseuses, bibles, calendrier liturgique, préparation au mariage, baptême, feuillets liturgiques et de chants, jeux, et tous les medias nécessaires pour la liturgie. ' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D16, the first of four pay rubrics (D16 to D19) that share one
            // structure.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D16'");
            // The reference to 18a and 50a and b points to the R18a, D50a and D50b items, the same
            // three that R18a's text connects.
            question = "update items set cartinfofr = 'Dépense ordinaire: tout émolument (salaire brut, prime, honoraire) versé au(x) clerc(s), hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses. Soumis à l''accord de l''Evêque et de la Députation permanente. Rarement utilisé.', cartinfonl = 'Dépense ordinaire: tout émolument (salaire brut, prime, honoraire) versé au(x) clerc(s), hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses. Soumis à l''accord de l''Evêque et de la Députation permanente. Rarement utilisé.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D17, pay for sacristans.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D17'");
            // Gives D17 its text, which follows the D16 wording with a different role.
            question = "update items set cartinfofr = 'Dépense ordinaire: tout émolument (salaire brut, prime, honoraire) versé au(x) sacristain(s),  hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses. Soumis à l''accord de l''Evêque et de la Députation permanente.', cartinfonl = 'Dépense ordinaire: tout émolument (salaire brut, prime, honoraire) versé au(x) sacristain(s),  hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses. Soumis à l''accord de l''Evêque et de la Députation permanente.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D18, pay for cantors.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D18'");
            // The Dutch value has a double space after émolument, so the two copies are not
            // byte-identical.
            question = "update items set cartinfofr = 'Dépense ordinaire: tout émolument (salaire brut, prime, honoraire) versé au(x) chantre(s), hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses. Soumis à l''accord de l''Evêque et de la Députation permanente. Rarement utilisé car peu de chanteurs engagés sous contrat d''emploi. Mettre aussi les défraiements pour chorales.', cartinfonl = 'Dépense ordinaire: tout émolument  (salaire brut, prime, honoraire) versé au(x) chantre(s), hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses. Soumis à l''accord de l''Evêque et de la Députation permanente. Rarement utilisé car peu de chanteurs engagés sous contrat d''emploi. Mettre aussi les défraiements pour chorales.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D19, pay for organists.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D19'");
            // Gives D19 its text, the last of the four pay rubrics that share D16's wording.
            question = "update items set cartinfofr = 'Dépense ordinaire: tout émolument (salaire brut, prime, honoraire) versé au(x) organiste(s),  hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses.  Soumis à l''accord de l''Evêque et de la Députation permanente.', cartinfonl = 'Dépense ordinaire: tout émolument (salaire brut, prime, honoraire) versé au(x) organiste(s),  hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses.  Soumis à l''accord de l''Evêque et de la Députation permanente.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D21, allowances for altar servers.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D21'");
            // Gives D21 its text. Unlike its neighbours, the stored text does not start with
            // Dépense ordinaire.
            question = "update items set cartinfofr = 'Allocations et défraiements pour les prestations des enfants de chœur. ', cartinfonl = 'Allocations et défraiements pour les prestations des enfants de chœur. ' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D26a, pay for secretaries and accountants.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D26a'");
            // Gives D26a its text, which uses the same references to R18a and D50a and D50b as D16
            // to D19.
            question = "update items set cartinfofr = 'Dépense ordinaire: tout émolument (salaire brut, prime, honoraire) versé aux secrétaire et comptable travaillant directement pour la FE. Hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses. Aussi PAF pour secrétaire et comptable employés par la paroisse ou l''UP. Soumis à l''accord de l''Evêque et de la Députation permanente.', cartinfonl = 'Dépense ordinaire: tout émolument (salaire brut, prime, honoraire) versé aux secrétaire et comptable travaillant directement pour la FE. Hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses. Aussi PAF pour secrétaire et comptable employés par la paroisse ou l''UP. Soumis à l''accord de l''Evêque et de la Députation permanente.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D26b, pay for pastoral workers.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D26b'");
            // Gives D26b its text, which follows the D26a wording without the word for fees.
            question = "update items set cartinfofr = 'Dépense ordinaire: tout émolument (salaire brut, prime) versé aux animateurs pastoraux. Hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses. Soumis à l''accord de l''Evêque et de la Députation permanente.', cartinfonl = 'Dépense ordinaire: tout émolument (salaire brut, prime) versé aux animateurs pastoraux. Hors charges sociales et précompte. Cfr 18a des Recettes et 50a et b des dépenses. Soumis à l''accord de l''Evêque et de la Députation permanente.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D26c, other wages.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D26c'");
            // The text contains the single ellipsis character … inside the parentheses. It needs
            // no escaping in the SQL string.
            question = "update items set cartinfofr = 'Dépense ordinaire: gages et traitements divers autres que ci-dessus. Aussi personnel ALE (cotisation, chèques, déplacements du personnel ALE…)', cartinfonl = 'Dépense ordinaire: gages et traitements divers autres que ci-dessus. Aussi personnel ALE (cotisation, chèques, déplacements du personnel ALE…)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D27, small works and repairs to the church.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D27'");
            // The text ends by excluding organs, bells and clock, which belong to D32, D33 and D34
            // further down.
            question = "update items set cartinfofr = 'Dépense ordinaire: tous petits travaux, réparations, produits et matériels d''entretien et de réparation, d''électricité, de plomberie, de chaudière, propreté, etc de l''église et de son contenu (y compris entretien sono, alarme, extincteurs, vitraux, ascenseurs ... dans l''église). Sauf orgues, cloches, horloge.', cartinfonl = 'Dépense ordinaire: tous petits travaux, réparations, produits et matériels d''entretien et de réparation, d''électricité, de plomberie, de chaudière, propreté, etc de l''église et de son contenu (y compris entretien sono, alarme, extincteurs, vitraux, ascenseurs ... dans l''église). Sauf orgues, cloches, horloge.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D29, cemetery works.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D29'");
            // Gives D29 its text. Large cemetery works go under D57 instead.
            question = "update items set cartinfofr = 'Dépense ordinaire: tous travaux et réparations du cimetière.', cartinfonl = 'Dépense ordinaire: tous travaux et réparations du cimetière.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D30, small works on the presbytery.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D30'");
            // Gives D30 its text, which uses the same wording as D27 applied to the presbytery.
            question = "update items set cartinfofr = 'Dépense ordinaire: tous petits travaux, réparations, produits et matériels d''entretien et de réparation, d''électricité, de plomberie, de chaudière, propreté, etc du presbytère et de son contenu (y compris entretien ascenseur, alarme, extincteurs,... dans le presbytère).', cartinfonl = 'Dépense ordinaire: tous petits travaux, réparations, produits et matériels d''entretien et de réparation, d''électricité, de plomberie, de chaudière, propreté, etc du presbytère et de son contenu (y compris entretien ascenseur, alarme, extincteurs,... dans le presbytère).' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D31, ordinary upkeep of other buildings.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D31'");
            // Uses the same request-to-split wording as R18e and D50o for fabrics with several
            // rented buildings.
            question = "update items set cartinfofr = 'Dépense ordinaire: tous travaux d''entretien et réparations ordinaires (exception faite des gros entretiens et grosses réparations) des  batiments autres que l''église, la sacristie, et le presbytère. Les FE qui ont plusieurs immeubles en location et veulent subdiviser ce compte peuvent en faire la demande expresse au vicariat de Bruxelles tel 02 000 00 00', cartinfonl = 'Dépense ordinaire: tous travaux d''entretien et réparations ordinaires (exception faite des gros entretiens et grosses réparations) des  batiments autres que l''église, la sacristie, et le presbytère. Les FE qui ont plusieurs immeubles en location et veulent subdiviser ce compte peuvent en faire la demande expresse au vicariat de Bruxelles tel 02 000 00 00' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D32, ordinary organ repairs.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D32'");
            // Gives D32 its text, one of the three items that D27 excludes.
            question = "update items set cartinfofr = 'Dépense ordinaire: travaux d''entretien et réparations ordinaires des orgues (exception faite des gros entretiens  grosses réparations)', cartinfonl = 'Dépense ordinaire: travaux d''entretien et réparations ordinaires des orgues (exception faite des gros entretiens  grosses réparations)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D33, ordinary bell repairs.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D33'");
            // Gives D33 its text, the second of the items that D27 excludes.
            question = "update items set cartinfofr = 'Dépense ordinaire: travaux d''entretien et réparations ordinaires des cloches (exception faite des grosses réparation)', cartinfonl = 'Dépense ordinaire: travaux d''entretien et réparations ordinaires des cloches (exception faite des grosses réparation)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D34, small clock repairs.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D34'");
            // Gives D34 its text, completing the three items that D27 excludes.
            question = "update items set cartinfofr = 'Dépense ordinaire: petits travaux d''entretien et réparations ordianires de l''horloge (exception faite des grosses réparation)', cartinfonl = 'Dépense ordinaire: petits travaux d''entretien et réparations ordianires de l''horloge (exception faite des grosses réparation)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D35, ordinary works outside church, cemetery, sacristy and
            // presbytery.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D35'");
            // Gives D35 its text. The examples in parentheses (gardens, fences, parking) mark what
            // it covers.
            question = "update items set cartinfofr = 'Dépense ordinaire: tous travaux d''entretien et de réparation ordinaires ailleurs que dans l''église, le cimetière, la sacristie et le presbytère. (jardins, clôture, grille, parking,...)', cartinfonl = 'Dépense ordinaire: tous travaux d''entretien et de réparation ordinaires ailleurs que dans l''église, le cimetière, la sacristie et le presbytère. (jardins, clôture, grille, parking,...)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D36.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D36'");
            // D36 and D37 receive the same short sentence.
            question = "update items set cartinfofr = 'Dépense ordinaire : rarement utilisé.', cartinfonl = 'Dépense ordinaire : rarement utilisé.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D37.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D37'");
            // Gives D37 its text, the same sentence as D36.
            question = "update items set cartinfofr = 'Dépense ordinaire : rarement utilisé.', cartinfonl = 'Dépense ordinaire : rarement utilisé.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D38, pay for a priest serving without an appointment at the
            // parish.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D38'");
            // Gives D38 its text. The escaped n''ayant and qu''il are stored as n'ayant and qu'il.
            question = "update items set cartinfofr = 'Dépense ordinaire : somme pour prêtre n''ayant pas de charge ni de dignité dans une église, mais cependant employé au service de la paroisse. Prêtre assurant un remplacement de week-end, (sauf mariages et funérailles) dans une paroisse où il n''est pas nommé, pour autant qu''il ne bénéficie pas d''un traitement dans le cadre diocésain.', cartinfonl = 'Dépense ordinaire : somme pour prêtre n''ayant pas de charge ni de dignité dans une église, mais cependant employé au service de la paroisse. Prêtre assurant un remplacement de week-end, (sauf mariages et funérailles) dans une paroisse où il n''est pas nommé, pour autant qu''il ne bénéficie pas d''un traitement dans le cadre diocésain.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D39, fees for visiting preachers.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D39'");
            // Gives D39 its text, which limits it to people without an appointment at the parish.
            question = "update items set cartinfofr = 'Dépense ordinaire : honoraires pour personnes ne bénéficiant pas d''une nomination pour la paroisse et venant y prêcher.', cartinfonl = 'Dépense ordinaire : honoraires pour personnes ne bénéficiant pas d''une nomination pour la paroisse et venant y prêcher.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D40, costs of visits by the dean and his team.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D40'");
            // Gives D40 its text, which lists the members of the dean's team in parentheses.
            question = "update items set cartinfofr = 'Dépense ordinaire : rarement utilisé : frais liés aux visites du doyen et de son équipe (adjoint du doyen, secrétaire décanal, intendant décanal) en déplacement dans le doyenné.', cartinfonl = 'Dépense ordinaire : rarement utilisé : frais liés aux visites du doyen et de son équipe (adjoint du doyen, secrétaire décanal, intendant décanal) en déplacement dans le doyenné.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D41.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D41'");
            // Same wording as D36 and D37, with a capital R in Rarement.
            question = "update items set cartinfofr = 'Dépense ordinaire : Rarement utilisé.', cartinfonl = 'Dépense ordinaire : Rarement utilisé.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D42, the optional percentage paid to the diocese.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D42'");
            // Gives D42 its text, which says the percentage is taken on ordinary receipts other
            // than municipal subsidies.
            question = "update items set cartinfofr = 'Dépense ordinaire. Rarement utilisé. Dépense ordinaire facultative calculée en pourcentage des recettes ordinaires (exceptés subsides de la commune) en faveur de l''Evêché.', cartinfonl = 'Dépense ordinaire. Rarement utilisé. Dépense ordinaire facultative calculée en pourcentage des recettes ordinaires (exceptés subsides de la commune) en faveur de l''Evêché.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D43, payments to the priest for founded services.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D43'");
            // Gives D43 its text. The foundation income it relates to is described under R06 and
            // R07.
            question = "update items set cartinfofr = 'Dépense ordinaire: rarement utilisé. Dépense ordianire au profit du curé pour services fondés. (dons ou legs sur base d''acte notarié ou de testament, assortis d''une charge de célébrations annuelles de messes)', cartinfonl = 'Dépense ordinaire: rarement utilisé. Dépense ordianire au profit du curé pour services fondés. (dons ou legs sur base d''acte notarié ou de testament, assortis d''une charge de célébrations annuelles de messes)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D44, interest on loans.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D44'");
            // Closes the link set up by R21: the loan amount goes there and its interest goes
            // here.
            question = "update items set cartinfofr = 'Dépense ordinaire: intérêts des emprunts notés en R21', cartinfonl = 'Dépense ordinaire: intérêts des emprunts notés en R21' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D45, office supplies.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D45'");
            // D50k's text sends IT consumables here, so the two texts split hardware from
            // consumables between them.
            question = "update items set cartinfofr = 'Dépense ordinaire: papier, registre de la Fabrique, fournitures de bureau consommables, fournitures informatiques.', cartinfonl = 'Dépense ordinaire: papier, registre de la Fabrique, fournitures de bureau consommables, fournitures informatiques.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D46, postage and telecoms.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D46'");
            // Sends computer and modem purchases to D50k, which is updated later in this method.
            question = "update items set cartinfofr = 'Dépense ordinaire : timbres, connections téléphoniques, fax, internet. Achat de téléphone, gsm, fax. (pas achat de pc, modem, etc en D50k). Pour autant que les factures soient adressées à la FE (pas au désservant ou à un membre de la FE)', cartinfonl = 'Dépense ordinaire : timbres, connections téléphoniques, fax, internet. Achat de téléphone, gsm, fax. (pas achat de pc, modem, etc en D50k). Pour autant que les factures soient adressées à la FE (pas au désservant ou à un membre de la FE)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D47, taxes on income outside the fabric's own activity.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D47'");
            // The longest expense text. Its parentheses and escaped apostrophes (d''impots,
            // d''activité, d''une) must stay balanced in both copies for the statement to parse.
            question = "update items set cartinfofr = 'Dépense ordinaire: La FE = institution publique exempte d''impots. Cependant, noter ici tous impots et taxes relatifs à des revenus que la FE perçoit en dehors de son champ d''activité spécifique. Précompte immobilier à payer sur le presbytère s''il est loué à un tiers (autre que desservant), pour autant qu''il ne soit pas loué dans le cadre d''une A.I.S. (Pas de Précompte immobilier sur tout batiment cultuel, et par extension pas non plus sur la sacristie et le presbytère qui seraient loués pour des activités paroissiales. Pas de précompte immobilier sur presbytère occupé par un desservant, même payant un loyer d''occupation.) Précompte immobilier à payer pour tout bâtiment mis en location.', cartinfonl = 'Dépense ordinaire: La FE = institution publique exempte d''impots. Cependant, noter ici tous impots et taxes relatifs à des revenus que la FE perçoit en dehors de son champ d''activité spécifique. Précompte immobilier à payer sur le presbytère s''il est loué à un tiers (autre que desservant), pour autant qu''il ne soit pas loué dans le cadre d''une A.I.S. (Pas de Précompte immobilier sur tout batiment cultuel, et par extension pas non plus sur la sacristie et le presbytère qui seraient loués pour des activités paroissiales. Pas de précompte immobilier sur presbytère occupé par un desservant, même payant un loyer d''occupation.) Précompte immobilier à payer pour tout bâtiment mis en location.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D48, fire insurance. D50d excludes this item by its number.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D48'");
            // Gives D48 its text, which covers the fabric's buildings and municipal buildings used
            // for worship.
            question = "update items set cartinfofr = 'Dépense ordinaire: prime d''assurance incendie des tous les batiments appartenant à la FE, et des batiments pour le culte dont la commune est propriétaire.', cartinfonl = 'Dépense ordinaire: prime d''assurance incendie des tous les batiments appartenant à la FE, et des batiments pour le culte dont la commune est propriétaire.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D49.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D49'");
            // Gives D49 its text. The R28d texts refer to the amount entered under item 49.
            question = "update items set cartinfofr = 'Recette ordinaire: Si compte en boni. Placement du boni inscrit au budget de l''année en cours (pas le cas pour les FE qui attendent le paiement d''arriérés de subsides importants.) Pas de calcul automatique', cartinfonl = 'Recette ordinaire: Si compte en boni. Placement du boni inscrit au budget de l''année en cours (pas le cas pour les FE qui attendent le paiement d''arriérés de subsides importants.) Pas de calcul automatique' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50a, the first of the D50 sub-items, which are updated from a
            // through o.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50a'");
            // Matches R18a, whose text explains that this amount and D50b add up to what is
            // recorded there.
            question = "update items set cartinfofr = 'Dépense ordinaire: ONSS employeur et travailleur versé au secrétariat social (à mettre en correspondance avec R18a)', cartinfonl = 'Dépense ordinaire: ONSS employeur et travailleur versé au secrétariat social (à mettre en correspondance avec R18a)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50b, withheld income tax.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50b'");
            // Gives D50b its text, which also points back to R18a.
            question = "update items set cartinfofr = 'Dépense ordinaire : précompte professionnel (retenu au travailleur) versé au secrétarait social (à mettre en correspondance avec R18a)', cartinfonl = 'Dépense ordinaire : précompte professionnel (retenu au travailleur) versé au secrétarait social (à mettre en correspondance avec R18a)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50c, social secretariat fees and other charges.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50c'");
            // Gives D50c its text. The abbreviations ONSS and PP cover the amounts already booked
            // in D50a and D50b.
            question = "update items set cartinfofr = 'Dépense ordinaire: frais administratifs payés au secrétarait social et toutes charges sociales autres que ONSS et PP payés au secrétariat social.', cartinfonl = 'Dépense ordinaire: frais administratifs payés au secrétarait social et toutes charges sociales autres que ONSS et PP payés au secrétariat social.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50d, other insurance.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50d'");
            // Excludes 48 and 50f, meaning the D48 and D50f items, by number rather than by full
            // code.
            question = "update items set cartinfofr = 'Dépense ordinaire : toutes les assurances autres que incendie (48) et loi (50f)', cartinfonl = 'Dépense ordinaire : toutes les assurances autres que incendie (48) et loi (50f)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50e, meal vouchers and commuting refunds.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50e'");
            // Gives D50e its text, one of the shortest in the D50 group.
            question = "update items set cartinfofr = 'Dépense ordinaire: chèques-repas, remboursement frais de transport domicile-travail', cartinfonl = 'Dépense ordinaire: chèques-repas, remboursement frais de transport domicile-travail' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50f, work-accident insurance.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50f'");
            // Gives D50f its text, the insurance that D50d excludes.
            question = "update items set cartinfofr = 'Dépense ordinaire: prime d''assurance accident de travail du personnel sous contrat d''emploi- Rresponsabilité civile', cartinfonl = 'Dépense ordinaire: prime d''assurance accident de travail du personnel sous contrat d''emploi- Rresponsabilité civile' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50g, occupational health costs.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50g'");
            // Gives D50g its text, a single short phrase.
            question = "update items set cartinfofr = 'Dépense ordinaire: frais de la médecine du travail', cartinfonl = 'Dépense ordinaire: frais de la médecine du travail' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50h'");
            // Gives D50h its text, which says the archdiocese collects these fees and pays them
            // centrally.
            question = "update items set cartinfofr = 'Dépense ordinaire: droits d''auteurs et de reproduction à payer à l''Archevêché qui centralise les paiements et acquitte globalement les redevances.', cartinfonl = 'Dépense ordinaire: droits d''auteurs et de reproduction à payer à l''Archevêché qui centralise les paiements et acquitte globalement les redevances.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50i, meeting costs.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50i'");
            // Gives D50i its text, which requires receipts or invoices made out to the fabric.
            question = "update items set cartinfofr = 'Dépense ordinaire: frais relatifs à la tenue de réunion. Tickets de caisse ou factures établies au nom de la FE.', cartinfonl = 'Dépense ordinaire: frais relatifs à la tenue de réunion. Tickets de caisse ou factures établies au nom de la FE.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50j, volunteer allowances.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50j'");
            // Sends travel costs to D50m. The Dutch value has an extra space after personne., so
            // the two copies differ by one character.
            question = "update items set cartinfofr = 'Dépense ordinaire: indemnités forfaitaires des volontaires, indemnités RPI (régime des petites indemnités en faveur des artistes). Remboursement des frais des volontaires relatifs à leur personne.(sauf les frais de déplacements à mettre en D50m.) Ne comprend pas les achats faits par les volontaires pour les besoins du fonctionnement de la FE.(ex. fleurs, matériel d''entretien,...)', cartinfonl = 'Dépense ordinaire: indemnités forfaitaires des volontaires, indemnités RPI (régime des petites indemnités en faveur des artistes). Remboursement des frais des volontaires relatifs à leur personne. (sauf les frais de déplacements à mettre en D50m.) Ne comprend pas les achats faits par les volontaires pour les besoins du fonctionnement de la FE.(ex. fleurs, matériel d''entretien,...)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50k, computers and their installation.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50k'");
            // Sends consumables to D45. D46 in turn sends computer purchases here.
            question = "update items set cartinfofr = 'Dépense ordinaire:  achat d''ordinateur, de modem, leurs frais d''installation et de réparation. Redevance annuelle programme du comptable informatisé. (Pas les consommables informatiques, à mettre en D45)', cartinfonl = 'Dépense ordinaire:  achat d''ordinateur, de modem, leurs frais d''installation et de réparation. Redevance annuelle programme du comptable informatisé. (Pas les consommables informatiques, à mettre en D45)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50l, net bank charges.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50l'");
            // Gives D50l its text. Bank interest received goes to R11 instead.
            question = "update items set cartinfofr = 'Dépense ordinaire: frais nets portés en compte par les banques.', cartinfonl = 'Dépense ordinaire: frais nets portés en compte par les banques.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50m, travel and parking costs.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50m'");
            // The target that D50j names for volunteers' travel costs.
            question = "update items set cartinfofr = 'Dépense ordinaire : tous  frais de déplacements et de parking (y compris des volontaires)', cartinfonl = 'Dépense ordinaire : tous  frais de déplacements et de parking (y compris des volontaires)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D50o, the catch-all for ordinary expenses.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50o'");
            // Uses the request-to-split wording shared with R18e and D31. The slashes separate the
            // kinds of expense and need no escaping.
            question = "update items set cartinfofr = 'Dépense ordinaire : toutes les dépenses qui ne peuvent être reprises dans les autres rubriques. Les FE qui ont plusieurs immeubles en location et veulent subdiviser ce compte peuvent en faire la demande expresse au vicariat afin de ventiler les dépenses d''eau/d''électricité/de gaz ou mazout pour le chauffage/de frais d''ascenseur d''electricité des communs, d''entretien, de sécurité/des frais de gestion à charge du locataire etc, pour chaque bien loué. (tel 02 000 00 00)', cartinfonl = 'Dépense ordinaire : toutes les dépenses qui ne peuvent être reprises dans les autres rubriques. Les FE qui ont plusieurs immeubles en location et veulent subdiviser ce compte peuvent en faire la demande expresse au vicariat afin de ventiler les dépenses d''eau/d''électricité/de gaz ou mazout pour le chauffage/de frais d''ascenseur d''electricité des communs, d''entretien, de sécurité/des frais de gestion à charge du locataire etc, pour chaque bien loué. (tel 02 000 00 00)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D51, the first extraordinary expense.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D51'");
            // The deficit side of the previous year's balance that R19 takes when it is positive.
            question = "update items set cartinfofr = 'Dépense extraordinaire: Reprend le solde du compte de l''année précédente (différence entre les dépenses et les recettes) en cas de déficit. Calcul automatique', cartinfonl = 'Dépense extraordinaire: Reprend le solde du compte de l''année précédente (différence entre les dépenses et les recettes) en cas de déficit. Calcul automatique' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D52, expenses reinstated from earlier years. R22 sends negative
            // sale results here.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D52'");
            // Gives D52 its text. The > sign inside the string is plain text and needs no
            // escaping.
            question = "update items set cartinfofr = 'Dépense extraordinaire: réinscrire les dépenses qui avaient été supprimées ou refusées l''année précédente, soit parce que les pièces justificatives manquaient, soit parce qu''elles n''avaient pas été budgétées. A réinscrire pour autant que mentionné dans le budget de l''année sous ce même compte et que les pièces justificatives soient jointes. Malgré le principe d''annalité, il est autorisé de noter des dépenses d''arriérés > 1 an; à préciser impérativement.', cartinfonl = 'Dépense extraordinaire: réinscrire les dépenses qui avaient été supprimées ou refusées l''année précédente, soit parce que les pièces justificatives manquaient, soit parce qu''elles n''avaient pas été budgétées. A réinscrire pour autant que mentionné dans le budget de l''année sous ce même compte et que les pièces justificatives soient jointes. Malgré le principe d''annalité, il est autorisé de noter des dépenses d''arriérés > 1 an; à préciser impérativement.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D53, capital invested or reinvested.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D53'");
            // The two trailing spaces are stored in both columns. Realised capital comes back in
            // through R23.
            question = "update items set cartinfofr = 'Dépense extraordinaire: capitaux placés ou replacés après échéance.  ', cartinfonl = 'Dépense extraordinaire: capitaux placés ou replacés après échéance.  ' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D54, costlier ornaments and vessels.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D54'");
            // Separates this item from D12 by financial importance.
            question = "update items set cartinfofr = 'Dépense extraordinaire: ornements, vases ustensiles de plus grande importance financière que ceux repris en D12', cartinfonl = 'Dépense extraordinaire: ornements, vases ustensiles de plus grande importance financière que ceux repris en D12' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D55, major church and sacristy works.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D55'");
            // Gives D55 its text. Ordinary repairs to the church stay under D27.
            question = "update items set cartinfofr = 'Dépense extraordinaire: tous gros travaux de réparation et de construction de l''église et de la sacristie.', cartinfonl = 'Dépense extraordinaire: tous gros travaux de réparation et de construction de l''église et de la sacristie.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D56.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D56'");
            // Gives D56 its text.
            question = "update items set cartinfofr = 'Dépense extraordinaire:  tous gros travaux de réparation et de construction de l''église et de la sacristie.', cartinfonl = 'Dépense extraordinaire:  tous gros travaux de réparation et de construction de l''église et de la sacristie.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D57, major cemetery works.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D57'");
            // Gives D57 its text, the extraordinary counterpart of D29.
            question = "update items set cartinfofr = 'Dépense extraordinaire: tous gros travaux de réparation et de construction du cimetière.', cartinfonl = 'Dépense extraordinaire: tous gros travaux de réparation et de construction du cimetière.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D58, major presbytery works.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D58'");
            // The Dutch value has a double space after the colon, so the two copies are not
            // identical.
            question = "update items set cartinfofr = 'Dépense extraordinaire: tous gros travaux de réparation et de construction du presbytère.', cartinfonl = 'Dépense extraordinaire:  tous gros travaux de réparation et de construction du presbytère.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D59, major works on other buildings owned by the fabric.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D59'");
            // Excludes church, sacristy, cemetery and presbytery, which D55 to D58 cover.
            question = "update items set cartinfofr = 'Dépense extraordinaire : frais engagés comme propriétaire ou maître d''œuvre pour tout batiment appartenant à la FE exceptés l''église, la sacristie, le cimetière et le presbytère. Les FE qui ont plusieurs biens et veulent ventiler cette rubrique peuvent en faire la demande expresse au Vicariat de Bruxelles (02 000 00 00)', cartinfonl = 'Dépense extraordinaire : frais engagés comme propriétaire ou maître d''œuvre pour tout batiment appartenant à la FE exceptés l''église, la sacristie, le cimetière et le presbytère. Les FE qui ont plusieurs biens et veulent ventiler cette rubrique peuvent en faire la demande expresse au Vicariat de Bruxelles (02 000 00 00)' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D60, legal and expert costs.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D60'");
            // Gives D60 its text, which limits it to proceedings by or against the fabric and
            // excludes the priest.
            question = "update items set cartinfofr = 'Dépense extraordinaire: frais engagés lors de procédures juridiques intentées par ou contre la FE. (pas le curé). Par extension, frais d''expertise ou autres.', cartinfonl = 'Dépense extraordinaire: frais engagés lors de procédures juridiques intentées par ou contre la FE. (pas le curé). Par extension, frais d''expertise ou autres.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D61a, purchases of movable goods.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D61a'");
            // Gives D61a its text, which lists furniture, paintings and sculptures as examples.
            question = "update items set cartinfofr = 'Dépense extraordinaire: acquisition de biens mobiliers: meubles, tableaux, sculptures,...', cartinfonl = 'Dépense extraordinaire: acquisition de biens mobiliers: meubles, tableaux, sculptures,...' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D61b, purchase of a building.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D61b'");
            // Gives D61b its text. D61a covers movable goods and D61b covers buildings.
            question = "update items set cartinfofr = 'Dépense extraordinaire: acquisition d''immeuble.', cartinfonl = 'Dépense extraordinaire: acquisition d''immeuble.' where cartid = " + lngItemId;
            Globales.dbFAEG.Save_DataSet(question);

            // Fetches the id of D61c, the last item this method updates.
            lngItemId = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D61c'");
            // Unlike most expense texts, this one does not start with a category label.
            question = "update items set cartinfofr = 'Toutes dépenses extraordinaires non reprises ci-dessus', cartinfonl = 'Toutes dépenses extraordinaires non reprises ci-dessus' where cartid = " + lngItemId;
            // Final write. Once it returns, the method ends and nothing else is written to the
            // items table here.
            Globales.dbFAEG.Save_DataSet(question);
        }
    }
}
