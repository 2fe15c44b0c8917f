/*
 * Holds a document's manufacturer identifier, which XmlSerializer writes as a "manufacturerid"
 * element under a "document" root, using the parameterless constructor.
 */
using Talrovel.Core.Dpni.Contracts.Persistence;
using System;
using System.Xml.Serialization;

namespace Talrovel.Core.Dpni.Implementation.Model
{
  [Serializable]
  [XmlRoot(ElementName = "document")]
  public class DocumentData : IDocumentData
  {
    public const string DefaultManufacturerId = "telviro";

    [XmlElement(ElementName = "manufacturerid")]
    public string ManufacturerId { get; set; }

    public DocumentData()
    {
    }
  }
}
