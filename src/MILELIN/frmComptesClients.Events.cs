using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceModel;
using CrystalDecisions.CrystalReports.Engine;

namespace MILELIN {
	public partial class frmComptesClients : System.Windows.Forms.Form {
		/// <summary>
		/// On Return or Tab the VAT number is checked together with the VAT code by
		/// Clients_Validate_VATNumer, whose result is read as an error message where an empty
		/// string means valid; on success focus moves on to the name field, or back to the VAT code
		/// with Shift, and on failure it stays here.
		/// </summary>
		private void txtClients_VatNum_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				string TestErr = Clients_Validate_VATNumer(txtClients_VatCode.Text, txtClients_VatNum.Text);
				// The result is shown before it is tested, so a failing message appears at once;
				// the result must not be null, because its Length is read just after.
				errorCust.SetError(txtClients_VatNum, TestErr);
				if (TestErr.Length == 0) {
					errorCust.SetError(txtClients_VatNum, null);
					// Shift separates backward movement (Shift+Tab, Shift+Return) from forward
					// movement; the same test is used in every KeyDown handler below.
					if (e.Shift) {
						// Focus moves only to an enabled target; when the target is disabled the
						// key does nothing and focus stays where it is.
						if (txtClients_VatCode.Enabled) {
							txtClients_VatCode.SelectAll();
							txtClients_VatCode.Focus();
						}
					} else {
						if (txtClients_Name.Enabled) {
							txtClients_Name.SelectAll();
							txtClients_Name.Focus();
						}
					}
				} else {
					// Reselecting the whole text after a rejected number lets the next keystroke
					// replace it.
					txtClients_VatNum.SelectAll();
					txtClients_VatNum.Focus();
				}
			}
		}
		/// <summary>
		/// Forward from the country goes to the rubrique combo when it is visible, and otherwise to
		/// the Mask radio that is checked, so focus lands on the chosen option of that pair;
		/// backward goes to the locality field.
		/// </summary>
		private void cmClients_Pays_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_Loc.Enabled) {
						txtClients_Loc.SelectAll();
						txtClients_Loc.Focus();
					}
				} else {
					if (cmbClients_Rubriques.Visible) {
						if (cmbClients_Rubriques.Enabled) cmbClients_Rubriques.Focus();
					} else {
						// Mask02 gets focus whenever Mask01 is not checked, whether or not Mask02
						// itself is checked.
						if (rbtClients_Mask01.Checked) {
							if (rbtClients_Mask01.Enabled) {
								rbtClients_Mask01.Focus();
							}
						} else // rbtClients_Mask02.Checked
						{
							if (rbtClients_Mask02.Enabled) {
								rbtClients_Mask02.Focus();
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The name is required: with empty text the error is shown and focus stays here, while any
		/// other text, including text made only of spaces, passes and clears the error.
		/// </summary>
		private void txtClients_Name_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (txtClients_Name.Text.Length > 0) {
					errorCust.SetError(txtClients_Name, null);
					if (e.Shift) {
						if (txtClients_VatNum.Enabled) {
							txtClients_VatNum.SelectAll();
							txtClients_VatNum.Focus();
						}
					} else {
						if (txtClients_Adr1.Enabled) {
							txtClients_Adr1.SelectAll();
							txtClients_Adr1.Focus();
						}
						// The window title is updated only on forward movement; CliType 1 picks
						// the debtor label key msgLab023 and any other value picks the supplier
						// key msgLab024, with the French text as the third argument. For example,
						// CliType 1 and a name of "  ABC " give a title ending in " : ABC".
						if (CliType == 1) {
							this.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab023", "Gestion des débiteurs") + " : " + txtClients_Name.Text.Trim();
						} else {
							this.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Gestion des fournisseurs") + " : " + txtClients_Name.Text.Trim();
						}
					}
				} else {
					// This message is a fixed French string and is not passed through
					// Get_Translation like the title labels.
					errorCust.SetError(txtClients_Name, "Cette zone ne peut être vide !");
					txtClients_Name.Focus();
				}
			}
		}
		/// <summary>
		/// The address fields form a chain Name, Adr1, Adr2, AdrNum, PoCo, Loc, Pays; each handler
		/// in it sends forward to the next field and backward to the one before.
		/// </summary>
		private void txtClients_Adr1_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_Name.Enabled) {
						txtClients_Name.SelectAll();
						txtClients_Name.Focus();
					}
				} else {
					if (txtClients_Adr2.Enabled) {
						txtClients_Adr2.SelectAll();
						txtClients_Adr2.Focus();
					}
				}
			}
		}
		private void txtClients_Adr2_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_Adr1.Enabled) {
						txtClients_Adr1.SelectAll();
						txtClients_Adr1.Focus();
					}
				} else {
					if (txtClients_AdrNum.Enabled) {
						txtClients_AdrNum.SelectAll();
						txtClients_AdrNum.Focus();
					}
				}
			}
		}
		private void txtClients_AdrNum_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_Adr2.Enabled) {
						txtClients_Adr2.SelectAll();
						txtClients_Adr2.Focus();
					}
				} else {
					if (txtClients_PoCo.Enabled) {
						txtClients_PoCo.SelectAll();
						txtClients_PoCo.Focus();
					}
				}
			}
		}

		private void txtClients_PoCo_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_AdrNum.Enabled) {
						txtClients_AdrNum.SelectAll();
						txtClients_AdrNum.Focus();
					}
				} else {
					if (txtClients_Loc.Enabled) {
						txtClients_Loc.SelectAll();
						txtClients_Loc.Focus();
					}
				}
			}
		}
		/// <summary>
		/// The country is a combo box, so it gets focus without the SelectAll used for the text
		/// fields.
		/// </summary>
		private void txtClients_Loc_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_PoCo.Enabled) {
						txtClients_PoCo.SelectAll();
						txtClients_PoCo.Focus();
					}
				} else {
					if (cmClients_Pays.Enabled) {
						cmClients_Pays.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Shift goes to the tab control without an Enabled test; forward uses Select() on the VAT
		/// code, which activates the control rather than selecting its text.
		/// </summary>
		private void rbtClients_Ass02_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					tabClients.Focus();
				} else {
					if (txtClients_VatCode.Enabled) {
						txtClients_VatCode.Select();
						txtClients_VatCode.Focus();
					}
				}
			}
		}

		/// <summary>
		/// The communication fields form a chain Tel, Fax, GSM, Email, URL; backward from Tel
		/// leaves the chain for the tab control.
		/// </summary>
		private void txtClients_Tel_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (tabClients.Enabled) {
						tabClients.Focus();
					}
				} else {
					if (txtClients_Fax.Enabled) {
						txtClients_Fax.SelectAll();
						txtClients_Fax.Focus();
					}
				}
			}
		}

		private void txtClients_Fax_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_Tel.Enabled) {
						txtClients_Tel.SelectAll();
						txtClients_Tel.Focus();
					}
				} else {
					if (txtClients_GSM.Enabled) {
						txtClients_GSM.SelectAll();
						txtClients_GSM.Focus();
					}
				}
			}
		}

		private void txtClients_GSM_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_Fax.Enabled) {
						txtClients_Fax.SelectAll();
						txtClients_Fax.Focus();
					}
				} else {
					if (txtClients_Email.Enabled) {
						txtClients_Email.SelectAll();
						txtClients_Email.Focus();
					}
				}
			}
		}

		private void txtClients_Email_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_GSM.Enabled) {
						txtClients_GSM.SelectAll();
						txtClients_GSM.Focus();
					}
				} else {
					if (txtClients_URL.Enabled) {
						txtClients_URL.SelectAll();
						txtClients_URL.Focus();
					}
				}
			}
		}

		/// <summary>
		/// URL is the last field of this chain, so only backward movement is handled.
		/// </summary>
		private void txtClients_URL_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_Email.Enabled) {
						txtClients_Email.SelectAll();
						txtClients_Email.Focus();
					}
				} else {
				}
			}
		}

		/// <summary>
		/// Backward from either Mask radio mirrors the forward choice made from the country: the
		/// activity combo when it is visible, otherwise the country combo itself.
		/// </summary>
		private void rbtClients_Mask01_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (cmbClients_Activites.Visible) {
						if (cmbClients_Activites.Enabled) {
							cmbClients_Activites.Focus();
						}
					} else {
						if (cmClients_Pays.Enabled) {
							cmClients_Pays.Focus();
						}
					}
				} else {
				}
			}
		}

		private void rbtClients_Mask02_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (cmbClients_Activites.Visible) {
						if (cmbClients_Activites.Enabled) {
							cmbClients_Activites.Focus();
						}
					} else {
						if (cmClients_Pays.Enabled) {
							cmClients_Pays.Focus();
						}
					}
				} else {
				}
			}
		}

		/// <summary>
		/// The bank number is checked against the selected country's value, so a country must be
		/// selected, since the ToString call on a missing SelectedValue throws. The validator
		/// returns an error message and, through ValNum, the number in the form it should be
		/// stored.
		/// </summary>
		private void txtClients_BankNum_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				string ValNum = "";
				string TestErr = Clients_Validate_BankNumer(cmClients_Pays.SelectedValue.ToString(), txtClients_BankNum.Text, out ValNum);
				errorCust.SetError(txtClients_BankNum, TestErr);
				// When validation fails nothing is refocused and the typed text is left as it was,
				// so the user can correct it in place.
				if (TestErr.Length == 0) {
					// The typed text is replaced by the validator's form only on success.
					txtClients_BankNum.Text = ValNum;
					errorCust.SetError(txtClients_BankNum, null);
					if (e.Shift) {
						if (tabClients.Enabled) {
							tabClients.Focus();
						}
					} else {
						if (txtClients_IBAN.Enabled) {
							txtClients_IBAN.SelectAll();
							txtClients_IBAN.Focus();
						}
					}
				}
			}
		}

		/// <summary>
		/// The bank fields form two chains, BankNum, IBAN, BIC and BankName, BankAgence, with
		/// backward from BankName joining the first chain at BIC.
		/// </summary>
		private void txtClients_IBAN_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_BankNum.Enabled) {
						txtClients_BankNum.SelectAll();
						txtClients_BankNum.Focus();
					}
				} else {
					if (txtClients_BIC.Enabled) {
						txtClients_BIC.SelectAll();
						txtClients_BIC.Focus();
					}
				}
			}
		}

		private void txtClients_BIC_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_IBAN.Enabled) {
						txtClients_IBAN.SelectAll();
						txtClients_IBAN.Focus();
					}
				} else {
				}
			}
		}

		private void txtClients_BankName_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_BIC.Enabled) {
						txtClients_BIC.SelectAll();
						txtClients_BIC.Focus();
					}
				} else {
					if (txtClients_BankAgence.Enabled) {
						txtClients_BankAgence.SelectAll();
						txtClients_BankAgence.Focus();
					}
				}
			}
		}

		private void txtClients_BankAgence_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_BankName.Enabled) {
						txtClients_BankName.SelectAll();
						txtClients_BankName.Focus();
					}
				} else {
				}
			}
		}

		/// <summary>
		/// bCliModif, the flag that marks the record as changed, is set only while bCliEnabled is
		/// true, so a change made while it is false leaves the record unmarked; the other change
		/// handlers below follow the same rule.
		/// </summary>
		private void rbtClients_Ass01_CheckedChanged(System.Object sender, System.EventArgs e) {
			if (bCliEnabled) bCliModif = true;
		}

		private void cmClients_Pays_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
			if (bCliEnabled) bCliModif = true;
		}

		/// <summary>
		/// Each radio button turns blue while it holds focus and back to black when focus leaves
		/// it; the Enter and Leave pairs below repeat this for every radio button.
		/// </summary>
		private void rbtClients_SocType01_Enter(System.Object sender, System.EventArgs e) {
			rbtClients_SocType01.ForeColor = Color.Blue;
		}

		private void rbtClients_SocType01_Leave(System.Object sender, System.EventArgs e) {
			rbtClients_SocType01.ForeColor = Color.Black;
		}

		private void rbtClients_Generi01_Enter(System.Object sender, System.EventArgs e) {
			rbtClients_Generi01.ForeColor = Color.Blue;
		}

		private void rbtClients_Generi01_Leave(System.Object sender, System.EventArgs e) {
			rbtClients_Generi01.ForeColor = Color.Black;
		}

		private void rbtClients_Histor01_Enter(System.Object sender, System.EventArgs e) {
			rbtClients_Histor01.ForeColor = Color.Blue;
		}

		private void rbtClients_Histor01_Leave(System.Object sender, System.EventArgs e) {
			rbtClients_Histor01.ForeColor = Color.Black;
		}

		private void rbtClients_Charge01_Enter(System.Object sender, System.EventArgs e) {
			rbtClients_Charge01.ForeColor = Color.Blue;
		}

		private void rbtClients_Charge01_Leave(System.Object sender, System.EventArgs e) {
			rbtClients_Charge01.ForeColor = Color.Black;
		}

		private void rbtClients_Matched01_Enter(System.Object sender, System.EventArgs e) {
			rbtClients_Matched01.ForeColor = Color.Blue;
		}

		private void rbtClients_Matched01_Leave(System.Object sender, System.EventArgs e) {
			rbtClients_Matched01.ForeColor = Color.Black;
		}

		private void rbtClients_SocType02_Enter(System.Object sender, System.EventArgs e) {
			rbtClients_SocType02.ForeColor = Color.Blue;
		}

		private void rbtClients_SocType02_Leave(System.Object sender, System.EventArgs e) {
			rbtClients_SocType02.ForeColor = Color.Black;
		}

		private void rbtClients_Generi02_Enter(System.Object sender, System.EventArgs e) {
			rbtClients_Generi02.ForeColor = Color.Blue;
		}

		private void rbtClients_Generi02_Leave(System.Object sender, System.EventArgs e) {
			rbtClients_Generi02.ForeColor = Color.Black;
		}

		private void rbtClients_Histor02_Enter(System.Object sender, System.EventArgs e) {
			rbtClients_Histor02.ForeColor = Color.Blue;
		}

		private void rbtClients_Histor02_Leave(System.Object sender, System.EventArgs e) {
			rbtClients_Histor02.ForeColor = Color.Black;
		}

		private void rbtClients_Charge02_Enter(System.Object sender, System.EventArgs e) {
			rbtClients_Charge02.ForeColor = Color.Blue;
		}

		private void rbtClients_Charge02_Leave(System.Object sender, System.EventArgs e) {
			rbtClients_Charge02.ForeColor = Color.Black;
		}

		private void rbtClients_Matched02_Enter(System.Object sender, System.EventArgs e) {
			rbtClients_Matched02.ForeColor = Color.Blue;
		}

		private void rbtClients_Matched02_Leave(System.Object sender, System.EventArgs e) {
			rbtClients_Matched02.ForeColor = Color.Black;
		}

		/// <summary>
		/// The code field is unlocked for editing only when bCliLoad is true and a code is already
		/// present; otherwise the click does nothing.
		/// </summary>
		private void butClients_Code_Click(System.Object sender, System.EventArgs e) {
			if (bCliLoad && txtClients_Code.TextLength > 0) {
				txtClients_Code.Enabled = true;
				txtClients_Code.SelectAll();
				txtClients_Code.Focus();
			}
		}

		/// <summary>
		/// Only forward movement is handled here, and it goes to the 281 form combo; Shift does
		/// nothing from this radio.
		/// </summary>
		private void rbtClients_SocType01_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (!(e.Shift)) {
					if (cmbFiche281.Enabled) cmbFiche281.Focus();
				}
			}
		}

		/// <summary>
		/// The radio pairs form a chain SocType, Generi, Histor, Charge, Matched; each step focuses
		/// whichever radio of the target pair is checked, and if neither is checked focus does not
		/// move.
		/// </summary>
		private void rbtClients_Generi01_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (rbtClients_SocType01.Checked) rbtClients_SocType01.Focus(); else if (rbtClients_SocType02.Checked) rbtClients_SocType02.Focus();
				} else {
					if (rbtClients_Histor01.Checked) rbtClients_Histor01.Focus(); else if (rbtClients_Histor02.Checked) rbtClients_Histor02.Focus();
				}
			}
		}

		private void rbtClients_Histor01_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (rbtClients_Generi01.Checked) rbtClients_Generi01.Focus(); else if (rbtClients_Generi02.Checked) rbtClients_Generi02.Focus();
				} else {
					if (rbtClients_Charge01.Checked) rbtClients_Charge01.Focus(); else if (rbtClients_Charge02.Checked) rbtClients_Charge02.Focus();
				}
			}
		}
		private void rbtClients_Charge01_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (rbtClients_Histor01.Checked) rbtClients_Histor01.Focus(); else if (rbtClients_Histor02.Checked) rbtClients_Histor02.Focus();
				} else {
					if (rbtClients_Matched01.Checked) rbtClients_Matched01.Focus(); else if (rbtClients_Matched02.Checked) rbtClients_Matched02.Focus();
				}
			}
		}
		/// <summary>
		/// Matched is the end of the radio chain, so only backward movement is handled.
		/// </summary>
		private void rbtClients_Matched01_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (rbtClients_Charge01.Checked) rbtClients_Charge01.Focus(); else if (rbtClients_Charge02.Checked) rbtClients_Charge02.Focus();
				} else {
				}
			}
		}

		private void cmbFiche281_SelectedIndexChanged(object sender, EventArgs e) {
			if (bCliEnabled) bCliModif = true;
		}
		/// <summary>
		/// Forward from the 281 form combo goes to the memo, and backward goes to the checked
		/// SocType radio.
		/// </summary>
		private void cmbFiche281_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (!(e.Shift)) {
					if (txtClients_Memo.Enabled) {
						txtClients_Memo.Focus();
					}
				} else {
					if (rbtClients_SocType01.Checked) rbtClients_SocType01.Focus(); else if (rbtClients_SocType02.Checked) rbtClients_SocType02.Focus();
				}
			}
		}
		/// <summary>
		/// Marking the Return character as handled stops the control from processing it as typed
		/// input after KeyDown has already moved focus; the same is done for the memo and contact
		/// name fields.
		/// </summary>
		private void cmbFiche281_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (e.KeyChar == '\r') e.Handled = true;

		}
		private void txtClients_Memo_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (e.KeyChar == '\r') e.Handled = true;
		}

		/// <summary>
		/// The memo has only backward movement, to the 281 form combo.
		/// </summary>
		private void txtClients_Memo_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (cmbFiche281.Enabled) cmbFiche281.Focus();
				}
			}
		}

		private void txtClients_Memo_TextChanged(object sender, EventArgs e) {
			if (bCliEnabled) bCliModif = true;

		}

		private void button1_Click(System.Object sender, System.EventArgs e) {
			MessageBox.Show(cmbClients_Activites.SelectedValue.ToString());
		}



		/// <summary>
		/// Changing the rubrique reloads the activity list: the selected rubrique id, which must be
		/// numeric, is mapped by Clients_GetRubriqueParam to an actirubtype value, and the matching
		/// custactivites rows, ordered by actiid, become the activity combo's data source. This
		/// happens only while bCliEnabled is true.
		/// </summary>
		private void cmbClients_Rubriques_SelectedIndexChanged(object sender, EventArgs e) {
			if (bCliEnabled) {
				System.Data.DataSet DsTemp = VariablesGlobales.Globales.dbSys.Get_Dataset("select * from custactivites where actirubtype = " + Clients_GetRubriqueParam(Convert.ToInt64(cmbClients_Rubriques.SelectedValue.ToString())) + " order by actiid");
				cmbClients_Activites.DataSource = DsTemp.Tables[0];
				// When the new list leaves nothing selected the first row is chosen; on an empty
				// result, setting index 0 throws.
				if (cmbClients_Activites.SelectedIndex < 0) cmbClients_Activites.SelectedIndex = 0;
			}
		}

		private void cmbClients_Activites_SelectedIndexChanged(object sender, EventArgs e) {
			if (bCliEnabled) bCliModif = true;
		}

		/// <summary>
		/// Rubrique and activity extend the country step: Pays, Rubriques, Activites, then the
		/// checked Mask radio, with the same Mask02 fallback as from the country.
		/// </summary>
		private void cmbClients_Rubriques_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (cmClients_Pays.Enabled) {
						cmClients_Pays.Focus();
					}
				} else {
					if (cmbClients_Activites.Enabled) {
						cmbClients_Activites.Focus();
					}
				}
			}
		}

		private void cmbClients_Activites_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (cmbClients_Rubriques.Enabled) {
						cmbClients_Rubriques.Focus();
					}
				} else {
					if (rbtClients_Mask01.Checked) {
						if (rbtClients_Mask01.Enabled) {
							rbtClients_Mask01.Focus();
						}
					} else {
						if (rbtClients_Mask02.Enabled) {
							rbtClients_Mask02.Focus();
						}
					}
				}
			}
		}

		/// <summary>
		/// A double click loads the contact only when a row is selected.
		/// </summary>
		private void dtgClients_Contacts_DoubleClick(object sender, EventArgs e) {
			if (dtgClients_Contacts.SelectedRows.Count > 0) Clients_Contact_Load();
		}

		/// <summary>
		/// The delete uses the contact id from the CUSCOID column of the contacts grid and the
		/// customer id from the CUSTID column of the customers grid, so a customer row must also be
		/// selected or indexing SelectedRows[0] throws.
		/// </summary>
		private void tstClients_CoDelete_Click(object sender, EventArgs e) {
			if (dtgClients_Contacts.SelectedRows.Count != 0) {
				Clients_Contact_Delete(Convert.ToInt32(dtgClients_Contacts.SelectedRows[0].Cells["CUSCOID"].Value.ToString()), Convert.ToInt32(dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString()));
			}
		}

		private void tstClients_CoNew_Click(object sender, EventArgs e) {
			Clients_Contact_New();
		}

		/// <summary>
		/// The save takes the customer id from the first selected row of dtgClients without
		/// checking that a row exists; with no row selected the index throws.
		/// </summary>
		private void tstClients_CoSave_Click(object sender, EventArgs e) {
			Clients_Contact_Save(Convert.ToInt32(dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString()));
		}

		/// <summary>
		/// Editing the contact name, while bCliContEnabled is true, marks the contact as changed
		/// and switches the contact toolbar on through Clients_Contacts_MaintToolbar(true).
		/// </summary>
		private void txtClients_CoName_TextChanged(object sender, EventArgs e) {
			if (bCliContEnabled) {
				bCliContModif = true;
				Clients_Contacts_MaintToolbar(true);
			}
		}

		private void txtClients_CoName_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') e.Handled = true;
		}

		/// <summary>
		/// The contact fields form a chain CoName, CoTele, CoGSM, CoEmail, CoFax, CoMemo, in which
		/// Fax comes after Email; backward from CoName goes to the tab control.
		/// </summary>
		private void txtClients_CoName_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (tabClients.Enabled) tabClients.Focus();
				} else {
					if (txtClients_CoTele.Enabled) {
						txtClients_CoTele.SelectAll();
						txtClients_CoTele.Focus();
					}
				}
			}
		}

		private void txtClients_CoTele_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_CoName.Enabled) {
						txtClients_CoName.SelectAll();
						txtClients_CoName.Focus();
					}
				} else {
					if (txtClients_CoGSM.Enabled) {
						txtClients_CoGSM.SelectAll();
						txtClients_CoGSM.Focus();
					}
				}
			}
		}

		private void txtClients_CoFax_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_CoEmail.Enabled) {
						txtClients_CoEmail.SelectAll();
						txtClients_CoEmail.Focus();
					}
				} else {
					if (txtClients_CoMemo.Enabled) {
						txtClients_CoMemo.SelectAll();
						txtClients_CoMemo.Focus();
					}
				}
			}
		}

		private void txtClients_CoGSM_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_CoTele.Enabled) {
						txtClients_CoTele.SelectAll();
						txtClients_CoTele.Focus();
					}
				} else {
					if (txtClients_CoEmail.Enabled) {
						txtClients_CoEmail.SelectAll();
						txtClients_CoEmail.Focus();
					}
				}
			}
		}

		private void txtClients_CoEmail_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_CoGSM.Enabled) {
						txtClients_CoGSM.SelectAll();
						txtClients_CoGSM.Focus();
					}
				} else {
					if (txtClients_CoFax.Enabled) {
						txtClients_CoFax.SelectAll();
						txtClients_CoFax.Focus();
					}
				}
			}
		}

		/// <summary>
		/// The contact memo ends the chain, so only backward movement is handled.
		/// </summary>
		private void txtClients_CoMemo_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
				if (e.Shift) {
					if (txtClients_CoFax.Enabled) {
						txtClients_CoFax.SelectAll();
						txtClients_CoFax.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Only letters, digits and control characters such as Backspace are accepted, and Return
		/// is dropped; typing "12.34 A" leaves "1234A". Text pasted with Ctrl+V does not pass
		/// through this per-character filter.
		/// </summary>
		private void txtClients_VatNum_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				e.Handled = true;
			} else {
				if (char.IsLetterOrDigit(e.KeyChar) || char.IsControl(e.KeyChar)) e.Handled = false; else e.Handled = true;
			}
		}

		private void dtgClients_Histo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
		}
	}
}
