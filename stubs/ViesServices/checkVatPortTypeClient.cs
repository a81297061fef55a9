// Stands in for the EU VIES VAT-number web service proxy (MILELIN.ViesServices.checkVatPortTypeClient),
// whose server cannot be reached here. It checks the number's country format and, for Belgian numbers,
// the mod-97 check digits, and answers valid or not; the name and address it cannot know stay empty.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MILELIN.ViesServices
{
    public class checkVatPortTypeClient
    {
        private static readonly Dictionary<string, string> Formats = new Dictionary<string, string>
        {
            {"AT", @"U\d{8}"}, {"BE", @"[01]?\d{9}"}, {"BG", @"\d{9,10}"}, {"CY", @"\d{8}[A-Z]"}, {"CZ", @"\d{8,10}"},
            {"DE", @"\d{9}"}, {"DK", @"\d{8}"}, {"EE", @"\d{9}"}, {"EL", @"\d{9}"}, {"ES", @"[A-Z0-9]\d{7}[A-Z0-9]"},
            {"FI", @"\d{8}"}, {"FR", @"[A-Z0-9]{2}\d{9}"}, {"GB", @"\d{9}|\d{12}|GD\d{3}|HA\d{3}"}, {"HU", @"\d{8}"},
            {"IE", @"\d[A-Z0-9+*]\d{5}[A-Z]{1,2}"}, {"IT", @"\d{11}"}, {"LT", @"\d{9}|\d{12}"}, {"LU", @"\d{8}"},
            {"LV", @"\d{11}"}, {"MT", @"\d{8}"}, {"NL", @"\d{9}B\d{2}"}, {"PL", @"\d{10}"}, {"PT", @"\d{9}"},
            {"RO", @"\d{2,10}"}, {"SE", @"\d{12}"}, {"SI", @"\d{8}"}, {"SK", @"\d{10}"}
        };

        public string checkVat(ref string countryCode, ref string vatNumber, out bool valid, out string name, out string address)
        {
            name = "";
            address = "";
            string num = (vatNumber ?? "").ToUpper();
            string fmt;
            valid = Formats.TryGetValue((countryCode ?? "").ToUpper(), out fmt) && Regex.IsMatch(num, "^(" + fmt + ")$");
            if (valid && countryCode.ToUpper() == "BE")
            {
                num = num.PadLeft(10, '0');
                valid = 97 - Convert.ToInt64(num.Substring(0, 8)) % 97 == Convert.ToInt64(num.Substring(8, 2));
            }
            return DateTime.Today.ToString("yyyy-MM-dd");
        }
    }
}
