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
  public class License
  {
    private string idField;
    private string versionField;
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
    public string Version
    {
      get => this.versionField;
      set => this.versionField = value;
    }

    private static XmlSerializer Serializer
    {
      get
      {
        if (License.serializer == null)
          License.serializer = new XmlSerializer(typeof (License));
        return License.serializer;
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
        License.Serializer.Serialize((Stream) memoryStream, (object) this);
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
      out License obj,
      out Exception exception)
    {
      exception = (Exception) null;
      obj = (License) null;
      try
      {
        obj = License.Deserialize(xml);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    public static bool Deserialize(string xml, out License obj)
    {
      Exception exception;
      return License.Deserialize(xml, out obj, out exception);
    }

    /// <remarks />
    public static License Deserialize(string xml)
    {
      StringReader stringReader = (StringReader) null;
      try
      {
        stringReader = new StringReader(xml);
        return (License) License.Serializer.Deserialize(XmlReader.Create((TextReader) stringReader));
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
      out License obj,
      out Exception exception)
    {
      exception = (Exception) null;
      obj = (License) null;
      try
      {
        obj = License.LoadFromFile(fileName);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    public static bool LoadFromFile(string fileName, out License obj)
    {
      Exception exception;
      return License.LoadFromFile(fileName, out obj, out exception);
    }

    /// <remarks />
    public static License LoadFromFile(string fileName)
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
        return License.Deserialize(xml);
      }
      finally
      {
        fileStream?.Dispose();
        streamReader?.Dispose();
      }
    }
  }
}
