/*
 * Adapts a VDI 3805 sheet 17 valve record (VentilGrunddaten) to the drinking-water valve
 * interfaces by turning its nullable raw fields into typed quantities such as Kv, pressure loss,
 * temperature and pressure. The constructor looks up an optional measured pressure-loss
 * characteristic by article number in the extension data. Pressure loss comes from that
 * characteristic, otherwise from the Kvs value, otherwise it is zero. The maximum flow rate and
 * the connection adapters are built on first access and kept in fields. The maximum-flow fallback
 * solves for the flow at which BerechneDruckverlust reaches a pressure limit, so overriding
 * BerechneDruckverlust also changes that result.
 */
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt17;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDI3805.Tools;
using Talrovel.VDIErweiterungen.Model.Blatt17;
using Talrovel.VDI3805.Records;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public abstract class ArmaturAdapterBase : ProduktAdapter<VentilGrunddaten>,
        ITrinkwasserArmatur, IArmatur, IProduktMitMaximalerBetriebsTemperatur, IProdukt, IProduktMitMaximalemBetriebsDruck,
        IArmaturMitNennweite, IBerechneDruckverlustAble
    {
        /// <summary>
        /// Built on first access of Anschluss1 and Anschluss2. _anschluss2 stays null when the
        /// record has no second connection, so that lookup runs again on every access.
        /// </summary>
        private IGeometrieAnschlussDaten _anschluss1;
        private IGeometrieAnschlussDaten _anschluss2;
        /// <summary>
        /// Filled by the first call of GetMaximalerVolumenstrom and returned by every later call,
        /// whatever regelDifferenz is passed.
        /// </summary>
        private Volumenstrom? _maximalerVolumenstrom;

        protected ArmaturAdapterBase(DatanormLink datanormLink, VentilGrunddaten bauteildaten, Blatt17ErweiterungsDaten blatt17ErweiterungsDaten)
         : base(datanormLink, bauteildaten)
        {
            // SingleOrDefault throws if more than one extension entry has the same article number.
            // Null extension data or a null list gives null through the ?. operators, and then the
            // valve has no characteristic.
            var druckverlustKennlinienErweiterung =
                blatt17ErweiterungsDaten?.DruckverlustKennlinienErweiterungen?.SingleOrDefault(e => e.ArtikelNummer == datanormLink.ArtikelId );

            DruckverlustKennlinie = druckverlustKennlinienErweiterung != null
                    ? CreateDruckverlustKennlinie(druckverlustKennlinienErweiterung) 
                    : null;
        }

        /// <summary>
        /// DatenReihe der Drucverlust Kennlinie des Produkts
        /// </summary>
        public DatenReihe<Volumenstrom, DruckVerlust> DruckverlustKennlinie { get; }

        /// <summary>
        /// Casts the parent record to ProduktHauptgruppeI, so any other parent type throws
        /// InvalidCastException. A null nominal size leaves the text after "DN " empty.
        /// </summary>
        public override string Produktname
            => $"{((ProduktHauptgruppeI)Bauteildaten.ParentRecord).Produktbezeichnung}, DN {Bauteildaten.NennweiteDn}";

        public override string Beschreibung
            => Produktname;

        public override ProductCategory ProductCategory
            => ProductCategory.DrinkingWaterSystemAssemblies;

        /// <summary>
        /// The record stores Kvs in m³/h. A missing value gives null, which makes
        /// BerechneDruckverlust fall back to zero loss.
        /// </summary>
        public virtual KvWert? KvsWert => Bauteildaten.Kvs != null ? KvWert.FromM3ProH(Bauteildaten.Kvs.Value) : (KvWert?)null;

        /// <summary>
        /// Both limits are stored in hPa in the record and converted here.
        /// GetMaximalerVolumenstromAusMaximalenDruckverlust tries this one before the noise limit
        /// below.
        /// </summary>
        public virtual DruckVerlust? MaximalerDifferenzDruck => Bauteildaten.MaximalerDifferenzdruckDeltaPmax != null ? DruckVerlust.FromHPa(Bauteildaten.MaximalerDifferenzdruckDeltaPmax.Value) : (DruckVerlust?)null;

        public virtual DruckVerlust? MaximalerDifferenzDruckGeräuschgrenze => Bauteildaten.DeltaPmax != null ? DruckVerlust.FromHPa(Bauteildaten.DeltaPmax.Value) : (DruckVerlust?)null;

        protected virtual Volumenstrom? GetMaximalenKennlinienVolumenstrom()
        {
            // XMax is the largest flow in the characteristic, or null without one. Subclasses can
            // override this to change the first choice in CalcMaximalerVolumenstrom.
            return DruckverlustKennlinie?.XMax;
        }

        /// siehe base
        public virtual Volumenstrom GetMaximalerVolumenstrom(double? regelDifferenz = null)
            => _maximalerVolumenstrom ?? (Volumenstrom)(_maximalerVolumenstrom = CalcMaximalerVolumenstrom());

        private Volumenstrom CalcMaximalerVolumenstrom()
        {
            // Order of precedence: the end of the characteristic, then the maximum flow stored in
            // the record, then a flow solved from a pressure limit.
            var kennlinienVolumenstram = GetMaximalenKennlinienVolumenstrom();
            if( kennlinienVolumenstram.HasValue )
                return kennlinienVolumenstram.Value;
            if (Bauteildaten.MaximalerVolumendurchfluss != null) 
                return Volumenstrom.FromM3ProH(Bauteildaten.MaximalerVolumendurchfluss.Value);
            return GetMaximalerVolumenstromAusMaximalenDruckverlust();
        }

        private Volumenstrom GetMaximalerVolumenstromAusMaximalenDruckverlust()
        {
            // Asks HydraulicCalculator for the flow at which this valve's own pressure loss equals
            // the limit. It uses ΔPmax first, then the noise limit, and 1 bar when neither is set.
            if (MaximalerDifferenzDruck != null)
                return HydraulicCalculator.BerechneVolumenstrom(MaximalerDifferenzDruck.Value, (volumenstrom) => BerechneDruckverlust(volumenstrom));
            else if (MaximalerDifferenzDruckGeräuschgrenze != null)
                return HydraulicCalculator.BerechneVolumenstrom(MaximalerDifferenzDruckGeräuschgrenze.Value, (volumenstrom) => BerechneDruckverlust(volumenstrom));
            else
                return HydraulicCalculator.BerechneVolumenstrom(DruckVerlust.FromBar(1.0), (volumenstrom) => BerechneDruckverlust(volumenstrom));
        }

        /// <summary>
        /// Value throws InvalidOperationException when the record has no nominal size.
        /// </summary>
        public virtual int Nennweite => Bauteildaten.NennweiteDn.Value;

        /// <summary>
        /// The grandparent record's index is read as an EinsatzBereich value, and the name from its
        /// EnumDescriptionAttribute is returned.
        /// </summary>
        public virtual string ArmaturenArt =>
            ((EinsatzBereich)((Vdi3805RecordIndexed)Bauteildaten.ParentRecord.ParentRecord).Index.Value).TryGetAttribute<EnumDescriptionAttribute>().GetName();

        public virtual string GehäuseBauform =>
            TgaNummer.ProduktVarianteA?.Bezeichnung;

        public virtual string GehäuseWerkstoff =>
                    TgaNummer.ProduktVarianteC?.Bezeichnung;

        /// <summary>
        /// Fixed list of accepted media. Every other Medium value returns false.
        /// </summary>
        public virtual bool IsMediumAllowed(Medium medium)
            => medium == Medium.Wasser || medium == Medium.Wasser20 || medium == Medium.Wasser60 ||
                medium == Medium.WasserSole15Glycol || medium == Medium.WasserSole15 ||
                medium == Medium.PressgasN2 || medium == Medium.PressgasCO2;

        /// siehe ITrinkwasserArmatur PwArmatur
        public string ArmaturenTyp
            => Bauteildaten.ArmaturentypEnum.TryGetAttribute<EnumDescriptionAttribute>().GetName();

        /// siehe ITrinkwasserArmatur PwArmatur
        public virtual DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            if (DruckverlustKennlinie != null)
            {
                // Above the last measured point, the characteristic is not used directly. A Kv
                // value is derived from the loss at XMax, and the loss at the requested flow is
                // computed from that Kv. At or below XMax, the characteristic's generating
                // function is evaluated.
                return auslegungsVolumenstrom > DruckverlustKennlinie.XMax
                    ? HydraulicCalculator.BerechneDruckverlust(
                        HydraulicCalculator.BerechneKvWert(DruckverlustKennlinie.ErzeugendeFunktion(DruckverlustKennlinie.XMax), DruckverlustKennlinie.XMax),
                        auslegungsVolumenstrom)
                    : DruckverlustKennlinie.ErzeugendeFunktion(auslegungsVolumenstrom);
            }
            else
            {
                // With neither a characteristic nor a Kvs value, the loss is zero for every flow.
                return KvsWert == null
                    ? DruckVerlust.Zero
                    : HydraulicCalculator.BerechneDruckverlust(KvsWert.Value, auslegungsVolumenstrom);
            }
        }

        /// <summary>
        /// siehe base
        /// </summary>
        public virtual IGeometrieAnschlussDaten Anschluss1 => _anschluss1 ?? (_anschluss1 = new ArmaturenGeometrieAnschlussDatenAdapter(GetAnschlussDaten(0)));

        /// siehe base
        public virtual IGeometrieAnschlussDaten Anschluss2 => _anschluss2 ?? (_anschluss2 = TryCreateArmaturenGeometrieAnschlussDatenAdapter(1));

        /// <summary>
        /// Returns null instead of throwing when the record has no connection at this index, so
        /// Anschluss2 may be null.
        /// </summary>
        private ArmaturenGeometrieAnschlussDatenAdapter TryCreateArmaturenGeometrieAnschlussDatenAdapter(int anschlussIndex)
        {
            var anschlussDaten = TryGetAnschlussDaten(anschlussIndex);

            if(anschlussDaten == null)
                return null;

            return new ArmaturenGeometrieAnschlussDatenAdapter(anschlussDaten);
        }

        /// <summary>
        /// Always yields two entries, and the second is null for a valve with a single connection.
        /// </summary>
        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
            => new[] { Anschluss1, Anschluss2 };

        /// siehe base
        public virtual Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium)
        {
            // The medium argument is ignored. The record value is read as °C.
            if (Bauteildaten.MaximaleBetriebstemperaturTb != null)
                return Temperatur.FromGradC(Bauteildaten.MaximaleBetriebstemperaturTb.Value);

            return null;
        }

        /// <summary>
        /// siehe ITrinkwasserArmatur PwArmatur
        /// </summary>
        public virtual Druck? TryGetMaximalerBetriebsDruck(Medium medium)
        {
            // The medium argument is ignored. The record value is read as bar.
            if (Bauteildaten.MaximalerBetriebsdruck != null)
                return Druck.FromBar(Bauteildaten.MaximalerBetriebsdruck.Value);

            return null;
        }

        /// <summary>
        /// Casts the raw valve type code to the enum. Value throws InvalidOperationException if the
        /// code is missing.
        /// </summary>
        public virtual PwValveAssemblyType PwValveAssemblyType => (PwValveAssemblyType)Bauteildaten.Armaturentyp.Value;

        /// <summary>
        /// A missing noise class stays null through the nullable cast.
        /// </summary>
        public virtual PwNoiseControlClass? PwNoiseControlClass
            => (PwNoiseControlClass?)Bauteildaten.Schallschutzklasse;

        /// <summary>
        /// A missing mass gives null instead of a zero Masse.
        /// </summary>
        public virtual Masse? Masse
            => Bauteildaten.Masse != null ? new Masse(Bauteildaten.Masse.Value) : (Masse?)null;

        /// <summary>
        /// The function returning the pressureloss for a given volume flow.
        /// </summary>
        public DatenReihe<Volumenstrom, DruckVerlust> CreateDruckverlustKennlinie(DruckverlustKennlinienErweiterung druckverlustKennlinienErweiterung)
        {
            // Each extension point becomes one (Volumenstrom, DifferenzDruck) pair, in the order
            // the extension lists them. This runs from the constructor, before any other member is
            // used.
            var kennlinie = new DatenReihe<Volumenstrom, DruckVerlust>(druckverlustKennlinienErweiterung.KennlinienPunkte.Select(kp => new WertePaar<Volumenstrom, DruckVerlust>(kp.Volumenstrom, kp.DifferenzDruck)));
            return kennlinie;
        }
    }
}
