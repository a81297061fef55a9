/*
 * Checks on construction whether the deliberations_memo table holds any row for the given period,
 * and stores the answer in flags that callers read or overwrite through properties. The query runs
 * only once, so changing Periode later leaves the flags as they were.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;

namespace MILELIN
{
    class clsConsolidation
    {
        private OleDbConnection connection;
        private string periode;
        private bool hasparameters;
        private bool hasconsolidation;
        public clsConsolidation(OleDbConnection connection,string periode)
        {
            DataSet dsParameter = new DataSet();
            this.connection = connection;
            this.periode = periode;

            try
            {
                // Set before the query so a failed query or an empty result leaves the flag false.
                this.hasparameters = false;
                OleDbDataAdapter odaParameters = new OleDbDataAdapter("select * from deliberations_memo where delibperiode = ?", this.connection);
                // OleDb binds ? placeholders by position, not by name; a null period is sent as an
                // empty string.
                odaParameters.SelectCommand.Parameters.AddWithValue("@delibperiode", (object)periode ?? string.Empty);
                odaParameters.Fill(dsParameter, "Table");
                if (dsParameter.Tables.Count > 0)
                {
                    // A single matching row is enough to count as having parameters.
                    if (dsParameter.Tables[0].Rows.Count>0)
                    {
                        this.hasparameters = true;
                        this.hasconsolidation = false;
                    }
                }
            }
            catch (Exception)
            {

            }

            
        }
        public void Save()
        {
        }
        public string Periode
        {
            get
            {
                return this.periode;
            }
            set
            {
                this.periode = value;
            }
        }
        public bool HasParameters
        {
            get
            {
                return this.hasparameters;
            }
            set
            {
                this.hasparameters = value;
            }
        }
        /// <summary>
        /// This stays false whether or not rows were found, because the field defaults to false.
        /// </summary>
        public bool HasConsolidation
        {
            get
            {
                return this.hasconsolidation;
            }
            set
            {
                this.hasconsolidation = value;
            }
        }
    }
}
