using System;
using VariablesGlobales;

namespace MILELIN
{
    /// <summary>
    /// Fiche client de la licence : le code licence est décodé par la base DAT (Decode_Licence / GetExtensions_Licence).
    /// </summary>
    class clsFicheclient
    {
        /// <summary>
        /// Decode works on its own entrnum argument, not on the value stored here.
        /// </summary>
        private string entrnum;
        private string nom;

        public clsFicheclient(string entrnum, string nom)
        {
            this.entrnum = entrnum;
            this.nom = nom;
        }

        // Le code licence est-il celui du numéro d'entreprise ?
        public bool Decode(string entrnum, string licence)
        {
            return Globales.dbDat.Decode_Licence(entrnum, licence, 0);
        }

        // Validité du code : "NNMMAA" (mois en 2-3, année en 4-5)
        public string Get_Validite(string licence)
        {
            string validite = Globales.dbDat.GetExtensions_Licence(licence);
            // Drops the first character of the extension string; an empty result makes Substring
            // throw.
            return validite.Substring(1);
        }
    }
}
