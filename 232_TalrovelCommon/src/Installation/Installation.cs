using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Talrovel.Common.Installation
{
  /// <remarks />
  [XmlRoot(Namespace = "", IsNullable = true)]
  [Serializable]
  [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.17929")]
  [System.ComponentModel.DesignerCategory("code")]
  public class Installation
  {
    private string idField;
    private string displayNameField;
    private string versionField;
    private string derivatField;
    private static XmlSerializer serializer;

    /// <remarks />
    [XmlAttribute]
    public string Id
    {
      get => this.idField;
      set => this.idField = value;
    }

    /// <remarks />
    [XmlAttribute]
    public string DisplayName
    {
      get => this.displayNameField;
      set => this.displayNameField = value;
    }

    /// <remarks />
    [XmlAttribute]
    public string Version
    {
      get => this.versionField;
      set => this.versionField = value;
    }

    /// <remarks />
    [XmlAttribute]
    public string Derivat
    {
      get => this.derivatField;
      set => this.derivatField = value;
    }

    private static XmlSerializer Serializer
    {
      get
      {
        if (Installation.serializer == null)
          Installation.serializer = new XmlSerializer(typeof (Installation));
        return Installation.serializer;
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
        Installation.Serializer.Serialize((Stream) memoryStream, (object) this);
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
      out Installation obj,
      out Exception exception)
    {
      exception = (Exception) null;
      obj = (Installation) null;
      try
      {
        obj = Installation.Deserialize(xml);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    public static bool Deserialize(string xml, out Installation obj)
    {
      Exception exception;
      return Installation.Deserialize(xml, out obj, out exception);
    }

    /// <remarks />
    public static Installation Deserialize(string xml)
    {
      StringReader stringReader = (StringReader) null;
      try
      {
        stringReader = new StringReader(xml);
        return (Installation) Installation.Serializer.Deserialize(XmlReader.Create((TextReader) stringReader));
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
      out Installation obj,
      out Exception exception)
    {
      exception = (Exception) null;
      obj = (Installation) null;
      try
      {
        obj = Installation.LoadFromFile(fileName);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    public static bool LoadFromFile(string fileName, out Installation obj)
    {
      Exception exception;
      return Installation.LoadFromFile(fileName, out obj, out exception);
    }

    /// <remarks />
    public static Installation LoadFromFile(string fileName)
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
        return Installation.Deserialize(xml);
      }
      finally
      {
        fileStream?.Dispose();
        streamReader?.Dispose();
      }
    }
  }
}
