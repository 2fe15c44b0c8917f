using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Talrovel.Licensing
{
    /// <summary>
    /// One licensed module: its number (10 is the Studio) and the kind of licence it is granted.
    /// </summary>
    public class LicenseModul
    {
        // One letter per licence type in the module group of a licence code, e.g. "10V".
        private const string TypeLetters = "UXTEBNPV";

        public LicenseModul(int id, LicenseType licenseType)
        {
            ID = id;
            LicenseType = licenseType;
        }

        public int ID { get; }

        public LicenseType LicenseType { get; }

        internal static LicenseModul Parse(string text)
        {
            if (text.Length < 2)
                throw new FormatException();
            var type = TypeLetters.IndexOf(text[text.Length - 1]);
            if (type < 0 || !int.TryParse(text.Substring(0, text.Length - 1), NumberStyles.None, CultureInfo.InvariantCulture, out var id))
                throw new FormatException();
            return new LicenseModul(id, (LicenseType)type);
        }

        public override string ToString()
        {
            return ID.ToString(CultureInfo.InvariantCulture) + TypeLetters[(int)LicenseType];
        }
    }

    /// <summary>
    /// The modules of one licence, in the order of its code.
    /// </summary>
    public class LicenseModulList : ReadOnlyCollection<LicenseModul>
    {
        public LicenseModulList(IList<LicenseModul> modules) : base(modules)
        {
        }

        public override string ToString()
        {
            return string.Join(", ", this);
        }
    }
}
