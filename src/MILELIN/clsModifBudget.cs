/*
 * Keeps one budget modification or reallocation of a period in memory, and moves it to and from
 * modificationform_head and modificationform_items over a shared OleDb connection. The constructor
 * fills the eleven signatory labels from the first signaletique row and picks the next free number
 * for the type and period. LoadOnNumero then overwrites the header fields and rebuilds the item
 * list through GetItemsList, which reads by the current modifid. Save deletes the stored rows for
 * a known modifid, then inserts the header and its items again. The Get* methods add up budget
 * amounts through GetSum, and the constructor, LoadOnNumero and Save report database errors in a
 * message box instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace MILELIN
{
    // Modification budgétaire (type 0) ou réaffectation (type 1) d'un exercice :
    // modificationform_head + modificationform_items (une ligne = un clsModifBudgetItem)
    class clsModifBudget
    {
        /// <summary>
        /// The connection is used as given and no method here opens or closes it. ExecuteScalar and
        /// ExecuteNonQuery need it already open.
        /// </summary>
        private OleDbConnection connection;
        /// <summary>
        /// A value of 0 means nothing is stored yet, so Save skips its deletions and GetItemsList
        /// queries headid 0. After a successful load or save it holds the header's row id.
        /// </summary>
        private long modifid = 0;
        private int modiftype;
        private string modifperiode;
        private int modifnum;
        private DateTime modifdate;
        private string modiftexte = "";
        private int modifstatut = 0;
        /// <summary>
        /// These are the eleven signatory slots in the same order as colLib, colSign and the
        /// *Libelle properties: president, secretary, treasurer, bourgmestre, cure, then six
        /// interveners.
        /// </summary>
        private string[] modiflib = { "", "", "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Each slot holds a presence code that PresenceLabel turns into text: 1 is excused, 2 is
        /// absent, and anything else is blank.
        /// </summary>
        private int[] modifpres = new int[11];
        private int modifvoixpour;
        private int modifvoixcontre;
        private int modifvoixabstention;
        /// <summary>
        /// These are the five justification flags, stored in columns modifjust01 to modifjust05.
        /// </summary>
        private bool[] modifjust = new bool[5];
        private string modifjustrais = "";
        private List<clsModifBudgetItem> modifitems = new List<clsModifBudgetItem>();

        /// <summary>
        /// The column stem for slot i. The header columns are modif{stem}lib and modif{stem}pres,
        /// so i = 5 gives modifinterv1lib and modifinterv1pres.
        /// </summary>
        private static readonly string[] colLib = { "pres", "secr", "tres", "bourg", "cure", "interv1", "interv2", "interv3", "interv4", "interv5", "interv6" };
        /// <summary>
        /// These are the signaletique columns that give the default labels, in the same slot order
        /// as colLib.
        /// </summary>
        private static readonly string[] colSign = { "SignPreName", "SignSecName", "SignTresName", "SignBourgName", "SignCureName", "SignAutName1", "SignAutName2", "SignAutName3", "SignAutName4", "SignAutName5", "SignAutName6" };

        /// <summary>
        /// Builds a new, unsaved modification of the given type and period, dated now. If an error
        /// occurs before the number is chosen, modifnum stays at the int default of 0.
        /// </summary>
        public clsModifBudget(OleDbConnection connection, string periode, int type)
        {
            this.connection = connection;
            this.modiftype = type;
            this.modifperiode = periode;
            this.modifdate = System.DateTime.Now;
            try
            {
                DataSet aRet = new DataSet();
                OleDbDataAdapter adLoc = new OleDbDataAdapter("select * from  signaletique  order by signid", connection);
                adLoc.Fill(aRet, "Table");
                if (aRet.Tables[0].Rows.Count > 0)
                {
                    // Only the first signaletique row by signid is read. With no rows, every label
                    // stays an empty string.
                    for (int i = 0; i < 11; i++) modiflib[i] = aRet.Tables[0].Rows[0][colSign[i]].ToString();
                }
                // Only non-deleted headers of the same type and period count. For example,
                // existing numbers 1 and 3 give 4. With none, max returns DBNull and the number is
                // 1.
                OleDbCommand adCmd = new OleDbCommand("select max(modifnum) from modificationform_head where modifdeleted = 0 and modiftype = " + modiftype + " and modifperiode = ?", connection);
                adCmd.Parameters.AddWithValue("@periode", periode ?? "");
                object max = adCmd.ExecuteScalar();
                modifnum = (max == null || max == DBNull.Value) ? 1 : Convert.ToInt32(max) + 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur de connexion " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces the number and period and clears the items before querying. If no header
        /// matches, it returns with the other fields still holding their previous values.
        /// </summary>
        public void LoadOnNumero(int numero, string periode)
        {
            modifnum = numero;
            modifperiode = periode;
            modifitems.Clear();
            try
            {
                DataSet aRet = new DataSet();
                OleDbDataAdapter adLoc = new OleDbDataAdapter("select * from modificationform_head where modifdeleted = 0 and modiftype = " + modiftype + " and modifnum = " + numero + " and modifperiode = ?", connection);
                adLoc.SelectCommand.Parameters.AddWithValue("@periode", periode ?? "");
                adLoc.Fill(aRet, "Table");
                if (aRet.Tables[0].Rows.Count == 0) return;
                DataRow dr = aRet.Tables[0].Rows[0];
                // modifid must be set before GetItemsList runs, because that query filters items
                // by it.
                modifid = Convert.ToInt64(dr["modifid"]);
                modifdate = Convert.ToDateTime(dr["modifdate"]);
                modiftexte = dr["modiftexte"].ToString();
                modifstatut = Convert.ToInt32(dr["modifstatut"]);
                for (int i = 0; i < 11; i++)
                {
                    modiflib[i] = dr["modif" + colLib[i] + "lib"].ToString();
                    modifpres[i] = Convert.ToInt32(dr["modif" + colLib[i] + "pres"]);
                }
                modifvoixpour = Convert.ToInt32(dr["modifvoixpour"]);
                modifvoixcontre = Convert.ToInt32(dr["modifvoixcontre"]);
                modifvoixabstention = Convert.ToInt32(dr["modifvoixabstention"]);
                // i = 0 reads column "modifjust01", and i = 4 reads "modifjust05".
                for (int i = 0; i < 5; i++) modifjust[i] = Convert.ToBoolean(dr["modifjust0" + (i + 1)]);
                modifjustrais = dr["modifjustrais"].ToString();

                // Item rows arrive joined to items and ordered by cartnum. Only these five fields
                // are copied into each clsModifBudgetItem.
                foreach (DataRow ro in GetItemsList().Tables[0].Rows)
                {
                    clsModifBudgetItem item = new clsModifBudgetItem();
                    item.Itemid = Convert.ToInt64(ro["itemid"]);
                    item.Montold = Convert.ToDouble(ro["montold"]);
                    item.Montnew = Convert.ToDouble(ro["montnew"]);
                    item.Montmodif = Convert.ToDouble(ro["montmodif"]);
                    item.Comment = ro["comment"].ToString();
                    modifitems.Add(item);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur de connexion " + ex.Message);
            }
        }

        /// <summary>
        /// Saving replaces the stored rows rather than updating them. The old items and header are
        /// deleted, then new rows are inserted, so modifid changes on every save.
        /// </summary>
        public void Save()
        {
            try
            {
                OleDbCommand adCmd;
                if (modifid != 0)
                {
                    // The items are removed before the header they point to through headid.
                    adCmd = new OleDbCommand("delete * from modificationform_items where headid = " + modifid, connection);
                    adCmd.ExecuteNonQuery();
                    adCmd = new OleDbCommand("delete * from modificationform_head where modifid = " + modifid, connection);
                    adCmd.ExecuteNonQuery();
                }
                string strCols = "", strVals = "";
                // Builds the 22 label and presence column pairs in colLib order, such as
                // ",modifpreslib,modifprespres", with matching values. Single quotes in labels are
                // doubled.
                for (int i = 0; i < 11; i++)
                {
                    strCols += ",modif" + colLib[i] + "lib,modif" + colLib[i] + "pres";
                    strVals += ",'" + (modiflib[i] ?? "").Replace("'", "''") + "'," + modifpres[i];
                }
                // OleDb placeholders are positional. The four parameters below must stay in the
                // order of the ? marks: creation time, modification time, period, date. The bool
                // flags are concatenated as their C# text.
                string strSQL = "insert into modificationform_head(modifdeleted,modifdtcrea,modifdtmodif,modiftype,modifnum,modifperiode,modifdate,modiftexte,modifstatut" + strCols + ",modifvoixpour,modifvoixcontre,modifvoixabstention,modifjust01,modifjust02,modifjust03,modifjust04,modifjust05,modifjustrais) values(0,?,?," + modiftype + "," + modifnum + ",?,?,'" + (modiftexte ?? "").Replace("'", "''") + "'," + modifstatut + strVals + "," + modifvoixpour + "," + modifvoixcontre + "," + modifvoixabstention + "," + modifjust[0] + "," + modifjust[1] + "," + modifjust[2] + "," + modifjust[3] + "," + modifjust[4] + ",'" + (modifjustrais ?? "").Replace("'", "''") + "')";
                adCmd = new OleDbCommand(strSQL, connection);
                adCmd.Parameters.AddWithValue("@crea", System.DateTime.Now);
                adCmd.Parameters.AddWithValue("@modif", System.DateTime.Now);
                adCmd.Parameters.AddWithValue("@periode", modifperiode ?? "");
                adCmd.Parameters.AddWithValue("@date", modifdate);
                adCmd.ExecuteNonQuery();

                // The new header's id is read back as the table's highest modifid, and every item
                // row below is attached to it.
                adCmd = new OleDbCommand("select max(modifid) from modificationform_head", connection);
                modifid = Convert.ToInt64(adCmd.ExecuteScalar());

                foreach (clsModifBudgetItem item in modifitems)
                {
                    // Each item row repeats the type and period next to headid. Its comment has
                    // single quotes doubled.
                    strSQL = "insert into modificationform_items(deleted,headid,modiftype,periode,itemid,montold,montnew,montmodif,comment) values(0," + modifid + "," + modiftype + ",?," + item.Itemid + "," + item.Montold + "," + item.Montnew + "," + item.Montmodif + ",'" + (item.Comment ?? "").Replace("'", "''") + "')";
                    adCmd = new OleDbCommand(strSQL, connection);
                    adCmd.Parameters.AddWithValue("@periode", modifperiode ?? "");
                    adCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Errors are only shown in a message box, and Save returns normally either way.
                MessageBox.Show("Erreur de connexion " + ex.Message);
            }
        }

        // vrai quand aucune modification de l'exercice n'est restée en cours (statut 0)
        public bool IsAllConsolidate()
        {
            // Counts headers of both types, because modiftype is not filtered here. Unlike Save,
            // this method lets database errors propagate.
            OleDbCommand adCmd = new OleDbCommand("select count(*) from modificationform_head where modifdeleted = 0 and modifstatut = 0 and modifperiode = ?", connection);
            adCmd.Parameters.AddWithValue("@periode", modifperiode ?? "");
            return Convert.ToInt64(adCmd.ExecuteScalar()) == 0;
        }

        /// <summary>
        /// Returns the non-deleted items of the current modifid joined to items and ordered by
        /// cartnum. Before any load or save, it queries headid 0.
        /// </summary>
        public DataSet GetItemsList()
        {
            DataSet ds = new DataSet();
            OleDbDataAdapter adLoc = new OleDbDataAdapter("select * from modificationform_items, items where items.cartid = itemid and deleted = 0 and headid = " + modifid + " order by cartnum", connection);
            adLoc.Fill(ds, "Table");
            return ds;
        }

        // budget de l'exercice (budget + corrections) et modifications précédentes (validées seulement si valide)
        public double GetBudgetInital(int carttype, string periode, int numero, bool valide)
        {
            // Adds three sums for the cart type and period: base budget details, budget
            // corrections, and modifications of this instance's type numbered below numero. For
            // example, with numero 3 and valide true, modifications 1 and 2 count only if their
            // statut is 1.
            return GetSum("select sum(budgdetbudact) from budgets_items_details,items where budgdetiteid = cartid and carttype = " + carttype + " and budgdetperiode = ?", periode)
                + GetSum("select sum(budgmodmont) from budgets_items_modif,items where budgmoditeid = cartid and carttype = " + carttype + " and budgmodperiode = ?", periode)
                + GetSum("select sum(montmodif) from modificationform_items,modificationform_head,items where modifid = headid and itemid = cartid and carttype = " + carttype + " and modifdeleted = 0 and modificationform_head.modiftype = " + modiftype + " and modifnum < " + numero + (valide ? " and modifstatut = 1" : "") + " and modifperiode = ?", periode);
        }

        public double GetBudgetModifications(int carttype, string periode, int numero, bool valide)
        {
            // Sums only the amounts of modification numero of this instance's type, regardless of
            // its status.
            return GetSum("select sum(montmodif) from modificationform_items,modificationform_head,items where modifid = headid and itemid = cartid and carttype = " + carttype + " and modifdeleted = 0 and modificationform_head.modiftype = " + modiftype + " and modifnum = " + numero + " and modifperiode = ?", periode);
        }

        public double GetBudgetFinalByClass(int carttype, string periode, int numero, bool valide, string cartclaList)
        {
            // cartclaList is placed into the SQL as is, so it must be a list valid inside IN, such
            // as "1,2".
            string strCla = " and cartcla in (" + cartclaList + ")";
            // This works like GetBudgetInital restricted to those classes. The modification term
            // also includes numero itself, and valide filters only the earlier numbers.
            return GetSum("select sum(budgdetbudact) from budgets_items_details,items where budgdetiteid = cartid and carttype = " + carttype + strCla + " and budgdetperiode = ?", periode)
                + GetSum("select sum(budgmodmont) from budgets_items_modif,items where budgmoditeid = cartid and carttype = " + carttype + strCla + " and budgmodperiode = ?", periode)
                + GetSum("select sum(montmodif) from modificationform_items,modificationform_head,items where modifid = headid and itemid = cartid and carttype = " + carttype + strCla + " and modifdeleted = 0 and modificationform_head.modiftype = " + modiftype + " and (modifnum = " + numero + " or (modifnum < " + numero + (valide ? " and modifstatut = 1" : "") + ")) and modifperiode = ?", periode);
        }

        /// <summary>
        /// Every query passed here must contain exactly one ? mark, bound to periode. A NULL sum,
        /// which means no rows, returns 0.
        /// </summary>
        private double GetSum(string strSQL, string periode)
        {
            OleDbCommand adCmd = new OleDbCommand(strSQL, connection);
            adCmd.Parameters.AddWithValue("@periode", periode ?? "");
            object ret = adCmd.ExecuteScalar();
            return (ret == null || ret == DBNull.Value) ? 0 : Convert.ToDouble(ret);
        }

        public string PresenceLabel(int value)
        {
            string label = "";
            switch (value)
            {
                case 0: label = ""; break;
                case 1: label = "(Excusé)"; break;
                case 2: label = "(Absent)"; break;
                default: label = ""; break;
            }
            return label;
        }

        public int Numero { get { return modifnum; } set { modifnum = value; } }
        /// <summary>
        /// Builds a text such as "1ère modification budgétaire" for number 1, or "2ème
        /// réaffectation budgétaire" for number 2 when the type is 1. Any other type reads as a
        /// modification.
        /// </summary>
        public string NumeroCardinal { get { return (modifnum == 1 ? "1ère " : modifnum + "ème ") + (modiftype == 1 ? "réaffectation budgétaire" : "modification budgétaire"); } }
        public int ModificationType { get { return modiftype; } set { modiftype = value; } }
        public string Periode { get { return modifperiode; } set { modifperiode = value; } }
        public DateTime Date { get { return modifdate; } set { modifdate = value; } }
        public string Texte { get { return modiftexte; } set { modiftexte = value; } }
        public int Statut { get { return modifstatut; } set { modifstatut = value; } }
        /// <summary>
        /// The setter replaces the whole list, and Save writes whatever list is set at that time.
        /// </summary>
        public List<clsModifBudgetItem> Items { get { return modifitems; } set { modifitems = value; } }

        /// <summary>
        /// Each Libelle/Presence pair reads and writes one slot of modiflib and modifpres, from
        /// index 0 here to index 10 for Intervenant6.
        /// </summary>
        public string PresidentLibelle { get { return modiflib[0]; } set { modiflib[0] = value; } }
        public int PresidentPresence { get { return modifpres[0]; } set { modifpres[0] = value; } }
        public string SecretaireLibelle { get { return modiflib[1]; } set { modiflib[1] = value; } }
        public int SecretairePresence { get { return modifpres[1]; } set { modifpres[1] = value; } }
        public string TresorierLibelle { get { return modiflib[2]; } set { modiflib[2] = value; } }
        public int TresorierPresence { get { return modifpres[2]; } set { modifpres[2] = value; } }
        public string BourgmestreLibelle { get { return modiflib[3]; } set { modiflib[3] = value; } }
        public int BourgmestrePresence { get { return modifpres[3]; } set { modifpres[3] = value; } }
        public string CureLibelle { get { return modiflib[4]; } set { modiflib[4] = value; } }
        public int CurePresence { get { return modifpres[4]; } set { modifpres[4] = value; } }
        public string Intervenant1Libelle { get { return modiflib[5]; } set { modiflib[5] = value; } }
        public int Intervenant1Presence { get { return modifpres[5]; } set { modifpres[5] = value; } }
        public string Intervenant2Libelle { get { return modiflib[6]; } set { modiflib[6] = value; } }
        public int Intervenant2Presence { get { return modifpres[6]; } set { modifpres[6] = value; } }
        public string Intervenant3Libelle { get { return modiflib[7]; } set { modiflib[7] = value; } }
        public int Intervenant3Presence { get { return modifpres[7]; } set { modifpres[7] = value; } }
        public string Intervenant4Libelle { get { return modiflib[8]; } set { modiflib[8] = value; } }
        public int Intervenant4Presence { get { return modifpres[8]; } set { modifpres[8] = value; } }
        public string Intervenant5Libelle { get { return modiflib[9]; } set { modiflib[9] = value; } }
        public int Intervenant5Presence { get { return modifpres[9]; } set { modifpres[9] = value; } }
        public string Intervenant6Libelle { get { return modiflib[10]; } set { modiflib[10] = value; } }
        public int Intervenant6Presence { get { return modifpres[10]; } set { modifpres[10] = value; } }

        public int VoixPour { get { return modifvoixpour; } set { modifvoixpour = value; } }
        public int VoixContre { get { return modifvoixcontre; } set { modifvoixcontre = value; } }
        public int VoixAbstention { get { return modifvoixabstention; } set { modifvoixabstention = value; } }
        public bool Justification01 { get { return modifjust[0]; } set { modifjust[0] = value; } }
        public bool Justification02 { get { return modifjust[1]; } set { modifjust[1] = value; } }
        public bool Justification03 { get { return modifjust[2]; } set { modifjust[2] = value; } }
        public bool Justification04 { get { return modifjust[3]; } set { modifjust[3] = value; } }
        public bool Justification05 { get { return modifjust[4]; } set { modifjust[4] = value; } }
        public string JustificatifRaison { get { return modifjustrais; } set { modifjustrais = value; } }
    }
}
