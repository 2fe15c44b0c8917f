/*
 * Provides hand-built test doubles for connections, two-connection fittings and a product
 * catalogue. Anschluss stores only the diameter, joint type, form and function, and returns fixed
 * values for everything else. Formstück puts two such connections into an adapter under the
 * manufacturer "test". It derives the smaller and larger connection from their diameters and
 * answers every optional query with null or a default. Katalog holds the given products plus a 12
 * mm W90 elbow and finds them by article id alone.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDIErweiterungen.Model.Blatt29;

namespace Products.Tests
{
    /// <summary>Test data: a connection with the fields the searches read.</summary>
    internal class Anschluss : IGeometrieAnschlussDaten
    {
        /// <summary>
        /// The defaults are a press joint of standard form with function U, so most tests pass only
        /// the diameter.
        /// </summary>
        public Anschluss(double dn, string verbindungsArt = "Press", AnschlussFormKennung form = AnschlussFormKennung.Standard,
            AnschlussFunktion funktion = AnschlussFunktion.U)
        {
            MinimalerVerbindungsdurchmesserInMillimeter = dn;
            VerbindungsArt = verbindungsArt;
            AnschlussFormKennung = form;
            AnschlussFunktion = funktion;
        }

        /// <summary>
        /// Every instance has the same designation "A"; the tests tell connections apart by
        /// diameter, joint type and form.
        /// </summary>
        public string Anschlussbezeichnung => "A";
        public AnschlussFormKennung AnschlussFormKennung { get; }
        public string AnschlussFormKennungAsString => AnschlussFormKennung.ToString();
        public AnschlussFunktion AnschlussFunktion { get; }
        public string VerbindungsArt { get; }
        /// <summary>
        /// The diameter is a DN value with no maximum, so the minimum diameter is the only size the
        /// searches see.
        /// </summary>
        public VerbindungsDurchmesserAngabe VerbindungsDurchmesserAngabe => VerbindungsDurchmesserAngabe.DN;
        public double? MaximalerVerbindungsdurchmesserInMillimeter => null;
        public double MinimalerVerbindungsdurchmesserInMillimeter { get; }
        public Länge? Einschubtiefe => null;
        /// <summary>
        /// For a diameter of 15 this gives "DN15", with no space.
        /// </summary>
        public string DnString => "DN" + MinimalerVerbindungsdurchmesserInMillimeter;
        public bool IsArmaturenAnschluss => false;
        /// <summary>
        /// Reads as, for example, "Press-Standard-15" in assertion messages.
        /// </summary>
        public override string ToString() => $"{VerbindungsArt}-{AnschlussFormKennung}-{MinimalerVerbindungsdurchmesserInMillimeter}";
    }

    /// <summary>Test data: a two-connection fitting (adapter, elbow, ...) of a product catalogue.</summary>
    internal class Formstück : IAdapter
    {
        /// <summary>
        /// Force-locking defaults to true; the coupling test passes false to build a slide
        /// coupling.
        /// </summary>
        public Formstück(string artikelId, EinzelwiderstandsKurzzeichen kurzzeichen, IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2, bool kraftschlüssig = true)
        {
            // The manufacturer is always "test", and Produktname and Beschreibung both return the
            // article id.
            DatanormLink = new DatanormLink("test", artikelId);
            EinzelwiderstandsKurzzeichen = kurzzeichen;
            Anschluss1 = anschluss1;
            Anschluss2 = anschluss2;
            Kraftschlüssig = kraftschlüssig;
        }

        public string Produktname => DatanormLink.ArtikelId;
        public string Beschreibung => DatanormLink.ArtikelId;
        public DatanormLink DatanormLink { get; }
        public ProductCategory ProductCategory => default(ProductCategory);
        public IGeometrieAnschlussDaten Anschluss1 { get; }
        public IGeometrieAnschlussDaten Anschluss2 { get; }
        public IEnumerable<IGeometrieAnschlussDaten> Anschlüsse => new[] { Anschluss1, Anschluss2 };
        /// <summary>
        /// The comparison is strict, so on equal diameters KleinsterAnschluss is Anschluss2 and
        /// GrößsterAnschluss is Anschluss1. With 15 and 20, the smallest is the 15 mm connection
        /// either way round.
        /// </summary>
        public IGeometrieAnschlussDaten KleinsterAnschluss => Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter < Anschluss2.MinimalerVerbindungsdurchmesserInMillimeter ? Anschluss1 : Anschluss2;
        public IGeometrieAnschlussDaten GrößsterAnschluss => Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter < Anschluss2.MinimalerVerbindungsdurchmesserInMillimeter ? Anschluss2 : Anschluss1;
        public EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen { get; }
        public bool Kraftschlüssig { get; }
        public string EinzelwiderstandsKurzzeichenAsString => EinzelwiderstandsKurzzeichen.ToString();
        /// <summary>
        /// From here on every optional figure is absent: no fitting type, angle, zeta value,
        /// spacing, pressure or temperature limit.
        /// </summary>
        public FittingType? FittingType => null;
        public Winkel? Angle => null;
        public ZetaWert ZetaWert => default(ZetaWert);
        public ZetaWert? TryGetZetaWert() => null;
        public FormstückZusatz FormstückZusatz => FormstückZusatz.Keine;
        public Länge? TryGetAbstand(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2) => null;
        public Druck? TryGetMaximalerBetriebsDruck(Medium medium) => null;
        public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium) => null;
        public AnwendungsBereich? AnwendungsBereich => null;
        /// <summary>
        /// A new empty array is returned on each access.
        /// </summary>
        public EinsatzBereich29[] EinsatzBereiche => new EinsatzBereich29[0];
        public string Formteil => null;
        public string Rohrsystem => "Test";
    }

    /// <summary>Test data: the catalogue the technical data repository reads.</summary>
    internal class Katalog : ITechnischeDatenProvider
    {
        /// <summary>
        /// Fixed at construction, after the extra elbow has been appended.
        /// </summary>
        private readonly IProdukt[] _produkte;

        public Katalog(params IProdukt[] produkte)
        {
            // The repository wrapper looks this article up once when it starts loading.
            _produkte = produkte.Concat(new[] { new Formstück("CU-R-012", EinzelwiderstandsKurzzeichen.W90, new Anschluss(12), new Anschluss(12)) }).ToArray();
        }

        public IEnumerable<IProdukt> TryGetProdukte(DatanormLink datanormLink)
        {
            // Matches on ArtikelId only and ignores the manufacturer part of the link. The query
            // is deferred, and it returns every product with that id, so a product passed twice is
            // found twice.
            return _produkte.Where(p => p.DatanormLink.ArtikelId == datanormLink.ArtikelId);
        }

        /// <summary>
        /// Returns the internal array itself, including the appended elbow.
        /// </summary>
        public IEnumerable<IProdukt> GetAlleProdukte() => _produkte;
    }
}
