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
  public class Hersteller
  {
    private string nameField;
    private string paramsField;
    private static XmlSerializer serializer;

    /// <remarks />
    [XmlAttribute]
    public string Name
    {
      get => this.nameField;
      set => this.nameField = value;
    }

    /// <remarks />
    [XmlAttribute]
    public string Params
    {
      get => this.paramsField;
      set => this.paramsField = value;
    }

    private static XmlSerializer Serializer
    {
      get
      {
        if (Hersteller.serializer == null)
          Hersteller.serializer = new XmlSerializer(typeof (Hersteller));
        return Hersteller.serializer;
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
        Hersteller.Serializer.Serialize((Stream) memoryStream, (object) this);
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
      out Hersteller obj,
      out Exception exception)
    {
      exception = (Exception) null;
      obj = (Hersteller) null;
      try
      {
        obj = Hersteller.Deserialize(xml);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    public static bool Deserialize(string xml, out Hersteller obj)
    {
      Exception exception;
      return Hersteller.Deserialize(xml, out obj, out exception);
    }

    /// <remarks />
    public static Hersteller Deserialize(string xml)
    {
      StringReader stringReader = (StringReader) null;
      try
      {
        stringReader = new StringReader(xml);
        return (Hersteller) Hersteller.Serializer.Deserialize(XmlReader.Create((TextReader) stringReader));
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
      out Hersteller obj,
      out Exception exception)
    {
      exception = (Exception) null;
      obj = (Hersteller) null;
      try
      {
        obj = Hersteller.LoadFromFile(fileName);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    public static bool LoadFromFile(string fileName, out Hersteller obj)
    {
      Exception exception;
      return Hersteller.LoadFromFile(fileName, out obj, out exception);
    }

    /// <remarks />
    public static Hersteller LoadFromFile(string fileName)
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
        return Hersteller.Deserialize(xml);
      }
      finally
      {
        fileStream?.Dispose();
        streamReader?.Dispose();
      }
    }
  }
}
