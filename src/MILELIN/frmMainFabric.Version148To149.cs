/*
 * Upgrades a database from version 1.48 to 1.49 by adding an integer ENTRDELETED column to
 * entries_items, then setting it to zero on existing rows.
 */
using System.ServiceModel;
using System.Windows.Forms;

namespace MILELIN
{
    public partial class frmMainFabric : Form
    {
        private void Version_1_48_To_1_49(string dbName)
        {
            db_FieldAdd(dbName, "entries_items", "ENTRDELETED", "Integer", 0, 0, "");

            // Only rows with entrid above zero are set; any others keep whatever value db_FieldAdd
            // gave the new column.
            string StrSql = "update entries_items set entrdeleted = 0 where entrid > 0";
            VariablesGlobales.Globales.dbFAEG.Save_DataSet(StrSql);
        }
    }
}
