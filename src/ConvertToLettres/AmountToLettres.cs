/*
 * Spells a non-negative euro amount out in French or Dutch words, with the fractional part as
 * centimes. Each language has a public entry point, and each uses the same method. It rounds the
 * amount through the format string and then reads it in three-digit groups, from the lowest group
 * up to the billions. Each group is built from a hundreds word and a 1–99 word. The 1–99 word
 * comes from a tens helper, which in turn looks words up in a small table. A scale word (thousand,
 * million, billion) is appended to each group, and the group is prepended to the text built so
 * far. The cents are then spelled out after the currency word. The class holds no state, so calls
 * are independent.
 */
using System;

namespace ConvertToLettres
{
    /// <summary>
    /// Stateless. Every method works only on its arguments and on its own locals.
    /// </summary>
    public class AmountToLettres
    {


        /// <summary>
        /// Retourne le mot correspondant au chiffre unitaire sUnite en français
        /// </summary>
        /// <param name="sUnite"></param>
        /// <returns></returns>
        public string Get_UnitesFR(Int64 sUnite)
        {
            // Values that are not listed fall through and give an empty string. Examples are 0,
            // 21–29 and 100. Callers depend on 0 adding nothing.
            string strUnite = "";
            switch (sUnite)
            {
                case 1:
                    strUnite = "un";
                    break;
                case 2:
                    strUnite = "deux";
                    break;
                case 3:
                    strUnite = "trois";
                    break;
                case 4:
                    strUnite = "quatre";
                    break;
                case 5:
                    strUnite = "cinq";
                    break;
                case 6:
                    strUnite = "six";
                    break;
                case 7:
                    strUnite = "sept";
                    break;
                case 8:
                    strUnite = "huit";
                    break;
                case 9:
                    strUnite = "neuf";
                    break;
                case 10:
                    strUnite = "dix";
                    break;
                case 11:
                    strUnite = "onze";
                    break;
                case 12:
                    strUnite = "douze";
                    break;
                case 13:
                    strUnite = "treize";
                    break;
                case 14:
                    strUnite = "quatorze";
                    break;
                case 15:
                    strUnite = "quinze";
                    break;
                case 16:
                    strUnite = "seize";
                    break;
                case 17:
                    strUnite = "dix-sept";
                    break;
                case 18:
                    strUnite = "dix-huit";
                    break;
                case 19:
                    strUnite = "dix-neuf";
                    break;
                case 20:
                    strUnite = "vingt";
                    break;
                case 30:
                    strUnite = "trente";
                    break;
                case 40:
                    strUnite = "quarante";
                    break;
                case 50:
                    strUnite = "cinquante";
                    break;
                case 60:
                    strUnite = "soixante";
                    break;
                case 70:
                    strUnite = "septante";
                    break;
                case 80:
                    strUnite = "quatre-vingt";
                    break;
                case 90:
                    strUnite = "nonante";
                    break;
            }

            return strUnite;
        }


        /// <summary>
        /// Appends the words for 1–99 to sMt and returns the result, for example 21 → "vingt et un"
        /// and 35 → "trente-cinq". Only the 1–99 range is spelled correctly, because larger values
        /// have no tens word in Get_UnitesFR.
        /// </summary>
        private string Get_DizainesFR(string sMt, Int64 sDizaines)
        {
            Int64 intDizaine = 0;
            Int64 intModulo = 0;
            // Values 0–19 come straight from the table. 0 appends nothing.
            if (sDizaines < 20)
            {
                //un à dix-neuf
                sMt = sMt + Get_UnitesFR(sDizaines);
            }
            else
            {
                // Round tens except 80 have their own single word. 80 drops to the default case so
                // that it can take the plural "s".
                switch (sDizaines)
                {
                    case 20:
                    case 30:
                    case 40:
                    case 50:
                    case 60:
                    case 70:
                    case 90:
                        //vingt, trente, quarante, cinquante, soixante, septante, nonante
                        sMt = sMt + Get_UnitesFR(sDizaines);
                        break;

                    default:
                        // Example: 80 gives "quatre-vingts", and 83 gives tens 80 and unit 3, so
                        // "quatre-vingt-trois". 81 is hyphenated here and does not use "et".
                        if (sDizaines >= 80 && sDizaines < 90)
                        {
                            // Dividing by 10.0 and truncating gives the tens digit. Multiplying
                            // back gives the round ten, for example 47 → 40, with 7 left over as
                            // intModulo.
                            intDizaine = Convert.ToInt64(Math.Truncate(sDizaines / 10.0)) * (10);
                            intModulo = sDizaines - intDizaine;
                            if (intModulo == 0)
                            {
                                sMt = sMt + Get_UnitesFR(intDizaine) + "s";
                            }
                            else
                            {
                                sMt = sMt + Get_UnitesFR(intDizaine) + "-" + Get_UnitesFR(intModulo);
                            }
                        }
                        else
                        {
                            intDizaine = Convert.ToInt64(Math.Truncate(sDizaines / 10.0)) * (10);
                            intModulo = sDizaines - intDizaine;
                            // A unit of 1 after a ten is joined with "et", for example 71 →
                            // "septante et un" and 91 → "nonante et un". Other units are
                            // hyphenated.
                            if (intModulo == 1)
                            {
                                sMt = sMt + Get_UnitesFR(intDizaine) + " et " + Get_UnitesFR(intModulo);
                            }
                            else
                            {
                                sMt = sMt + Get_UnitesFR(intDizaine) + "-" + Get_UnitesFR(intModulo);
                            }
                        }
                        break;
                }
            }
            return sMt;
        }

        /// <summary>
        /// Returns the amount as currency words in French.
        /// Converts a numeric value to words suitable for the
        /// portion of a check that writes out the amount.
        /// </summary>
        /// <param name="strDevise"></param>
        /// <param name="dblAmount"></param>
        /// <param name="strFrmt"></param>
        /// <param name="intCountry"></param>
        /// <returns></returns>
        public string Get_AmountToLettresFR(String strDevise, double dblAmount, String strFrmt, int intCountry)
        {
            // Cents holds the hundreds digit of the current three-digit group, and Centastes holds
            // its last two digits. Despite the names, neither one refers to currency cents.
            Int64 Cents = 0;
            Int64 Centastes = 0;

            String DollarText = ""; 
            String strMt = "";
            int i = 0;
            double intModulo = 0;
            double dblAmt = 0;
            Int64 intAmt = 0;
            double fraction = 0;

            //On recupere la valeur absolue du montant en string formaté pour l'arrondi
            dblAmt = Math.Abs(Convert.ToDouble(dblAmount.ToString(strFrmt)));

            //On initialise avec les milliers
            intAmt = Convert.ToInt64(Math.Truncate(dblAmt));
            // Integer division, then multiplication, removes the last three digits. For 1234.56,
            // fraction is 1000, so intModulo becomes 234.56, which is the lowest group with the
            // decimals still attached.
            fraction = intAmt / 1000L * 1000L;

            intModulo = dblAmt - fraction;

            // Runs four times, with i at 0, 3, 6 and 9, so only amounts below 10^12 are read. i is
            // the power of ten of the current group.
            while (i < 12)
            {
                DollarText = "";
                //Centaines

             
                Cents = Convert.ToInt64(Math.Truncate(intModulo / 100.0));

                // For intModulo 234.56, Cents is 2 and Centastes is 234 − 200 = 34. The decimals
                // are dropped by the truncation.
                Centastes = Convert.ToInt64(Math.Truncate((double)intModulo)) - Cents * 100L;

                if (Cents > 0)
                {
                    switch (Cents)
                    {
                       case 1:
                            // A plain "cent" gets a trailing space only when tens follow, so 105
                            // reads "cent cinq".
                            if (Centastes == 0)
                            {
                                DollarText = "cent";
                            }
                            else
                            {
                                DollarText = "cent ";
                            }
                            break;
                        default:
                            DollarText = Get_UnitesFR(Cents);
                            // With tens following, the singular "cent" is used, as in 234 → "deux
                            // cent trente-quatre". A bare multiple of 100 gets "cents", as in 200
                            // → "deux cents".
                            if (Centastes > 0)
                            {
                                DollarText += " cent ";
                            }
                            else
                            {
                                // For amounts over 100000, "cents" carries a trailing space. This
                                // keeps it apart from a following word, and the double spaces this
                                // can create are collapsed at the end.
                                if (dblAmount > 100000)
                                {
                                    DollarText += " cents ";
                                }
                                else
                                {
                                    DollarText += " cents";
                                }
                            }
                            break;
                    }
                }




                //Dizaines
                if (Centastes > 0)
                {
                    // Appends the 1–99 words after the hundreds text, for example "deux cent " +
                    // "trente-quatre".
                    DollarText = Get_DizainesFR(DollarText, Centastes);
                }

                // An all-zero group adds no scale word, so 1000005 gets no "mille" for its empty
                // thousands group.
                if (intModulo > 0)
                {
                    switch (i)
                    {
                        case 3:
                            if (DollarText == "un")
                            {
                                // In the thousands group, a lone 1 is replaced by "mille " rather
                                // than "un mille". 1234 therefore reads "mille deux cent
                                // trente-quatre".
                                if (intModulo < 2)
                                {
                                    DollarText = "mille ";
                                }
                            }
                            else
                            {
                                DollarText = DollarText + " mille ";
                            }
                            break;
                        // "millions" is used when the group value is above 1. "d'" is appended
                        // when dblAmount is an exact multiple of a million, so that the currency
                        // word follows it.
                        case 6:
                            if (intModulo > 1)
                            {
                                if (dblAmount % 1000000 == 0)
                                {
                                    DollarText = DollarText + " millions d'";
                                }
                                else
                                {
                                    DollarText = DollarText + " millions ";
                                }
                                
                            }
                            else
                            {
                                if (dblAmount % 1000000 == 0)
                                {
                                    DollarText = DollarText + " million d'";
                                }
                                else
                                {
                                    DollarText = DollarText + " million ";
                                }
                            }
                            break;
                        // Uses the same plural and "d'" rules as the million group, but tested
                        // against a billion.
                        case 9:
                            if (intModulo > 1)
                            {
                                if (dblAmount % 1000000000 == 0)
                                {
                                    DollarText = DollarText + " milliards d'";
                                }
                                else
                                {
                                    DollarText = DollarText + " milliards ";
                                }
                                
                            }
                            else
                            {
                                if (dblAmount % 1000000000 == 0)
                                {
                                    DollarText = DollarText + " milliard d'";
                                }
                                else
                                {
                                    DollarText = DollarText + " milliard ";
                                }
                            }
                            break;
                    }
                }
                // Moves to the next group. Dividing by 10^i and taking the value mod 1000 gives
                // that group's three digits. For 1234.56 at i=3: 1234 / 1000 truncates to 1, so
                // the thousands group is 1.
                i = i + 3;

                intAmt = Convert.ToInt64(Math.Truncate(dblAmt / (Math.Pow(10, i))));

                fraction = intAmt / 1000L * 1000L;
                intModulo = intAmt - fraction;
                // Groups are produced from low to high, so each new group is prepended.
                strMt = DollarText + strMt;
            }



            // Gives the cents as a whole number. Convert.ToInt32 rounds to the nearest value
            // instead of truncating, so a product such as 123455.9999 − 123400 still yields 56 and
            // not 55.
            intModulo = Convert.ToInt32(((dblAmt*100)-Math.Truncate(dblAmt)*100));

            DollarText = "";
            // Zero cents leave DollarText empty, so no "et" or centimes part is added.
            if (intModulo > 0)
            {
                DollarText = " et ";
                DollarText = Get_DizainesFR(DollarText, (Int64)intModulo);
            }

          
            // Only amounts strictly above 1 take "euros". Both 1 and 0.50 get "euro".
            if (dblAmt > 1)
            {
                strMt += " euros";
            }
            else
            {
                strMt += " euro";
            }

            // Example: 1234.56 ends as "mille deux cent trente-quatre euros et cinquante-six
            // centimes".
            if (intModulo > 1)
            {
                strMt = strMt + DollarText + " centimes";
            }
            else if (intModulo == 1)
            {
                strMt = strMt + DollarText + " centime";
            }

            // A single pass halves each run of two spaces, which collapses the doubles produced by
            // trailing and leading spaces in group words. For 0 the text is " euro", so
            // capitalising its first character leaves a leading space.
            strMt = strMt.Replace("  ", " ");
            //On met le premier caractère en majuscule avant de renvoyer la chaîne de caractère.
            return strMt.Substring(0, 1).ToUpper() + strMt.Substring(1);

        }

        // Converts a numeric value to words suitable for the
        // portion of a check that writes out the amount.
        public string Get_AmountToLettresNL(String strDevise, double dblAmount, String strFrmt, int intCountry)
        {
            // Mirrors the French method: the same group loop, the same cent rounding and the same
            // currency suffixes, but with Dutch words and joining rules.
            Int64 Cents = 0;
            Int64 Centastes = 0;

            String DollarText = "";
            String strMt = "";
            int i = 0;
            double intModulo = 0;
            double dblAmt = 0;
            Int64 intAmt = 0;
            double fraction = 0;

            //On recupere la valeur absolue du montant en string formaté pour l'arrondi
            dblAmt = Math.Abs(Convert.ToDouble(dblAmount.ToString(strFrmt)));

            //On initialise avec les milliers
            intAmt = Convert.ToInt64(Math.Truncate(dblAmt));
            fraction = intAmt / 1000L * 1000L;

            // As in the French method, the lowest group keeps its decimals. The decimals are
            // dropped later by the truncations.
            intModulo = dblAmt - fraction;

            while (i < 12)
            {
                DollarText = "";
                //Centaines


                Cents = Convert.ToInt64(Math.Truncate(intModulo / 100.0));

                Centastes = Convert.ToInt64(Math.Truncate((double)intModulo)) - Cents * 100L;

                if (Cents > 0)
                {
                    switch (Cents)
                    {
                        // A hundreds digit of 1 gives a bare "honderd", and other digits give
                        // "<unit> honderd ". Dutch uses no plural here.
                        case 1:
                                DollarText = "honderd";
                            break;
                        default:
                            DollarText = Get_UnitesNL(Cents);
                                DollarText += " honderd ";
                            break;
                    }
                }

                //Dizaines
                if (Centastes > 0)
                {
                    // i only takes the values 0, 3, 6 and 9, so this holds only for the lowest
                    // group when it has a hundreds digit. 105 becomes "honderd en vijf".
                    if ((i % 3 != 0 || i == 0) & Cents > 0)
                    {
                        DollarText = DollarText + " en ";
                    }
                    // i is always a multiple of 3, so the else branch below is the one that runs.
                    if (i % 3 != 0)
                    {
                        DollarText = Get_DizainesNL(DollarText, Centastes);
                    }
                    else
                    {

                        // A tens value of 1 is kept out of the helper. In the lowest group, or
                        // after a hundreds digit, it becomes "een". In a higher group with no
                        // hundreds digit it is left out, so the scale word stands alone.
                        if (Centastes != 1)
                        {
                            DollarText = Get_DizainesNL(DollarText, Centastes);
                        }
                        else
                        {
                            // Example: 101000 at i=3 has Cents 1 and Centastes 1, which gives
                            // "honderd" + "een" and then "duizend", with no spaces:
                            // "honderdeenduizend".
                            if (i == 0 || Cents > 0)
                            {
                                DollarText += "een";
                            }

                        }
                    }
                }
                if (intModulo > 0)
                {
                    switch (i)
                    {
                        case 3:
                            // When the group's last two digits are 1, the scale word is attached
                            // without a space. 1000 reads "duizend" and 1000000 reads "miljoen".
                            if (Centastes == 1)
                            {
                                DollarText += "duizend";
                            }
                            else
                            {
                                DollarText = DollarText + " duizend ";
                            }
                            break;
                        // Dutch scale words have no plural form here, so unlike the French method
                        // this does not test for greater than one.
                        case 6:
                            if (Centastes == 1)
                            {
                                DollarText += "miljoen";
                            }
                            else
                            {
                                DollarText = DollarText + " miljoen ";
                            }
                            break;
                        case 9:
                            if (Centastes == 1)
                            {
                                DollarText += "miljard";
                            }
                            else
                            {
                                DollarText = DollarText + " miljard ";
                            }
                            break;

                    }
                }

                i = i + 3;

                // Same group step as the French method: the amount is divided by 10^i, truncated,
                // and taken mod 1000.
                intAmt = Convert.ToInt64(Math.Truncate(dblAmt / (Math.Pow(10, i))));

                fraction = intAmt / 1000L * 1000L;
                intModulo = intAmt - fraction;
                strMt = DollarText + strMt;
            }



            // The cents are rounded to the nearest whole number, as in the French method, so
            // floating error in dblAmt * 100 does not lose a cent.
            intModulo = Convert.ToInt32(((dblAmt * 100) - Math.Truncate(dblAmt) * 100));

            DollarText = "";
            if (intModulo > 0)
            {
                // The cents phrase starts with " en ", for example 0.21 → " en een en twintig".
                DollarText = " en ";
                DollarText = Get_DizainesNL(DollarText, (Int64)intModulo);
            }


            // Uses the same currency and centime words and the same thresholds as the French
            // method.
            if (dblAmt > 1)
            {
                strMt += " euros";
            }
            else
            {
                strMt += " euro";
            }

            if (intModulo > 1)
            {
                strMt = strMt + DollarText + " centimes";
            }
            else if (intModulo == 1)
            {
                strMt = strMt + DollarText + " centime";
            }

            // Collapses double spaces, for example "twee honderd  en vijf" → "twee honderd en
            // vijf". It then capitalises the first character.
            strMt = strMt.Replace("  ", " ");
            //On met le premier caractère en majuscule avant de renvoyer la chaîne de caractère.
            return strMt.Substring(0, 1).ToUpper() + strMt.Substring(1);
        }

        /// <summary>
        /// Appends the words for 1–99 to sMt. Compound numbers put the unit first and join it to
        /// the ten with " en ", so 45 → "vijf en veertig".
        /// </summary>
        public String Get_DizainesNL(String sMt, Int64 sDizaines)
        {
            Int64 intDizaine = 0;
            Int64 intModulo = 0;
            // Values 0–19 come straight from the table, and 0 appends nothing.
            if (sDizaines < 20)
            {
                //een tot en met negentien
                sMt = sMt + Get_UnitesNL(sDizaines);
            }
            else
            {
                switch (sDizaines)
                {
                    case 20:
                    case 30:
                    case 40:
                    case 50:
                    case 60:
                    case 70:
                    case 80:
                    case 90:
                        sMt = sMt + Get_UnitesNL(sDizaines);

                        break;

                    // Integer division by 10 gives the tens digit. For 21 that is 20 with 1 left
                    // over, so the result is "een en twintig".
                    default:
                        intDizaine = Convert.ToInt64(sDizaines / 10L) * (10);
                        intModulo = sDizaines - intDizaine;
                        sMt = sMt + Get_UnitesNL(intModulo) + " en " + Get_UnitesNL(intDizaine);
                        break;
                }
            }
            return sMt;
        }

        public String Get_UnitesNL(Int64 sUnite)
        {
            // Values that are not listed, including 0, return an empty string. This lets a missing
            // unit or tens part add nothing.
            String strUnite = "";
            switch (sUnite)
            {
                case 1:
                    strUnite = "een";
                    break;
                case 2:
                    strUnite = "twee";
                    break;
                case 3:
                    strUnite = "drie";
                    break;
                case 4:
                    strUnite = "vier";
                    break;
                case 5:
                    strUnite = "vijf";
                    break;
                case 6:
                    strUnite = "zes";
                    break;
                case 7:
                    strUnite = "zeven";
                    break;
                case 8:
                    strUnite = "acht";
                    break;
                case 9:
                    strUnite = "negen";
                    break;
                case 10:
                    strUnite = "tien";
                    break;
                case 11:
                    strUnite = "elf";
                    break;
                case 12:
                    strUnite = "twaalf";
                    break;
                case 13:
                    strUnite = "dertien";
                    break;
                case 14:
                    strUnite = "veertien";
                    break;
                case 15:
                    strUnite = "vijftien";
                    break;
                case 16:
                    strUnite = "zestien";
                    break;
                case 17:
                    strUnite = "zeventien";
                    break;
                case 18:
                    strUnite = "achttien";
                    break;
                case 19:
                    strUnite = "negentien";
                    break;
                case 20:
                    strUnite = "twintig";
                    break;
                case 30:
                    strUnite = "dertig";
                    break;
                case 40:
                    strUnite = "veertig";
                    break;
                case 50:
                    strUnite = "vijftig";
                    break;
                case 60:
                    strUnite = "zestig";
                    break;
                case 70:
                    strUnite = "zeventig";
                    break;
                case 80:
                    strUnite = "tachtig";
                    break;
                case 90:
                    strUnite = "negentig";
                    break;
            }

            return strUnite;
        }
    } //end public class AmountToLettres
}
