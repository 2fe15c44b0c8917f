using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Talrovel.Common.Installation
{
  /// <summary>
  /// The installations of one program folder, read from its Installations.xml:
  /// &lt;Installations LicenseVersion="3.1"&gt;&lt;InstallationInfo&gt;...&lt;/InstallationInfo&gt;...&lt;/Installations&gt;.
  /// LicenseVersion is the licensed version (major.minor) the installations run under.
  /// </summary>
  [XmlRoot(Namespace = "", IsNullable = false)]
  public class Installations
  {
    public const string FileName = "Installations.xml";

    private static Installations _instance;
    private static XmlSerializer serializer;

    [XmlAttribute]
    public string LicenseVersion { get; set; }

    /// <summary>The product these installations belong to; it names its folders.</summary>
    [XmlAttribute]
    public string ProductId { get; set; }

    /// <summary>The product's version, e.g. "3.1.0".</summary>
    [XmlAttribute]
    public string Version { get; set; }

    [XmlElement("InstallationInfo")]
    public List<InstallationInfo> InstallationInfo { get; set; } = new List<InstallationInfo>();

    /// <summary>
    /// Reads the installations of the folder of <paramref name="path"/> (a file in it or the folder
    /// itself) and makes them the default; an earlier default stays unless <paramref name="reload"/>.
    /// </summary>
    public static Installations SetAsDefaultInstance(string path, bool reload)
    {
      if (Installations._instance == null || reload)
      {
        string folder = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
        using (var stream = File.OpenRead(Path.Combine(folder, Installations.FileName)))
          Installations._instance = (Installations) Installations.Serializer.Deserialize(stream);
      }
      return Installations._instance;
    }

    /// <summary>
    /// The default installations; when none is set yet, those of this assembly's folder, if it has
    /// an Installations.xml. Without any, null, or a FileNotFoundException when <paramref name="required"/>.
    /// </summary>
    public static Installations GetDefaultInstance(bool required = false)
    {
      if (Installations._instance == null)
      {
        string folder = Path.GetDirectoryName(typeof (Installations).Assembly.Location);
        if (File.Exists(Path.Combine(folder, Installations.FileName)))
          Installations.SetAsDefaultInstance(folder, false);
      }
      if (Installations._instance == null && required)
        throw new FileNotFoundException("No installations are set.", Installations.FileName);
      return Installations._instance;
    }

    private static XmlSerializer Serializer
    {
      get
      {
        if (Installations.serializer == null)
          Installations.serializer = new XmlSerializer(typeof (Installations));
        return Installations.serializer;
      }
    }
  }
}
