using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace Talrovel.Common.Installation
{
  /// <remarks />
  [XmlType(AnonymousType = true)]
  [XmlRoot(Namespace = "", IsNullable = false)]
  [Serializable]
  [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.17929")]
  [System.ComponentModel.DesignerCategory("code")]
  public class InstallationInfo
  {
    private static InstallationInfo _instance;
    private Installation installationField;
    private License licenseField;
    private string designColorField;
    private Modules modulesField;
    private static XmlSerializer serializer;

    public static InstallationInfo GetDefaultInstance(bool installationInfoRequired = false)
    {
      if (InstallationInfo._instance == null)
      {
        string path = Path.Combine(Path.GetDirectoryName(typeof (InstallationInfo).Assembly.Location), "InstallationInfo.xml");
        if (File.Exists(path))
          InstallationInfo._instance = InstallationInfo.LoadFromFile(path);
      }
      if (InstallationInfo._instance == null && installationInfoRequired)
        throw new FileNotFoundException("No installation info is set.", "InstallationInfo.xml");
      return InstallationInfo._instance;
    }

    /// <summary>The derivat this installation is, or null when its id names none.</summary>
    public Derivat GetDerivat() => Derivat.TryGet(this.Installation.Derivat);

    public InstallationInfo()
    {
      this.modulesField = new Modules();
      this.licenseField = new License();
      this.installationField = new Installation();
    }

    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
    public Installation Installation
    {
      get => this.installationField;
      set => this.installationField = value;
    }

    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
    public License License
    {
      get => this.licenseField;
      set => this.licenseField = value;
    }

    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
    public string DesignColor
    {
      get => this.designColorField;
      set => this.designColorField = value;
    }

    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
    public Modules Modules
    {
      get => this.modulesField;
      set => this.modulesField = value;
    }

    private static XmlSerializer Serializer
    {
      get
      {
        if (InstallationInfo.serializer == null)
          InstallationInfo.serializer = new XmlSerializer(typeof (InstallationInfo));
        return InstallationInfo.serializer;
      }
    }

    /// <remarks />
    public virtual string Serialize()
    {
      StreamReader streamReader = (StreamReader) null;
      MemoryStream memoryStream = (MemoryStream) null;
      try
      {
        memoryStream = new MemoryStream();
        InstallationInfo.Serializer.Serialize((Stream) memoryStream, (object) this);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        streamReader = new StreamReader((Stream) memoryStream);
        return streamReader.ReadToEnd();
      }
      finally
      {
        streamReader?.Dispose();
        memoryStream?.Dispose();
      }
    }

    /// <remarks />
    public static bool Deserialize(
      string xml,
      out InstallationInfo obj,
      out Exception exception)
    {
      exception = (Exception) null;
      obj = (InstallationInfo) null;
      try
      {
        obj = InstallationInfo.Deserialize(xml);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    public static bool Deserialize(string xml, out InstallationInfo obj)
    {
      Exception exception;
      return InstallationInfo.Deserialize(xml, out obj, out exception);
    }

    /// <remarks />
    public static InstallationInfo Deserialize(string xml)
    {
      StringReader stringReader = (StringReader) null;
      try
      {
        stringReader = new StringReader(xml);
        return (InstallationInfo) InstallationInfo.Serializer.Deserialize(XmlReader.Create((TextReader) stringReader));
      }
      finally
      {
        stringReader?.Dispose();
      }
    }

    /// <remarks />
    public virtual bool SaveToFile(string fileName, out Exception exception)
    {
      exception = (Exception) null;
      try
      {
        this.SaveToFile(fileName);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    /// <remarks />
    public virtual void SaveToFile(string fileName)
    {
      StreamWriter streamWriter = (StreamWriter) null;
      try
      {
        string str = this.Serialize();
        streamWriter = new FileInfo(fileName).CreateText();
        streamWriter.WriteLine(str);
        streamWriter.Close();
      }
      finally
      {
        streamWriter?.Dispose();
      }
    }

    /// <remarks />
    public static bool LoadFromFile(
      string fileName,
      out InstallationInfo obj,
      out Exception exception)
    {
      exception = (Exception) null;
      obj = (InstallationInfo) null;
      try
      {
        obj = InstallationInfo.LoadFromFile(fileName);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    public static bool LoadFromFile(string fileName, out InstallationInfo obj)
    {
      Exception exception;
      return InstallationInfo.LoadFromFile(fileName, out obj, out exception);
    }

    /// <remarks />
    public static InstallationInfo LoadFromFile(string fileName)
    {
      FileStream fileStream = (FileStream) null;
      StreamReader streamReader = (StreamReader) null;
      try
      {
        fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
        streamReader = new StreamReader((Stream) fileStream);
        string xml = streamReader.ReadToEnd();
        streamReader.Close();
        fileStream.Close();
        return InstallationInfo.Deserialize(xml);
      }
      finally
      {
        fileStream?.Dispose();
        streamReader?.Dispose();
      }
    }
  }
}
