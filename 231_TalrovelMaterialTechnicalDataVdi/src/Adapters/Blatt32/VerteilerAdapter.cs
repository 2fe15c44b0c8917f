/*
 * Adapts a Blatt 32 distributor record to IVerteiler. Each connection record becomes a geometry
 * adapter. A side nozzle is inferred when there are more connections than outlets. If it exists,
 * it is connection index 0, and the outlet connection shifts to index 1. Outlet count, Kvs, length
 * and volume come from the Längen record of the article's TGA number, which is looked up once and
 * cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Verteiler;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt32;
using Talrovel.VDI3805.Blatt32.Records;
using Talrovel.VDI3805.Services;
using VerteilerAufbau = Talrovel.Material.TechnicalData.Verteiler.VerteilerAufbau;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt32
{
    public class VerteilerAdapter : ProduktAdapter<VerteilerGrunddaten>, IVerteiler
    {
        private Längen _längen;
        private IGeometrieAnschlussDaten _seitlicherStutzenAnschluss;
        private IGeometrieAnschlussDaten _abgangsAnschluss;

        public VerteilerAdapter(DatanormLink datanormLink, VerteilerGrunddaten bauteildaten) : base(datanormLink, bauteildaten)
        {
        }

        /// <summary>
        /// The cast throws if the parent record is not ProduktHauptgruppeI.
        /// </summary>
        public override string Produktname => ((ProduktHauptgruppeI) Bauteildaten.ParentRecord).Produktbezeichnung;

        public override string Beschreibung => Produktname;

        public override ProductCategory ProductCategory => ProductCategory.DistributorsCollectors;

        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            return GetAnschlüsse().Select(anschlussdaten => new ArmaturenGeometrieAnschlussDatenAdapter(anschlussdaten));
        }

        /// <summary>
        /// Maps between the two enums by member name. Enum.Parse throws if a name has no
        /// counterpart.
        /// </summary>
        public VerteilerAufbau VerteilerAufbau => (VerteilerAufbau) Enum.Parse(typeof(VerteilerAufbau), Bauteildaten.AufbauEnum.ToString());

        /// <summary>
        /// For example, a Kombination with 4 outlets per chamber has 8 outlets in total, so 9
        /// connections mean a side nozzle exists.
        /// </summary>
        public bool HatSeitlichenStutzen => GetAnschlüsse().Length > GesamtAnzahlAbgänge;

        /// <summary>
        /// A combination counts two chambers, and any other layout counts one.
        /// </summary>
        public int GesamtAnzahlAbgänge => VerteilerAufbau == VerteilerAufbau.Kombination ? (2 * AnzahlAbgängeJeKammer) : AnzahlAbgängeJeKammer;

        /// <summary>
        /// Without a side nozzle, null is stored, so the check is repeated on each access.
        /// </summary>
        public IGeometrieAnschlussDaten SeitlicherStutzenAnschluss => _seitlicherStutzenAnschluss ?? (_seitlicherStutzenAnschluss = HatSeitlichenStutzen ? new ArmaturenGeometrieAnschlussDatenAdapter(GetAnschlussDaten(0)) : null);

        /// <summary>
        /// Shifts past the side nozzle at index 0 when one exists.
        /// </summary>
        public IGeometrieAnschlussDaten AbgangsAnschluss => _abgangsAnschluss ?? (_abgangsAnschluss = new ArmaturenGeometrieAnschlussDatenAdapter(GetAnschlussDaten(HatSeitlichenStutzen ? 1 : 0)));

        public int AnzahlAbgängeJeKammer => Längen.AnzahlAbgänge;

        /// <summary>
        /// The Kvs value is read as cubic metres per hour.
        /// </summary>
        public KvWert KvWert => KvWert.FromM3ProH(Längen.KvsWert);

        /// <summary>
        /// Always uses the module length that includes side nozzles, whatever HatSeitlichenStutzen
        /// says.
        /// </summary>
        public Länge Länge => Länge.FromMilliMeter(Längen.BaulängeDesModulsMitSeitlichenStutzen);

        /// <summary>
        /// The medium is ignored, and the stored content is read in litres.
        /// </summary>
        public Volumen GetInhalt(Medium? medium = null)
        {
            return Volumen.FromLtr(Längen.Medieninhalt);
        }

        public Fläche Querschnitt
        {
            get
            {
                // Throws MissingDataException, naming the description and the field, when the
                // cross-section is absent.
                if (!Bauteildaten.MinimalerLichterQuerschnitt.HasValue)
                    throw new MissingDataException(Beschreibung, nameof(VerteilerGrunddaten.MinimalerLichterQuerschnitt));
                return Fläche.FromQuadratMillimeter(Bauteildaten.MinimalerLichterQuerschnitt.Value);
            }
        }

        internal Längen Längen => _längen ?? (_längen = GetLängen());

        private Längen GetLängen()
        {
            Blatt32TgaNummer tgaNummer = TgaNumberCalculationService.GetTgaNummer<Blatt32TgaNummer>(Bauteildaten, DatanormLink.ArtikelId);
            return tgaNummer.Längen;
        }

        public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium)
        {
            // The stored value is read as degrees Celsius, and the medium is ignored.
            return Bauteildaten.MaximalerBetriebstemperatur == null? (Temperatur?)null: Temperatur.FromGradC(Bauteildaten.MaximalerBetriebstemperatur.Value);
        }

        public Druck? TryGetMaximalerBetriebsDruck(Medium medium)
        {
            // Unlike the Blatt 29 fittings, the pressure here is read in bar.
            return Bauteildaten.MaximalerBetriebsdruck == null? (Druck?)null: Druck.FromBar(Bauteildaten.MaximalerBetriebsdruck.Value);
        }
    }
}
