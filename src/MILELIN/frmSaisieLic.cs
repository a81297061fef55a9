/*
 * A Windows Forms dialog that shows the manufacturer's identity and lets the user enter, check and
 * store the licence code tied to an enterprise number. The constructor fills the fields from
 * Globales.dbFAEG.Signaletique, and the code can be typed or loaded from a Lic_<number>.XML file
 * in the application data folder. Enter or Tab checks the current field through the ErrorProvider.
 * Validate decodes the code with clsFicheclient, compares its expiry month with today, and on
 * success writes it to the signaletique and licences tables. ValRet tells the caller whether a
 * usable licence was accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using MILELIN;
using VariablesGlobales;

namespace MILELIN
{
	public class frmSaisieLic : System.Windows.Forms.Form
	{

        #region "Variables globales et procédure Dispose"

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Built in the constructor before any handler runs, because every Get_Translation call
        /// passes it along with a French fallback text.
        /// </summary>
        System.Resources.ResourceManager RM = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button butValide;
        private System.Windows.Forms.Button butEnd;
        /// <summary>
        /// Shows the per-field messages set by the validation methods; calling SetError with null
        /// clears a message.
        /// </summary>
        private System.Windows.Forms.ErrorProvider epSaisieLic;
        private System.Windows.Forms.Button butRead;
        /// <summary>
        /// True only while SaisieLic_Init fills the controls, so that the TextChanged handler does
        /// not treat that loading as a user edit.
        /// </summary>
        public bool frmInit = false;
        /// <summary>
        /// Set by the TextChanged handler of txtCode once the user edits the code; SaisieLic_Init
        /// resets it to false.
        /// </summary>
        public bool frmModif = false;
        /// <summary>
        /// Read by the caller after the form closes: true after the code is accepted, false after
        /// Cancel or a rejected or expired code.
        /// </summary>
        public bool ValRet = true;
        private System.Windows.Forms.TextBox txtEntrNum;
        private System.Windows.Forms.Label label8;
        private Label lblValidite;
        private Panel panel2;
        private Label lblNom;
        private Label lblEmail;
        private Label lblAdrLoc;
        private Label lblAdrPostCode;
        private Label lblAdrNum;
        private Label lblAdrStreet;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region "Code généré par le Concepteur Windows Form"
        /// <summary>
        /// Designer layout; the ErrorProvider is created on the components container, so Dispose
        /// releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaisieLic));
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.butValide = new System.Windows.Forms.Button();
            this.butEnd = new System.Windows.Forms.Button();
            this.epSaisieLic = new System.Windows.Forms.ErrorProvider(this.components);
            this.butRead = new System.Windows.Forms.Button();
            this.txtEntrNum = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblAdrLoc = new System.Windows.Forms.Label();
            this.lblAdrPostCode = new System.Windows.Forms.Label();
            this.lblAdrNum = new System.Windows.Forms.Label();
            this.lblAdrStreet = new System.Windows.Forms.Label();
            this.lblNom = new System.Windows.Forms.Label();
            this.lblValidite = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.epSaisieLic)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.TextChanged += new System.EventHandler(this.txtNom_TextChanged);
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // butValide
            // 
            this.butValide.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.butValide, "butValide");
            this.butValide.Name = "butValide";
            this.butValide.UseVisualStyleBackColor = true;
            this.butValide.Click += new System.EventHandler(this.butValide_Click);
            // 
            // butEnd
            // 
            this.butEnd.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.butEnd, "butEnd");
            this.butEnd.Name = "butEnd";
            this.butEnd.UseVisualStyleBackColor = true;
            this.butEnd.Click += new System.EventHandler(this.butEnd_Click);
            // 
            // epSaisieLic
            // 
            this.epSaisieLic.ContainerControl = this;
            // 
            // butRead
            // 
            this.butRead.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.butRead, "butRead");
            this.butRead.Name = "butRead";
            this.butRead.UseVisualStyleBackColor = true;
            this.butRead.Click += new System.EventHandler(this.butRead_Click);
            // 
            // txtEntrNum
            // 
            resources.ApplyResources(this.txtEntrNum, "txtEntrNum");
            this.txtEntrNum.Name = "txtEntrNum";
            this.txtEntrNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEntrNum_KeyDown);
            this.txtEntrNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEntrNum_KeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Wheat;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblEmail);
            this.panel2.Controls.Add(this.lblAdrLoc);
            this.panel2.Controls.Add(this.lblAdrPostCode);
            this.panel2.Controls.Add(this.lblAdrNum);
            this.panel2.Controls.Add(this.lblAdrStreet);
            this.panel2.Controls.Add(this.lblNom);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lblEmail
            // 
            this.lblEmail.BackColor = System.Drawing.Color.White;
            this.lblEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            // 
            // lblAdrLoc
            // 
            this.lblAdrLoc.BackColor = System.Drawing.Color.White;
            this.lblAdrLoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAdrLoc, "lblAdrLoc");
            this.lblAdrLoc.Name = "lblAdrLoc";
            // 
            // lblAdrPostCode
            // 
            this.lblAdrPostCode.BackColor = System.Drawing.Color.White;
            this.lblAdrPostCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAdrPostCode, "lblAdrPostCode");
            this.lblAdrPostCode.Name = "lblAdrPostCode";
            // 
            // lblAdrNum
            // 
            this.lblAdrNum.BackColor = System.Drawing.Color.White;
            this.lblAdrNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAdrNum, "lblAdrNum");
            this.lblAdrNum.Name = "lblAdrNum";
            // 
            // lblAdrStreet
            // 
            this.lblAdrStreet.BackColor = System.Drawing.Color.White;
            this.lblAdrStreet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAdrStreet, "lblAdrStreet");
            this.lblAdrStreet.Name = "lblAdrStreet";
            // 
            // lblNom
            // 
            this.lblNom.BackColor = System.Drawing.Color.White;
            this.lblNom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblNom, "lblNom");
            this.lblNom.Name = "lblNom";
            // 
            // lblValidite
            // 
            resources.ApplyResources(this.lblValidite, "lblValidite");
            this.lblValidite.Name = "lblValidite";
            // 
            // frmSaisieLic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ControlBox = false;
            this.Controls.Add(this.lblValidite);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.txtEntrNum);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.butRead);
            this.Controls.Add(this.butEnd);
            this.Controls.Add(this.butValide);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmSaisieLic";
            ((System.ComponentModel.ISupportInitialize)(this.epSaisieLic)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        #region "Initialisation du formulaire"
        /// <summary>
        /// RM must exist before SaisieLic_Init translates anything, and InitializeComponent must
        /// run first because SaisieLic_Init writes into the controls it creates.
        /// </summary>
        public frmSaisieLic(int paramid)
        {
            RM = new System.Resources.ResourceManager("MILELIN" + ".frmSaisieLic", typeof(frmSaisieLic).Assembly);
            InitializeComponent();
            SaisieLic_Init();
        }

        private void SaisieLic_Init()
        {
            // Raised for the whole load so that setting txtCode.Text does not mark the form as
            // modified.
            frmInit = true;

            this.txtEntrNum.Text = Globales.dbFAEG.Signaletique.SignFabrNumEntr;
            // Get_Pref(1) chooses the display name: "NL" in any letter case selects the NL name,
            // and any other value selects the FR name.
            if (Globales.dbDat.Get_Pref(1).ToUpper() == "NL")
            {
                lblNom.Text = Globales.dbFAEG.Signaletique.SignFabrNameNL;
            }
            else
            {
                lblNom.Text = Globales.dbFAEG.Signaletique.SignFabrNameFR;
            }
            this.txtCode.Text = Globales.dbFAEG.Signaletique.SignFabrLicence;
            // GetExtensions_Licence returns "0" when it finds no validity; otherwise characters
            // 3–4 are shown as the month and 5–6 as the year after "20", so a value "xxx0626"
            // displays as 06/2026.
            lblValidite.Text = Globales.dbDat.GetExtensions_Licence(this.txtCode.Text.Trim());
            if (lblValidite.Text != "0")
            {
                lblValidite.Text = "Fin de validité : " + lblValidite.Text.Substring(3, 2) + "/20" + lblValidite.Text.Substring(5, 2);
            }
            else
            {
                lblValidite.Text = "Fin de validité inconnue !";
            }

            this.lblAdrStreet.Text = Globales.dbFAEG.Signaletique.SignFabrRue;
            this.lblAdrNum.Text = Globales.dbFAEG.Signaletique.SignFabrNumero;
            this.lblAdrPostCode.Text = Globales.dbFAEG.Signaletique.SignFabrPoCo;
            this.lblAdrLoc.Text = Globales.dbFAEG.Signaletique.SignFabrLoc;
            this.lblEmail.Text = Globales.dbFAEG.Signaletique.SignFabrEmail;
            
            // The button appears when any Lic_*.XML file exists, even though SaisieLic_ReadXml
            // only reads the file named after the current enterprise number.
            if (System.IO.Directory.GetFiles(Globales.AppParam.appDataPath, "Lic_*.XML").Length == 0)
            {
                butRead.Visible = false;
            }
            else
            {
                butRead.Visible = true;
            }
            frmInit = false;
            frmModif = false;
        }
        #endregion


        #region "Procédures d'enregistrement"
        /// <summary>
        /// Runs in order: check that both fields are non-empty, decode the code against the number,
        /// check the expiry, then persist. The form closes only when the code is accepted.
        /// </summary>
        private void SaisieLic_Save()
        {
            string strSQL;
            string strIdTemp;
            long lngIdTemp;
            clsFicheclient clscrypt;
            ValRet = true;
            if (SaisieLic_ValideSaisie())
            {
                clscrypt = new clsFicheclient(txtEntrNum.Text, "");
                // clsFicheclient.Decode decides whether the code matches this enterprise number;
                // when it does not, the user is told and nothing is saved.
                if (!clscrypt.Decode(txtEntrNum.Text, txtCode.Text))
                {
                    MessageBox.Show(Globales.Get_Translation(RM, "msgBox002", "Veuillez saisir un code licence valide !"), Globales.Get_Translation(RM, "msgBox001", "Code licence"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ValRet = false;
                }
                else
                {
                    ValRet = true;
                    string strValidite = clscrypt.Get_Validite(txtCode.Text.Trim());
                    // Get_Validite's characters 4–5 and 2–3 are swapped into a yyMM string so that
                    // it compares with the current date as text; for example "xx0626" becomes
                    // "2606", which is compared with "2506" in June 2025.
                    strValidite = strValidite.Substring(4, 2) + strValidite.Substring(2, 2);
                    // An equal value means the licence ends this month (warning, accepted), a
                    // smaller one means it has already expired (rejected), and a larger one means
                    // it is still valid (accepted).
                    switch (strValidite.CompareTo(System.DateTime.Now.ToString("yyMM")))
                    {
                        case 0:
                            {
                                MessageBox.Show(Globales.Get_Translation(RM, "msgBox003", "La validité de votre code arrive bientôt à échéance."), Globales.Get_Translation(RM, "msgBox001", "Code licence"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                ValRet = true;
                                Globales.dbDat.nbDossiers = Convert.ToInt32(strValidite.Substring(0, 3));
                                // Close only asks the form to close, so the save block below still
                                // runs afterwards with the current field values.
                                this.Close();
                                break;
                            }
                        // The only case that leaves ValRet false, so an expired code is never
                        // stored.
                        case -1:
                            {
                                MessageBox.Show(Globales.Get_Translation(RM, "msgBox004", "La validité de votre code est arrivé à échéance !"), Globales.Get_Translation(RM, "msgBox001", "Code licence"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ValRet = false;
                                break;
                            }
                        case  1:
                            {
                                MessageBox.Show(Globales.Get_Translation(RM, "msgBox005", "Votre nouveau code licence a été enregistré."), Globales.Get_Translation(RM, "msgBox001", "Code licence"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ValRet = true;
                                Globales.dbDat.nbDossiers = Convert.ToInt32(strValidite.Substring(0, 3));
                                this.Close();
                                break;
                            }
                    }
                    // Stores the accepted pair both in memory and in the two databases, so a later
                    // SaisieLic_Init reloads the same values.
                    if (ValRet == true)
                    {
                        Globales.dbFAEG.Signaletique.SignFabrNumEntr = this.txtEntrNum.Text;
                        Globales.dbFAEG.Signaletique.SignFabrLicence = this.txtCode.Text;

                        // Single quotes are doubled because both values are pasted straight into
                        // the SQL text.
                        string strEntrNum = this.txtEntrNum.Text.Trim().Replace("'", "''");
                        string strCode = this.txtCode.Text.Trim().Replace("'", "''");
                        strSQL = "update signaletique set signfabrnumentr = '" + strEntrNum + "',signfabrlicence = '" + strCode + "' where signid = 1";
                        Globales.dbFAEG.Save_DataSet(strSQL);
                        // Finds an existing licences row for this enterprise number, so that each
                        // number keeps a single row that is updated in place.
                        strIdTemp = Globales.dbDat.Get_DatasetScalar("select paramid from licences where paramentrnum = '" + strEntrNum + "'");
                        lngIdTemp = 0;
                        // An empty or non-numeric result leaves lngIdTemp at 0, which selects the
                        // insert branch.
                        long.TryParse(strIdTemp, out lngIdTemp);
                        if (lngIdTemp == 0)
                        {
                            strSQL = "insert into licences(paramentrnum, paramentrlicence) " +
                                            "values('" + strEntrNum + "','" + strCode + "')";
                        }
                        else
                        {
                            strSQL = "update licences set paramentrnum = '" + strEntrNum + "',paramentrlicence = '" +
                                            strCode + "' where paramid = " + lngIdTemp;
                        }
                        // Get_Dataset is used here to run the insert or update statement on the
                        // dbDat database.
                        Globales.dbDat.Get_Dataset(strSQL);
                    }
                }
            }
            else
            {
                MessageBox.Show(Globales.Get_Translation(RM, "msgBox008", "Impossible de continuer, cetraines zone ne sont pas valides !"), Globales.Get_Translation(RM, "msgBox001", "Code licence"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ValRet = true;
            }

        }
        #endregion


        #region "Procédures de vérification des zones obligatoires"

        /// <summary>
        /// Validates one field by index: 1 is the enterprise number (empty, then format and
        /// checksum), and 2 is the licence code (empty only). Any other index returns true without
        /// checking. The field's old error is cleared first, so a passing field shows no message.
        /// </summary>
        private bool SaisieLic_ValideText(int paramIndex)
        {
            bool ret = true;
            string strMessage = null;
            switch (paramIndex)
            {
                case 1:
                    epSaisieLic.SetError(this.txtEntrNum, null);
                    if (txtEntrNum.TextLength == 0)
                    {
                        ret = false;
                        epSaisieLic.SetError(this.txtEntrNum, Globales.Get_Translation(RM, "msgBox009", "La zone 'Numéro d'entreprise' ne peut être vide !"));
                    }
                    else
                    {
                        strMessage = SaisieLic_ValideEntrNum();
                        if (strMessage != null)
                        {
                            ret = false;
                            epSaisieLic.SetError(this.txtEntrNum, strMessage);
                        }
                    }
                     break;

                case 2:
                    epSaisieLic.SetError(this.txtCode, null);
                    if (txtCode.TextLength == 0)
                    {
                        ret = false;
                        epSaisieLic.SetError(this.txtCode, Globales.Get_Translation(RM, "msgBox007", "La zone 'Code licence' ne peut être vide !"));
                    }
                    break;
                    
            }

            return ret;
        }

        /// <summary>
        /// Checked before saving, and only for empty fields; the format and checksum of the
        /// enterprise number are checked only when the user leaves that field with Enter or Tab.
        /// </summary>
        private bool SaisieLic_ValideSaisie()
        {
            bool ret = true;

            epSaisieLic.SetError(this.lblNom, null);
            epSaisieLic.SetError(this.txtCode, null);
            if (txtEntrNum.TextLength == 0)
            {
                ret = false;
                epSaisieLic.SetError(this.txtEntrNum, Globales.Get_Translation(RM, "msgBox009", "La zone 'Numéro d'entreprise' ne peut être vide !"));
            }
            if (txtCode.TextLength == 0)
            {
                ret = false;
                epSaisieLic.SetError(this.txtCode, Globales.Get_Translation(RM, "msgBox007", "La zone 'Code licence' ne peut être vide !"));
            }

            return ret;
        }
        /// <summary>
        /// Returns null when the number is valid, otherwise the message to show. A valid number is
        /// 12 characters with dots at positions 4 and 8, and its last two digits equal 97 minus the
        /// first eight digits modulo 97.
        /// </summary>
        private string SaisieLic_ValideEntrNum()
        {
            string strRet = null;
            string strEntrStd = "";
            if (txtEntrNum.TextLength == 12)
            {
                // The non-short-circuit & evaluates both Substring calls, which is safe here
                // because the length is already known to be 12.
                if (txtEntrNum.Text.Substring(4, 1) == "." & txtEntrNum.Text.Substring(8, 1) == ".")
                {
                    strEntrStd = txtEntrNum.Text.Replace(".", "");
                    // Worked example: "0123.456.749" becomes "0123456749"; 1234567 mod 97 = 48 and
                    // 97 − 48 = 49, which matches the final "49", so the number passes.
                    if (Convert.ToInt32(strEntrStd.Substring(8, 2)) != (97 - Convert.ToInt64(strEntrStd.Substring(0, 8)) % 97))
                    {
                        strRet = Globales.Get_Translation(RM, "msgBox010", "Le numéro d'entreprise n'est pas valide !");
                    }
                }
                else
                {
                    strRet = Globales.Get_Translation(RM, "msgBox011", "Le numéro d'entreprise doit être au format '0999.999.999' !");
                }
            }
            else
            {
                strRet = Globales.Get_Translation(RM, "msgBox011", "Le numéro d'entreprise doit être au format '0999.999.999' !");
            }
            return strRet;
        }
        #endregion


        #region "Procédures xml"
        /// <summary>
        /// Loads the code from the file named after the current enterprise number. If the file is
        /// missing, txtCode is left unchanged.
        /// </summary>
        private void SaisieLic_ReadXml()
        {
            string strFileName = Globales.AppParam.appDataPath + "Lic_" + txtEntrNum.Text + ".XML";
            XmlNodeList oXMLEleme = null;
            XmlDocument oXMLDoc = new XmlDocument();
            if (System.IO.File.Exists(strFileName) == true)
            {
                // Takes the first licencecode child of the first fabrisoftlicence element found
                // anywhere in the document. A load error or a missing node is swallowed, leaving
                // txtCode as it was.
                try
                {
                    oXMLDoc.Load(strFileName);
                    XmlNode oXMLnode = oXMLDoc.DocumentElement;
                    oXMLEleme = oXMLnode.SelectNodes("//fabrisoftlicence");
                    this.txtCode.Text = oXMLEleme[0].SelectNodes("licencecode").Item(0).InnerText;

                }
                catch (Exception)
                {
                }
            }
        }

        #endregion


        #region "Processus de saisie pour les zones obligatoires"

        private void butValide_Click(System.Object sender, System.EventArgs e)
        {
            SaisieLic_Save();
        }

        private void butEnd_Click(System.Object sender, System.EventArgs e)
        {
            // Cancel returns false without saving, even if the fields hold a valid code.
            ValRet = false;
            this.Close();
        }

        /// <summary>
        /// Wired to txtCode; it ignores changes made while frmInit is true, so only the user's own
        /// edits set frmModif.
        /// </summary>
        private void txtNom_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (!this.frmInit)
                this.frmModif = true;
        }

        private void txtNom_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                e.Handled = true;
            }
        }

        private void txtNom_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int Touche = (int)e.KeyCode;
            if (Touche == (int)Keys.Enter | Touche == (int)Keys.Return | Touche == (int)Keys.Tab)
            {
                if (SaisieLic_ValideText(1))
                {
                    if (e.Shift)
                    {
                        //'On ne détecte rien si shift + tab est pressé !
                    }
                    else
                    {
                        if (txtCode.Enabled == true)
                        {
                            txtCode.SelectAll();
                            txtCode.Focus();
                        }
                    }
                }
                else
                {
                    this.lblNom.Focus();
                }
            }
        }

        /// <summary>
        /// Enter or Tab on the code field validates it, then moves to the enterprise number if the
        /// code is non-empty or keeps the focus with the text selected if not.
        /// </summary>
        private void txtCode_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int Touche = (int)e.KeyCode;
            if (Touche == (int)Keys.Enter | Touche == (int)Keys.Return | Touche == (int)Keys.Tab)
            {
                if (SaisieLic_ValideText(2))
                {
                    if (txtEntrNum.Enabled == true)
                    {
                        txtEntrNum.SelectAll();
                        txtEntrNum.Focus();
                    }
                }
                else
                {
                    this.txtCode.SelectAll();
                    this.txtCode.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// Filters typing in the code field. Return is swallowed, and backspace (8), digits and '-'
        /// pass. Only the letters A–F are accepted, and they are forced to upper case, so "a"
        /// becomes "A" while "g" is dropped.
        /// </summary>
        private void txtCode_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                e.Handled = true;
            }
            else
            {
                if (!(char.IsLetter(e.KeyChar)) && !(char.IsNumber(e.KeyChar)) && e.KeyChar != 8 && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
                else
                {
                    if (char.IsLetter(e.KeyChar))
                    {
                        if ((e.KeyChar >= 'A' && e.KeyChar <= 'F') || (e.KeyChar >= 'a' && e.KeyChar <= 'f'))
                        {
                            e.KeyChar = char.ToUpper(e.KeyChar);
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
        }

        private void butRead_Click(object sender, EventArgs e)
        {
            this.SaisieLic_ReadXml();
        }

        /// <summary>
        /// Filters typing in the enterprise number field to digits, '.' and backspace. Return and
        /// all letters are swallowed, so the dotted format can be typed by hand.
        /// </summary>
        private void txtEntrNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                e.Handled = true;
            }
            else
            {
                if (!(char.IsLetter(e.KeyChar)) && !(char.IsNumber(e.KeyChar)) && e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
                else
                {
                    if (char.IsLetter(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Enter or Tab runs the full format and checksum check; on success the focus goes to
        /// txtCode, and on failure the number stays selected for correction.
        /// </summary>
        private void txtEntrNum_KeyDown(object sender, KeyEventArgs e)
        {
            int Touche = (int)e.KeyCode;
            if (Touche == (int)Keys.Enter | Touche == (int)Keys.Return | Touche == (int)Keys.Tab)
            {
                if (SaisieLic_ValideText(1))
                {
                    if (this.txtCode.Enabled == true)
                    {
                        txtCode.SelectAll();
                        txtCode.Focus();
                    }
                }
                else
                {
                    txtEntrNum.SelectAll();
                    this.txtEntrNum.Focus();
                }
            }
        }
    }
}
