/*
 * Holds one item record in static state shared by the whole program. Get_Data copies one DataRow's
 * columns into the backing fields, the properties read and write those same fields, and Init
 * resets each field to zero or an empty string. Since there is only one copy, each load or reset
 * replaces the item held before.
 */
using System;
using System.Data;

namespace MILELIN
{
    public static class EntriesItems
    {
        /// <summary>
        /// The backing fields are public, so code can skip the properties, and both routes change
        /// the same value.
        /// </summary>
        public static Int64 ItemIDField=0;
        public static Int32 ItemTypeField=0;
        public static string ItemNumField="";
        public static string ItemNameFrField="";
        public static string ItemNameNlField="";
        public static string ItemAccCodeField="";
        public static Int64 ItemClasseIDField=0;
        public static string ItemInfoFrField="";
        public static string ItemInfoNlField="";



        public static long ItemID
        {
            get { return ItemIDField; }
            set
            {
                ItemIDField = value;
            }
        }
        public static Int32 ItemType
        {
            get { return ItemTypeField; }
            set
            {
                ItemTypeField = value;
            }
        }
        /// <summary>
        /// Numérode piace
        /// </summary>
        public static string ItemNum
        {
            get { return ItemNumField; }
            set
            {
                ItemNumField = value;
            }
        }
        public static string ItemNameFr
        {
            get { return ItemNameFrField; }
            set
            {
                ItemNameFrField = value;
            }
        }
        public static string ItemNameNl
        {
            get { return ItemNameNlField; }
            set
            {
                ItemNameNlField = value;
            }
        }
        public static string ItemAccCode
        {
            get { return ItemAccCodeField; }
            set
            {
                ItemAccCodeField = value;
            }
        }
        public static Int64 ItemClasseID
        {
            get { return ItemClasseIDField; }
            set
            {
                ItemClasseIDField = value;
            }
        }
        public static string ItemInfoFr
        {
            get { return ItemInfoFrField; }
            set
            {
                ItemInfoFrField = value;
            }
        }
        public static string ItemInfoNl
        {
            get { return ItemInfoNlField; }
            set
            {
                ItemInfoNlField = value;
            }
        }


        /// <summary>
        /// Call this before filling an item by hand so that no value from an earlier row is left
        /// behind.
        /// </summary>
        public static void Init()
        {
            ItemIDField = 0;
            ItemTypeField = 0;
            ItemNumField = "";
            ItemNameFrField = "";
            ItemNameNlField = "";
            ItemAccCodeField = "";
            ItemClasseIDField = 0;
            ItemInfoFrField = "";
            ItemInfoNlField = "";

        }

        /// <summary>
        /// Every column named here must exist in the row, or the indexer throws. A text column
        /// holding DBNull becomes an empty string through ToString.
        /// </summary>
        public static void Get_Data(DataRow row)
        {
            // The text is parsed as Int32 and then widened to Int64. Empty or non-numeric text
            // throws FormatException before any field changes.
            ItemIDField = Convert.ToInt32(row["cartid"].ToString());
            // Only -32768 to 32767 parses as Int16 before widening.
            ItemTypeField = Convert.ToInt16(row["cartType"].ToString());
            ItemNumField = row["cartnum"].ToString();
            ItemNameFrField = row["cartnamefr"].ToString();
            ItemNameNlField = row["cartnamenl"].ToString();
            ItemAccCodeField = row["cartcode"].ToString();
            // A failure here throws after the earlier fields are already replaced, which leaves a
            // mix of old and new values.
            ItemClasseIDField = Convert.ToInt32(row["cartcla"].ToString());
            ItemInfoFrField =  row["cartinfofr"].ToString();
            ItemInfoNlField =  row["cartinfonl"].ToString();
        }
    }       
}
