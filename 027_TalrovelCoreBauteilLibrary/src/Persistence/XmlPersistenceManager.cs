/*
 * Converts between component XML files and the Component model. Loading reads the whole file as
 * text, optionally resolves its Translate$(...) tags, deserializes it and maps id, name, kind,
 * product information and the symbol's connections into the model. Saving reads the same file
 * again with its tags kept, swaps in only the product series groups and writes it back, so the
 * file must already exist. One shared serializer serves both directions.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Translation.Generic;
using ModelElements = Talrovel.Core.BauteilLibrary.Model.Elements;

namespace Talrovel.Core.BauteilLibrary.Persistence
{
    /// <summary>
    /// Reads component files into the model and writes their products back.
    /// </summary>
    public static class XmlPersistenceManager
    {
        /// <summary>
        /// Created once and reused by every load and save.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(component));

        /// <summary>
        /// Reads a component file with its Translate$(...) texts in their own (German) words.
        /// </summary>
        public static Model.Component LoadBauteil(string fileName)
        {
            // With no translator, LoadPersistable runs ParseText with an identity mapping, so each
            // tag is resolved to its key.
            return LoadBauteil(fileName, null);
        }

        /// <summary>
        /// Reads a component file; with a translator, its Translate$(...) texts are translated first.
        /// </summary>
        public static Model.Component LoadBauteil(string fileName, TaggedTextTranslator translator)
        {
            try
            {
                // Any failure while reading, translating, deserializing or mapping is rethrown
                // with the file name added, keeping the original exception as the inner one.
                return ToModel(LoadPersistable(fileName, translator));
            }
            catch (Exception ex)
            {
                throw new Exception("Fehler beim Lesen der Datei '" + fileName + "': " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes the product series of the component into its file; everything else in the file stays as it is.
        /// Product series names are written as Translate$(name), as the product series files hold them.
        /// </summary>
        public static void SaveBauteilFile(Model.Component bauteil, string fileName)
        {
            // untag false keeps the Translate$(...) tags in the text, so they are written back as
            // tags.
            var persistable = LoadPersistable(fileName, null, false);
            var info = bauteil.ComponentProductInformation;
            if (persistable.ProductInformation == null)
                persistable.ProductInformation = new productInformation();
            // The group for all trades is always overwritten, and becomes null when the model has
            // none.
            persistable.ProductInformation.ProduktfolgenGruppe = ToPersistable(info.ProduktfolgenGruppe);
            // Only trades already in the file get a group. Trades that appear only in the model
            // are not added, and a file trade with no model entry gets null.
            foreach (var gewerk in persistable.ProductInformation.Gewerke ?? new gewerk[0])
                gewerk.ProduktfolgenGruppe = ToPersistable(info.GewerkListe.FirstOrDefault(g => g.Id == gewerk.Id)?.ProduktfolgenGruppe);

            // Overwrites the file with indented UTF-8.
            using (var writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true, Encoding = Encoding.UTF8 }))
                Serializer.Serialize(writer, persistable);
        }

        private static ProduktfolgenGruppe ToPersistable(ProduktfolgenGruppe gruppe)
        {
            if (gruppe == null)
                return null;

            // Builds new series objects, so the model keeps its plain names. A name that already
            // starts with Translate$( is kept as is; otherwise, for example, "Serie A" becomes
            // "Translate$(Serie A)".
            var result = new ProduktfolgenGruppe(gruppe.Id, gruppe.Produktfolgen.Select(pf => new Produktfolge
            {
                Id = pf.Id,
                Name = pf.Name.StartsWith("Translate$(") ? pf.Name : "Translate$(" + pf.Name + ")",
                Derivate = pf.Derivate,
                Produkte = pf.Produkte
            }).ToList());
            result.Vorwandsysteme.AddRange(gruppe.Vorwandsysteme);
            return result;
        }

        private static component LoadPersistable(string fileName, TaggedTextTranslator translator, bool untag = true)
        {
            // Read as text, so that the encoding named in the XML declaration doesn't matter.
            var text = File.ReadAllText(fileName);
            // A translator replaces the tags with their translations; without one, tags are
            // resolved to their keys unless untag is false, as it is when saving.
            if (translator != null)
                text = translator.TranslateText(text);
            else if (untag)
                text = TaggedTextTranslator.ParseText(text, key => key, false);

            using (var reader = new StringReader(text))
                return (component)Serializer.Deserialize(reader);
        }

        private static Model.Component ToModel(component persistable)
        {
            var bauteil = new Model.Component
            {
                Id = new ComponentId(persistable.Id),
                Name = persistable.Name,
                ComponentKind = persistable.Kind
            };

            var productInformation = persistable.ProductInformation;
            if (productInformation != null)
            {
                // The model holds the deserialized ProduktfolgenGruppe objects themselves.
                bauteil.ComponentProductInformation.ProduktfolgenGruppe = productInformation.ProduktfolgenGruppe;
                // A missing Gewerke element gives no trades rather than a null reference.
                foreach (var gewerk in productInformation.Gewerke ?? new gewerk[0])
                {
                    bauteil.ComponentProductInformation.GewerkListe.Add(new GewerkProduktInformation
                    {
                        Id = gewerk.Id,
                        Kategorie = gewerk.Kategorie,
                        ProduktfolgenGruppe = gewerk.ProduktfolgenGruppe
                    });
                }
            }

            // Without a symbol element, the component's Symbol stays null.
            if (persistable.Symbol != null)
                bauteil.Symbol = ToModel(persistable.Symbol);

            return bauteil;
        }

        private static Model.Symbol ToModel(symbol persistable)
        {
            var symbol = new Model.Symbol { Visible = persistable.Visible };
            symbol.Layers.AddRange(persistable.Layers ?? new string[0]);
            symbol.Flags.AddRange(persistable.Flags ?? new string[0]);
            foreach (var persistableGraphic in persistable.Graphics ?? new Graphic[0])
            {
                var graphic = new Model.Graphic { Id = persistableGraphic.Id };
                // Only connections have a model element; other elements are drawn from the file itself.
                foreach (var connection in (persistableGraphic.Elements ?? new GraphicElement[0]).OfType<Connection>())
                {
                    // The type is cast by its numeric value, so both ConnectionType enums must
                    // keep the same member numbers.
                    var modelConnection = new ModelElements.Connection
                    {
                        Id = connection.Id,
                        Name = connection.Name,
                        Type = (Model.ConnectionType)connection.Type,
                        X = connection.X,
                        Y = connection.Y
                    };
                    modelConnection.Layers.AddRange(connection.Layers ?? new string[0]);
                    graphic.Elements.Add(modelConnection);
                }

                // Every graphic is added, even one with no connections, so the model keeps each
                // view id.
                symbol.Graphics.Add(graphic);
            }

            return symbol;
        }
    }
}
