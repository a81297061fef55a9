/*
 * Loads, edits and saves one deliberation record, identified by a numeric type and a period
 * string, together with its list of line items, all through a caller-supplied OleDb connection.
 * The constructor tries to read the stored record from deliberations_memo. If none exists, it
 * fills the name fields from the first signaletique row instead. Callers then change values
 * through the properties and call Save, which deletes and re-inserts both the record and its
 * items. Reload and ReloadItems refresh the names and the item DataSet from the database without
 * touching the other fields. Every query filters on the same type and period pair.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using VariablesGlobales;


namespace MILELIN
{
    class clsDeliberation
    {
        /// <summary>
        /// Owned by the caller and never opened or closed here. DataAdapter.Fill opens a closed
        /// connection and closes it again by itself, but ExecuteNonQuery in Save needs the
        /// connection to be open already.
        /// </summary>
        private OleDbConnection connection;
        /// <summary>
        /// Set to true by the constructor when a stored row for this type and period was found, and
        /// to false when the defaults were used instead.
        /// </summary>
        private bool delibnew;
        /// <summary>
        /// Type code: 0, 1 or 2 map to a label in the constructor. It is concatenated directly into
        /// every SQL statement, where it always appears as an integer.
        /// </summary>
        private int delibtype;
        private string delibtypelibel;
        private string delibperiode;
        private DateTime delibdate;
        private string delibtexte;
        private int delibstatut;
        private string delibstatutlibel;
        private string delibpreslib;
        /// <summary>
        /// Each *pres field holds a presence code in the form PresenceLabel reads: 0 means present
        /// or unspecified, 1 excused, 2 absent. They start at 0 so that a fresh record has everyone
        /// present.
        /// </summary>
        private int delibprespres = 0;
        private string delibsecrlib;
        private int delibsecrpres = 0;
        private string delibtreslib;
        private int delibtrespres = 0;
        private string delibbourglib;
        private int delibbourgpres = 0;
        private string delibcurelib;
        private int delibcurepres = 0;
        private string delibinterv1lib;
        private int delibinterv1pres = 0;
        private string delibinterv2lib;
        private int delibinterv2pres = 0;
        private string delibinterv3lib;
        private int delibinterv3pres = 0;
        private string delibinterv4lib;
        private int delibinterv4pres = 0;
        private string delibinterv5lib;
        private int delibinterv5pres = 0;
        private string delibinterv6lib;
        private int delibinterv6pres = 0;
        /// <summary>
        /// Vote counts are plain integers. Nothing here checks them against each other or against
        /// the number of people present.
        /// </summary>
        private int delibvoixpour;
        private int delibvoixcontre;
        private int delibvoixabstention;
        /// <summary>
        /// Read from the delibauto column and written back by Save. No logic in this class depends
        /// on it.
        /// </summary>
        private bool delibautomatic;

        /// <summary>
        /// Seven independent flags plus a free-text reason, stored one-to-one in the delibjust01 to
        /// delibjust07 and delibjustrais columns.
        /// </summary>
        private bool delibjust01;
        private bool delibjust02;
        private bool delibjust03;
        private bool delibjust04;
        private bool delibjust05;
        private bool delibjust06;
        private bool delibjust07;
        private string delibjustrais;

        /// <summary>
        /// The grid Save reads line items from, and the DataSet the item query fills. The shown
        /// code never binds the grid to the DataSet, so a caller must link them or fill the grid
        /// for Save to see any items.
        /// </summary>
        private DataGridView delibdtgItems;
        private DataSet delibds;

        /// <summary>
        /// Reads the stored record for the given type and period, or prepares defaults when there
        /// is none. Database errors do not propagate: they show a message box and leave the object
        /// partly filled.
        /// </summary>
        public clsDeliberation(OleDbConnection connection, string periode, int type)
        {
            this.connection = connection;
            this.delibtype = type;
            // Any type other than 0, 1 or 2 gets the label "ERREUR" but is still used unchanged in
            // the queries below.
            switch (delibtype)
            {
                case 0: delibtypelibel = "budget"; break;
                case 1: delibtypelibel = "compte"; break;
                case 2: delibtypelibel = "modification budgétaire"; break;
                default: delibtypelibel = "ERREUR"; break;
            }
            switch (delibstatut)
            {
                case 0: delibstatutlibel = "ORDINAIRE"; break;
                case 1: delibstatutlibel = "EXTRAORDINAIRE"; break;
                default: delibstatutlibel = "ORDINAIRE"; break;
            }
            // Kept for Save, Reload and ReloadItems, which all filter on this value.
            delibperiode = periode;
            delibdtgItems = new DataGridView();
            delibds = new DataSet();

            DataSet aRet = new DataSet();
            try
            {
                // OleDb placeholders are positional, so the "@periode" name below is ignored and
                // only the single "?" receives the value. A null period is sent as an empty
                // string.
                OleDbDataAdapter adLoc = new OleDbDataAdapter("select * from deliberations_memo where delibtype = " + delibtype + " and delibperiode = ?", connection);
                adLoc.SelectCommand.Parameters.AddWithValue("@periode", periode ?? "");
                adLoc.Fill(aRet, "Table");
                if (aRet.Tables.Count > 0)
                {
                    // Only the first row is read. Any extra rows for the same type and period are
                    // ignored here, and Save deletes all of them anyway.
                    if (aRet.Tables[0].Rows.Count > 0)
                    {
                        // A record exists in the database, so the flag is set to true on this
                        // branch.
                        delibnew = true;
                        delibautomatic = Convert.ToBoolean(aRet.Tables[0].Rows[0]["delibauto"]);
                        delibdate = Convert.ToDateTime(aRet.Tables[0].Rows[0]["delibdate"]);
                        delibtexte = aRet.Tables[0].Rows[0]["delibtexte"].ToString();
                        // A null column becomes an empty string through ToString, and
                        // Convert.ToInt32 or Convert.ToBoolean reject that with a FormatException.
                        // The catch below then reports it, and any fields not yet read keep their
                        // defaults.
                        delibstatut = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibstatut"].ToString());
                        delibpreslib = aRet.Tables[0].Rows[0]["delibpreslib"].ToString();
                        delibprespres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibprespres"].ToString());
                        delibsecrlib = aRet.Tables[0].Rows[0]["delibsecrlib"].ToString();
                        delibsecrpres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibsecrpres"].ToString());
                        delibtreslib = aRet.Tables[0].Rows[0]["delibtreslib"].ToString();
                        delibtrespres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibtrespres"].ToString());
                        delibbourglib = aRet.Tables[0].Rows[0]["delibbourglib"].ToString();
                        delibbourgpres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibbourgpres"].ToString());
                        delibcurelib = aRet.Tables[0].Rows[0]["delibcurelib"].ToString();
                        delibcurepres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibcurepres"].ToString());
                        delibinterv1lib = aRet.Tables[0].Rows[0]["delibinterv1lib"].ToString();
                        delibinterv1pres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibinterv1pres"].ToString());
                        delibinterv2lib = aRet.Tables[0].Rows[0]["delibinterv2lib"].ToString();
                        delibinterv2pres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibinterv2pres"].ToString());
                        delibinterv3lib = aRet.Tables[0].Rows[0]["delibinterv3lib"].ToString();
                        delibinterv3pres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibinterv3pres"].ToString());
                        delibinterv4lib = aRet.Tables[0].Rows[0]["delibinterv4lib"].ToString();
                        delibinterv4pres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibinterv4pres"].ToString());
                        delibinterv5lib = aRet.Tables[0].Rows[0]["delibinterv5lib"].ToString();
                        delibinterv5pres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibinterv5pres"].ToString());
                        delibinterv6lib = aRet.Tables[0].Rows[0]["delibinterv6lib"].ToString();
                        delibinterv6pres = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibinterv6pres"].ToString());
                        delibvoixpour = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibvoixpour"].ToString());
                        delibvoixcontre = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibvoixcontre"].ToString());
                        delibvoixabstention = Convert.ToInt32(aRet.Tables[0].Rows[0]["delibvoixabstention"].ToString());
                        // Convert.ToBoolean of a string accepts "True" or "False" in any letter
                        // case, which is how a boolean column converts through ToString.
                        delibjust01 = Convert.ToBoolean(aRet.Tables[0].Rows[0]["delibjust01"].ToString());
                        delibjust02 = Convert.ToBoolean(aRet.Tables[0].Rows[0]["delibjust02"].ToString());
                        delibjust03 = Convert.ToBoolean(aRet.Tables[0].Rows[0]["delibjust03"].ToString());
                        delibjust04 = Convert.ToBoolean(aRet.Tables[0].Rows[0]["delibjust04"].ToString());
                        delibjust05 = Convert.ToBoolean(aRet.Tables[0].Rows[0]["delibjust05"].ToString());
                        delibjust06 = Convert.ToBoolean(aRet.Tables[0].Rows[0]["delibjust06"].ToString());
                        delibjust07 = Convert.ToBoolean(aRet.Tables[0].Rows[0]["delibjust07"].ToString());
                        delibjustrais = aRet.Tables[0].Rows[0]["delibjustrais"].ToString();

                        // The grid is set up only when a stored record exists. AutoGenerateColumns
                        // is off, so only these five columns appear. Each column's
                        // DataPropertyName equals its Name, so a bound source must use exactly
                        // these column names. Save later looks cells up by these names.
                        delibdtgItems.Dock = DockStyle.Fill;
                        delibdtgItems.AutoGenerateColumns = false;
                        DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
                        colName.Name = "ItemId";
                        colName.DataPropertyName = colName.Name;
                        delibdtgItems.Columns.Add(colName);

                        DataGridViewTextBoxColumn colLibel = new DataGridViewTextBoxColumn();
                        colLibel.Name = "Numero";
                        colLibel.DataPropertyName = colLibel.Name;
                        delibdtgItems.Columns.Add(colLibel);

                        DataGridViewTextBoxColumn colName2 = new DataGridViewTextBoxColumn();
                        colName2.Name = "Libel";
                        colName2.DataPropertyName = colName2.Name;
                        delibdtgItems.Columns.Add(colName2);



                        DataGridViewTextBoxColumn colMontold = new DataGridViewTextBoxColumn();
                        colMontold.Name = "MontOld";
                        colMontold.DataPropertyName = colMontold.Name;
                        delibdtgItems.Columns.Add(colMontold);

                        DataGridViewTextBoxColumn colMontnew = new DataGridViewTextBoxColumn();
                        colMontnew.Name = "MontNew";
                        colMontnew.DataPropertyName = colMontnew.Name;
                        delibdtgItems.Columns.Add(colMontnew);

                        // Joins each stored item with its entry in the items table through
                        // items.cartid. An item whose cartid has no match is therefore left out of
                        // the DataSet.
                        adLoc = new OleDbDataAdapter("select * from deliberations_items, items where items.cartid = itemid and type = " + delibtype + " and periode = ?", connection);
                        adLoc.SelectCommand.Parameters.AddWithValue("@periode", periode ?? "");
                        adLoc.Fill(delibds, "Table");
                    }
                    else
                    {
                        // No stored record: the date defaults to now, the text to empty and all
                        // counts to 0. The names come from signaletique below.
                        delibnew = false;
                        delibdate = System.DateTime.Now;
                        delibtexte = "";
                        delibstatut = 0;
                        delibvoixpour = 0;
                        delibvoixcontre = 0;
                        delibvoixabstention = 0;

                        adLoc = new OleDbDataAdapter("select * from  signaletique  order by signid", connection);
                        // This fills the same "Table" that the empty memo query created. The
                        // signaletique columns are added to it, and because the memo query
                        // returned no rows, row 0 is the first signaletique row by signid.
                        adLoc.Fill(aRet, "Table");
                        if (aRet.Tables.Count > 0)
                        {
                            if (aRet.Tables[0].Rows.Count > 0)
                            {
                                delibtreslib = aRet.Tables[0].Rows[0]["SignTresName"].ToString();
                                delibpreslib = aRet.Tables[0].Rows[0]["SignPreName"].ToString();
                                delibsecrlib = aRet.Tables[0].Rows[0]["SignSecName"].ToString();
                                delibbourglib = aRet.Tables[0].Rows[0]["SignBourgName"].ToString();
                                delibcurelib = aRet.Tables[0].Rows[0]["SignCureName"].ToString();
                                delibinterv1lib = aRet.Tables[0].Rows[0]["SignAutName1"].ToString();
                                delibinterv2lib = aRet.Tables[0].Rows[0]["SignAutName2"].ToString();
                                delibinterv3lib = aRet.Tables[0].Rows[0]["SignAutName3"].ToString();
                                delibinterv4lib = aRet.Tables[0].Rows[0]["SignAutName4"].ToString();
                                delibinterv5lib = aRet.Tables[0].Rows[0]["SignAutName5"].ToString();
                                delibinterv6lib = aRet.Tables[0].Rows[0]["SignAutName6"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Every failure in the block above, including a missing column or a bad
                // conversion, ends here. The constructor then returns normally, so callers cannot
                // tell a failed load apart from a successful one.
                MessageBox.Show("Erreur de connexion " + ex.Message);
            }
        }
        /// <summary>
        /// Replaces the stored record and its items for this type and period. The statements run in
        /// order: delete the record, insert it, delete the items, insert each grid row. An error
        /// partway through stops the rest after the message box, so for example the record may be
        /// saved while the old items remain.
        /// </summary>
        public void Save()
        {
            try
            {
                // Removing every existing row first keeps at most one record per type and period,
                // as far as this class's writes go.
                string strSQL = "delete * from deliberations_memo where delibtype = " + delibtype + " and delibperiode = ?";
                OleDbCommand adCmd = new OleDbCommand(strSQL, connection);
                adCmd.Parameters.AddWithValue("@periode", delibperiode ?? "");
                int lret = adCmd.ExecuteNonQuery();

                // Only the period goes in as a parameter. Strings are embedded with each single
                // quote doubled, so "L'Abbé" becomes 'L''Abbé'. Booleans are embedded as True or
                // False, and both dates use the current culture's default text format. Every
                // string field must be non-null here, or Replace throws and the insert is skipped.
                strSQL = "insert into deliberations_memo(delibdtcrea,delibperiode,delibauto,delibtype,delibdate,delibtexte,delibstatut,delibpreslib,delibprespres,delibsecrlib,delibsecrpres,delibtreslib,delibtrespres,delibbourglib,delibbourgpres,delibcurelib,delibcurepres,delibinterv1lib,delibinterv1pres,delibinterv2lib,delibinterv2pres,delibinterv3lib,delibinterv3pres,delibinterv4lib,delibinterv4pres,delibinterv5lib,delibinterv5pres,delibinterv6lib,delibinterv6pres,delibvoixpour,delibvoixcontre,delibvoixabstention,delibjust01,delibjust02,delibjust03,delibjust04,delibjust05,delibjust06,delibjust07,delibjustrais) values('" + System.DateTime.Now + "',?," + delibautomatic + "," + delibtype + ",'" + Convert.ToDateTime(delibdate) + "','" + delibtexte.Replace("'", "''") + "'," + delibstatut + ",'" + delibpreslib.Replace("'", "''") + "'," + delibprespres + ",'" + delibsecrlib.Replace("'", "''") + "'," + delibsecrpres + ",'" + delibtreslib.Replace("'", "''") + "'," + delibtrespres + ",'" + delibbourglib.Replace("'", "''") + "'," + delibbourgpres + ",'" + delibcurelib.Replace("'", "''") + "'," + delibcurepres + ",'" + delibinterv1lib.Replace("'", "''") + "'," + delibinterv1pres + ",'" + delibinterv2lib.Replace("'", "''") + "'," + delibinterv2pres + ",'" + delibinterv3lib.Replace("'", "''") + "'," + delibinterv3pres + ",'" + delibinterv4lib.Replace("'", "''") + "'," + delibinterv4pres + ",'" + delibinterv5lib.Replace("'", "''") + "'," + delibinterv5pres + ",'" + delibinterv6lib.Replace("'", "''") + "'," + delibinterv6pres + "," + delibvoixpour + "," + delibvoixcontre + "," + delibvoixabstention + "," + delibjust01 + "," + delibjust02 + "," + delibjust03 + "," + delibjust04 + "," + delibjust05 + "," + delibjust06 + "," + delibjust07 + ",'" + delibjustrais.Replace("'", "''") + "')";
                adCmd = new OleDbCommand(strSQL, connection);
                adCmd.Parameters.AddWithValue("@periode", delibperiode ?? "");
                lret = adCmd.ExecuteNonQuery();

                // Items are fully replaced rather than updated: all items for this type and period
                // are removed, then re-inserted from the grid.
                strSQL = "delete * from deliberations_items where type = " + delibtype + " and periode = ?";
                adCmd = new OleDbCommand(strSQL, connection);
                adCmd.Parameters.AddWithValue("@periode", delibperiode ?? "");
                lret = adCmd.ExecuteNonQuery();

                foreach (DataGridViewRow dgvRow in delibdtgItems.Rows)
                {
                    if (dgvRow.Cells["ItemId"].Value != null)
                    {
                        strSQL = "insert into deliberations_items(dtcrea,periode,type,itemid,montold,montnew)values('" + System.DateTime.Now + "',?," + delibtype + "," + System.Convert.ToInt64(dgvRow.Cells["ItemID"].Value) + "," + System.Convert.ToDouble(dgvRow.Cells["MontOld"].Value) + "," + System.Convert.ToDouble(dgvRow.Cells["MontNew"].Value) + ")";
                        adCmd = new OleDbCommand(strSQL, connection);
                        adCmd.Parameters.AddWithValue("@periode", delibperiode ?? "");
                        lret = adCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur de connexion " + ex.Message);
            }
        }
        /// <summary>
        /// Refreshes only the participant names from the first signaletique row, and resets every
        /// presence code to 0, meaning present. Date, text, votes, flags and items are left as they
        /// are until Save is called.
        /// </summary>
        public void Reload()
        {
            DataSet aRet = new DataSet();
            try
            {
                // The presence codes are reset before the query, so they stay at 0 even if the
                // query below fails.
                delibprespres = 0;
                delibsecrpres = 0;
                delibtrespres = 0;
                delibbourgpres = 0;
                delibcurepres = 0;
                delibinterv1pres = 0;
                delibinterv2pres = 0;
                delibinterv3pres = 0;
                delibinterv4pres = 0;
                delibinterv5pres = 0;
                delibinterv6pres = 0;
                OleDbDataAdapter adLoc = new OleDbDataAdapter("select * from  signaletique  order by signid", connection);
                adLoc.Fill(aRet, "Table");
                if (aRet.Tables.Count > 0)
                {
                    if (aRet.Tables[0].Rows.Count > 0)
                    {
                        delibtreslib = aRet.Tables[0].Rows[0]["SignTresName"].ToString();
                        delibpreslib = aRet.Tables[0].Rows[0]["SignPreName"].ToString();
                        delibsecrlib = aRet.Tables[0].Rows[0]["SignSecName"].ToString();
                        delibbourglib = aRet.Tables[0].Rows[0]["SignBourgName"].ToString();
                        delibcurelib = aRet.Tables[0].Rows[0]["SignCureName"].ToString();
                        delibinterv1lib = aRet.Tables[0].Rows[0]["SignAutName1"].ToString();
                        delibinterv2lib = aRet.Tables[0].Rows[0]["SignAutName2"].ToString();
                        delibinterv3lib = aRet.Tables[0].Rows[0]["SignAutName3"].ToString();
                        delibinterv4lib = aRet.Tables[0].Rows[0]["SignAutName4"].ToString();
                        delibinterv5lib = aRet.Tables[0].Rows[0]["SignAutName5"].ToString();
                        delibinterv6lib = aRet.Tables[0].Rows[0]["SignAutName6"].ToString();

                    }
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show("Erreur de connexion " + ex.Message);
            }
        }
        /// <summary>
        /// Empties the rows of the existing DataSet, keeping its tables and columns, and then
        /// refills it with the same joined item query the constructor uses. This method has no
        /// catch, so database errors reach the caller, unlike in the other methods.
        /// </summary>
        public void ReloadItems()
        {
            OleDbDataAdapter adLoc;

            // Without Clear, Fill would add the rows again into the same table, or update rows
            // that match by primary key.
            delibds.Clear();
            adLoc = new OleDbDataAdapter("select * from deliberations_items, items where items.cartid = itemid and type = " + delibtype + " and periode = ?", connection);
            adLoc.SelectCommand.Parameters.AddWithValue("@periode", delibperiode ?? "");
            adLoc.Fill(delibds, "Table");
        }
        /// <summary>
        /// Turns a presence code into the text shown after a name. For example, 1 gives "(Excusé)",
        /// 2 gives "(Absent)", and 0 or any other value gives an empty string.
        /// </summary>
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
        /// <summary>
        /// Reports whether the constructor found a stored record. Save does not read it and always
        /// deletes before inserting.
        /// </summary>
        public bool New
        {
            get { return delibnew; }
            set { delibnew = value; }
        }
        /// <summary>
        /// Changing Type redirects Save, Reload and ReloadItems to another record, but TypeLabel
        /// keeps the text the constructor computed for the original type.
        /// </summary>
        public int Type
        {
            get { return delibtype; }
            set { delibtype = value; }
        }

        /// <summary>
        /// Changing Periode also changes which record Save deletes and writes.
        /// </summary>
        public string Periode
        {
            get { return delibperiode; }
            set { delibperiode = value; }
        }

        public DateTime Date
        {
            get { return delibdate; }
            set { delibdate = value; }
        }

        public string Texte
        {
            get { return delibtexte; }
            set { delibtexte = value; }
        }
        /// <summary>
        /// 0 and 1 are the values the constructor labels ORDINAIRE and EXTRAORDINAIRE, but the
        /// stored value itself is written back unchanged.
        /// </summary>
        public int Statut
        {
            get { return delibstatut; }
            set { delibstatut = value; }
        }
        /// <summary>
        /// The *Libelle and *Presence pairs store their fields directly with no checks. The Libelle
        /// values must not be null when Save runs, because Save calls Replace on each of them.
        /// </summary>
        public string PresidentLibelle
        {
            get { return delibpreslib; }
            set { delibpreslib = value; }
        }
        public int PresidentPresence
        {
            get { return delibprespres; }
            set { delibprespres = value; }
        }
        public string SecretaireLibelle
        {
            get { return delibsecrlib; }
            set { delibsecrlib = value; }
        }
        public int SecretairePresence
        {
            get { return delibsecrpres; }
            set { delibsecrpres = value; }
        }
        public string TresorierLibelle
        {
            get { return delibtreslib; }
            set { delibtreslib = value; }
        }
        public int TresorierPresence
        {
            get { return delibtrespres; }
            set { delibtrespres = value; }
        }
        public string BourgmestreLibelle
        {
            get { return delibbourglib; }
            set { delibbourglib = value; }
        }
        public int BourgmestrePresence
        {
            get { return delibbourgpres; }
            set { delibbourgpres = value; }
        }
        public string CureLibelle
        {
            get { return delibcurelib; }
            set { delibcurelib = value; }
        }
        public int CurePresence
        {
            get { return delibcurepres; }
            set { delibcurepres = value; }
        }
        public string Intervenant1Libelle
        {
            get { return delibinterv1lib; }
            set { delibinterv1lib = value; }
        }
        public int Intervenant1Presence
        {
            get { return delibinterv1pres; }
            set { delibinterv1pres = value; }
        }
        public string Intervenant2Libelle
        {
            get { return delibinterv2lib; }
            set { delibinterv2lib = value; }
        }
        public int Intervenant2Presence
        {
            get { return delibinterv2pres; }
            set { delibinterv2pres = value; }
        }
        public string Intervenant3Libelle
        {
            get { return delibinterv3lib; }
            set { delibinterv3lib = value; }
        }
        public int Intervenant3Presence
        {
            get { return delibinterv3pres; }
            set { delibinterv3pres = value; }
        }
        public string Intervenant4Libelle
        {
            get { return delibinterv4lib; }
            set { delibinterv4lib = value; }
        }
        public int Intervenant4Presence
        {
            get { return delibinterv4pres; }
            set { delibinterv4pres = value; }
        }
        public string Intervenant5Libelle
        {
            get { return delibinterv5lib; }
            set { delibinterv5lib = value; }
        }
        public int Intervenant5Presence
        {
            get { return delibinterv5pres; }
            set { delibinterv5pres = value; }
        }
        public string Intervenant6Libelle
        {
            get { return delibinterv6lib; }
            set { delibinterv6lib = value; }
        }
        public int Intervenant6Presence
        {
            get { return delibinterv6pres; }
            set { delibinterv6pres = value; }
        }
        public int VoixPour
        {
            get { return delibvoixpour; }
            set { delibvoixpour = value; }
        }
        public int VoixContre
        {
            get { return delibvoixcontre; }
            set { delibvoixcontre = value; }
        }
        public int VoixAbstention
        {
            get { return delibvoixabstention; }
            set { delibvoixabstention = value; }
        }

        /// <summary>
        /// Replacing the grid changes which rows Save writes. Replacing the DataSet changes what
        /// ReloadItems fills.
        /// </summary>
        public DataGridView GridItems { get { return delibdtgItems; } set { delibdtgItems = value; } }
        public DataSet DataSetItems { get { return delibds; } set { delibds = value; } }

        /// <summary>
        /// Set once by the constructor from the type code. Nothing else here recomputes it.
        /// </summary>
        public string TypeLabel { get { return delibtypelibel; } set { delibtypelibel = value; } }
        public bool Automatic { get { return delibautomatic; } set { delibautomatic = value; } }

        /// <summary>
        /// Stored and written back as they are. Save embeds them as True or False, and
        /// JustificatifRaison, like the other strings, must not be null when Save runs.
        /// </summary>
        public bool Justificatif1 { get { return delibjust01; } set { delibjust01 = value; } }
        public bool Justificatif2 { get { return delibjust02; } set { delibjust02 = value; } }
        public bool Justificatif3 { get { return delibjust03; } set { delibjust03 = value; } }
        public bool Justificatif4 { get { return delibjust04; } set { delibjust04 = value; } }
        public bool Justificatif5 { get { return delibjust05; } set { delibjust05 = value; } }
        public bool Justificatif6 { get { return delibjust06; } set { delibjust06 = value; } }
        public bool Justificatif7 { get { return delibjust07; } set { delibjust07 = value; } }
        public string JustificatifRaison { get { return delibjustrais; } set { delibjustrais = value; } }
    }
}
