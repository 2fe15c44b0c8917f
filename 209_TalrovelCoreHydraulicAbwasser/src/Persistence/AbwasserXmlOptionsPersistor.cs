/*
 * Saves and loads the sewage-drainage options (AbwasserOptionen) as XML through one
 * ObjectSerializer, and can also write an XSD schema for them. The constructor gives the
 * serializer the full list of option types. Save and Load then convert between an XmlDocument and
 * the object graph. Load returns the deserialized object without changing it.
 */
using System.Xml;
using Talrovel.Common.XmlSerialization;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Persistence;

public class AbwasserXmlOptionsPersistor
   {
      /// <summary>
      /// Shared default instance. It is a public, non-readonly field, so callers can replace it.
      /// </summary>
      public static AbwasserXmlOptionsPersistor Instance = new AbwasserXmlOptionsPersistor();
      private readonly ObjectSerializer _objectSerializer;

      public AbwasserXmlOptionsPersistor()
      {
         // The serializer only receives the types listed here. A new options type that
         // AbwasserOptionen can contain must be added to this list.
         _objectSerializer = new ObjectSerializer(new[] {
            typeof(RegenspendenInfo),
            typeof(Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.Optionen),
            typeof(AbwasserErfassungsOptionen),
            typeof(AbwasserDimensioningOptions),
            typeof(AbwasserBauteilEigenschaftenOptionen),
            typeof(AbwasserOptionen),
            typeof(ErfassungsOptionen),
            typeof(AbwasserTeilstreckenOptionen),
            typeof(AbwasserTeilstreckeOptionen),
            typeof(BelüftbarerAbwasserTeilstreckenTyp),
            typeof(GleichzeitigkeitOptionen),
            typeof(GleichzeitigkeitenOptionen),
            typeof(AbwasserMaterialOptionen),
            typeof(RegenwasserOptionen),
            typeof(SymbolToProduktfolgeMappingOptionen),
            typeof(SymbolToPrefixMappingOptionen),
            typeof(AusgeblendetesRohrOptionen),
            typeof(VerlegeArtOptionen),
            typeof(TeilstreckenTypSpezifischeOptionen),
            typeof(TeilstreckenTypSpezifischeOption),
            typeof(AbflussbeiwertOptionen),
            typeof(CustomAbflussbeiwert),
            typeof(MediumNachDinOption),
            typeof(DämmungsOptionen),
            typeof(ArticleLink),
            typeof(Regenereignis) });
      }

      /// <summary>
      /// Writes the schema with AbwasserOptionen as the root type and "1" as the version string, to
      /// a fixed target path.
      /// </summary>
      public void WriteSchemaFile()
      {
         _objectSerializer.WriteSchemaFile(@"C:\Users\jdoe\Desktop\XmlAwOptions.xsd", "1",
            typeof(AbwasserOptionen), null);
      }

      /// <summary>
      /// Serializes the whole graph into an in-memory XmlDocument first, so nothing is written if
      /// serialization throws. XmlDocument.Save then creates or overwrites the file.
      /// </summary>
      public void Save(string filename, AbwasserOptionen optionen)
      {
         var document = _objectSerializer.SerializeObjectToXmlDocument(optionen);
         document.Save(filename);
      }

      public AbwasserOptionen Load(string filename)
      {
       // XmlDocument.Load throws if the file is missing or the XML is malformed. The exception
       // reaches the caller.
       var document = new XmlDocument();
       document.Load(filename);

       var optionen = _objectSerializer.DeserializeXmlDocumentObject<AbwasserOptionen>(document);
       // Read as written: 209's AbwasserOptionenKorrekturService corrects section types and media of another version
       // (AbwasserVorschaltrohr, Schwarzwasser, ...) and stays out.
       return optionen;
      }
   }
