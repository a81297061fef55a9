/*
 * Shows and edits the description text held in the signaletique table. Loading fills the text box
 * from SIGNDESCRIPT of the first row ordered by signid. The toolbar save button writes the box
 * back to the row whose id a signid > 0 scalar lookup returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using VariablesGlobales;

namespace MILELIN
{
    public partial class frmDescriptif : Form
    {
        private ResourceManager RM;


        public frmDescriptif()
        {
            RM = new ResourceManager("MILELIN.frmDescriptif", typeof(frmDescriptif).Assembly);
            InitializeComponent();
        }

        #region Mes méthodes
        private void Descript_Load()
        {
            DataSet dsetDescript;
            dsetDescript = Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");
            // Assumes the table holds at least one row; the next line then moves the caret to the
            // end of the text.
            txtDescript.Text = dsetDescript.Tables[0].Rows[0]["SIGNDESCRIPT"].ToString();
            txtDescript.SelectionStart = txtDescript.TextLength;

        }

        private void Descript_Save()
        {
            Int64 SgnID;
            string vSQL;

            SgnID = Convert.ToInt64(Globales.dbFAEG.Get_DatasetScalar("select signid from signaletique where signid > 0"));
            vSQL = "update signaletique set signdescript = '";
            // Single quotes are doubled so the text stays inside the SQL string literal.
            vSQL += txtDescript.Text.Replace("'", "''");
            vSQL += "' where signid = ";
            vSQL += SgnID;
            Globales.dbFAEG.Save_DataSet(vSQL);
        }
        #endregion

        #region Evénements
        private void frmDescriptif_Load(object sender, EventArgs e)
        {
            this.Descript_Load();
        }
        private void tsbDescript_Save_Click(object sender, EventArgs e)
        {
            this.Descript_Save();
        }
        #endregion
    }
}
