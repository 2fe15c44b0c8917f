/*
 * Abstract base that exposes a VDI 3805 sheet 02 valve record (ArmaturenGrunddaten) as an
 * IHeizungsArmatur, reading nominal width, pressures, temperature, mass and type names straight
 * from that record. Derived adapters supply KvsWert and BerechneDruckverlust, and
 * GetMaximalerVolumenstrom builds on them: it takes a characteristic-curve flow if a subclass
 * provides one, otherwise it hands the pressure-loss calculation to HydraulicCalculator at a fixed
 * limit. Installation situations come from the TGA number matched against the variant subrecords
 * and are cached after first use. The four connections are created lazily and gathered in order by
 * GetGeometrieAnschlussDaten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Material.Articles;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions;
using Talrovel.VDI3805.Blatt02;
using Talrovel.VDI3805.Blatt02.Records;
using Talrovel.VDI3805.Services;
using Talrovel.VDI3805.Records;
using JetBrains.Annotations;
using EinbauSituation = Talrovel.Material.TechnicalData.HeizungsArmaturen.EinbauSituation;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    /// <summary>
    ///     Adapter für HeizungsArmaturen (Vdi3805 Blatt 02)
    /// </summary>
    public abstract class HeizungsArmaturAdapterBase : ProduktAdapter<ArmaturenGrunddaten>, IHeizungsArmatur
    {
        /// <summary>
        /// Adapters for connection indices 0 to 3, each filled on first access by the matching
        /// Anschluss property.
        /// </summary>
        private IGeometrieAnschlussDaten _anschluss1;
        private IGeometrieAnschlussDaten _anschluss2;
        private IGeometrieAnschlussDaten _anschluss3;
        private IGeometrieAnschlussDaten _anschluss4;
        /// <summary>
        /// Cache behind EinbauSituationen; it stays null until the first read.
        /// </summary>
        private HeizungsArmaturen.EinbauSituation[] _einbausituaionen;

        [CanBeNull]
        public abstract KvWert? KvsWert { get; }
        public abstract DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null);
        protected HeizungsArmaturAdapterBase([NotNull] DatanormLink datanormLink, [NotNull] ArmaturenGrunddaten bauteildaten) : base(datanormLink, bauteildaten)
        {
        }

        public override bool IsMatchingBauteilDaten(ArmaturenGrunddaten armaturenGrunddaten)
        {
            // Adds no condition of its own, so the result equals the base check; subclasses can
            // override to narrow matching further.
            if (!base.IsMatchingBauteilDaten(armaturenGrunddaten)) return false;
            return true;
        }

        /// <summary>
        /// The ?. chain makes the designation empty when Bauteildaten is not a sheet 01
        /// Bauteildaten, so nominal width 15 then yields only ", DN 15".
        /// </summary>
        public override string Produktname => $"{(Bauteildaten as Talrovel.VDI3805.Blatt01.Bauteildaten)?.ParentRecord.Produktbezeichnung}, DN {Bauteildaten?.Nennweite}";

        public override string Beschreibung => Produktname;

        public override ProductCategory ProductCategory => ProductCategory.HeatingValueAssemblies;

        public int Nennweite => Bauteildaten.Nennweite.Value;

        public DruckVerlust? MaximalerDifferenzDruck
        {
            get
            {
                // MaxP is read as hPa; a missing value yields null rather than zero.
                if (!Bauteildaten.MaxP.HasValue) return null;
                return DruckVerlust.FromHPa(Bauteildaten.MaxP.Value);
            }
        }

        public DruckVerlust? MaximalerDifferenzDruckGeräuschgrenze => null;

        /// <summary>
        /// Prefers a characteristic-curve maximum and only uses the pressure-loss route when that
        /// returns null.
        /// </summary>
        public virtual Volumenstrom GetMaximalerVolumenstrom(double? regelDifferenz = null)
        {
            var kennlinienVolumenstrom = GetMaximalenKennlinienVolumenstrom(regelDifferenz);
            if (!kennlinienVolumenstrom.HasValue) return GetMaximalerVolumenstromAusMaximalenDruckverlust(regelDifferenz);

            return kennlinienVolumenstrom.GetValueOrDefault();
        }

        /// <summary>
        /// Returns null unless overridden, which sends GetMaximalerVolumenstrom to
        /// GetMaximalerVolumenstromAusMaximalenDruckverlust.
        /// </summary>
        [CanBeNull]
        protected virtual Volumenstrom? GetMaximalenKennlinienVolumenstrom(double? regelDifferenz = null)
        {
            return null;
        }

        protected virtual Volumenstrom GetMaximalerVolumenstromAusMaximalenDruckverlust(double? regelDifferenz = null)
        {
            // Fixed 500 hPa limit, passed with this adapter's own BerechneDruckverlust as the loss
            // function, so the flow result depends on each subclass's loss calculation and on
            // regelDifferenz.
            var maximaleGeräuschgrenze = DruckVerlust.FromHPa(500);
            return HydraulicCalculator.BerechneVolumenstrom(maximaleGeräuschgrenze, (volumenstrom => BerechneDruckverlust(volumenstrom, regelDifferenz)));
        }

        [NotNull]
        public EinbauSituation[] EinbauSituationen => _einbausituaionen ?? (_einbausituaionen = CreateEinbausituationen());

        [NotNull, ItemNotNull]
        private EinbauSituation[] CreateEinbausituationen()
        {
            // Nummer must hold at least 24 characters, otherwise Substring throws
            // ArgumentOutOfRangeException.
            var tgaAttributes = TgaNumberCalculationService.GetTgaNummer<Talrovel.VDI3805.Blatt01.TgaNummer>(Bauteildaten, DatanormLink.ArtikelId);
            var tgaPart300 = tgaAttributes.Nummer.Substring(18, 3);
            var tgaPart350 = tgaAttributes.Nummer.Substring(21, 3);
            // Type "300" variants are kept when their Index matches the three characters starting
            // at offset 18.
            var categories = Bauteildaten.ParentRecord.SubRecords.OfType<Talrovel.VDI3805.Blatt01.Produktvariante>().Where(v => v.Satzart == "300")
                .Where(gaa => IsTgaMatching(gaa.Index.Value, tgaPart300));

            // Within each kept variant, type "350" subrecords matching the three characters
            // starting at offset 21 supply their Index as an EinbauSituation; several matching
            // "300" variants can contribute the same value twice.
            var restrictions = categories.SelectMany(gaa => gaa.SubRecords.OfType<Talrovel.VDI3805.Blatt01.Produktvariante>().Where(v => v.Satzart == "350")
                .Where(ebs => IsTgaMatching(ebs.Index.Value, tgaPart350))).Select(ebs=> (EinbauSituation) ebs.Index.Value).ToArray();
            return restrictions;
        }

        public string ArmaturenArt
        {
            get
            {
                // The valve kind is taken from the grandparent record's Index, not from
                // Bauteildaten itself; the result is null when the enum value has no
                // EnumDescriptionAttribute.
                var hvalveType = (ArmaturenArt)(Bauteildaten.ParentRecord.ParentRecord.Index.Value);
                return hvalveType.TryGetAttribute<VDI3805.Tools.EnumDescriptionAttribute>()?.GetName(null);
            }
        }

        /// <summary>
        /// Accepts any heating or cooling medium; subclasses may add restrictions such as
        /// installation position.
        /// </summary>
        public virtual bool IsMediumAllowed(Talrovel.Common.Domaintypes.Hydraulik.Medium medium)
        {
            return medium.IstHeizungsMedium() || medium.IstKälteMedium();
        }

        public string ArmaturenTyp => Bauteildaten.ArmaturentypEnum.TryGetAttribute<VDI3805.Tools.EnumDescriptionAttribute>()?.GetName(null);

        /// <summary>
        /// A null result is not cached, so the connection lookup repeats on every access when there
        /// is no data for that index.
        /// </summary>
        public IGeometrieAnschlussDaten Anschluss1 => _anschluss1 ?? (_anschluss1 = TryCreateArmaturenGeometrieAnschlussDatenAdapter(0));
        public IGeometrieAnschlussDaten Anschluss2 => _anschluss2 ?? (_anschluss2 = TryCreateArmaturenGeometrieAnschlussDatenAdapter(1));
        public IGeometrieAnschlussDaten Anschluss3 => _anschluss3 ?? (_anschluss3 = TryCreateArmaturenGeometrieAnschlussDatenAdapter(2));
        public IGeometrieAnschlussDaten Anschluss4 => _anschluss4 ?? (_anschluss4 = TryCreateArmaturenGeometrieAnschlussDatenAdapter(3));
        [CanBeNull]
        private ArmaturenGeometrieAnschlussDatenAdapter TryCreateArmaturenGeometrieAnschlussDatenAdapter(int anschlussIndex)
        {
            var anschluss = TryGetAnschlussDaten(anschlussIndex);
            if (anschluss == null) return null;
            return new ArmaturenGeometrieAnschlussDatenAdapter(anschluss);
        }


        /// <summary>
        /// Keeps the order 1 to 4 and skips missing connections, so a valve with data only for
        /// indices 0 and 2 returns two entries.
        /// </summary>
        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            var anschlüsse = new List<IGeometrieAnschlussDaten>();
            if (Anschluss1 != null)
            {
                anschlüsse.Add(Anschluss1);
            }
            if (Anschluss2 != null)
            {
                anschlüsse.Add(Anschluss2);
            }
            if (Anschluss3 != null)
            {
                anschlüsse.Add(Anschluss3);
            }
            if (Anschluss4 != null)
            {
                anschlüsse.Add(Anschluss4);
            }
            return anschlüsse;
        }

        [Obsolete("Muss entfernt und in Artikelservice verschoben werden")]
        public string GehäuseBauform => TgaNummer.ProduktVarianteA?.Bezeichnung;

        [Obsolete("Muss entfernt und in Artikelservice verschoben werden")]
        public string GehäuseWerkstoff => TgaNummer.ProduktVarianteC?.Bezeichnung;

        public Masse? Masse
        {
            get
            {
                if (!Bauteildaten.MasseNetto.HasValue) return null;

                return new Masse(Bauteildaten.MasseNetto.Value);
            }
        }

        /// <summary>
        /// Direct cast of the raw Armaturentyp number, the same value the factory uses to pick the
        /// adapter class.
        /// </summary>
        public HeatingValveAssemblyType HeatingValveAssemblyType => (HeatingValveAssemblyType)Bauteildaten.Armaturentyp.Value;

        /// <summary>
        /// The limit comes from BetriebsTemperatur in °C alone; the medium argument does not change
        /// the result.
        /// </summary>
        public Common.Domaintypes.Thermodynamik.Temperatur? TryGetMaximaleBetriebsTemperatur(Talrovel.Common.Domaintypes.Hydraulik.Medium medium)
        {
            if (!Bauteildaten.BetriebsTemperatur.HasValue) return null;
            return Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(Bauteildaten.BetriebsTemperatur.Value);

        }

        public Common.Domaintypes.Thermodynamik.Druck? TryGetMaximalerBetriebsDruck(Talrovel.Common.Domaintypes.Hydraulik.Medium medium)
        {
            if (!Bauteildaten.BetriebsDruck.HasValue) return null;
            return Common.Domaintypes.Thermodynamik.Druck.FromBar(Bauteildaten.BetriebsDruck.Value);
        }
    }
}
