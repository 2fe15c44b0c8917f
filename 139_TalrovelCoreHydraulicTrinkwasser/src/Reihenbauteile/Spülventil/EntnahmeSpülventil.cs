/*
 * Builds draw-off flush valve components from two inner parts: a flush valve and a single PW
 * consumer, joined by one internal node. Only the valve inlet is exposed as the component's
 * connection. Both inner parts read their settings through selector functions that point at the
 * outer EntnahmeSpülventilMerkmale. OnDeserialize installs these selectors again after loading.
 * Assigning a product takes the inlet geometry from it and clears the manually entered flow and
 * minimum pressure, so both values then come from the product until they are entered again. The
 * concrete variants differ in type names, and some also expose the consumer's Merkmale as
 * IVerbraucher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Hydraulic.Produkte;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil
{
    [ProduktErmittlungsVerhaltenAttribute(ErlaubeNennweitenVerkleinerung = true)]
    [ProduktWirdFürDimensionierungGebrauchtAttribute]
    [Serializable]
    public abstract class EntnahmeSpülventil : KomplexesBauteil, IBauteilMitRegelungsMerkmalen, IRohrnetzBauteil,
        IDeserializable, ISpülBauteil, IBauteilMitFixemProdukt
    {
        /// <summary>
        /// Merkmale must exist before the inner parts are built, because their selectors read
        /// Merkmale and Merkmale.SpülventilMerkmale.
        /// </summary>
        protected EntnahmeSpülventil(bool hatAbsperrbaresSpülventil)
        {
            Merkmale = new EntnahmeSpülventilMerkmale();
            // A true flag selects the shut-off valve variant. All three public constructors shown
            // pass false, and only the protected constructors of the B and C types can pass true.
            Spülventil = hatAbsperrbaresSpülventil
                ? new AbsperrbaresSpülventilMitUnterdrücktemZetawert(() => Merkmale.SpülventilMerkmale)
                : new SpülventilMitUnterdrücktemZetawert(() => Merkmale.SpülventilMerkmale);
            EinzelVerbraucherPw = new EntnahmeSpülventilVerbraucher(this, () => Merkmale);
            Einbauteile = new Einbauteil[]
            {
                Spülventil,
                EinzelVerbraucherPw
            };
            EinzelVerbraucherPw.Merkmale.DurchflussBerechnungsTypDefault = DurchflussBerechnungsTyp.FeststehendeNennweite;
            EinzelVerbraucherPw.Merkmale.IstSpülrelevant = true;

            // The only external connection is the valve inlet. Eingang reads index 0 of this
            // collection, so the renaming below must come after it is assigned.
            Anschlüsse = new AnschlussCollection(Spülventil.Anschluss1);
            // The internal node "esv" ties the valve outlet to the consumer inlet, so water
            // reaches the consumer only through the valve.
            InterneKnoten = new[] { NetworkNode.CreateInternalNode("esv", Spülventil.Anschluss2, EinzelVerbraucherPw.Anschluss1) };
            Eingang.Name = "pw_input";
            Eingang.Anschlusstyp = Anschlusstyp.Verbrauch;
        }

        public Anschluss Eingang => Anschlüsse[0];

        /// <summary>
        /// This installs the same selectors the constructor sets, so after loading both inner parts
        /// read from the deserialized Merkmale instance.
        /// </summary>
        public void OnDeserialize()
        {
            Spülventil.SetMerkmaleFunc(() => Merkmale.SpülventilMerkmale);
            EinzelVerbraucherPw.SetMerkmaleFunc(() => Merkmale);
        }

        protected override void OnPropertyChanged(string? propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Assigning SpülventilMerkmale to itself makes the setter detach and reattach its
            // change handler, so the handler is subscribed once on the new Merkmale object. That
            // setter throws if a selector function was set on this Merkmale instance.
            if (propertyName == nameof(Merkmale) && base.Merkmale is EntnahmeSpülventilMerkmale merkmale)
            {
                merkmale.SpülventilMerkmale = merkmale.SpülventilMerkmale;
                merkmale.SetzeZapfStellenMerkmale(merkmale.ZapfStelle);
            }
        }

        public SpülventilMitUnterdrücktemZetawert Spülventil { get; set; }

        public EinzelVerbraucherPw EinzelVerbraucherPw { get; set; }

        public new EntnahmeSpülventilMerkmale Merkmale
        {
            get => (EntnahmeSpülventilMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public RegelungsMerkmale GetRegelungsMerkmale() => Merkmale.SpülventilMerkmale;

        /// <summary>
        /// A query for the consumer inlet is answered with the position of the valve inlet's node,
        /// or null when that connection has no node. All other connections use the base lookup.
        /// </summary>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            return EinzelVerbraucherPw.Anschluss1 != anschluss
                ? base.GetAnschlussPosition(anschluss)
                : Spülventil.Anschluss1.Node?.Position;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException for a product that is not an
        /// IEntnahmeArmatur.
        /// </summary>
        public IEntnahmeArmatur? Produkt => (IEntnahmeArmatur?)base.Produkt;

        public override void SetProdukt(IProdukt? produkt)
        {
            base.SetProdukt(produkt);
            // With no product, the inlet geometry becomes null.
            Eingang.GeometrieDaten = Produkt?.Eingang;

            // Each value is cleared only if one was set. As a result, the TryGet methods below
            // fall back to the product values.
            if (EinzelVerbraucherPw.Merkmale.ZapfStelle.MindestFließDruck is not null)
            {
                EinzelVerbraucherPw.Merkmale.ZapfStelle.MindestFließDruck = null;
            }
            if (EinzelVerbraucherPw.Merkmale.ZapfStelle.Volumenstrom is not null)
            {
                EinzelVerbraucherPw.Merkmale.ZapfStelle.Volumenstrom = null;
            }
        }

        /// <summary>
        /// A flow entered on the draw-off point wins. For example, with none entered and a product
        /// assigned, the product's value for the medium is returned; with neither, the result is
        /// null.
        /// </summary>
        public Volumenstrom? TryGetVolumenstrom(Medium medium)
        {
            return EinzelVerbraucherPw.Merkmale.ZapfStelle.Volumenstrom ??
                Produkt?.GetVolumenstromAusProduktZuweisung(medium, VerbraucherVariante.Undefiniert, null, false, this);
        }

        public Common.Domaintypes.Thermodynamik.Druck? TryGetMindestFließDruck(Medium medium)
        {
            return EinzelVerbraucherPw.Merkmale.ZapfStelle.MindestFließDruck ??
                Produkt?.GetMindestFließDruckAusProduktZuweisung(medium, VerbraucherVariante.Undefiniert, null, false, this);
        }
    }

    [BauteilRegistration, ComponentKind(componentTrade.Hygiene, componentKind.Spülventil_Typ_B)]
    [ProduktWirdFürDimensionierungGebrauchtAttribute]
    [Serializable]
    public class EntnahmeSpülventilB : EntnahmeSpülventil
    {
        public override string[] TypNamen => new[]
        {
            Resources.BauteilTyp_Hygiene_Spülventil_Typ_B
        };

        public EntnahmeSpülventilB() : base(hatAbsperrbaresSpülventil: false)
        {
        }

        protected EntnahmeSpülventilB(bool hatAbsperrbaresSpülventil) : base(hatAbsperrbaresSpülventil)
        {
        }
    }

    [BauteilRegistration, ComponentKind(componentTrade.Hygiene, componentKind.Spülventil_Typ_C)]
    [ProduktWirdFürDimensionierungGebrauchtAttribute]
    [Serializable]
    public class EntnahmeSpülventilC : EntnahmeSpülventil, IVerbraucher
    {
        public override string[] TypNamen => new[]
        {
            Resources.BauteilTyp_Hygiene_Spülventil_Typ_C
        };

        /// <summary>
        /// The consumer's Merkmale are exposed as the IVerbraucher settings, so consumer-based code
        /// sees the same values the consumer part uses. The B type does not implement IVerbraucher.
        /// </summary>
        VerbraucherMerkmale IVerbraucher.Merkmale => EinzelVerbraucherPw.Merkmale;

        public EntnahmeSpülventilC() : base(hatAbsperrbaresSpülventil: false)
        {
        }

        protected EntnahmeSpülventilC(bool hatAbsperrbaresSpülventil) : base(hatAbsperrbaresSpülventil)
        {
        }
    }

    [Serializable]
    public class EntnahmeSpülventilMerkmale : EinzelVerbraucherMerkmale
    {
        /// <summary>
        /// This field is used only while no selector function is set.
        /// </summary>
        private SpülventilMerkmale _spülventilMerkmale;
        private Func<SpülventilMerkmale>? _spülventilMerkmaleFunc;

        /// <summary>
        /// The field is set here while no selector function exists yet, so the throwing branch of
        /// the setter is not reached. ResetAlteDmbWerte then starts the draw-off point with no flow
        /// and no minimum pressure.
        /// </summary>
        public EntnahmeSpülventilMerkmale()
        {
            SpülventilMerkmale = new SpülventilMerkmale();
            ResetAlteDmbWerte();
        }

        [UserValueProperty]
        public SpülventilMerkmale SpülventilMerkmale
        {
            // When a selector is set, it is the source of truth and the stored field is ignored.
            get => _spülventilMerkmaleFunc != null
                ? _spülventilMerkmaleFunc.Invoke()
                : _spülventilMerkmale;
            set
            {
                if (_spülventilMerkmaleFunc != null)
                {
                    throw new InvalidOperationException(
                        "Interner Fehler: Es ist eine Func für die Bauteilmerkmale angegeben. Merkmale dürfen nicht verändert werden.");
                }

                // The old object is unsubscribed before the swap, so repeated assignments,
                // including self-assignment, do not stack handlers.
                if (_spülventilMerkmale != null)
                {
                    _spülventilMerkmale.PropertyChanged -= OnMerkmalePropertyChanged;
                }

                _spülventilMerkmale = value;

                if (_spülventilMerkmale != null)
                {
                    _spülventilMerkmale.PropertyChanged += OnMerkmalePropertyChanged;
                }
            }
        }
        
        /// <summary>
        /// Once a selector is set, the setter above throws on every assignment.
        /// </summary>
        public void SetSpülventilMerkmaleFunc(Func<SpülventilMerkmale> callback)
        {
            _spülventilMerkmaleFunc = callback;
        }

        private void ResetAlteDmbWerte()
        {
            ZapfStelle.Volumenstrom = null;
            ZapfStelle.MindestFließDruck = null;
        }

        /// <summary>
        /// The base entries come first, then the valve's entries. The list keeps duplicate keys as
        /// they are.
        /// </summary>
        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            var dynamicProperties = new List<KeyValuePair<string, string>>();
            dynamicProperties.AddRange(base.GetDynamicProperties());
            dynamicProperties.AddRange(SpülventilMerkmale.GetDynamicProperties());
            return dynamicProperties;
        }
    }

    [Serializable]
    public class EntnahmeSpülventilVerbraucher : EinzelVerbraucherPw
    {
        private readonly EntnahmeSpülventil _entnahmeSpülventil;

        public EntnahmeSpülventilVerbraucher(EntnahmeSpülventil entnahmeSpülventil)
        {
            _entnahmeSpülventil = entnahmeSpülventil;
        }

        public EntnahmeSpülventilVerbraucher(
            EntnahmeSpülventil entnahmeSpülventil,
            Func<EinzelVerbraucherMerkmale> merkmaleSelectorFunc)
            : this(entnahmeSpülventil)
        {
            SetMerkmaleFunc(merkmaleSelectorFunc);
        }
        /// <summary>
        /// Every position query goes to the outer component. That component answers the consumer
        /// inlet itself and uses its base lookup for others, so the call does not come back here.
        /// </summary>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            return _entnahmeSpülventil.GetAnschlussPosition(anschluss);
        }
    }

    [BauteilRegistration, ComponentKind(componentTrade.Hygiene, componentKind.Hygienespülung)]
    [Serializable]
    public class Hygienespülung : EntnahmeSpülventil, IVerbraucher, IBauteilMitProduktAbhängigemRegelungsTyp
    {
        public override string[] TypNamen => new[]
        {
            Resources.BauteilTyp_Hygienespülung
        };

        VerbraucherMerkmale IVerbraucher.Merkmale => EinzelVerbraucherPw.Merkmale;

        public Hygienespülung() : base(hatAbsperrbaresSpülventil: false)
        {
        }

        /// <summary>
        /// The product's ids are returned only if a product exists and lists at least one. A
        /// missing product and an empty list both give null.
        /// </summary>
        public IEnumerable<string>? TryGetErlaubteRegelungsTypen()
        {
            return Produkt?.AvailableReglungsIds.Any() == true ? Produkt.AvailableReglungsIds : null;
        }

        public new IEntnahmeArmatur? Produkt => (IEntnahmeArmatur?)base.Produkt;
    }
}
