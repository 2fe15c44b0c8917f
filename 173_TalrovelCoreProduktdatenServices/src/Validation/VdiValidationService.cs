/*
 * Validates a VDI 3805 data file by building product adapters for each Datanorm number in it and
 * reading every public property of those adapters through reflection. Loading only prints errors
 * to the console, so validation runs on whatever the library holds afterwards. TryCreateAdapters
 * and ValidatePropertiesHelper append problems as text lines to one shared list, which is returned
 * at the end. Properties listed per Datanorm link are skipped.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.Core.Produktdaten.Services.Properties;

namespace Talrovel.Core.Produktdaten.Services.Validation
{
    public class VdiValidationService
    {
        // Die für bestimmte DatanormLinks zu ignorierenden Properties werden hier referenziert
        public static readonly Dictionary<string, string[]> DatanormLinksWithPropertiesToIgnore
            = new Dictionary<string, string[]>
            {
                {"afriso-63802", new[] {"VerbindungsArt"}},
                {"telviro-6890300500", new[] {"AvailableReglungsIds"}},
                {"telviro-6890300600", new[] {"AvailableReglungsIds"}},
                {"telviro-6890300700", new[] {"AvailableReglungsIds"}},
                {"telviro-6890300800", new[] {"AvailableReglungsIds"}},
                {"telviro-6890300900", new[] {"AvailableReglungsIds"}},
                {"telviro-6890301000", new[] {"AvailableReglungsIds"}},
                {"kermi-ZV00040001", new[] {"Anschluss1", "Anschluss2", "Anschlüsse"}},
                {"kermi-ZV00050001", new[] {"Anschluss1", "Anschluss2", "Anschlüsse"}},
                {"kermi-ZV00450001", new[] {"Anschluss1", "Anschluss2", "Anschlüsse"}},
                {"kermi-ZV00012001", new[] {"Anschluss1", "Anschluss2", "Anschlüsse"}},
                {"kermi-ZV00410001", new[] {"Anschluss1", "Anschluss2", "Anschlüsse"}},
            };

        private readonly VdiLibraryProvider _vdiLibraryProvider;
        private readonly IExceptionalProgressIndicator _progressIndicator;

        public VdiValidationService(IExceptionalProgressIndicator progressIndicator, VdiLibraryProvider vdiLibraryProvider)
        {
            _progressIndicator = progressIndicator;
            _vdiLibraryProvider = vdiLibraryProvider;
        }

        /// <summary>
        /// The manufacturer id is taken from the folder layout of the path.
        /// </summary>
        public IEnumerable<string> ValidateDatensatz(string vdiFilename)
        {
            var vdiLibrary = CreateVdi3805Library(vdiFilename);
            var herstellerId = TryGetHerstellerId(vdiFilename);
            return ValidateDatensatz(vdiLibrary, herstellerId, vdiFilename);
        }

        /// <summary>
        /// Takes the name of the folder two levels above the file. Example: root/acme/sub/file.vdi
        /// gives root/acme/sub, then root/acme, and finally acme.
        /// </summary>
        public string TryGetHerstellerId(string vdiFilename)
        {
            return Path.GetFileName(Path.GetDirectoryName(Path.GetDirectoryName(vdiFilename)));
        }

        public IEnumerable<string> ValidateDatensatz(string vdiFilename, string herstellerId)
        {
            return ValidateDatensatz(CreateVdi3805Library(vdiFilename), herstellerId, vdiFilename);
        }

        private IEnumerable<string> ValidateDatensatz(Vdi3805Library vdiLibrary, string herstellerId, string vdiFilename)
        {
            // The progress display is disposed when the method ends, also when an exception
            // escapes.
            using (_progressIndicator.Show(string.Format(Resources.VdiValidationService_Validiere_Datensatz, vdiFilename)))
            {
                var messages = new List<string>();

                // Single throws unless there is exactly one preamble record; its sheet number is
                // passed to adapter creation.
                var vorlaufdatensatz = vdiLibrary.Records.OfType<Vorlaufdatensatz>().Single();

                // Grouping by Datanorm number means that several article records with the same
                // number lead to one adapter call with all their product element data.
                var produkte = vdiLibrary
                    .GetFlattenRecords()
                    .OfType<Artikelnummern>()
                    .Where(_vdiLibraryProvider.IsValidArtikel)
                    .Select(a => new {Produktelemenddaten = a.ParentRecord.Produktelementdaten, DatanormNummer = a.DatanormNummer})
                    .GroupBy(a => a.DatanormNummer);
                foreach (var produkt in produkte)
                {
                    var datanormLink = new DatanormLink(herstellerId, produkt.Key);
                    var adapters = _vdiLibraryProvider.TryCreateAdapters(vorlaufdatensatz.BlattNummer, datanormLink, produkt.Select(a => a.Produktelemenddaten), messages);
                    foreach (var adapterInstance in adapters)
                    {
                        // The adapter's type name starts every property path in the messages.
                        ValidateProperties(adapterInstance.GetType().Name ?? "", datanormLink, adapterInstance, messages, DatanormLinksWithPropertiesToIgnore);
                    }
                }

                return messages;
            }
        }

        private Vdi3805Library CreateVdi3805Library(string vdiFilename)
        {
            var vdiLibrary = new Vdi3805Library();
            // Attached before loading, so record errors raised during Load are printed.
            vdiLibrary.LoadingError += VdiLibrary_LoadingError;
            try
            {
                // Files ending in .vcr, in any letter case, are read as encrypted; all other files
                // are read as plain.
                if (string.Equals(Path.GetExtension(vdiFilename), ".vcr", StringComparison.OrdinalIgnoreCase))
                {
                    vdiLibrary.LoadCryptedFile(vdiFilename);
                }
                else
                {
                    vdiLibrary.Load(vdiFilename);
                }
            }
            catch (Vdi3805Exception e)
            {
                // The exception is printed and swallowed, and the library is returned anyway. A
                // file without exactly one preamble record then makes the later Single throw.
                Console.WriteLine(e);
            }

            return vdiLibrary;
        }

        private void VdiLibrary_LoadingError(object sender, Vdi3805RecordEventArgs e)
        {
            Console.WriteLine(e.Message);
        }

        public static void ValidateProperties(string praeErrorString, DatanormLink datanormLink, IProdukt vdiAdapterInstance, List<string> messages, IDictionary<string, string[]> datanormLinksWithPropertiesToIgnore)
        {
            string[] propertiesToIgnore;
            // If the link's string form is not a key, propertiesToIgnore stays null, which the
            // helper treats as no exclusions. The same list also applies to nested objects.
            datanormLinksWithPropertiesToIgnore.TryGetValue(datanormLink.ToString(), out propertiesToIgnore);

            ValidatePropertiesHelper(praeErrorString, datanormLink, vdiAdapterInstance, messages, propertiesToIgnore);
        }

        private static void ValidatePropertiesHelper(string praeErrorString, DatanormLink datanormLink, object instance, List<string> messages, string[] propertiesToIgnore)
        {
            // Each public property is checked on its own; a failure adds one message and the loop
            // goes on to the next property.
            foreach (var propertyInfo in instance.GetType().GetProperties())
            {
                // Indexer properties kann man nicht auswerten, da Sie nur anhand des Indexers verwendet werden können
                if (propertyInfo.GetIndexParameters().Length != 0)
                {
                    continue;
                }

                if (propertiesToIgnore?.Contains(propertyInfo.Name) == true)
                {
                    continue;
                }

                // Example: prefix Adapter and property Anschlüsse give Adapter.Anschlüsse, which
                // then prefixes the properties of each item inside it.
                var errorString = praeErrorString + "." + propertyInfo.Name;
                try
                {
                    // Reflection wraps exceptions thrown inside a getter, which is why the catch
                    // below reports the inner message.
                    var value = propertyInfo.GetValue(instance);

                    if (propertyInfo.GetCustomAttribute<RequiredAttribute>() != null && value == null)
                    {
                        throw new Exception("Property is required but its value is null.");
                    }

                    // Reports values outside the declared members, such as a number cast to the
                    // enum without a matching member.
                    if (propertyInfo.PropertyType.IsEnum && !Enum.IsDefined(propertyInfo.PropertyType, value))
                    {
                        throw new Exception("Property has undefined value.");
                    }

                    // Einzelne Objekte verfolgen
                    if (value is IGeometrieAnschlussDaten)
                    {
                        ValidatePropertiesHelper(errorString, datanormLink, value, messages, propertiesToIgnore);
                    }

                    var enumerableValue = value as IEnumerable;
                    // Every non-null item of any enumerable value, including lists of connections,
                    // is checked recursively under the same path.
                    if (enumerableValue != null)
                    {
                        foreach (var item in enumerableValue)
                        {
                            if (item == null)
                            {
                                continue;
                            }

                            ValidatePropertiesHelper(errorString, datanormLink, item, messages, propertiesToIgnore);
                        }
                    }
                }
                catch (Exception e)
                {
                    // The message combines the property path, the link and the exception text.
                    var message = e.InnerException != null ? e.InnerException.Message : e.Message;
                    messages.Add($"{errorString}, Artikel: '{datanormLink}': Fehler beim Zugriff auf die Eigenschaft '{propertyInfo.Name}'. Exception: {message}");
                }
            }
        }
    }
}
