/*
 * Chooses and builds the adapter for one catalogue pipe fitting by reading the resistance codes on
 * its connection records. TryCreateAdapter derives the fitting's dimension data from its TGA
 * number, collects one code per connection and looks each code up in a static table of constructor
 * delegates. All connections must resolve to the same delegate, which is then called with the
 * original link, element data and extension data. Some constructors reread the dimension data to
 * refine their choice: Typ decides between cleaning opening and plain adapter, and the branch
 * mapping decides between cross and T piece. Codes mapped to null make the result null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Services;
using Talrovel.VDIErweiterungen.Model.Blatt29;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29
{
    public class FormstückAdapterFactory
    {
        /// <summary>
        /// Maps every resistance code this factory knows to the constructor for it. A null value
        /// marks a known but unsupported kind, which TryCreateAdapter turns into a null result. A
        /// code missing from the table makes the indexer in TryGetAdapterConstructor throw
        /// KeyNotFoundException. Several codes share one static method, so their delegates compare
        /// equal, and the Distinct call in TryGetAdapterConstructor relies on that.
        /// </summary>
        internal static readonly Dictionary<EinzelwiderstandsKurzzeichen, Func<DatanormLink, Produktelemetdaten, Blatt29ErweiterungsDaten, ProduktAdapter<Produktelemetdaten>>> AdapterConstructors = new Dictionary<EinzelwiderstandsKurzzeichen, Func<DatanormLink, Produktelemetdaten, Blatt29ErweiterungsDaten, ProduktAdapter<Produktelemetdaten>>>
        {
            { EinzelwiderstandsKurzzeichen.EW1, CreateFormstückMit2AnschlüssenAdapter },
            { EinzelwiderstandsKurzzeichen.EW2, CreateFormstückMit2AnschlüssenAdapter },
            { EinzelwiderstandsKurzzeichen.EW3, CreateAdapterAdapter },
            { EinzelwiderstandsKurzzeichen.EW4, CreateAdapterAdapter },
            { EinzelwiderstandsKurzzeichen.VZ01, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ02, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ03, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ04, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ05, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ06, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ07, CreateFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ08, CreateFormstückMit2AnschlüssenAdapter },
            { EinzelwiderstandsKurzzeichen.VZ09, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ10, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ11, CreateFormstückMit2AnschlüssenAdapter },
            { EinzelwiderstandsKurzzeichen.VZ12, CreateFormstückMit2AnschlüssenAdapter },
            { EinzelwiderstandsKurzzeichen.VZ13, CreateFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ14, CreateFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.VZ15, null },
            { EinzelwiderstandsKurzzeichen.TkA03, null },
            { EinzelwiderstandsKurzzeichen.TKT04, null },
            { EinzelwiderstandsKurzzeichen.AKB01, CreateInlinerFußstückAdapter },
            { EinzelwiderstandsKurzzeichen.AKB02, CreateInlinerKopfstückAdapter },
            { EinzelwiderstandsKurzzeichen.AKB03, null },
            { EinzelwiderstandsKurzzeichen.AST01, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.AST02, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.AST03, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.AST04, CreateVerzweigungsFormstückAdapter },
            { EinzelwiderstandsKurzzeichen.LÜV01, CreateBelüftungsVentilAdapter },
            { EinzelwiderstandsKurzzeichen.SKB01, CreateFormstückMit2AnschlüssenAdapter },
            { EinzelwiderstandsKurzzeichen.SKB02, CreateFormstückMit2AnschlüssenAdapter },
            { EinzelwiderstandsKurzzeichen.SKB03, CreateFormstückMit2AnschlüssenAdapter },
            { EinzelwiderstandsKurzzeichen.SST01, CreateFormstückMit2AnschlüssenAdapter },
            { EinzelwiderstandsKurzzeichen.TÖTH01, CreateTransportTaschenAdapter },
            { EinzelwiderstandsKurzzeichen.UNV01, CreateFormstückMit2AnschlüssenAdapter },
        };

        /// <summary>
        /// Used for the plain two-connection codes such as EW1, VZ08, the SKB and SST codes and
        /// UNV01; it passes all three inputs through unchanged.
        /// </summary>
        private static FormstückMit2AnschlüssenAdapter CreateFormstückMit2AnschlüssenAdapter(DatanormLink datanormLink,
            Produktelemetdaten bauteildaten, Blatt29ErweiterungsDaten erweiterungsDaten)
        {
            return new FormstückMit2AnschlüssenAdapter(datanormLink, bauteildaten, erweiterungsDaten);
        }

        /// <summary>
        /// Shared by EW3 and EW4, this reads the dimension data again so it can branch on its Typ.
        /// </summary>
        private static AdapterBase CreateAdapterAdapter(DatanormLink datanormLink, Produktelemetdaten bauteildaten, Blatt29ErweiterungsDaten erweiterungsDaten)
        {
            var aff = GetAbmessungsbezogeneFormstückdaten(datanormLink, bauteildaten);

            // Typ 19 gives a ReinigungsÖffnungAdapter and every other Typ an AdapterAdapter; the
            // cast gives the conditional expression the common base type.
            return aff.Typ == 19
                ? (AdapterBase)new ReinigungsÖffnungAdapter(datanormLink, bauteildaten, erweiterungsDaten) 
                : new AdapterAdapter(datanormLink, bauteildaten, erweiterungsDaten);
        }

        private static BelüftungsVentilAdapter CreateBelüftungsVentilAdapter(DatanormLink datanormLink, Produktelemetdaten bauteildaten, Blatt29ErweiterungsDaten erweiterungsDaten)
        {
            return new BelüftungsVentilAdapter(datanormLink, bauteildaten, erweiterungsDaten);
        }

        private static TransportTaschenAdapter CreateTransportTaschenAdapter(DatanormLink datanormLink, Produktelemetdaten bauteildaten, Blatt29ErweiterungsDaten erweiterungsDaten)
        {
            return new TransportTaschenAdapter(datanormLink, bauteildaten, erweiterungsDaten);
        }
        /// <summary>
        /// Used for VZ07, VZ13 and VZ14. The extension data is accepted only to match the delegate
        /// signature and is not passed on.
        /// </summary>
        private static FormstückAdapter CreateFormstückAdapter(DatanormLink datanormLink, Produktelemetdaten bauteildaten, Blatt29ErweiterungsDaten erweiterungsDaten)
        {
            return new FormstückAdapter(datanormLink, bauteildaten);
        }

        private static InlinerFußstückAdapter CreateInlinerFußstückAdapter(DatanormLink datanormLink,
            Produktelemetdaten bauteildaten, Blatt29ErweiterungsDaten erweiterungsDaten)
        {
            return new InlinerFußstückAdapter(datanormLink, bauteildaten, erweiterungsDaten);
        }

        private static InlinerKopfstückAdapter CreateInlinerKopfstückAdapter(DatanormLink datanormLink,
            Produktelemetdaten bauteildaten, Blatt29ErweiterungsDaten erweiterungsDaten)
        {
            return new InlinerKopfstückAdapter(datanormLink, bauteildaten, erweiterungsDaten);
        }

        /// <summary>
        /// Returns the single constructor that all connection records of a fitting agree on, or
        /// null when all their codes map to null.
        /// </summary>
        private static Func<DatanormLink, Produktelemetdaten, Blatt29ErweiterungsDaten, ProduktAdapter<Produktelemetdaten>> TryGetAdapterConstructor(AbmessungsbezogeneFormstückdaten abmessungsbezogeneFormstückdaten)
        {
            // Takes one code per connection record and skips sub-records of any other type.
            var verzweigungsBauteilEinzelwiderstandsKurzzeichen = abmessungsbezogeneFormstückdaten.SubRecords.OfType<AbmessungsbezogeneFormstückAnschlussdaten>()
                .Select(a => a.GetEinzelwiderstandsKurzzeichen());

            // Distinct collapses equal delegates, so a fitting whose connections carry VZ01 and
            // VZ05 yields one CreateVerzweigungsFormstückAdapter. Single throws
            // InvalidOperationException when there are no connection records or when the
            // connections map to different constructors, including a mix of null and non-null.
            var result = verzweigungsBauteilEinzelwiderstandsKurzzeichen
                .Select(kurzzeichen => AdapterConstructors[kurzzeichen]).Distinct().Single();
           
            return result;
        }

        /// <summary>
        /// Shared by the VZ and AST branch codes. The kind of branch is decided from all connection
        /// records together, not from the single code that selected this method.
        /// </summary>
        private static FormstückAdapter CreateVerzweigungsFormstückAdapter(DatanormLink datanormLink, Produktelemetdaten bauteildaten, Blatt29ErweiterungsDaten erweiterungsDaten)
        {
            var abmessungsbezogeneFormstückdaten = GetAbmessungsbezogeneFormstückdaten(datanormLink, bauteildaten);
            var verzweigungsBauteilEinzelwiderstandsKurzzeichen = abmessungsbezogeneFormstückdaten.SubRecords.OfType<AbmessungsbezogeneFormstückAnschlussdaten>();
            // The mapping receives the connection records themselves, not their codes, and
            // classifies the whole set.
            var verzweigungsBauteilTyp = VerzweigungsBauteilEinzelwiderstandsKurzzeichenMapping.GetVerzweigungsBauteilTyp(verzweigungsBauteilEinzelwiderstandsKurzzeichen);

            // A cross piece gets its own adapter, built without extension data; any other branch
            // type falls through to the T-piece adapter.
            if (verzweigungsBauteilTyp == VerzweigungsBauteilTyp.Kreuzstück)
            {
                return new KreuzFormStückAdapter(datanormLink, bauteildaten);
            }

            return new TformStückAdapter(datanormLink, bauteildaten, erweiterungsDaten);
        }

        /// <summary>
        /// Computes the fitting's TGA number from its element data and article id, then hands back
        /// its dimension-related data. Each caller repeats this computation rather than sharing one
        /// result.
        /// </summary>
        private static AbmessungsbezogeneFormstückdaten GetAbmessungsbezogeneFormstückdaten(DatanormLink datanormLink, Produktelemetdaten bauteildaten)
        {
            var tg = TgaNumberCalculationService.GetTgaNummer<Blatt29TgaNummer>(bauteildaten, datanormLink.ArtikelId);
            return tg.AbmessungsbezogeneFormstückdaten;
        }

        /// <summary>
        /// Entry point. Returns null for fittings whose codes are marked unsupported, and throws
        /// for unknown or conflicting codes, as described at TryGetAdapterConstructor.
        /// </summary>
        public static ProduktAdapter<Produktelemetdaten> TryCreateAdapter(DatanormLink datanormLink, Produktelemetdaten bauteildaten, Blatt29ErweiterungsDaten erweiterungsDaten)
        {
            var afd = GetAbmessungsbezogeneFormstückdaten(datanormLink, bauteildaten);


            var adapterConstructor = TryGetAdapterConstructor(afd);
            // The null-conditional call turns a null constructor into a null adapter instead of a
            // NullReferenceException.
            return adapterConstructor?.Invoke(datanormLink, bauteildaten, erweiterungsDaten);
        }
    }
}
