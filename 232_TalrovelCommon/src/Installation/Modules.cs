using System;
using System.Collections.Generic;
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
  public class Modules
  {
    private List<Hersteller> herstellerField;
    private static XmlSerializer serializer;

    public Modules() => this.herstellerField = new List<Hersteller>();

    /// <remarks />
    [XmlElement("Hersteller", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
    public List<Hersteller> Hersteller
    {
      get => this.herstellerField;
      set => this.herstellerField = value;
    }

    private static XmlSerializer Serializer
    {
      get
      {
        if (Modules.serializer == null)
          Modules.serializer = new XmlSerializer(typeof (Modules));
        return Modules.serializer;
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
        Modules.Serializer.Serialize((Stream) memoryStream, (object) this);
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
      out Modules obj,
      out Exception exception)
    {
      exception = (Exception) null;
      obj = (Modules) null;
      try
      {
        obj = Modules.Deserialize(xml);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    public static bool Deserialize(string xml, out Modules obj)
    {
      Exception exception;
      return Modules.Deserialize(xml, out obj, out exception);
    }

    /// <remarks />
    public static Modules Deserialize(string xml)
    {
      StringReader stringReader = (StringReader) null;
      try
      {
        stringReader = new StringReader(xml);
        return (Modules) Modules.Serializer.Deserialize(XmlReader.Create((TextReader) stringReader));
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
      out Modules obj,
      out Exception exception)
    {
      exception = (Exception) null;
      obj = (Modules) null;
      try
      {
        obj = Modules.LoadFromFile(fileName);
        return true;
      }
      catch (Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    public static bool LoadFromFile(string fileName, out Modules obj)
    {
      Exception exception;
      return Modules.LoadFromFile(fileName, out obj, out exception);
    }

    /// <remarks />
    public static Modules LoadFromFile(string fileName)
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
        return Modules.Deserialize(xml);
      }
      finally
      {
        fileStream?.Dispose();
        streamReader?.Dispose();
      }
    }
  }
}
