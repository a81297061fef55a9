/*
 * Computes, stores and reloads one yearly surplus or deficit summary, keyed by a period year,
 * through an OLE DB connection. The constructor derives the three preceding years from the start
 * year. Load reads that year's row from the excedent table into the fields. Calculate recomputes
 * most fields from accounting entries, budget details and budget modifications through
 * ExecuteScalarToDouble. Save inserts or updates the row depending on newperiode, so Load should
 * run before Save, or Save inserts even when a row already exists. Calculate leaves soldeless1 and
 * soldeless2 untouched, so their values come from Load or from the property setters.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Windows.Forms;

namespace MILELIN
{
    class clsExcedent
    {
        OleDbConnection connection;
        /// <summary>
        /// Stays true until Load finds a row or Save inserts one, and it decides whether Save
        /// inserts or updates.
        /// </summary>
        bool newperiode;
        /// <summary>
        /// In the shown code Load and Save set this to 0 and Calculate sets it to 2.
        /// </summary>
        int state;
        /// <summary>
        /// Must parse as an integer, or the constructor throws FormatException.
        /// </summary>
        string startyear;
        string yearless1;
        string yearless2;
        string yearless3;

        /// <summary>
        /// After Calculate, at most one value of each pair (bonicpt/deficitcpt and
        /// bonibud/deficitbud) is nonzero.
        /// </summary>
        double bonicpt;
        double bonibud;
        double credit52;
        double soldeless1;
        double soldeless2;

        double deficitcpt;
        double deficitbud;
        double credit20;

        double totala;
        double totalb;
        double bonipres;
        double malipres;

        /// <summary>
        /// Calculate uses code52 and code20 as item numbers (cartnum); the shown code only stores
        /// code19 and code51.
        /// </summary>
        string code20;
        string code52;
        string code19;
        string code51;

        public clsExcedent(OleDbConnection connection, string startyear, string code19,string code20, string code51, string code52)
        {
            newperiode = true;
            state = 0;
            this.connection = connection;
            this.startyear = startyear;
            // The derived years are computed once, so startyear "2020" gives "2019", "2018" and
            // "2017".
            yearless1 = (Convert.ToInt32(startyear) -1).ToString();
            yearless2 = (Convert.ToInt32(startyear) - 2).ToString();
            yearless3 = (Convert.ToInt32(startyear) - 3).ToString();
            bonicpt = 0.0f;
            bonibud = 0.0f;
            credit52 = 0.0f;
            deficitcpt = 0.0f;
            deficitbud = 0.0f;
            credit20 = 0.0f;
            totala = 0.0f;
            totalb = 0.0f;
            bonipres = 0.0f;
            malipres = 0.0f;
            soldeless1 = 0.0f;
            soldeless2 = 0.0f;
            this.code20 = code20;
            this.code52 = code52;
            this.code19 = code19;
            this.code51 = code51;
        }
 
       /// <summary>
       /// The setter does not recompute the yearless fields, so after a change they still refer to
       /// the old start year.
       /// </summary>
       public string YearStart
        {
            get { return startyear; }
            set { startyear = value; }
        }

       public string YearLessOne
       {
           get { return yearless1; }
           set { yearless1 = value; }
       }

       public string YearLessTwo
       {
           get { return yearless2; }
           set { yearless2 = value; }
       }

       public string YearLessThree
       {
           get { return yearless3; }
           set { yearless3 = value; }
       }

       public double BoniCompte
       {
           get { return bonicpt; }
           set { bonicpt = value; }
       }
      
       public double DeficitCompte
       {
           get { return deficitcpt; }
           set { deficitcpt = value; }
       }

       public double BoniBudget
       {
           get { return bonibud; }
           set { bonibud = value; }
       }
       
       public double DeficitBudget
       {
           get { return deficitbud; }
           set { deficitbud = value; }
       }

       public double CreditArticle52
       {
           get { return credit52; }
           set { credit52 = value; }
       }
       
       public double CreditArticle20
       {
           get { return credit20; }
           set { credit20 = value; }
       }
       
       public double TotalA
       {
           get { return totala; }
           set { totala = value; }
       }
       public double TotalB
       {
           get { return totalb; }
           set { totalb = value; }
       }

       public double BoniPresume
       {
           get { return bonipres; }
           set { bonipres = value; }
       }
       public double MaliPresume
       {
           get { return malipres; }
           set { malipres = value; }
       }

       public double SoldeSubsideRecevoirPenultieme
       {
           get { return soldeless1; }
           set { soldeless1 = value; }
       }
       
       public double SoldeSubsideRecevoirAnte
       {
           get { return soldeless2; }
           set { soldeless2 = value; }
       }

       public bool NewPeriode
       {
           get { return newperiode; }
           set { newperiode = value; }
       }

       public int State
       {
           get { return state; }
           set { state = value; }
       }

       public string CodeArticle20
       {
           get { return code20; }
           set { code20 = value; }
       }
       
       public string CodeArticle52
       {
           get { return code52; }
           set { code52 = value; }
       }
       
       public string CodeArticle19
       {
           get { return code19; }
           set { code19 = value; }
       }
       
       public string CodeArticle51
       {
           get { return code51; }
           set { code51 = value; }
       }

        /// <summary>
        /// Runs a single-value query and returns it as a double, or 0 when there is no row or the
        /// value is SQL NULL.
        /// </summary>
        double ExecuteScalarToDouble(string strsql, params string[] values)
        {
            string text="";
            double value=0;
            OleDbCommand cmd = new OleDbCommand(strsql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                // OLE DB binds parameters by position to the ? placeholders, so the names "p0",
                // "p1" do not matter but the argument order does. Null arguments are sent as
                // DBNull.
                cmd.Parameters.AddWithValue("p" + i, (object)values[i] ?? DBNull.Value);
            }
            // ExecuteScalar returns null when no row comes back. SUM over no rows returns DBNull,
            // whose ToString gives empty text, which the length check turns into 0. The query is
            // executed twice here.
            if (cmd.ExecuteScalar() != null)
            {
                text = cmd.ExecuteScalar().ToString();
                if (text.Length > 0)
                {
                    // Parsing uses the current culture.
                    value = Convert.ToDouble(text);
                }
            }
            return value ;
        }
        /// <summary>
        /// Resets every field first, so if no row is found the object holds zeros with newperiode
        /// true, and the next Save inserts.
        /// </summary>
        public void Load()
        {
            state = 0;
            newperiode = true;
            bonicpt = 0.0f;
            bonibud = 0.0f;
            credit52 = 0.0f;
            deficitcpt = 0.0f;
            deficitbud = 0.0f;
            credit20 = 0.0f;
            totala = 0.0f;
            totalb = 0.0f;
            bonipres = 0.0f;
            malipres = 0.0f;
            soldeless1 = 0.0f;
            soldeless2 = 0.0f;


            DataSet ds = new DataSet();

            try
            {
                OleDbDataAdapter da = new OleDbDataAdapter("select * from excedent where periode = ? order by periode", connection);
                // Binds the start year to the single ? placeholder.
                da.SelectCommand.Parameters.AddWithValue("periode", (object)startyear ?? DBNull.Value);
                
                da.Fill(ds, "Table");
                if (ds.Tables.Count > 0)
                {
                    // Only the first row of the result is read.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        newperiode = false;
                        // The first three columns are parsed from their text and the rest are
                        // converted directly. A NULL column throws either way. The catch below
                        // then leaves the fields read so far set and newperiode already false.
                        bonicpt = Convert.ToDouble(ds.Tables[0].Rows[0]["bonicpt"].ToString());
                        bonibud = Convert.ToDouble(ds.Tables[0].Rows[0]["bonibud"].ToString());
                        credit52 = Convert.ToDouble(ds.Tables[0].Rows[0]["credit52"].ToString());

                        deficitcpt = Convert.ToDouble(ds.Tables[0].Rows[0]["deficitcpt"]);
                        deficitbud = Convert.ToDouble(ds.Tables[0].Rows[0]["deficitbud"]);
                        credit20 = Convert.ToDouble(ds.Tables[0].Rows[0]["credit20"]);

                        totala = Convert.ToDouble(ds.Tables[0].Rows[0]["totala"]);
                        totalb = Convert.ToDouble(ds.Tables[0].Rows[0]["totalb"]);
                        bonipres = Convert.ToDouble(ds.Tables[0].Rows[0]["bonipres"]);
                        malipres = Convert.ToDouble(ds.Tables[0].Rows[0]["malipres"]);
                        soldeless1 = Convert.ToDouble(ds.Tables[0].Rows[0]["soldeless1"]);
                        soldeless2 = Convert.ToDouble(ds.Tables[0].Rows[0]["soldeless2"]);
                    }
                } 
            }
            catch (Exception ex)
            {
                // Errors are only shown to the user and not rethrown, so the caller cannot tell
                // whether the load succeeded.
                MessageBox.Show("Erreur de connexion " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the current field values for startyear as a new row or as an update of the
        /// existing one.
        /// </summary>
        public void Save()
        {
            state = 0;
            try
            {
                string strsql;
                if (newperiode)
                {
                    // The flag is cleared before the command runs, so if the insert fails, a later
                    // Save issues an update instead.
                    newperiode = false;
                    // DateTime.Now and the doubles are embedded as text formatted with the current
                    // culture. Only the period is bound as a parameter.
                    strsql = "insert into excedent (dtcrea, dtmodif, periode, bonicpt, bonibud, credit52, deficitcpt, deficitbud, credit20, totala, totalb, bonipres, malipres, soldeless1, soldeless2) values('" + DateTime.Now + "','" + DateTime.Now + "',?," + bonicpt + "," + bonibud + "," + credit52 + "," + deficitcpt + "," + deficitbud + "," + credit20 + "," + totala + "," + totalb + "," + bonipres + "," + malipres + "," + soldeless1 + "," + soldeless2+ ")";
                }
                else
                {
                    strsql = "update excedent set dtmodif = '" + DateTime.Now + "',bonicpt = " + bonicpt + ",bonibud = " + bonibud + ",credit52 = " + credit52 + ",deficitcpt = " + deficitcpt + ",deficitbud = " + deficitbud + ",credit20 = " + credit20 + ",totala = " + totala + ",totalb = " + totalb + ",bonipres = " + bonipres + ",malipres = " + malipres + ",soldeless1 = " + soldeless1 + ",soldeless2 = " + soldeless2 + " where periode = ?";
                }
                OleDbCommand cmd = new OleDbCommand(strsql, connection);
                // The one parameter fills the single ? placeholder, which is the periode value in
                // the insert or the where clause in the update.
                cmd.Parameters.AddWithValue("periode", (object)startyear ?? DBNull.Value);
                int recordAffect = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur de connexion " + ex.Message);
            }
        }
        /// <summary>
        /// Recomputes the summary in memory without saving it. Save must be called afterwards to
        /// persist the result.
        /// </summary>
        public void Calculate()
        {

            string strsql;
            double vl=0;
            state = 2;
            bonicpt = 0;
            bonibud = 0;
            credit52 = 0;
            deficitcpt = 0;
            deficitbud = 0;
            credit20 = 0;
            totala = 0;
            totalb = 0;
            bonipres = 0;
            malipres = 0;

            //Article 49, éxedent ou déficit net de l'année avant répartition

            //calcul du boni ou deficit en comptabilité
            //recuperer revenus
            strsql = "select sum(entrdetbaseaff) from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and carttype = 1 and entrperiod = ?";
            // Accounting revenues (carttype 1) and charges (carttype 2) are taken from the year
            // two before startyear.
            vl = ExecuteScalarToDouble(strsql, yearless2);
            //recuperer charges
            strsql = "select sum(entrdetbaseaff) from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and carttype = 2 and entrperiod = ?";
            vl -= ExecuteScalarToDouble(strsql, yearless2);
            // A zero result falls into the else branch and leaves both values at 0. For example,
            // revenues of 1000 and charges of 1200 give vl = -200, so deficitcpt = 200.
            if (vl > 0)
            {
                bonicpt = vl;
            }
            else
            {
                deficitcpt = vl*-1;
            }
            //calcul du boni ou deficit en budget definitif
            //recuperer les revenus
            strsql = "select sum(budgdetbudm1) as total from budgets_items_details,items where budgets_items_details.budgdetiteid = items.cartid and items.carttype = 1 and budgdetperiode = ?";
            // The final budget totals use startyear itself, while the modifications below use the
            // year before.
            vl = ExecuteScalarToDouble(strsql, startyear);
            //utiliser les charges
            strsql = "select sum(budgdetbudm1) as total from budgets_items_details,items where budgets_items_details.budgdetiteid = items.cartid and items.carttype = 2 and budgdetperiode = ?";
            vl -= ExecuteScalarToDouble(strsql, startyear);

            //modifications
            strsql = "select sum(budgmodmont)  as total from budgets_items_modif,items where budgets_items_modif.budgmoditeid = items.cartid and items.carttype = 1 and budgmodperiode = ?";
            // Revenue modifications (carttype 1) raise the result and charge modifications
            // (carttype 2) lower it.
            vl += ExecuteScalarToDouble(strsql, yearless1);

            strsql = "select sum(budgmodmont)  as total from budgets_items_modif,items where budgets_items_modif.budgmoditeid = items.cartid and items.carttype = 2 and budgmodperiode = ?";
            vl -= ExecuteScalarToDouble(strsql, yearless1);

            if (vl > 0)
            {
                bonibud = vl;
            }
            else
            {
                deficitbud = vl*-1;
            }

            //utiliser l'article 52
            strsql = "select budgdetbudact as total from budgets_items_details,items where budgdetbudid > 0 and budgdetiteid = cartid and budgdetperiode = ? and cartnum = ?";
            // Reads the current budget amount of item code52 for the previous year. If no item
            // matches, the result is 0. If several rows match, ExecuteScalar keeps the first one.
            credit52 = ExecuteScalarToDouble(strsql, yearless1, code52);
            //utiliser les economies
            strsql = "select budgdetbudact as total from budgets_items_details,items where budgdetbudid > 0 and budgdetiteid = cartid and budgdetperiode = ? and cartnum = ?";
            // Uses the same query as for code52, but with item code20.
            credit20 = ExecuteScalarToDouble(strsql, yearless1, code20);
            //Article 50, éxedent ou déficit net de l'année après répartition
            totala = bonicpt + bonibud + soldeless1 + soldeless2 + credit52;
            totalb = deficitcpt + deficitbud + credit20;
            // Equal totals fall into the else branch, so malipres becomes 0. For example, totala
            // 500 and totalb 300 give bonipres 200.
            if (totala > totalb)
            {
                bonipres = totala - totalb;
            }
            else
            {
                malipres = totalb - totala;
            }
        }
    }
}
