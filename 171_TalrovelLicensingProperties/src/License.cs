using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Talrovel.Licensing.Service;

namespace Talrovel.Licensing
{
    /// <summary>
    /// One licence of the licence file: the licence code the vendor issued, the owner it was entered
    /// for and its activation on this machine.
    /// </summary>
    /// <remarks>
    /// A licence code reads MANUFACTURER-MAJOR.MINOR-CUSTOMERID-YYYYMMDD-USERS-FLAG-MODULES-CHECK,
    /// e.g. "SP-Demo-3.1-4711-20271231-5-N-10V.3P-1A2B". FLAG is N when the code is bound to the
    /// owner's name and company, else 0; MODULES are module numbers with a type letter; CHECK is
    /// the CRC-16 (hex) of the rest, of name and company too when the code is bound to them.
    /// The check only catches mistyped codes: a licence counts as valid only once the licence
    /// server has activated it for this machine and confirms that activation.
    /// </remarks>
    public class License
    {
        private readonly string _code;

        internal License(LicenseFile licenseFile, string code, string name, string company)
        {
            LicenseFile = licenseFile;
            _code = (code ?? string.Empty).Trim().ToUpperInvariant();
            Name = name ?? string.Empty;
            Company = company ?? string.Empty;
            InstallationDate = DateTime.Now;
            IsWellFormed = Parse();
        }

        public LicenseFile LicenseFile { get; }

        public string Name { get; }

        public string Company { get; }

        public string Manufacturer { get; private set; }

        public Version Version { get; private set; }

        public ulong CustomerID { get; private set; }

        public DateTime ExpirationDate { get; private set; }

        public int UserCount { get; private set; }

        /// <summary>
        /// True when the code is bound to the owner's name and company.
        /// </summary>
        public bool ValidateName { get; private set; }

        public LicenseModulList Modules { get; private set; } = new LicenseModulList(new LicenseModul[0]);

        public LicenseState State { get; internal set; }

        public DateTime InstallationDate { get; internal set; }

        /// <summary>The machine the licence was activated for.</summary>
        internal string SystemID { get; set; }

        /// <summary>The activation the licence server handed out.</summary>
        internal string Activation { get; set; }

        /// <summary>False when the code is malformed or its check does not match.</summary>
        internal bool IsWellFormed { get; }

        /// <summary>
        /// True only for a well-formed, unexpired licence whose dates show no clock set back, that
        /// is activated for this machine and whose activation the licence server confirms.
        /// </summary>
        public bool IsValid
        {
            get
            {
                var now = DateTime.Now;
                if (!IsWellFormed || ExpirationDate < now.Date)
                    return false;
                if (InstallationDate > now || (LicenseFile != null && LicenseFile.LastAccess > now))
                    return false;
                if (State != LicenseState.activated || SystemID != LicenseFile.SystemID || string.IsNullOrEmpty(Activation))
                    return false;
                return new dliService().VerifyActivation(_code, SystemID, Activation);
            }
        }

        /// <summary>
        /// Activates the licence for this machine at the licence server, for the given owner.
        /// </summary>
        public void Activate(string name, string company)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new LicenseException(Properties.Resources.DlgActivateLicense_CompleteName);
            if (string.IsNullOrWhiteSpace(company))
                throw new LicenseException(Properties.Resources.DlgActivateLicense_CompleteCompany);
            if (!IsWellFormed || (ValidateName && (!SameText(name, Name) || !SameText(company, Company))))
                throw new LicenseException(Properties.Resources.InvalidLicenseCode);

            var systemId = LicenseFile.SystemID;
            Activation = new dliService().ActivateLicense(_code, systemId, name, company);
            SystemID = systemId;
            State = LicenseState.activated;
            LicenseFile?.Save();
        }

        /// <summary>
        /// Gives the licence back to the licence server so that it can be activated elsewhere.
        /// </summary>
        public void Deactivate()
        {
            // Only an activated licence has anything to give back.
            if (State != LicenseState.activated)
                return;
            new dliService().DeactivateLicense(_code, SystemID, Activation);
            Activation = null;
            State = LicenseState.deactivated;
            LicenseFile?.Save();
        }

        /// <summary>
        /// The licence code; with the owner appended when <paramref name="withOwner"/> is set.
        /// </summary>
        public string GetAsString(bool withOwner)
        {
            return withOwner ? $"{_code} ({Name}, {Company})" : _code;
        }

        public override string ToString()
        {
            return _code;
        }

        private static bool SameText(string a, string b)
        {
            return string.Equals((a ?? string.Empty).Trim(), (b ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private bool Parse()
        {
            var parts = _code.Split('-');
            if (parts.Length < 8)
                return false;
            var n = parts.Length;
            var payload = _code.Substring(0, _code.LastIndexOf('-'));
            try
            {
                Manufacturer = string.Join("-", parts, 0, n - 7);
                Version = Version.Parse(parts[n - 7]);
                CustomerID = ulong.Parse(parts[n - 6], NumberStyles.None, CultureInfo.InvariantCulture);
                ExpirationDate = DateTime.ParseExact(parts[n - 5], "yyyyMMdd", CultureInfo.InvariantCulture);
                UserCount = int.Parse(parts[n - 4], NumberStyles.None, CultureInfo.InvariantCulture);
                if (parts[n - 3] != "N" && parts[n - 3] != "0")
                    return false;
                ValidateName = parts[n - 3] == "N";
                Modules = new LicenseModulList(parts[n - 2].Split('.').Select(LicenseModul.Parse).ToList());
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }

            if (Manufacturer.Length == 0 || UserCount < 1)
                return false;
            if (ValidateName)
                payload += "|" + Name.Trim().ToUpperInvariant() + "|" + Company.Trim().ToUpperInvariant();
            return parts[n - 1] == Crc16(payload).ToString("X4", CultureInfo.InvariantCulture);
        }

        /// <summary>CRC-16/CCITT-FALSE over the UTF-8 bytes.</summary>
        private static ushort Crc16(string text)
        {
            ushort crc = 0xFFFF;
            foreach (var b in Encoding.UTF8.GetBytes(text))
            {
                crc ^= (ushort)(b << 8);
                for (var i = 0; i < 8; i++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }

    /// <summary>
    /// A licence action that failed; the message is meant for the user.
    /// </summary>
    [Serializable]
    public class LicenseException : Exception
    {
        public LicenseException(string message) : base(message)
        {
        }
    }
}
