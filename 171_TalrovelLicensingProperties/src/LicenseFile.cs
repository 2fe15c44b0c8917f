using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Talrovel.Licensing
{
    /// <summary>
    /// The licence file of this machine (ProgramData\Talrovel\Licensing\Talrovel.lic): the licences
    /// entered here, their activation, the machines that use them and the last time it was written.
    /// </summary>
    /// <remarks>
    /// Plain XML:
    /// &lt;LicenseFile LastAccess="..."&gt;
    ///   &lt;License Code="..." Name="..." Company="..." State="activated" InstallationDate="..." SystemID="..." Activation="..."/&gt;
    ///   &lt;User Code="..." SystemID="..."/&gt;
    /// &lt;/LicenseFile&gt;
    /// A missing file holds no licence; a file that cannot be read holds none either, and
    /// <see cref="LoadError"/> tells why.
    /// </remarks>
    public class LicenseFile
    {
        private const string DateFormat = "yyyy-MM-ddTHH:mm:ss";

        private static readonly Lazy<LicenseFile> _instance = new Lazy<LicenseFile>(() => new LicenseFile(DefaultFileName));

        private readonly List<License> _licenses = new List<License>();
        private readonly List<KeyValuePair<string, string>> _users = new List<KeyValuePair<string, string>>();

        internal LicenseFile(string fileName)
        {
            FileName = fileName;
            Load();
        }

        /// <summary>
        /// The licence file of this machine, read on first use.
        /// </summary>
        public static LicenseFile Instance => _instance.Value;

        internal static string DefaultFileName =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Talrovel", "Licensing", "Talrovel.lic");

        /// <summary>
        /// Identifies this machine: the first eight bytes of the SHA-1 of its name.
        /// </summary>
        internal static string SystemID
        {
            get
            {
                using (var sha = SHA1.Create())
                {
                    var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant()));
                    return BitConverter.ToString(hash, 0, 8).Replace("-", string.Empty);
                }
            }
        }

        internal string FileName { get; }

        /// <summary>The last time the file was written; a time after now means the clock was set back.</summary>
        internal DateTime LastAccess { get; private set; }

        /// <summary>Why the file could not be read, or null.</summary>
        internal string LoadError { get; private set; }

        public IReadOnlyList<License> Licenses => _licenses;

        /// <summary>
        /// Reads the licence file again. It never throws: a file that is missing or cannot be read
        /// leaves no licence.
        /// </summary>
        public void Load()
        {
            _licenses.Clear();
            _users.Clear();
            LastAccess = DateTime.MinValue;
            LoadError = null;
            if (!File.Exists(FileName))
                return;

            try
            {
                var root = XDocument.Load(FileName).Root;
                if (root == null || root.Name != "LicenseFile")
                    throw new FormatException();
                LastAccess = ReadDate(root, "LastAccess");
                foreach (var element in root.Elements("License"))
                {
                    var license = new License(this, Read(element, "Code"), (string)element.Attribute("Name"), (string)element.Attribute("Company"))
                    {
                        State = (LicenseState)Enum.Parse(typeof(LicenseState), Read(element, "State")),
                        InstallationDate = ReadDate(element, "InstallationDate"),
                        SystemID = (string)element.Attribute("SystemID"),
                        Activation = (string)element.Attribute("Activation"),
                    };
                    _licenses.Add(license);
                }
                foreach (var element in root.Elements("User"))
                    _users.Add(new KeyValuePair<string, string>(Read(element, "Code"), Read(element, "SystemID")));
            }
            catch (Exception e) when (e is XmlException || e is IOException || e is UnauthorizedAccessException
                                      || e is FormatException || e is ArgumentException)
            {
                _licenses.Clear();
                _users.Clear();
                LoadError = Properties.Resources.InvalidLicenseFile;
            }
        }

        /// <summary>
        /// Makes a licence from a licence code, for the given owner; it is not yet in the file.
        /// </summary>
        /// <exception cref="LicenseException">The code is malformed or not issued to this owner.</exception>
        public License FromCode(string company, string name, string code)
        {
            var license = new License(this, code, name, company);
            if (!license.IsWellFormed)
                throw new LicenseException(Properties.Resources.InvalidLicenseCode);
            return license;
        }

        /// <summary>
        /// Enters a licence into the file, not yet activated, and writes the file.
        /// </summary>
        public void Add(License license)
        {
            if (_licenses.Any(l => l.ToString() == license.ToString()))
                throw new LicenseException(Properties.Resources.LicenseExists);
            license.State = LicenseState.free;
            license.InstallationDate = DateTime.Now;
            _licenses.Add(license);
            Save();
        }

        /// <summary>
        /// Takes a licence out of the file and writes the file. An activated licence has to be
        /// deactivated first.
        /// </summary>
        public void Remove(License license)
        {
            if (license.State == LicenseState.activated)
                throw new LicenseException(Properties.Resources.Licensemanager_UnregisterBeforeDelete);
            _licenses.Remove(license);
            _users.RemoveAll(u => u.Key == license.ToString());
            Save();
        }

        /// <summary>
        /// Takes this machine into the users of the valid licence of the manufacturer, version and
        /// module, as long as the licence's user count allows it.
        /// </summary>
        /// <exception cref="LicenseException">No such valid licence, or all its users are taken.</exception>
        public void CheckLicense(string manufacturer, string version, int module)
        {
            var license = _licenses.FirstOrDefault(l => l.Manufacturer == manufacturer && l.Version.ToString() == version
                                                        && l.Modules.Any(m => m.ID == module) && l.IsValid);
            if (license == null)
                throw new LicenseException(Properties.Resources.InvalidLicenseFile);

            var code = license.ToString();
            var systemId = SystemID;
            var users = _users.Where(u => u.Key == code).Select(u => u.Value).ToList();
            if (users.Contains(systemId))
                return;
            if (users.Count >= license.UserCount)
                throw new LicenseException(string.Format(Properties.Resources.LicenseFile_MaxUserCount, license.UserCount));
            _users.Add(new KeyValuePair<string, string>(code, systemId));
            Save();
        }

        /// <summary>
        /// Writes the file; LastAccess never moves back.
        /// </summary>
        internal void Save()
        {
            var now = DateTime.Now;
            if (LastAccess < now)
                LastAccess = now;
            var root = new XElement("LicenseFile", new XAttribute("LastAccess", LastAccess.ToString(DateFormat, CultureInfo.InvariantCulture)));
            foreach (var license in _licenses)
            {
                var element = new XElement("License",
                    new XAttribute("Code", license.ToString()),
                    new XAttribute("Name", license.Name),
                    new XAttribute("Company", license.Company),
                    new XAttribute("State", license.State),
                    new XAttribute("InstallationDate", license.InstallationDate.ToString(DateFormat, CultureInfo.InvariantCulture)));
                if (license.SystemID != null)
                    element.Add(new XAttribute("SystemID", license.SystemID));
                if (license.Activation != null)
                    element.Add(new XAttribute("Activation", license.Activation));
                root.Add(element);
            }
            foreach (var user in _users)
                root.Add(new XElement("User", new XAttribute("Code", user.Key), new XAttribute("SystemID", user.Value)));

            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                using (var stream = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.None))
                    new XDocument(root).Save(stream);
            }
            catch (IOException)
            {
                throw new LicenseException(Properties.Resources.LicenseFileLocked);
            }
        }

        private static string Read(XElement element, string name)
        {
            return (string)element.Attribute(name) ?? throw new FormatException();
        }

        private static DateTime ReadDate(XElement element, string name)
        {
            return DateTime.ParseExact(Read(element, name), DateFormat, CultureInfo.InvariantCulture);
        }
    }
}
