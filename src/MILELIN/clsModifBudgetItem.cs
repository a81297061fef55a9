/*
 * Holds one budget item change as a plain value object: an item id, an old, a new and a modified
 * amount, the current budget and a comment. Each value sits in a private field behind a get/set
 * property. No property validates, rounds or derives anything.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.ServiceModel;

namespace MILELIN
{
    class clsModifBudgetItem
    {
        #region "Services"

        //Fields
        private long itemid;
        private double montold = 0;
        private double montnew = 0;
        private double montmodif = 0;
        private double montcurbudget = 0;
        private string comment = "";

        //Constructor
        public clsModifBudgetItem()
        {
            // Assigns through the properties the same zero and empty values the field initializers
            // already give, so a new instance starts fully reset.
            Itemid = 0;
            Montold = 0;
            Montnew = 0;
            Montmodif = 0;
            CurrentBudget = 0;
            Comment = "";
        }

        #endregion

        #region "Attributes"

        public long Itemid
        {
            get
            {
                return itemid;
            }
            set
            {
                itemid = value;
            }
        }

        public double Montold
        {
            get
            {
                return montold;
            }
            set
            {
                montold = value;
            }
        }

        public double Montnew
        {
            get
            {
                return montnew;
            }
            set
            {
                montnew = value;
            }
        }

        /// <summary>
        /// Exposed as CurrentBudget but stored in montcurbudget. Nothing in the class ties it to
        /// the other amounts.
        /// </summary>
        public double CurrentBudget
        {
            get
            {
                return montcurbudget;
            }
            set
            {
                montcurbudget = value;
            }
        }

        /// <summary>
        /// Stored exactly as given. It is not computed from Montnew and Montold, so the caller
        /// decides what it holds.
        /// </summary>
        public double Montmodif
        {
            get
            {
                return montmodif;
            }
            set
            {
                montmodif = value;
            }
        }

        /// <summary>
        /// Accepts any string, null included, and returns it unchanged.
        /// </summary>
        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                comment = value;
            }
        }

        #endregion
    }
}
