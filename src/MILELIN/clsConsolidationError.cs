/*
 * Holds one consolidation error as a number, a four-character code and a message. Set fills all
 * three from a fixed table of known numbers, and the properties let callers read or overwrite each
 * part on its own.
 */
namespace MILELIN
{
	/// <summary>
	/// Description résumée de clsConsolidationError.
	/// </summary>
	public class clsConsolidationError
	{
		private long errornum;
		private string errorcode;
		private string errordescription;

		/// <summary>
		/// Starts as number 0 with an empty code and description, not the "0000" and "No error"
		/// pair that Set(0) would give.
		/// </summary>
		public clsConsolidationError()
		{
			errornum = 0;
			errorcode = "";
			errordescription = "";
		}

			#region methods
		/// <summary>
		/// For example, Set(1002) gives code "1002" and the accounts message. A number outside 0,
		/// 1, 1001, 1002 and 1101 keeps its value but gets code "****".
		/// </summary>
		public void Set(long value)
		{
			//récupération des informations
			errornum = value;
			switch (value)
			{
				case 0:
					errorcode = "0000";
					errordescription = "No error";
					break;
				case 1:
					errorcode = "0001";
					errordescription = "Erreur system.\nVeuillez contacter votre service informatique.";
					break;
				case 1001:
					errorcode = "1001";
					errordescription = "Consolidation des budgets non équilibrée.";
					break;
				case 1002:
					errorcode = "1002";
					errordescription = "Consolidation des comptes non équilibrée.";
					break;
				case 1101:
					errorcode = "1101";
					errordescription = "Dossier(s) supprimé(s) ou déplacé(s).";
					break;
				default:
					errorcode = "****";
					errordescription = "No such error";
					break;
			}
		}
		#endregion

		#region Properties
		public long Number
		{
			get
			{
				return errornum;
			}
			set
			{
				errornum = value;
			}
		}
		public string Code
		{
			get
			{
				return errorcode;
			}
			set
			{
				errorcode = value;
			}
		}
		public string Description
		{
			get
			{
				return errordescription;
			}
			set
			{
				errordescription = value;
			}
		}
		#endregion

	}
}
