/*
 * Presents a grease separator product as IFettAbscheider by joining the base product element data
 * with an optional extension record matched by article number. Connections are looked up by
 * function, with E as inlet, A as outlet and U as ventilation. Each one is wrapped lazily and
 * cached in its field, and GetGeometrieAnschlussDaten hands them to the base class. Properties
 * taken from the extension return null when no extension matched, except GesamtInhalt.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.Abscheideranlagen;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt40.Records;
using Talrovel.VDIErweiterungen.Model.Blatt40;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Anschlüsse=Talrovel.Material.TechnicalData.Anschlüsse;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt40
{
    public class FettAbscheiderAdapter : ProduktAdapter<Produktelementdaten>, IFettAbscheider
    {
        private FettabscheiderErweiterung FettabscheiderErweiterung { get;}
        public FettAbscheiderAdapter(DatanormLink datanormLink, Produktelementdaten bauteildaten, Blatt40ErweiterungsDaten blatt40ErweiterungsDaten)
            :base(datanormLink,bauteildaten)
        {
            // The result is null when no extension data is passed or no article number matches.
            // SingleOrDefault throws if two extensions carry the same article number.
            FettabscheiderErweiterung = blatt40ErweiterungsDaten?.FettabscheiderErweiterungen
                ?.SingleOrDefault(fae => fae.ArtikelNummer == datanormLink.ArtikelId);
        }
         public override string Produktname => Bauteildaten.Produktname;

        /// <summary>
        /// There is no separate description, so the product name is reused.
        /// </summary>
        public override string Beschreibung => Bauteildaten.Produktname;

        public override ProductCategory ProductCategory => ProductCategory.Interceptors;

        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // Ventilation is optional, so the list holds three connections when it is present and
            // two when it is not.
            if (Lüftung != null)
                return new IGeometrieAnschlussDaten[] { Zulauf, Ablauf, Lüftung };

            return new IGeometrieAnschlussDaten[] { Zulauf, Ablauf };
        }

        private IGeometrieAnschlussDaten _zulauf;
        /// <summary>
        /// Built on first access and then reused. Unlike Lüftung, the lookup result is wrapped
        /// without a null check.
        /// </summary>
        public IGeometrieAnschlussDaten Zulauf => _zulauf
            ?? (_zulauf = new GeometrieAnschlussDatenAdapter(TryGetAnschlussDaten( AnschlussFunktion.E)));


        private IGeometrieAnschlussDaten _ablauf;
        public IGeometrieAnschlussDaten Ablauf => _ablauf
            ?? (_ablauf = new GeometrieAnschlussDatenAdapter(TryGetAnschlussDaten( AnschlussFunktion.A)));

        private IGeometrieAnschlussDaten _lüftung;
        /// <summary>
        /// The lookup runs twice when a U connection exists. When none exists, the cached field
        /// stays null, so every access repeats the lookup.
        /// </summary>
        public IGeometrieAnschlussDaten Lüftung => _lüftung
            ??  (_lüftung = TryGetAnschlussDaten(AnschlussFunktion.U) != null
            ? new GeometrieAnschlussDatenAdapter(TryGetAnschlussDaten(AnschlussFunktion.U))
            : (IGeometrieAnschlussDaten)null);

        /// <summary>
        /// The stored nominal size is taken as litres per second, so 4 gives 4 l/s.
        /// </summary>
        public Volumenstrom NenngrößeNs => Volumenstrom.FromLtrProSek(Bauteildaten.NenngrößeNs.Value);

        public string Aufstellung => FettabscheiderErweiterung?.Aufstellung;

        public string Material => FettabscheiderErweiterung?.Material;

        public Volumen? SchlammfangInhalt => FettabscheiderErweiterung?.SchlammfangInhalt;

        public Volumen? FettspeicherInhalt => FettabscheiderErweiterung?.FettspeicherInhalt;

        /// <summary>
        /// Falls back to Volumen.Zero instead of null when no extension matched, unlike the two
        /// partial volumes above.
        /// </summary>
        public Volumen GesamtInhalt => FettabscheiderErweiterung?.GesamtInhalt ?? Volumen.Zero;
    }
}
