/*
 * Upgrades a database's schema and reference data one version step at a time; each private method
 * of this frmMainFabric part carries the changes from one version number to the next. Schema
 * changes go through the form's db_TableAdd, db_FieldAddNumAuto, db_FieldAdd and db_IndexdAdd
 * helpers, which take dbName. Data changes are SQL text passed to Save_DataSet, or looked up with
 * Get_DatasetScalarToLong, on the shared VariablesGlobales.Globales.dbFAEG object, which does not
 * take dbName. Later steps add columns to tables created or extended by earlier ones, such as
 * deliberations_memo, budgets_items_modif and modificationform_items, so the steps must run in
 * ascending version order.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;


namespace MILELIN
{
    public partial class frmMainFabric : System.Windows.Forms.Form
    {
            /// <summary>
            /// Adds a yes/no column BUDGSTATUTDEF to budgets_items, then sets it to true on the
            /// existing rows.
            /// </summary>
            private void Version_1_60_To_1_61(string dbName)
            {
                // Any exception from the column add is caught and discarded, so a failing add does
                // not stop the update below from running.
                try
                {
                    db_FieldAdd(dbName, "budgets_items", "BUDGSTATUTDEF", "yesno", 0, 0, "");
                }
                catch (Exception ex)
                {

                }
                // The update has no where clause and runs whether or not the add above succeeded,
                // so every row present at this point is set to true, including on a second run of
                // the step.
                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutdef = true");
            }
            /// <summary>
            /// Creates the BUDGETS_ITEMS_MODIF table, then adds numeric columns to
            /// budgets_items_details and items and zeroes them. There is no try/catch here, so the
            /// first helper call that throws ends the step and the exception goes to the caller.
            /// </summary>
            private void Version_1_61_To_1_62(string dbName)
            {
                // The table is created before any field is added to it. Its auto-number BUDGMODID
                // comes first, and the index added at the end of this group names that same field.
                db_TableAdd(dbName, "BUDGETS_ITEMS_MODIF");
                db_FieldAddNumAuto(dbName, "budgets_items_modif", "BUDGMODID");
                db_FieldAdd(dbName, "budgets_items_modif", "BUDGMODDTCREA", "Date", 0);
                db_FieldAdd(dbName, "budgets_items_modif", "BUDGMODTYPE", "Integer", 0, 1, "");
                db_FieldAdd(dbName, "budgets_items_modif", "BUDGMODSIGNE", "Integer", 0, 1, "");
                db_FieldAdd(dbName, "budgets_items_modif", "BUDGMODBUDID", "Long", 0);
                db_FieldAdd(dbName, "budgets_items_modif", "BUDGMODITEID", "Long", 0);
                db_FieldAdd(dbName, "budgets_items_modif", "BUDGMODDATE", "Date", 0);
                db_FieldAdd(dbName, "budgets_items_modif", "BUDGMODMONT", "Double", 0);
                // BUDGMODPERIODE is a text column six characters wide; OBSPERIODE in a later step
                // uses the same width.
                db_FieldAdd(dbName, "budgets_items_modif", "BUDGMODPERIODE", "Text", 6, 0, "");
                db_FieldAdd(dbName, "budgets_items_modif", "BUDGMODCOMMENT", "Memo", 0, 0, "");
                db_IndexdAdd(dbName, "budgets_items_modif", "BUDGMODID", true, true, "BUDGMODID");

                // Only BUDGDETMOD02 is added here. The update below also writes budgdetmod01,
                // which this method does not create, so that column has to exist already from an
                // earlier version or the statement has nothing to set.
                db_FieldAdd(dbName, "budgets_items_details", "BUDGDETMOD02", "Double", 0, 0, "");
                // Both columns are set to 0 on every row, so existing rows hold a defined numeric
                // value rather than whatever a freshly added column starts with.
                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update budgets_items_details set budgdetmod01 = 0, budgdetmod02 = 0");

                // The same pattern applies to items: two Double columns are added, then both are
                // set to 0 on every row in a single statement.
                db_FieldAdd(dbName, "items", "CARTBUDGMOD01", "Double", 0, 0, "");
                db_FieldAdd(dbName, "items", "CARTBUDGMOD02", "Double", 0, 0, "");
                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update items set cartbudgmod01 = 0, cartbudgmod02 = 0");
            }
            /// <summary>
            /// Adds a yes/no column BUDGSTATUTMOD to budgets_items and sets it to true on the
            /// existing rows. This follows the same pattern as the 1.60 to 1.61 step.
            /// </summary>
            private void Version_1_62_To_1_63(string dbName)
            {
                // An exception from the add is discarded, so the update below still runs.
                try
                {
                    db_FieldAdd(dbName, "budgets_items", "BUDGSTATUTMOD", "yesno", 0, 0, "");
                }
                catch (Exception ex)
                {

                }
                // The update has no where clause, so every existing row gets true, even when the
                // step is run again.
                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutmod = true");
            }
            /// <summary>
            /// Adds a memo column to items and makes sure a customer with code ATVITR and type 2
            /// exists, with one contact. It then rewrites Dutch names and the French and Dutch info
            /// texts of a fixed set of items, each identified by its cartnum.
            /// </summary>
            private void Version_1_63_To_1_64(string dbName)
            {
                // An exception from adding CARTCOMM is discarded, so the customer and item changes
                // below still run.
                try
                {
                    db_FieldAdd(dbName, "items", "CARTCOMM", "Memo", 0, 0, "");
                }
                catch (Exception ex)
                {

                }
                string sSQL = "";
                long lngCustID, lngItemID;

                //* compte D50l modification des textes
                if ((VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select custid from customers where custcode = 'ATVITR' and custtype = 2") == 0))
                {
                    // The insert is reached only when the lookup by custcode ATVITR and custtype 2
                    // returns 0, which the code treats as no such customer. Running the step again
                    // therefore does not add a second ATVITR customer. DateTime.Now is turned into
                    // text with the current culture's default format and quoted into both date
                    // columns.
                    sSQL = "insert into customers (custdatecrea, custdatemodif, custtype, custrubid, custactid, custcode, custname, custadr01, custadrnum, custpoco, custloc, custcountry, custtele, custfax, custgsm, custemail, custvattype, custsoctype,custgeneri,custhistor,custcharge,custmatch,custf281) " +
                        "values('" + DateTime.Now + "','" + DateTime.Now + "',2,1,19,'ATVITR','Studio Verrier Demo','Rue Exemple','1','1000','Ville Exemple','BE','00 000 00 00','00 000 00 00','0000 000 000','contact@vitrail.example',true,false,true,true,true,true,0)";
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);
                    // The new customer id is read back with the same code and type filter, because
                    // the insert statement passed to Save_DataSet gives the code no id.
                    lngCustID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select custid from customers where custcode = 'ATVITR' and custtype = 2");
                    // The contact row is written only when that second lookup returns a non-zero
                    // id. The contact is tied to the customer through cuscocustid.
                    if ((lngCustID != 0))
                    {
                        sSQL = "insert into customers_contacts (cuscodatecrea,cuscodatemodif,cuscocustid,cusconame) values('" + DateTime.Now + "','" + DateTime.Now + "'," + lngCustID + ",'Monsieur Jean Exemple')";
                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);
                    }
                }

                // Each block below looks up a cartid by its cartnum and then updates that one id.
                // The lookup result is not checked, so when a cartnum is absent, the update still
                // runs with whatever id the lookup returned.
                lngItemID = 0;
                sSQL = "";
                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50l'");
                // D50l gets the Dutch label without a trailing ellipsis. D50m to D50q below all
                // get the same label followed by an ellipsis character.
                sSQL = "update items set cartnamenl = 'Andere gewone uitgaven voor gebouw', cartnamebudnl = 'Andere gewone uitgaven voor gebouw' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);

                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50m'");
                sSQL = "update items set cartnamenl = 'Andere gewone uitgaven voor gebouw…', cartnamebudnl = 'Andere gewone uitgaven voor gebouw…' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);

                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50n'");
                sSQL = "update items set cartnamenl = 'Andere gewone uitgaven voor gebouw…', cartnamebudnl = 'Andere gewone uitgaven voor gebouw…' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);

                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50o'");
                sSQL = "update items set cartnamenl = 'Andere gewone uitgaven voor gebouw…', cartnamebudnl = 'Andere gewone uitgaven voor gebouw…' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);

                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50p'");
                sSQL = "update items set cartnamenl = 'Andere gewone uitgaven voor gebouw…', cartnamebudnl = 'Andere gewone uitgaven voor gebouw…' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);

                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D50q'");
                sSQL = "update items set cartnamenl = 'Andere gewone uitgaven voor gebouw…', cartnamebudnl = 'Andere gewone uitgaven voor gebouw…' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);

                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'D36'");
                // D36 receives a French and a Dutch info text. Each text is written twice, to
                // cartinfofr/cartinfonl and to the budget variants cartinfobudfr/cartinfobudnl, so
                // both pairs hold identical wording.
                sSQL = "update items set cartinfofr = 'Dépense ordinaire : rarement utilisé. Peut être utilisé lorsque les charges locatives de la cure (eau-gaz-électricité) ne sont pas payées directement par le desservant qui y loge.', cartinfonl = 'Gewone uitgave : uitzonderlijk gebruikt. Kan gebruikt worden als de huurlasten (water, electriciteit, mazout) van de pastorij niet rechtstreeks betaald worden door de pastoor die in de pastorij bewoont.', cartinfobudfr = 'Dépense ordinaire : rarement utilisé. Peut être utilisé lorsque les charges locatives de la cure (eau-gaz-électricité) ne sont pas payées directement par le desservant qui y loge.', cartinfobudnl = 'Gewone uitgave : uitzonderlijk gebruikt. Kan gebruikt worden als de huurlasten (water, electriciteit, mazout) van de pastorij niet rechtstreeks betaald worden door de pastoor die in de pastorij bewoont.' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);

                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R17'");
                // For R17, R18a and R28d, only the Dutch name changes, and the general and budget
                // name fields receive the same text.
                sSQL = "update items set cartnamenl = 'Toelage van de gemeente voor gewone kosten van de eredienst', cartnamebudnl = 'Toelage van de gemeente voor gewone kosten van de eredienst' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);

                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R18a'");
                sSQL = "update items set cartnamenl = 'RSZ en bedrijfsvoorheffing weerhouden', cartnamebudnl = 'RSZ en bedrijfsvoorheffing weerhouden' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);

                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R28d'");
                sSQL = "update items set cartnamenl = 'Inkomsten met betrekking tot het gebruik van het reservefonds van de vorige begroting', cartnamebudnl = 'Inkomsten met betrekking tot het gebruik van het reservefonds van de vorige begroting' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);
            }
            /// <summary>
            /// Creates the OBSERVATIONS table, with an auto-number id, creation and modification
            /// dates, a six-character period and a memo column. It then adds the memo column
            /// SIGNDESCRIPT to signaletique.
            /// </summary>
            private void Version_1_65_To_1_66(string dbName)
            {
                db_TableAdd(dbName, "OBSERVATIONS");
                db_FieldAddNumAuto(dbName, "OBSERVATIONS", "OBSID");
                db_FieldAdd(dbName, "OBSERVATIONS", "OBSCREA", "Date", 0);
                db_FieldAdd(dbName, "OBSERVATIONS", "OBSMODIF", "Date", 0);
                db_FieldAdd(dbName, "OBSERVATIONS", "OBSPERIODE", "Text", 6, 0, "");
                // The memo column has the same name as its table, OBSERVATIONS.
                db_FieldAdd(dbName, "OBSERVATIONS", "OBSERVATIONS", "Memo", 0, 0, "");
                // The index names the auto-number OBSID added at the start of this group.
                db_IndexdAdd(dbName, "OBSERVATIONS", "OBSID", true, true, "OBSID");

                db_FieldAdd(dbName, "signaletique", "SIGNDESCRIPT", "Memo", 0, 0, "");
            }
            /// <summary>
            /// Renames item R20 in French and Dutch, for both the general and the budget names, and
            /// replaces its cartword keyword list.
            /// </summary>
            private void Version_1_67_To_1_68(string dbName)
            {
                long lngItemID = 0;
                string sSQL = "";
                lngItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = 'R20'");
                // Inside the SQL literals, the doubled single quote in l''exercice is stored as a
                // single apostrophe. Without the doubling, the quote would end the string early
                // and break the statement.
                sSQL = "update items set cartnamefr = 'Excédent présumé de l''exercice courant', cartnamebudfr = 'Excédent présumé de l''exercice courant', cartnamenl = 'Vermoedelijke overschot van het lopende dienstjaar', cartnamebudnl = 'Vermoedelijke overschot van het lopende dienstjaar', cartword = 'Excédent; présumé; recouvrement; arrièrés; fermages; Vermoedelijke; inning; achterstallige; betalingen; huren' where cartid = " + lngItemID;
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);
            }
            /// <summary>
            /// No schema or data change is made between these versions; the body is empty.
            /// </summary>
            private void Version_1_68_To_1_69(string dbName)
            {
                // Rien à faire
            }
            /// <summary>
            /// No schema or data change is made between these versions; the body is empty.
            /// </summary>
            private void Version_1_69_To_1_70(string dbName)
            {
                // Rien à faire
            }
            /// <summary>
            /// Adds contact columns to signaletique and an integer column each to budgets_items and
            /// entries_items, then creates the DELIBERATIONS_MEMO table. There is no try/catch, so
            /// a throwing helper ends the step partway.
            /// </summary>
            private void Version_1_70_To_1_71(string dbName)
            {
                // The columns come in groups that share the SIGNPRE, SIGNSEC, SIGNAUTNAME1 to 6
                // and SIGNFABR prefixes. The ADRNUM columns are 15 characters wide, and the other
                // text columns are 255.
                db_FieldAdd(dbName, "signaletique", "SIGNPRENAME", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNPREADRSTREET", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNPREADRNUM", "Text", 15, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNPREADRCP", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNPREADRLOC", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNPREPHONE", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNPREEMAIL", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNSECNAME", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNSECADRSTREET", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNSECADRNUM", "Text", 15, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNSECADRCP", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNSECADRLOC", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNSECPHONE", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNSECEMAIL", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNAUTNAME1", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNAUTNAME2", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNAUTNAME3", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNAUTNAME4", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNAUTNAME5", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNAUTNAME6", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNBOURGNAME", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNCURENAME", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNFABRNUM", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNFABRNUMENTR", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNFABRPHONE", "Text", 255, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNFABREMAIL", "Text", 255, 0, "");

                // BUDREPRISE and ENTREPRISE are added as plain integer columns; no update sets
                // values on existing rows here.
                db_FieldAdd(dbName, "budgets_items", "BUDREPRISE", "Integer", 0, 0, "");
                db_FieldAdd(dbName, "entries_items", "ENTREPRISE", "Integer", 0, 0, "");

                // Créer la table délibération réunion conseil

                db_TableAdd(dbName, "DELIBERATIONS_MEMO");
                // The table is created as DELIBERATIONS_MEMO and then addressed in lower case. The
                // field is created as delibId and indexed as delibid. The step relies on each of
                // these pairs naming the same table or column.
                db_FieldAddNumAuto(dbName, "deliberations_memo", "delibId");
                db_FieldAdd(dbName, "deliberations_memo", "delibdtcrea", "Date", 0);
                db_FieldAdd(dbName, "deliberations_memo", "delibtype", "Integer", 0);
                // delibperiode passes 0 after its type, where the earlier period columns passed 6.
                db_FieldAdd(dbName, "deliberations_memo", "delibperiode", "Text", 0);
                db_FieldAdd(dbName, "deliberations_memo", "delibdate", "Date", 0);
                db_FieldAdd(dbName, "deliberations_memo", "delibtexte", "Memo", 0);
                db_IndexdAdd(dbName, "deliberations_memo", "delibid", true, true, "delibid");
            }
            /// <summary>
            /// Adds SIGNDIRECTEURNAME to signaletique and creates the TRACES table with an
            /// auto-number id, a creation date, an integer type and a text column.
            /// </summary>
            private void Version_1_71_To_1_72(string dbName)
            {
                db_FieldAdd(dbName, "signaletique", "SIGNDIRECTEURNAME", "Text", 255, 0, "");

                //* Traces du programme
                db_TableAdd(dbName, "TRACES");
                // The table is named TRACES, traces and Traces across these calls, and the field
                // TraceId and traceid. Each spelling must resolve to the same object for the index
                // to find its column.
                db_FieldAddNumAuto(dbName, "traces", "TraceId");
                db_FieldAdd(dbName, "Traces", "tracedtcrea", "Date", 0);
                db_FieldAdd(dbName, "Traces", "tracetype", "Integer", 0);
                db_FieldAdd(dbName, "Traces", "tracetxt", "Text", 0);
                db_IndexdAdd(dbName, "Traces", "traceid", true, true, "traceid");
            }
            /// <summary>
            /// Creates the EXCEDENT table: an auto-number Id, creation and modification dates, a
            /// period text, and twelve Double amount columns. No existing data is touched.
            /// </summary>
            private void Version_1_72_To_1_73(string dbName)
            {
                //* Certification des excédents et des déficits
                db_TableAdd(dbName, "EXCEDENT");
                // The auto-number column is named Id here and id in the index call at the end of
                // the group.
                db_FieldAddNumAuto(dbName, "excedent", "Id");
                db_FieldAdd(dbName, "excedent", "dtcrea", "Date", 0);
                db_FieldAdd(dbName, "excedent", "dtmodif", "Date", 0);
                db_FieldAdd(dbName, "excedent", "periode", "Text", 0);
                // Every amount column uses the eight-argument form, with 0, 0 and an empty string
                // after the Double type.
                db_FieldAdd(dbName, "excedent", "bonicpt", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "bonibud", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "credit52", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "soldeless1", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "soldeless2", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "deficitcpt", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "deficitbud", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "credit20", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "totala", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "totalb", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "bonipres", "Double", 0, 0, "");
                db_FieldAdd(dbName, "excedent", "malipres", "Double", 0, 0, "");
                db_IndexdAdd(dbName, "excedent", "id", true, true, "id");
            }
            /// <summary>
            /// Adds two location columns to signaletique and creates the OPTIONS table: an id, two
            /// dates, a text name and a memo description.
            /// </summary>
            private void Version_1_73_To_1_74(string dbName)
            {
                // SIGNFABRPOCO2 is 20 characters wide, the same width later used for SIGNCOMMPOCO.
                // SIGNFABRLOC2 passes 0.
                db_FieldAdd(dbName, "signaletique", "SIGNFABRPOCO2", "Text", 20);
                db_FieldAdd(dbName, "signaletique", "SIGNFABRLOC2", "Text", 0);

                // Gestion des options diverses du programme
                db_TableAdd(dbName, "OPTIONS");
                // The auto-number field is added before the other fields and named again by the
                // index call that closes the group.
                db_FieldAddNumAuto(dbName, "options", "Id");
                db_FieldAdd(dbName, "options", "dtcrea", "Date", 0);
                db_FieldAdd(dbName, "options", "dtmodif", "Date", 0);
                db_FieldAdd(dbName, "options", "name", "Text", 0);
                db_FieldAdd(dbName, "options", "description", "Memo", 0);
                db_IndexdAdd(dbName, "options", "id", true, true, "id");
            }
            /// <summary>
            /// Adds status, role, participant and vote-count columns to deliberations_memo, which
            /// was created in the 1.70 to 1.71 step.
            /// </summary>
            private void Version_1_74_To_1_75(string dbName)
            {
                // Modification écran délibération
                try
                {
                    // All 22 field adds share one try block. A throw partway leaves the earlier
                    // columns in place and skips the rest of the block.
                    db_FieldAdd(dbName, "deliberations_memo", "delibstatut", "Integer", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibpreslib", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibprespres", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibsecrlib", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibsecrpres", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibtreslib", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibtrespres", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv1lib", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv1pres", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv2lib", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv2pres", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv3lib", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv3pres", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv4lib", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv4pres", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv5lib", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv5pres", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv6lib", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibinterv6pres", "Text", 0);
                    // The three vote counts are Integer columns, while the lib/pres role columns
                    // above are Text.
                    db_FieldAdd(dbName, "deliberations_memo", "delibvoixpour", "Integer", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibvoixcontre", "Integer", 0);
                    db_FieldAdd(dbName, "deliberations_memo", "delibvoixabstention", "Integer", 0);

                }
                catch (Exception ex)
                {
                    // The message names only the version step and leaves out ex.Message. The
                    // exception is not rethrown, so the caller carries on with the next step.
                    MessageBox.Show("UpDate error - 1.74 to 1.75", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            /// <summary>
            /// Creates the DELIBERATIONS_ITEMS table: an auto-number Id, a date, an integer type, a
            /// period, a Long itemid and two Double amounts.
            /// </summary>
            private void Version_1_75_To_1_76(string dbName)
            {
                // Informations complémentaire des compléments de la délibération
                try
                {
                    // If creating the table throws, none of the field or index calls after it run,
                    // and control goes straight to the message below.
                    db_TableAdd(dbName, "DELIBERATIONS_ITEMS");
                    db_FieldAddNumAuto(dbName, "deliberations_items", "Id");
                    db_FieldAdd(dbName, "deliberations_items", "dtcrea", "Date", 0);
                    db_FieldAdd(dbName, "deliberations_items", "type", "Integer", 0, 0, "");
                    db_FieldAdd(dbName, "deliberations_items", "periode", "Text", 0);
                    db_FieldAdd(dbName, "deliberations_items", "itemid", "Long", 0, 0, "");
                    db_FieldAdd(dbName, "deliberations_items", "montold", "Double", 0, 0, "");
                    db_FieldAdd(dbName, "deliberations_items", "montnew", "Double", 0, 0, "");
                    db_IndexdAdd(dbName, "deliberations_items", "id", true, true, "id");
                }
                catch (Exception ex)
                {
                    // Unlike the 1.74 to 1.75 step, the message adds ex.Message on a new line
                    // after the step name. The exception is then dropped.
                    MessageBox.Show("UpDate error - 1.75 to 1.76\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            /// <summary>
            /// Adds one yes/no column, delibauto, to deliberations_memo.
            /// </summary>
            private void Version_1_76_To_1_77(string dbName)
            {
                // Informations complémentaire des compléments de la délibération
                try
                {
                    db_FieldAdd(dbName, "deliberations_memo", "delibauto", "yesno", 0, 0, "");
                }
                catch (Exception ex)
                {
                    // The failure is reported with the exception text and not rethrown, so later
                    // steps still run.
                    MessageBox.Show("UpDate error - 1.76 to 1.77\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            /// <summary>
            /// Adds five yes/no columns and one text column to deliberations_memo, plus an integer
            /// column to signaletique, all inside one try block.
            /// </summary>
            private void Version_1_77_To_1_78(string dbName)
            {
                // Fonction justification dans la délibération
                try
                {
                    db_FieldAdd(dbName, "deliberations_memo", "delibjust01", "yesno", 0, 0, "");
                    db_FieldAdd(dbName, "deliberations_memo", "delibjust02", "yesno", 0, 0, "");
                    db_FieldAdd(dbName, "deliberations_memo", "delibjust03", "yesno", 0, 0, "");
                    db_FieldAdd(dbName, "deliberations_memo", "delibjust04", "yesno", 0, 0, "");
                    db_FieldAdd(dbName, "deliberations_memo", "delibjust05", "yesno", 0, 0, "");
                    db_FieldAdd(dbName, "deliberations_memo", "delibjustrais", "Text", 0);
                    // The signaletique column is in the same try block, so it is skipped if any
                    // deliberations_memo add above throws.
                    db_FieldAdd(dbName, "signaletique", "SIGNFABRADROFFICIEL", "Integer", 0, 0, "");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("UpDate error - 1.77 to 1.78\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            /// <summary>
            /// No database change is made between these versions.
            /// </summary>
            private void Version_1_78_To_1_79(string dbName)
            {
                // Pas de mise à jour db
            }
            /// <summary>
            /// Adds BUDGMODNUM to budgets_items_modif and a yes/no CUSTSYST flag to customers, then
            /// sets that flag for two fixed customer codes.
            /// </summary>
            private void Version_1_79_To_1_80(string dbName)
            {
                // Gestion compros
                try
                {
                    // les matching pour permettre la gestion des comptes de matching
                    db_FieldAdd(dbName, "budgets_items_modif", "BUDGMODNUM", "Integer", 0, 0, "");

                    // la systeme pour personnaliser les comptes systèmes FO et CP
                    db_FieldAdd(dbName, "customers", "CUSTSYST", "yesno", 0, 0, "");
                    // The order of these three updates matters. All rows are first set to false,
                    // then only ZZFOREPG and ZZDEREPG are set to true. Running the first statement
                    // last would clear those two flags again.
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet("update customers set custsyst = false");
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet("update customers set custsyst = true where custcode = 'ZZFOREPG'");
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet("update customers set custsyst = true where custcode = 'ZZDEREPG'");
                }
                catch (Exception ex)
                {
                    // A throw at any point skips the remaining adds and updates, shows the
                    // exception text and continues with the caller.
                    MessageBox.Show("UpDate error - 1.79 to 1.80\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            /// <summary>
            /// Adds address columns to signaletique and four role columns to deliberations_memo,
            /// then sets the two pres columns on every row. There is no try/catch here.
            /// </summary>
            private void Version_1_80_To_1_81(string dbName)
            {
                // Modification des avertissements rd
                db_FieldAdd(dbName, "signaletique", "SIGNCOMMRUE", "Text", 255, 0, "");
                // SIGNCOMMNUM is 15 wide, SIGNCOMMPOCO 20 and the street and locality columns 255,
                // the same widths as the matching columns added in earlier steps.
                db_FieldAdd(dbName, "signaletique", "SIGNCOMMNUM", "Text", 15, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNCOMMPOCO", "Text", 20, 0, "");
                db_FieldAdd(dbName, "signaletique", "SIGNCOMMLOC", "Text", 255, 0, "");

                // The two pres columns are Text, which is why the updates below quote '0' instead
                // of writing a bare number.
                db_FieldAdd(dbName, "deliberations_memo", "delibbourglib", "Text", 0);
                db_FieldAdd(dbName, "deliberations_memo", "delibbourgpres", "Text", 0);
                db_FieldAdd(dbName, "deliberations_memo", "delibcurelib", "Text", 0);
                db_FieldAdd(dbName, "deliberations_memo", "delibcurepres", "Text", 0);

                // Neither update has a where clause, so every existing deliberation row gets '0'
                // in both columns.
                string sSQL = "update deliberations_memo set delibbourgpres = '0'";
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);

                sSQL = "update deliberations_memo set delibcurepres = '0'";
                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);
            }
            /// <summary>
            /// Creates MODIFICATIONFORM_HEAD and MODIFICATIONFORM_ITEMS. The head carries most of
            /// the deliberations_memo columns under a modif prefix, and the items carry per-item
            /// amounts. There is no try/catch, so a throw stops the step before the items table is
            /// built.
            /// </summary>
            private void Version_1_81_To_1_82(string dbName)
            {
                // Fonctionnement table délib + items
                db_TableAdd(dbName, "MODIFICATIONFORM_HEAD");
                db_FieldAddNumAuto(dbName, "modificationform_head", "modifid");
                db_FieldAdd(dbName, "modificationform_head", "modifdeleted", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifdtcrea", "Date", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifdtmodif", "Date", 0);
                db_FieldAdd(dbName, "modificationform_head", "modiftype", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifnum", "Long", 0, 0, "");
                db_FieldAdd(dbName, "modificationform_head", "modifperiode", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifdate", "Date", 0);
                db_FieldAdd(dbName, "modificationform_head", "modiftexte", "Text", 0);

                // Here the pres columns are Integer, where the matching deliberations_memo columns
                // are Text. Code copying values between the two tables has to convert them.
                db_FieldAdd(dbName, "modificationform_head", "modifstatut", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifpreslib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifprespres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifsecrlib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifsecrpres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modiftreslib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modiftrespres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifbourglib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifbourgpres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifcurelib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifcurepres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv1lib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv1pres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv2lib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv2pres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv3lib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv3pres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv4lib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv4pres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv5lib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv5pres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv6lib", "Text", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifinterv6pres", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifvoixpour", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifvoixcontre", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_head", "modifvoixabstention", "Integer", 0);
                // The five justification flags use the eight-argument form with yesno, as their
                // deliberations_memo counterparts do.
                db_FieldAdd(dbName, "modificationform_head", "modifjust01", "yesno", 0, 0, "");
                db_FieldAdd(dbName, "modificationform_head", "modifjust02", "yesno", 0, 0, "");
                db_FieldAdd(dbName, "modificationform_head", "modifjust03", "yesno", 0, 0, "");
                db_FieldAdd(dbName, "modificationform_head", "modifjust04", "yesno", 0, 0, "");
                db_FieldAdd(dbName, "modificationform_head", "modifjust05", "yesno", 0, 0, "");

                // modifjustrais is a Memo column, while delibjustrais in deliberations_memo is
                // Text.
                db_FieldAdd(dbName, "modificationform_head", "modifjustrais", "Memo", 0);
                // The head index closes the head table before the items table is started.
                db_IndexdAdd(dbName, "modificationform_head", "modifid", true, true, "modifid");

                // The items table mirrors deliberations_items and adds a deleted flag and a Long
                // headid.
                db_TableAdd(dbName, "MODIFICATIONFORM_ITEMS");
                db_FieldAddNumAuto(dbName, "modificationform_items", "id");
                db_FieldAdd(dbName, "modificationform_items", "deleted", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_items", "headid", "Long", 0, 0, "");
                db_FieldAdd(dbName, "modificationform_items", "modiftype", "Integer", 0);
                db_FieldAdd(dbName, "modificationform_items", "periode", "Text", 0);
                db_FieldAdd(dbName, "modificationform_items", "itemid", "Long", 0, 0, "");
                db_FieldAdd(dbName, "modificationform_items", "montold", "Double", 0, 0, "");
                db_FieldAdd(dbName, "modificationform_items", "montnew", "Double", 0, 0, "");

                // Only the auto-number id is indexed; headid and itemid get no index in this step.
                db_IndexdAdd(dbName, "modificationform_items", "id", true, true, "id");
            }
            /// <summary>
            /// Adds a Double column, montmodif, to modificationform_items, which was created in the
            /// previous step.
            /// </summary>
            private void Version_1_82_To_1_83(string dbName)
            {
                // Modification écran délibération
                try
                {
                    db_FieldAdd(dbName, "modificationform_items", "montmodif", "Double", 0, 0, "");

                }
                catch (Exception ex)
                {
                    // The failure is shown with the exception text and not rethrown.
                    MessageBox.Show("UpDate error - 1.82 to 1.83\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            /// <summary>
            /// Adds a text column, comment, to modificationform_items.
            /// </summary>
            private void Version_1_83_To_1_84(string dbName)
            {
                try
                {
                    db_FieldAdd(dbName, "modificationform_items", "comment", "Text", 0);

                }
                catch (Exception ex)
                {
                    // The failure is shown with the exception text and not rethrown, so the
                    // following steps still run.
                    MessageBox.Show("UpDate error - 1.83 to 1.84\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            /// <summary>
            /// No database change is made between these versions.
            /// </summary>
            private void Version_1_84_To_1_85(string dbName)
            {
                // Pas de mise à jour de la BD
            }
            /// <summary>
            /// No database change is made between these versions.
            /// </summary>
            private void Version_1_85_To_1_86(string dbName)
            {
                // Pas de mise à jour de la BD
            }
    }
}
