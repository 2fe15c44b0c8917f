/*
 * Lets a general VerbraucherMerkmale object be used where EinzelVerbraucherMerkmale are expected.
 * Every overridden user-value property reads and writes the wrapped object, so both views show the
 * same values for these properties. The tap-point characteristics come from the function passed to
 * the constructor.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    public class VerbraucherToEinzelVerbraucherMerkmaleAdapter : EinzelVerbraucherMerkmale
    {
        /// <summary>
        /// Holds the delegated values; the inherited backing fields for these properties stay
        /// unused in the adapter.
        /// </summary>
        private readonly VerbraucherMerkmale _verbraucherMerkmale;

        public VerbraucherToEinzelVerbraucherMerkmaleAdapter(VerbraucherMerkmale verbraucherMerkmale, Func<ZapfStellenMerkmale> zapfstellenMerkmaleFunc)
        {
            _verbraucherMerkmale = verbraucherMerkmale;
            SetZapfStellenMerkmaleFunc(zapfstellenMerkmaleFunc);
        }

        public override VerbraucherVariante VerbraucherVariante
        {
            // HatUwlaKlasse, as declared in VerbraucherMerkmale, reads this overridden property
            // and so follows the wrapped variant.
            get { return _verbraucherMerkmale.VerbraucherVariante; }
            set { _verbraucherMerkmale.VerbraucherVariante = value; }
        }

        public override bool IstSpülrelevant
        {
            get { return _verbraucherMerkmale.IstSpülrelevant; }
            // Writes land on the wrapped object, so the change notifications its IstSpülrelevant
            // or DurchflussBerechnungsTyp setters raise come from that object, not from the
            // adapter.
            set { _verbraucherMerkmale.IstSpülrelevant = value; }
        }

        public override StandardAnbindeArt StandardAnbindeArt
        {
            get { return _verbraucherMerkmale.StandardAnbindeArt; }
            set { _verbraucherMerkmale.StandardAnbindeArt = value; }
        }

        public override bool Is30SekundenRegel
        {
            get { return _verbraucherMerkmale.Is30SekundenRegel; }
            set { _verbraucherMerkmale.Is30SekundenRegel = value; }
        }

        public override DurchflussBerechnungsTyp? DurchflussBerechnungsTyp
        {
            // GetDurchflussBerechnungsTyp, as declared in VerbraucherMerkmale, combines this value
            // with the default below, and both are read from the wrapped object.
            get { return _verbraucherMerkmale.DurchflussBerechnungsTyp; }
            set { _verbraucherMerkmale.DurchflussBerechnungsTyp = value; }
        }

        public override DurchflussBerechnungsTyp DurchflussBerechnungsTypDefault
        {
            get { return _verbraucherMerkmale.DurchflussBerechnungsTypDefault; }
            set { _verbraucherMerkmale.DurchflussBerechnungsTypDefault = value; }
        }

        public override string NutzungsartId
        {
            get { return _verbraucherMerkmale.NutzungsartId; }
            set { _verbraucherMerkmale.NutzungsartId = value; }
        }

        public override string NutzungseinheitId
        {
            get { return _verbraucherMerkmale.NutzungseinheitId; }
            set { _verbraucherMerkmale.NutzungseinheitId = value; }
        }

        public override AusstattungsMusterId AusstattungsMusterId
        {
            get { return _verbraucherMerkmale.AusstattungsMusterId; }
            set { _verbraucherMerkmale.AusstattungsMusterId = value; }
        }

        public override string VorwandSystemId
        {
            // GetDynamicProperties, as declared in VerbraucherMerkmale, reads this value and
            // AusstattungsMusterId, so it reports the wrapped values.
            get { return _verbraucherMerkmale.VorwandSystemId; }
            set { _verbraucherMerkmale.VorwandSystemId = value; }
        }
    }
}
