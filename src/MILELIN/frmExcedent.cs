/*
 * Shows totals read from the entries and budget tables for the period in
 * dbFAEG.Signaletique.SignPeriode, with the differences between them, and lets the user retype the
 * result amount. Excedent_Init runs the SQL sums, formats each amount with
 * Signaletique.AmountFormat and writes it into the labels and text boxes. It runs on Load and
 * again on every click of tsbExcedent_Calcul, so each run overwrites whatever was typed. The
 * KeyPress handler filters what may be typed into txtExced_Art19Resultat, and the KeyDown handler
 * reformats it on Enter.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MILELIN
{
    public partial class frmExcedent : Form
    {
        /// <summary>
        /// Supplies translated texts to Get_Translation in Excedent_Init and in the Enter handling;
        /// it is set in the constructor before any of these run.
        /// </summary>
        private System.Resources.ResourceManager RM = null;

        public frmExcedent()
        {
            RM = new System.Resources.ResourceManager("MILELIN.frmExcedent", typeof(MILELIN.frmExcedent).Assembly);
            InitializeComponent();
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string Sql_Texte(string valeur)
        {
            return valeur == null ? null : valeur.Replace("'", "''");
        }
        /// <summary>
        /// Every query is filtered on the same period, so a change of SignPeriode only shows here
        /// after Load or a click on tsbExcedent_Calcul.
        /// </summary>
        private void Excedent_Init()
        {
            toolTip1.SetToolTip(but_Help01, VariablesGlobales.Globales.Get_Translation(RM, "msgLab001", "Saisies des recettes"));
            // ARTICLE 19 : RECETTES COURANTES ET DEPENSES COURANTES
            //
            // Recettes
            Double dblLig001Rec = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbase) from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and carttype = 1 and entrperiod = '" + Sql_Texte(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'");
            // Dépenses
            Double dblLig001Dep = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbase) from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and carttype = 2 and entrperiod = '" + Sql_Texte(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'");
            //
            Double dblArt19Resultat = dblLig001Rec + dblLig001Dep;

            // The result is the plain sum of both totals while the second total is shown negated:
            // with 1000 and -300 the labels read 1000 and 300 and the result is 700.
            lblExced_Art19Rec.Text = dblLig001Rec.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            lblExced_Art19Dep.Text = (-dblLig001Dep).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            txtExced_Art19Resultat.Text = dblArt19Resultat.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            //
            Double dblArt20 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbase) from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and cartnum = '" + Sql_Texte(VariablesGlobales.Globales.ArtR20) + "' and entrperiod = '" + Sql_Texte(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'");
            Double dblArt52 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbase) from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and cartnum = '" + Sql_Texte(VariablesGlobales.Globales.ArtD52) + "' and entrperiod = '" + Sql_Texte(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'");
            // These two read a single budgdetbudact value rather than a sum, so whatever the
            // scalar call returns for several matching rows is what is shown.
            Double dblArt20Bud = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact from budgets_items,budgets_items_details,items where budgdetbudid = budgid and budgdetiteid = cartid and cartnum = '" + Sql_Texte(VariablesGlobales.Globales.ArtR20) + "' and budgperiode = '" + Sql_Texte(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'");
            Double dblArt52Bud = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact from budgets_items,budgets_items_details,items where budgdetbudid = budgid and budgdetiteid = cartid and cartnum = '" + Sql_Texte(VariablesGlobales.Globales.ArtD52) + "' and budgperiode = '" + Sql_Texte(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'");
            //
            lblExced_Sld01.Text = (System.Convert.ToDouble("0")).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // The three Sld labels are always reset to zero here; nothing in this form computes
            // them.
            lblExced_Sld02.Text = (System.Convert.ToDouble("0")).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            lblExced_Sld03.Text = (System.Convert.ToDouble("0")).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            lblExced_Art20Cpt.Text = dblArt20.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            lblExced_Art52Cpt.Text = dblArt52.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            lblExced_Art20Bud.Text = dblArt20Bud.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            lblExced_Art52Bud.Text = dblArt52Bud.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // Each difference is budget minus actual, e.g. budget 500 and actual 420 give 80; a
            // negative value means actual exceeds budget.
            txtExced_Art20Dif.Text = (dblArt20Bud - dblArt20).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            txtExced_Art52Dif.Text = (dblArt52Bud - dblArt52).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            //
        }
        private void frmExcedent_Load(object sender, EventArgs e)
        {
            Excedent_Init();
        }
        /// <summary>
        /// Recomputes everything from the database, discarding any amount typed into
        /// txtExced_Art19Resultat.
        /// </summary>
        private void tsbExcedent_Calcul_Click(object sender, EventArgs e)
        {
            Excedent_Init();
        }
        /// <summary>
        /// Enter is swallowed here so no character is inserted; the reformatting for Enter is done
        /// in the KeyDown handler.
        /// </summary>
        private void txtExced_Art19Resultat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    // Char.IsNumber accepts these two characters although they are not plain
                    // digits, so they are rejected explicitly.
                    if (e.KeyChar == (char)178 || e.KeyChar == (char)179)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (Char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        // Only the first character of the current culture's decimal separator is
                        // compared, and neither it nor the minus sign is limited to one use, so
                        // text such as 1-2 can still be typed.
                        if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-')
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keys.Enter and Keys.Return have the same value, so either test matches the same key.
        /// </summary>
        private void txtExced_Art19Resultat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (txtExced_Art19Resultat.TextLength == 0)
                {
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab002", "Le champ 'Montant' ne peut pas être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    //Permet de réinitialiser le format demandé
                    Double dblMontant;
                    // If parsing fails the text is left exactly as typed; after either branch the
                    // whole text is selected so the next entry replaces it.
                    if (Double.TryParse(txtExced_Art19Resultat.Text, out dblMontant))
                    {
                        txtExced_Art19Resultat.Text = dblMontant.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    }
                }
                //
                txtExced_Art19Resultat.SelectAll();
                txtExced_Art19Resultat.Focus();
            }
        }
    }
}
