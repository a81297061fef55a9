/*
 * Loads and stores the multi-commune flag from an options table over an OLE DB connection. The
 * constructor reads the rows once, Save writes the flag back, and errors are shown in a message
 * box instead of being thrown.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;


namespace MILELIN
{
	/// <summary>
	/// Description résumée de clsOptions.
	/// </summary>
	internal class clsOptions
	{
		// variables
		OleDbConnection connection;
		/// <summary>
		/// False by default, so a missing row or any description other than "1" leaves the option
		/// off.
		/// </summary>
		bool multicommune;

		public clsOptions(OleDbConnection connection)
		{
			// variables
			this.connection = connection;

			multicommune = false;
			// lecture des options
			string id, description;
			DataSet ds = new DataSet();

			try
			{
				OleDbDataAdapter DataCommand = new OleDbDataAdapter("select * from options order by id",connection);

				// remplir le dataset
				DataCommand.Fill(ds,"Table");
				if (ds.Tables.Count>0)
				{
					if (ds.Tables[0].Rows.Count>0)
					{
						// il y a des données
						foreach (DataRow row in ds.Tables[0].Rows)
						{
							id = row["name"].ToString();
							description = row["description"].ToString();

							// analyse
							switch (id)
							{
								case "MULTICOM": // lecture des options
									if (description == "1")
									{
										multicommune = true; // multicommunes
									}
									break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Erreur de connexion "+ ex.Message);
			}
		}			

		#region Properties
		public bool MultiCommune
		{
			get
			{
				return multicommune;
			}
			set
			{
				multicommune = value;
			}
		}
		#endregion
		
		#region Methodes
		private string ExecuteScalar(string strsql)
		{
			string result = "";

			OleDbCommand dataCommand=new OleDbCommand(strsql,connection);
			// When the query yields no row the method returns an empty string, which Save reads as
			// no stored option.
			if (dataCommand.ExecuteScalar()!=null)
			{ 
				result = dataCommand.ExecuteScalar().ToString();
			}
			return result;
		}
		public void Save()
		{
			try
			{
				string sqlstring40;
				string temp;
				if (this.multicommune == true) temp = "1"; else temp="0";
				// No id means no MULTICOM row yet, so one is inserted with both timestamps set to
				// now. Otherwise only dtmodif and description are updated.
				if (ExecuteScalar("select id from options where name = 'MULTICOM'")=="")
					sqlstring40 ="insert into options (dtcrea, dtmodif, name, description) values('"+System.DateTime.Now+"','"+System.DateTime.Now+"','MULTICOM',"+temp+")";
				else
					sqlstring40 ="update options set dtmodif = '"+System.DateTime.Now+"',description = '"+temp+"' where name = 'MULTICOM'";
				// je mets à jour l'option
				OleDbCommand dataCommand=new OleDbCommand(sqlstring40,connection);
				int recordAffected = dataCommand.ExecuteNonQuery();
            
			}
			catch (Exception ex)
			{
				MessageBox.Show("Erreur de connexion "+ ex.Message);
			}
		}
		#endregion
		
	}
}
