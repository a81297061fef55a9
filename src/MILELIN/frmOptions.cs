using System;
using System.Windows.Forms;
using System.Resources;

using VariablesGlobales;

namespace MILELIN
{
    public partial class frmOptions : Form
    {
        private ResourceManager RM;
        private clsOptions cOptions;

        public frmOptions()
        {
            RM = new ResourceManager("MILELIN.frmOptions", typeof(frmOptions).Assembly);
            InitializeComponent();
        }

        #region Mes méthodes
        private void Options_Load()
        {
            // Options are read again from the database connection on every load. Options_Save uses
            // this instance, so it relies on Load having run first.
            cOptions = new clsOptions(Globales.dbFAEG.connection);
            chkMultiCommune.Checked = cOptions.MultiCommune;
        }

        private void Options_Save()
        {
            // Only the MultiCommune flag is copied back before Save.
            cOptions.MultiCommune = chkMultiCommune.Checked;
            cOptions.Save();
        }
        #endregion

        #region Evénements
        private void frmOptions_Load(object sender, EventArgs e)
        {
            this.Options_Load();
        }
        private void tsbOptions_Save_Click(object sender, EventArgs e)
        {
            this.Options_Save();
        }
        #endregion
    }
}
