/*
 * Shows a dialog listing items whose carttype equals ReferenceType and hands the one the user
 * double-clicks to EntriesItems. On Load, ItemsSearch_Init builds fixed grid columns and binds
 * every eligible item. The radio buttons set SearchType, and Enter, Tab or the toolbar button call
 * ItemsSearch_Filter, which rebuilds the SQL for that mode and rebinds the grid. Double-clicking a
 * row passes its DataRow to EntriesItems.Get_Data and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

using VariablesGlobales;

namespace MILELIN
{
	public partial class frmItemsSearch : Form
	{
		/// <summary>
		/// 0 searches by name and 1 by semicolon-separated keywords; the radio clicks set it and
		/// Init resets it to 0.
		/// </summary>
		public int SearchType;
		/// <summary>
		/// Used as the carttype value in every query this form runs.
		/// </summary>
		public int ReferenceType;

		/// <summary>
		/// Supplies the translated column headers; it is created in the constructor, before Load
		/// calls Init.
		/// </summary>
		System.Resources.ResourceManager RM = null;

		public frmItemsSearch(int paramtype)
		{
			RM = new System.Resources.ResourceManager("MILELIN.frmItemsSearch", typeof(frmItemsSearch).Assembly);
			// Any value other than 4, for example 1, is used unchanged.
			ReferenceType = paramtype == 4 ? 2 : paramtype; // les autres pièces (4) prennent les articles de dépenses
			InitializeComponent();
		}

		#region Private Functions
		/// <summary>
		/// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil; null gives an empty string.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		private void ItemsSearch_Init()
		{
			SearchType = 0;
			EntriesItems.Init();
			// Without this the grid would add a column for every query field; each column added
			// below binds to the field named in its DataPropertyName.
			this.dtgItemsResult.AutoGenerateColumns = false;
			// initialise grid
			DataGridViewColumn _dataCartID = new DataGridViewTextBoxColumn();
			// This and the next five columns are hidden, so their Width values have no visible
			// effect.
			_dataCartID.Name = "CARTID";
			_dataCartID.DataPropertyName = _dataCartID.Name;
			_dataCartID.Visible = false;
			this.dtgItemsResult.Columns.Add(_dataCartID);
			DataGridViewColumn _dataCartType = new DataGridViewTextBoxColumn();
			_dataCartType.Name = "CARTTYPE";
			_dataCartType.DataPropertyName = _dataCartType.Name;
			_dataCartType.Visible = false;
			this.dtgItemsResult.Columns.Add(_dataCartType);
			DataGridViewColumn _dataCartWord = new DataGridViewTextBoxColumn();
			_dataCartWord.Name = "CARTWORD";
			_dataCartWord.DataPropertyName = _dataCartWord.Name;
			_dataCartWord.Width = 85;
			_dataCartWord.Visible = false;
			this.dtgItemsResult.Columns.Add(_dataCartWord);
			DataGridViewColumn _dataCartCode = new DataGridViewTextBoxColumn();
			_dataCartCode.Name = "CARTCODE";
			_dataCartCode.DataPropertyName = _dataCartCode.Name;
			_dataCartCode.Width = 85;
			_dataCartCode.Visible = false;
			this.dtgItemsResult.Columns.Add(_dataCartCode);
			DataGridViewColumn _dataCartCla = new DataGridViewTextBoxColumn();
			_dataCartCla.Name = "CARTCLA";
			_dataCartCla.DataPropertyName = _dataCartCla.Name;
			_dataCartCla.Width = 85;
			_dataCartCla.Visible = false;
			this.dtgItemsResult.Columns.Add(_dataCartCla);
			DataGridViewColumn _dataCartInfoFR = new DataGridViewTextBoxColumn();
			_dataCartInfoFR.Name = "CARTINFOFR";
			_dataCartInfoFR.DataPropertyName = _dataCartInfoFR.Name;
			_dataCartInfoFR.Width = 85;
			_dataCartInfoFR.Visible = false;
			this.dtgItemsResult.Columns.Add(_dataCartInfoFR);
			DataGridViewColumn _dataCartInfoNL = new DataGridViewTextBoxColumn();
			_dataCartInfoNL.Name = "CARTINFONL";
			_dataCartInfoNL.DataPropertyName = _dataCartInfoNL.Name;
			_dataCartInfoNL.Width = 85;
			_dataCartInfoNL.Visible = false;
			this.dtgItemsResult.Columns.Add(_dataCartInfoNL);
			DataGridViewColumn _dataCartNum = new DataGridViewTextBoxColumn();
			_dataCartNum.Name = "CARTNUM";
			_dataCartNum.DataPropertyName = _dataCartNum.Name;
			// Only number, French name and Dutch name are shown; each header comes from RM, with
			// the French text as fallback.
			_dataCartNum.ToolTipText = Globales.Get_Translation(RM, "msgLab001", "Numéro");
			_dataCartNum.HeaderText = Globales.Get_Translation(RM, "msgLab001", "Numéro");
			_dataCartNum.Width = 155;
			this.dtgItemsResult.Columns.Add(_dataCartNum);
			DataGridViewColumn _dataCartfrName = new DataGridViewTextBoxColumn();
			_dataCartfrName.Name = "CARTNAMEFR";
			_dataCartfrName.DataPropertyName = _dataCartfrName.Name;
			_dataCartfrName.ToolTipText = Globales.Get_Translation(RM, "msgLab002", "Nom français");
			_dataCartfrName.HeaderText = Globales.Get_Translation(RM, "msgLab002", "Nom en français");
			_dataCartfrName.Width = 375;
			this.dtgItemsResult.Columns.Add(_dataCartfrName);
			DataGridViewColumn _dataCartnlName = new DataGridViewTextBoxColumn();
			_dataCartnlName.Name = "CARTNAMENL";
			_dataCartnlName.DataPropertyName = _dataCartnlName.Name;
			_dataCartnlName.ToolTipText = Globales.Get_Translation(RM, "msgLab003", "Nom néerlandais");
			_dataCartnlName.HeaderText = Globales.Get_Translation(RM, "msgLab003", "Nom néerlandais");
			_dataCartnlName.Width = 375;
			this.dtgItemsResult.Columns.Add(_dataCartnlName);
			try
			{
				// Uses the same conditions as the base query in ItemsSearch_Filter: not deleted,
				// cartdiavis true, cartimputable false.
				DataTable dt = Globales.dbFAEG.Get_Dataset("select cartid,carttype,cartcla,cartcode,cartnum,cartnamefr,cartnamenl,cartword,cartinfofr,cartinfonl from items where carttype = "
													      + ReferenceType + " and cartdeleted = false and cartdiavis = true and cartimputable = false order by cartnum").Tables[0];
				this.dtgItemsResult.DataSource = dt;
			}
			catch (Exception exp)
			{
				// On failure the grid stays empty and the full exception text is shown.
				MessageBox.Show(exp.ToString());
			}
			rbCrit_01.Checked = true;
		}

		private void ItemsSearch_Filter(string searchparam)
		{
			string localfilter = "";
			string[] localtbparam;
			int ii;
			DataTable dt;
			// Escaping happens once, before the split, so each keyword in mode 1 is already
			// escaped.
			searchparam = EscapeSql(searchparam);
			switch (SearchType)
			{
				case 0:
					// Only a current language of NL searches Dutch names; any other language
					// searches French. An empty search still yields like('%%').
					if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
						localfilter = "cartnamenl like('%" + searchparam + "%') order by cartnamenl";
					else
						localfilter = "cartnamefr like('%" + searchparam + "%') order by cartnamefr";
					break;
				case 1:
					// Keywords are OR'ed on cartword. For example "bolt; nut;" splits into "bolt",
					// " nut" and "", which gives (cartword like('%bolt%') or cartword
					// like('%nut%')) order by cartnum; blank pieces are skipped.
					localtbparam = searchparam.Split(';');
					if (localtbparam.Length > 1)
					{
						for (ii = 0; ii < localtbparam.Length; ii++)
						{
							if (localtbparam[ii].Trim() != "")
							{
								if (localfilter != "")
									localfilter += " or ";
								localfilter = localfilter + "cartword like('%" + localtbparam[ii].Trim() + "%')";
							}
						}
						if (localfilter != "")
							localfilter = "(" + localfilter + ") order by cartnum";
					}
					else
					{
						// A single empty term adds no filter, so every eligible item is listed.
						if (searchparam != "")
							localfilter = "cartword like('%" + searchparam + "%') order by cartnum";
					}
					break;
			}
			// With no filter the base query has no order by clause.
			if (localfilter != "")
				localfilter = "select cartid,carttype,cartcla,cartcode,cartnum,cartnamefr,cartnamenl,cartword,cartinfofr,cartinfonl from items where carttype = "
							+ ReferenceType + " and cartdeleted = false and cartdiavis = true and cartimputable = false and " + localfilter;
			else
				localfilter = "select cartid,carttype,cartcla,cartcode,cartnum,cartnamefr,cartnamenl,cartword,cartinfofr,cartinfonl from items where carttype = " + ReferenceType + " and cartdeleted = false and cartdiavis = true and cartimputable = false";
			try
			{
				dt = Globales.dbFAEG.Get_Dataset(localfilter).Tables[0];
				this.dtgItemsResult.DataSource = dt;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.ToString());
			}
		}
		#endregion

		#region Events

		private void txtCible_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marks the Enter character as handled, since the search itself runs from KeyDown.
			if (e.KeyChar == 13)
			{
				e.Handled = true;
			}
		}

		private void txtCible_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
			{
				// Plain Enter or Tab runs the search; Shift with either key moves focus back to
				// the first radio button.
				if (!e.Shift)
				{
					ItemsSearch_Filter(txtCible.Text);
					// Focus goes to the grid only when there are rows to pick.
					if (this.dtgItemsResult.RowCount > 0)
						this.dtgItemsResult.Focus();
					else
						this.txtCible.Focus();
				}
				else
				{
					this.rbCrit_01.Focus();
				}
			}
		}

		private void tsbSearch_Click(object sender, EventArgs e)
		{
			ItemsSearch_Filter(txtCible.Text);
			this.txtCible.Focus();
		}

		private void rbCrit_01_Click(object sender, EventArgs e)
		{
			this.SearchType = 0;
			this.txtCible.Visible = true;
		}

		private void rbCrit_02_Click(object sender, EventArgs e)
		{
			this.SearchType = 1;
			this.txtCible.Visible = true;
		}

		private void frmItemsSearch_Load(object sender, EventArgs e)
		{
			ItemsSearch_Init();
		}

		private void frmItemsSearch_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set in the designer, so Escape closes the form whichever control has
			// focus.
			if (e.KeyCode == Keys.Escape)
				this.Close();
		}

		private void dtgSuppResult_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void dtgSuppResult_DoubleClick(object sender, EventArgs e)
		{
			// MultiSelect is off and selection is by full row, so at most one row is selected. Its
			// underlying DataRow carries all ten queried fields.
			if (dtgItemsResult.SelectedRows.Count > 0)
			{
				EntriesItems.Get_Data((dtgItemsResult.SelectedRows[0].DataBoundItem as DataRowView).Row);
				this.Close();
			}
		}
		#endregion

	}
}
