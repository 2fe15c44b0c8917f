/*
 * Keeps the drainage surfaces in memory, as roof surfaces (Dachfläche) and open surfaces
 * (Freifläche), and stores them as one XML file. Load first reads the current wrapper format,
 * Entwässerungsflächen. If that fails, it reads an older file that holds only a list of roof
 * surfaces. In both cases Load replaces both lists and then raises Loaded. Save always writes the
 * wrapper format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Persistence;

public class EntwässerungsflächenRepository : IReadOnlyEntwässserungsflächenCollection,
   IWriteableEntwässserungsflächenRepository
{
   private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Entwässerungsflächen));
   private List<Dachfläche> _dachflächen = new List<Dachfläche>();
   private List<Freifläche> _freiflächen = new List<Freifläche>();

   /// <summary>
   /// The setter copies the sequence with ToList, so it is enumerated only once. A null value
   /// throws ArgumentNullException.
   /// </summary>
   public IEnumerable<Dachfläche> Dachflächen
   {
      get => _dachflächen;
      set => _dachflächen = value.ToList();
   }

   public IEnumerable<Freifläche> Freiflächen
   {
      get => _freiflächen;
      set => _freiflächen = value.ToList();
   }

   public void Load(string filename)
   {
      var oldFormat = false;
      using (var streamReader = new StreamReader(filename))
      {
         try
         {
            // XmlSerializer throws InvalidOperationException when the root element does not match
            // Entwässerungsflächen, for example in the older roof-only format.
            var entwässerungsflächen = (Entwässerungsflächen) Serializer.Deserialize(streamReader);
            _dachflächen = entwässerungsflächen.Dachflächen;
            _freiflächen = entwässerungsflächen.Freiflächen;
         }
         catch (InvalidOperationException)
         {
            // Only a flag is set here. The retry happens after this reader is disposed, because
            // its stream has already been consumed and the file must be opened again.
            oldFormat = true;
         }
      }

      if (oldFormat)
      {
         TryLoadOldFormat(filename);
      }

      // Raised after either format has loaded. If the old-format read also throws, the exception
      // propagates and Loaded is not raised.
      Loaded?.Invoke(this, this);
   }

   private void TryLoadOldFormat(string filename)
   {
      using (var streamReader = new StreamReader(filename))
      {
         var xmlSerializer = new XmlSerializer(typeof(List<Dachfläche>));
         _dachflächen = (List<Dachfläche>) xmlSerializer.Deserialize(streamReader);
         // The older format has no open surfaces, so any open surfaces from earlier data are
         // cleared.
         _freiflächen = new List<Freifläche>();
      }
   }

   public void Save(string filename)
   {
      using (var xmlTextWriter = new XmlTextWriter(filename, System.Text.Encoding.UTF8))
      {
         // Indents each level by five spaces, since the writer's default indent character is a
         // space.
         xmlTextWriter.Indentation = 5;
         xmlTextWriter.Formatting = Formatting.Indented;
         var ents = new Entwässerungsflächen {Dachflächen = _dachflächen, Freiflächen = _freiflächen};
         Serializer.Serialize(xmlTextWriter, ents);
      }
   }

   /// <summary>
   /// The explicit interface views return the same list instances, not copies, so later assignments
   /// or loads show up through them.
   /// </summary>
   IReadOnlyCollection<Dachfläche> IReadOnlyEntwässserungsflächenCollection.Dachflächen => _dachflächen;
   IReadOnlyCollection<Dachfläche> IReadableDachflächenRepository.Dachflächen => _dachflächen;

   IReadOnlyCollection<Freifläche> IReadOnlyEntwässserungsflächenCollection.Freiflächen => _freiflächen;

   /// <summary>
   /// Lists the roof surfaces first, then the open surfaces.
   /// </summary>
   public IEnumerable<Entwässerungsfläche> Entwässerungsflächen =>
      Dachflächen.Cast<Entwässerungsfläche>().Concat(Freiflächen);

   public event EventHandler<EntwässerungsflächenRepository> Loaded;
}

public class Entwässerungsflächen
{
   public List<Dachfläche> Dachflächen = new List<Dachfläche>();
   public List<Freifläche> Freiflächen = new List<Freifläche>();
}
