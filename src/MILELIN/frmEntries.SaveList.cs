/*
 * Writes the entry being edited on the form to the database as hand-built SQL statements, and
 * fills the entry list grid for the current period. Entries_Save takes one of two paths, chosen by
 * EntryData.entryNew. A new entry inserts a header row in entries_items, then its article lines
 * and payment rows, all keyed to the header id read back after the insert. An existing entry
 * updates the header selected in dtgStage04_List and rewrites its lines and payments. Entries_List
 * and Entries_ListHisto fill that same grid, whose selected row supplies the id for the update
 * path, and restore the selection from listRowNum.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
	public partial class frmEntries : Form
	{
		// Enregistrement des écritures
		public void Entries_Save()
		{
			// Id of the header row that the detail and payment rows point to: read back after an
			// insert, or taken from the selected list row on update.
			Int64 toLastEntry = 0;
			// Sign applied to amounts. It is set from TypeSaisie and then negated before the
			// article lines on both paths, so header and lines carry opposite signs.
			Int32 multiplicator = 1; 
			string sqlTxt = "";
			// Communication kind (1 structured, 0 free text) and its text, stored in entrvcstype
			// and entrvcstxt.
			Int32 savAction = 0; string savCode = "";
			// Contrôle des écritures
			if (Entries_Validated())
			{
				// Sauvegarde de l'entête d'écriture
				if (EntryData.entryNew)
				{
					// Contôle VCS
					if (rbtCommunic_02.Checked)
					{
						// The structured communication radio wins. Its text has single quotes
						// doubled so it stays inside the SQL string literal.
						savAction = 1;
						savCode = txtCommStruct.Text.Replace("'", "''");
					}
					else
					{
						savAction = 0;
						savCode = txtCommSimple.Text.Replace("'", "''");
					}
					// Sens d'enregistrement
					if (TypeSaisie == 1)
						multiplicator = -1;
					else
						multiplicator = 1;
					sqlTxt = "insert into entries_items (entrdatecrea, " +
										"entrdatemodif, " +
										"entrtype, " +
										"entrdocnum, " +
										"entrsupid, " +
										"entrperiod, " +
										"entrdate, " +
										"entrduedate, " +
										"entrttcaff, " +
										"entrttc, " +
										"entrvcstype, " +
										"entrvcstxt, " +
										"entrcomment, " +
										"entrdeleted) " +
										"values('" +
										DateTime.Now + "','" + DateTime.Now + "'," + TypeSaisie + ",'" + EntryData.entryNum + "'," +
										Globales.referenceSearch.RefNum + "," + Globales.dbFAEG.Signaletique.SignPeriode + ",'" +
										txtDate.Text.Replace("'", "''") + "','" + txtDueDate.Text.Replace("'", "''") + "'," + Convert.ToDouble(txtMontant.Text) + "," +
										Convert.ToDouble(txtMontant.Text) * multiplicator + "," + savAction + ",'" + savCode + "','" + txtComment.Text.Replace("'", "''") + "',0)";
					Globales.dbFAEG.Save_DataSet(sqlTxt);
					// The id read back here becomes toLastEntry, which links each detail row
					// (entrdetdocid) and payment row (entrpaieid) to this header. It is read right
					// after the header insert, before any other insert.
					toLastEntry = Globales.dbFAEG.Get_LastID("entries_items", "entrid");
					sqlTxt = "";

					// Sauvegarde des articles
					multiplicator *= (-1);
					// multiplicator was negated just above, so with TypeSaisie 1 a line with htva
					// 250 is stored with entrdetbase 250 against the header's -250.
					if (dtgStage03.Rows.Count > 0)
					{
						for (Int32 index = 0; index < dtgStage03.Rows.Count; index++)
						{
							// Rows without an ItemID are skipped. entrdetdoclin uses the grid
							// position index + 1, so a skipped row leaves a gap in the line
							// numbers.
							if (dtgStage03.Rows[index].Cells["ItemID"].Value != null)
							{
								sqlTxt = "insert into entries_items_details (entrdetdatecrea," +
													"entrdetdatemodif," +
													"entrdettype," +
													"entrdetdocnum," +
													"entrdetdocid," +
													"entrdetiteid," +
													"entrdetdoclin," +
													"entrdetdoccol," +
													"entrdetvat," +
													"entrdetbaseaff," +
													"entrdetbase," +
													"entrdetvatid," +
													"entrdetvatrat," +
													"entrdetvatcode," +
													"entrdetcomment) " +
													"values('" + DateTime.Now + "','" + DateTime.Now + "'," + TypeSaisie + ",'" + EntryData.entryNum + "',"+
													toLastEntry + "," + dtgStage03.Rows[index].Cells["itemid"].Value + "," + (index + 1) + ",0,0," +
													Convert.ToDouble(dtgStage03.Rows[index].Cells["htva"].Value) + "," +
													Convert.ToDouble(dtgStage03.Rows[index].Cells["htva"].Value) * multiplicator + ",0,0,'','" + dtgStage03.Rows[index].Cells["comment"].Value.ToString().Replace("'", "''") + "')";
								Globales.dbFAEG.Save_DataSet(sqlTxt);
							}
						}
					}
					sqlTxt = "";

					// Sauvegarde des paiements
					if (dtgStage03_PaieGrid.Rows.Count > 0)
					{
						// Match key shared by the invoice and its payments: the selected financial
						// diary's code, an ampersand and the document number, e.g. code BNK and
						// number F12 give BNK&F12. The combo's SelectedIndex is used as a row
						// index into dsDiaries.Tables[0], so the two orders must line up.
						string PaieMatch = dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diarycode"].ToString() + "&" + EntryData.entryNum;
						for (Int32 index = 0; index < dtgStage03_PaieGrid.Rows.Count; index++)
						{
							// Only rows with a payment date are written, and that date fills both
							// entrdate and entrduedate.
							if (dtgStage03_PaieGrid.Rows[index].Cells["PAIEDATE"].Value != null)
							{
								// Payments are entrtype 3 rows in entries_items under the number
								// in lblStage03_PaieNum. entrttcaff gets the amount times the line
								// sign, entrttc gets the raw amount, and entrpaieid ties each row
								// to the invoice header.
								sqlTxt = "insert into entries_items (entrdatecrea," +
													"entrdatemodif," +
													"entrtype," +
													"entrdocnum," +
													"entrsupid," +
													"entrdiaid," +
													"entrperiod," +
													"entrdate," +
													"entrduedate," +
													"entrttcaff," +
													"entrttc," +
													"entrvcstype," +
													"entrvcstxt," +
													"entrcomment," +
													"entrnumextr," +
													"entrnumoper," +
													"entrmatch," +
													"entrpaieid) " +
													"values('" + DateTime.Now + "','" + DateTime.Now + "',3,'" + lblStage03_PaieNum.Text + "'," +
													Globales.referenceSearch.RefNum + "," + dtgStage03_PaieGrid.Rows[index].Cells["paiediary"].Value.ToString() + ",'" +
													Globales.dbFAEG.Signaletique.SignPeriode + "','" + dtgStage03_PaieGrid.Rows[index].Cells["paiedate"].Value.ToString().Replace("'", "''") + "','" + dtgStage03_PaieGrid.Rows[index].Cells["paiedate"].Value.ToString().Replace("'", "''") + "'," +
													Convert.ToDouble(dtgStage03_PaieGrid.Rows[index].Cells["paiemont"].Value) * multiplicator + "," +
													Convert.ToDouble(dtgStage03_PaieGrid.Rows[index].Cells["paiemont"].Value) + ",0,'','" + dtgStage03_PaieGrid.Rows[index].Cells["paiecomment"].Value.ToString().Replace("'", "''") + "','" +
													dtgStage03_PaieGrid.Rows[index].Cells["paienumextr"].Value.ToString().Replace("'", "''") + "','" + dtgStage03_PaieGrid.Rows[index].Cells["paienumoper"].Value.ToString().Replace("'", "''") + "','" +
													PaieMatch + "'," + toLastEntry + ")";
								Globales.dbFAEG.Save_DataSet(sqlTxt);
							}
						}
						// Mise à jour du lettrage de l'écriture de facture
						sqlTxt = "update entries_items set entrmatch = '" + PaieMatch + "' where entrid = " + toLastEntry;
						// The invoice header and all its detail lines get the same match key as
						// the payments, which links them together.
						Globales.dbFAEG.Save_DataSet(sqlTxt);
						sqlTxt = "update entries_items_details set entrdetmatch = '" + PaieMatch + "' where entrdetdocid = " + toLastEntry;
						Globales.dbFAEG.Save_DataSet(sqlTxt);
					}

					// Only the new-entry path calls Entries_New afterwards; the update path leaves
					// the form content in place.
					Entries_New();
				}
				else
				{
					// Contôle VCS
					if (rbtCommunic_02.Checked)
					{
						savAction = 1;
						savCode = txtCommStruct.Text.Replace("'", "''");
					}
					else
					{
						savAction = 0;
						savCode = txtCommSimple.Text.Replace("'", "''");
					}
					// Sens d'enregistrement
					if (TypeSaisie == 1)
						multiplicator = -1;
					else
						multiplicator = 1;
					// Update path: the header is rewritten in place with the same sign rules,
					// keyed on the ENTRID of the first selected list row, so a row must be
					// selected in dtgStage04_List.
					sqlTxt = "update entries_items set entrdatemodif = '" + DateTime.Now + "'" +
													",entrtype = " + TypeSaisie +
													",entrdocnum = '" + EntryData.entryNum + "'" +
													",entrsupid = " + Globales.referenceSearch.RefNum +
													",entrperiod = " + Globales.dbFAEG.Signaletique.SignPeriode +
													",entrdate = '" + txtDate.Text.Replace("'", "''") + "'" +
													",entrduedate = '" + txtDueDate.Text.Replace("'", "''") + "'" +
													",entrttcaff = " + Convert.ToDouble(txtMontant.Text) +
													",entrttc = " + Convert.ToDouble(txtMontant.Text) * multiplicator +
													",entrvcstype = " + savAction +
													",entrvcstxt = '" + savCode + "'" +
													",entrcomment = '" + txtComment.Text.Replace("'", "''") + "'" +
													", entrdeleted = 0 " +
													"where entrid = " + dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value;
					Globales.dbFAEG.Save_DataSet(sqlTxt);
					// The same selected id becomes the parent for the detail and payment rows
					// below.
					toLastEntry = Convert.ToInt64(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString());
					sqlTxt = "";

					// Sauvegarde des articles
					multiplicator *= (-1);
					if (dtgStage03.Rows.Count > 0)
					{
						for (Int32 index = 0; index < dtgStage03.Rows.Count; index++)
						{
							if (dtgStage03.Rows[index].Cells["ItemID"].Value != null)
							{
								// A filled entrdetentrid cell marks a line already stored and
								// leads to an update by that id; lines without it are inserted as
								// new.
								if (dtgStage03.Rows[index].Cells["entrdetentrid"].Value != null)
								{
									// Every column is rewritten, including entrdetdatecrea, which
									// is set to the current time like the modification date.
									sqlTxt = "update entries_items_details set entrdetdatecrea = '" + DateTime.Now + "'," +
														"entrdetdatemodif = '" + DateTime.Now + "'," +
														"entrdettype = " + TypeSaisie + "," +
														"entrdetdocnum = '" + EntryData.entryNum + "'," +
														"entrdetdocid = " + toLastEntry + "," +
														"entrdetiteid = " + dtgStage03.Rows[index].Cells["itemid"].Value + "," +
														"entrdetdoclin = " + (index + 1) + "," +
														"entrdetdoccol = 0," +
														"entrdetvat = 0," +
														"entrdetbaseaff = " + Convert.ToDouble(dtgStage03.Rows[index].Cells["htva"].Value) + "," +
														"entrdetbase = " + Convert.ToDouble(dtgStage03.Rows[index].Cells["htva"].Value) * multiplicator + "," +
														"entrdetvatid = 0," +
														"entrdetvatrat = 0," +
														"entrdetvatcode = ''," +
														"entrdetcomment = '" + dtgStage03.Rows[index].Cells["comment"].Value.ToString().Replace("'", "''") + "'," ;
									// A missing mandate id is stored as 0. When the id is above 0,
									// the linked mandats row's mandmont is set to the line's htva
									// before this detail statement is sent below.
									if (dtgStage03.Rows[index].Cells["entrdetmandid"].Value != null)
										sqlTxt += "entrdetmandid = " + dtgStage03.Rows[index].Cells["entrdetmandid"].Value;
									else
										sqlTxt += "entrdetmandid = 0";

									sqlTxt += " where entrdetid = " + dtgStage03.Rows[index].Cells["entrdetentrid"].Value;

									// Mise a jour du montant du mandat associé
									if (Convert.ToInt64(dtgStage03.Rows[index].Cells["entrdetmandid"].Value.ToString()) > 0)
										Globales.dbFAEG.Get_Dataset("update mandats set mandmont = " + Convert.ToDouble(dtgStage03.Rows[index].Cells["htva"].Value) + " where mandid = " + dtgStage03.Rows[index].Cells["entrdetmandid"].Value);
								}
								else
								{
									sqlTxt = "insert into entries_items_details (entrdetdatecrea," +
											"entrdetdatemodif," +
											"entrdettype," +
											"entrdetdocnum," +
											"entrdetdocid," +
											"entrdetiteid," +
											"entrdetdoclin," +
											"entrdetdoccol," +
											"entrdetvat," +
											"entrdetbaseaff," +
											"entrdetbase," +
											"entrdetvatid," +
											"entrdetvatrat," +
											"entrdetvatcode," +
											"entrdetcomment) " +
											"values('" + DateTime.Now + "','" + DateTime.Now + "'," + TypeSaisie + ",'" + EntryData.entryNum + "'," +
											toLastEntry + "," + dtgStage03.Rows[index].Cells["itemid"].Value + "," + (index + 1) + ",0,0," +
											Convert.ToDouble(dtgStage03.Rows[index].Cells["htva"].Value) + "," +
											Convert.ToDouble(dtgStage03.Rows[index].Cells["htva"].Value) * multiplicator + ",0,0,'','" + dtgStage03.Rows[index].Cells["comment"].Value.ToString().Replace("'", "''") + "')";
								}
								// One statement is sent per kept line, whether update or insert.
								Globales.dbFAEG.Save_DataSet(sqlTxt);
							}
						}
					}

					// Suppression des articles archivés
					Globales.dbFAEG.Save_DataSet("delete * from entries_items_details where entrdetiteid = -1 and entrdetdocid = " + toLastEntry);

					// Suppression des paiements
					Globales.dbFAEG.Get_Dataset("delete * from entries_items where entrpaieid = " + toLastEntry + " and entrtype = 3");

					// Sauvegarde des paiements
					sqlTxt = "";
					// Lines with entrdetiteid -1 and every type 3 payment tied to this header were
					// deleted just above, so the payments grid is written out in full on each
					// save.
					if (dtgStage03_PaieGrid.Rows.Count > 0)
					{
						// Same match key rule as the new-entry path: diary code, ampersand,
						// document number.
						string PaieMatch = dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diarycode"].ToString() + "&" + EntryData.entryNum;
						for (Int32 index = 0; index < dtgStage03_PaieGrid.Rows.Count; index++)
						{
							if (dtgStage03_PaieGrid.Rows[index].Cells["PAIEDATE"].Value != null)
							{
								sqlTxt = "insert into entries_items (entrdatecrea," +
													"entrdatemodif," +
													"entrtype," +
													"entrdocnum," +
													"entrsupid," +
													"entrdiaid," +
													"entrperiod," +
													"entrdate," +
													"entrduedate," +
													"entrttcaff," +
													"entrttc," +
													"entrvcstype," +
													"entrvcstxt," +
													"entrcomment," +
													"entrnumextr," +
													"entrnumoper," +
													"entrmatch," +
													"entrpaieid) " +
													"values('" + DateTime.Now + "','" + DateTime.Now + "',3,'" + lblStage03_PaieNum.Text + "'," +
													Globales.referenceSearch.RefNum + "," + dtgStage03_PaieGrid.Rows[index].Cells["paiediary"].Value.ToString() + ",'" +
													Globales.dbFAEG.Signaletique.SignPeriode + "','" + dtgStage03_PaieGrid.Rows[index].Cells["paiedate"].Value.ToString().Replace("'", "''") + "','" +
													dtgStage03_PaieGrid.Rows[index].Cells["paiedate"].Value.ToString().Replace("'", "''") + "'," +
													Convert.ToDouble(dtgStage03_PaieGrid.Rows[index].Cells["paiemont"].Value) * multiplicator + "," +
													Convert.ToDouble(dtgStage03_PaieGrid.Rows[index].Cells["paiemont"].Value) + ",0,'','" + dtgStage03_PaieGrid.Rows[index].Cells["paiecomment"].Value.ToString().Replace("'", "''") + "','" +
													dtgStage03_PaieGrid.Rows[index].Cells["paienumextr"].Value.ToString().Replace("'", "''") + "','" + dtgStage03_PaieGrid.Rows[index].Cells["paienumoper"].Value.ToString().Replace("'", "''") + "','" +
													PaieMatch + "'," + toLastEntry + ")";
								Globales.dbFAEG.Save_DataSet(sqlTxt);
							}
						}
						// Mise à jour du lettrage de l'écriture de facture
						sqlTxt = "update entries_items set entrmatch = '" + PaieMatch + "' where entrid = " + toLastEntry;
						// Re-applied on each save, so the header and its lines carry the key of
						// the currently selected diary.
						Globales.dbFAEG.Save_DataSet(sqlTxt);
						sqlTxt = "update entries_items_details set entrdetmatch = '" + PaieMatch + "' where entrdetdocid = " + toLastEntry;
						Globales.dbFAEG.Save_DataSet(sqlTxt);
					}
				}
				// Action du journal
				sqlTxt = "insert into traces (tracedtcrea,tracetype,tracetxt) values('" + DateTime.Now + "',4,'Saisies - Data Save " + Globales.dbFAEG.Signaletique.SignPeriode + "')";
				// Reached after either path. A type 4 trace row records the save with the period,
				// then UpDateBud is raised and DocModif cleared.
				Globales.dbFAEG.Save_DataSet(sqlTxt);
				UpDateBud = true;
				DocModif = false;
			}
			else
			{
				// Validation failed, so nothing is written and a translated warning is shown,
				// built from two message keys with French fallbacks.
				MessageBox.Show(Globales.Get_Translation(RM, "msgLab039", "Impossible d'enregistrer la saisie !") + "\n" + Globales.Get_Translation(RM, "msgLab040", "(Certaines zones ne sont pas valides)"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Runs on both outcomes, after the save or after the warning.
			Entries_MaintToolbar(false);
		}

		// Listing des écritures
		public void Entries_List()
		{
			string systxt;
			DataTable grdtmp = new DataTable();

			// Plain list mode shows columns 4 and 7 and hides 8 to 10, the reverse of
			// Entries_ListHisto, which shares this grid.
			grpStage04_Liste.Text = Globales.Get_Translation(RM, "msgLab094", "Liste des écritures");
			systxt = Globales.dbFAEG.Signaletique.SignPeriode;
			try
			{
				dtgStage04_List.Columns[4].Visible = true;
				dtgStage04_List.Columns[7].Visible = true;
				dtgStage04_List.Columns[8].Visible = false;
				dtgStage04_List.Columns[9].Visible = false;
				dtgStage04_List.Columns[10].Visible = false;
				// TypeCombi lists entry types 1 and 2 together; otherwise only the current
				// TypeSaisie is listed. Both queries join customers on entrsupid = custid and
				// filter on the period read into systxt just above.
				if (TypeCombi)
				{
					systxt = "select * from entries_items,customers where entrtype > 0 and entrtype < 3 and entrperiod = '" + systxt + "' and entrsupid = custid order by entrdocnum";
				}
				else
				{
					systxt = "select * from entries_items,customers where entrtype = " + TypeSaisie + " and entrperiod = '" + systxt + "' and entrsupid = custid order by entrdocnum";
				}
				// Only the first table of the returned data set is bound to the grid.
				grdtmp = Globales.dbFAEG.Get_Dataset(systxt).Tables[0];
				dtgStage04_List.DataSource = grdtmp;
				// Positionement de la ligne en cours
				if (dtgStage04_List.Rows.Count > 0)
				{
					// listRowNum restores the previous position. An index past the new row count
					// throws and lands in the catch below, which shows the exception text.
					dtgStage04_List.FirstDisplayedScrollingRowIndex = listRowNum;
					dtgStage04_List.Rows[listRowNum].Selected = true;
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			// Focus moves to the grid only when it holds rows, including after a failed load.
			if (dtgStage04_List.RowCount > 0)
				dtgStage04_List.Focus();
		}

		// Listing des écritures avec historique
		public void Entries_ListHisto()
		{
			string systxt;
			DataTable grdtmp = new DataTable();

			// History mode gives one row per detail line, ordered by document number, then line
			// number.
			grpStage04_Liste.Text = Globales.Get_Translation(RM, "msgLab095", "Historique");
			systxt = Globales.dbFAEG.Signaletique.SignPeriode;
			try
			{
				dtgStage04_List.Columns[4].Visible = false;
				dtgStage04_List.Columns[7].Visible = false;
				dtgStage04_List.Columns[8].Visible = true;
				dtgStage04_List.Columns[9].Visible = true;
				dtgStage04_List.Columns[10].Visible = true;
				if (TypeCombi)
				{
					systxt = "select * from entries_items,entries_items_details,customers where entrid = entrdetdocid and entrtype > 0 and entrtype < 3 and entrperiod = '" + systxt + "' and entrsupid = custid order by entrdocnum,entrdetdoclin";
				}
				else
				{
					// Outside combined mode the lines are also joined to items on cartid =
					// entrdetiteid, so a line whose item id has no items row is left out.
					systxt = "select * from entries_items,entries_items_details,items,customers where cartid = entrdetiteid and entrid = entrdetdocid and entrtype = " + TypeSaisie + " and entrperiod = '" + systxt + "' and entrsupid = custid order by entrdocnum,entrdetdoclin";
				}
				grdtmp = Globales.dbFAEG.Get_Dataset(systxt).Tables[0];
				dtgStage04_List.DataSource = grdtmp;
				// Positionement de la ligne en cours
				if (dtgStage04_List.Rows.Count > 0)
				{
					// Same selection restore as in Entries_List.
					dtgStage04_List.FirstDisplayedScrollingRowIndex = listRowNum;
					dtgStage04_List.Rows[listRowNum].Selected = true;
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			if (dtgStage04_List.RowCount > 0)
				dtgStage04_List.Focus();
		}
	}
}
