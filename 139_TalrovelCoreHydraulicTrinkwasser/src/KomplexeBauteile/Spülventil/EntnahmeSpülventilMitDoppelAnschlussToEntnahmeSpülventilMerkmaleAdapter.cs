/*
 * Presents one valve of the double-connection fitting as ordinary EntnahmeSpülventilMerkmale. The
 * ZapfStelle comes from a selector chosen per valve. Every consumer-level property reads and
 * writes the parent EntnahmeSpülventilMitDoppelAnschlussMerkmale, so a change made through one
 * valve's adapter is seen through the other. Example: setting VerbraucherVariante through the
 * second valve's adapter changes the parent, and the first valve's adapter then returns that same
 * value.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil
{
    [Serializable]
    public class EntnahmeSpülventilMitDoppelAnschlussToEntnahmeSpülventilMerkmaleAdapter : EntnahmeSpülventilMerkmale
    {
        /// <summary>
        /// Set once in the constructor; all overridden properties below forward to this object.
        /// </summary>
        private readonly VerbraucherMerkmale _verbraucherMerkmale;

        /// <summary>
        /// Also wires both children of the parent to the shared valve-feature selector, so building
        /// either valve's adapter affects both children. EntnahmeSpülventilMerkmale1 and 2 must be
        /// non-null here, otherwise a NullReferenceException is thrown; the parent's constructor
        /// creates both.
        /// </summary>
        public EntnahmeSpülventilMitDoppelAnschlussToEntnahmeSpülventilMerkmaleAdapter(EntnahmeSpülventilMitDoppelAnschlussMerkmale merkmale, Func<ZapfStellenMerkmale> zapfstellenMerkmaleFunc, Func<SpülventilMerkmale> spülventilMerkmaleSelectorFunc)
        {
            merkmale.EntnahmeSpülventilMerkmale1.SetSpülventilMerkmaleFunc(spülventilMerkmaleSelectorFunc);
            merkmale.EntnahmeSpülventilMerkmale2.SetSpülventilMerkmaleFunc(spülventilMerkmaleSelectorFunc);
            _verbraucherMerkmale = merkmale;
            // Only this valve's draw-off point is specific to the adapter; it is fetched through
            // the selector on demand.
            SetZapfStellenMerkmaleFunc(zapfstellenMerkmaleFunc);
        }

        /// <summary>
        /// Verbrauchervariante
        /// </summary>
        public override VerbraucherVariante VerbraucherVariante
        {
            // Forwarded, not stored: the adapter keeps no value of its own for any overridden
            // property.
            get { return _verbraucherMerkmale.VerbraucherVariante; }
            set { _verbraucherMerkmale.VerbraucherVariante = value; }
        }

        /// <summary>
        /// <see cref="VerbraucherMerkmale.IstSpülrelevant" />
        /// </summary>
        public override bool IstSpülrelevant
        {
            // Shared with the parent, so the true set by the composite's constructor holds for
            // both valves.
            get => _verbraucherMerkmale.IstSpülrelevant;
            set => _verbraucherMerkmale.IstSpülrelevant = value;
        }

        public override StandardAnbindeArt StandardAnbindeArt
        {
            get => _verbraucherMerkmale.StandardAnbindeArt;
            set => _verbraucherMerkmale.StandardAnbindeArt = value;
        }

        /// <summary>
        /// <see cref="VerbraucherMerkmale.Is30SekundenRegel" />
        /// </summary>
        public override bool Is30SekundenRegel
        {
            get => _verbraucherMerkmale.Is30SekundenRegel;
            set => _verbraucherMerkmale.Is30SekundenRegel = value;
        }

        /// <summary>
        /// <see cref="VerbraucherMerkmale.DurchflussBerechnungsTyp" />
        /// </summary>
        public override DurchflussBerechnungsTyp? DurchflussBerechnungsTyp
        {
            // Both the nullable DurchflussBerechnungsTyp and its default are forwarded, so the
            // composite's volume-flow default applies to both valves.
            get => _verbraucherMerkmale.DurchflussBerechnungsTyp;
            set => _verbraucherMerkmale.DurchflussBerechnungsTyp = value;
        }

        /// <summary>
        /// <see cref="VerbraucherMerkmale.DurchflussBerechnungsTypDefault" />
        /// </summary>
        public override DurchflussBerechnungsTyp DurchflussBerechnungsTypDefault
        {
            get => _verbraucherMerkmale.DurchflussBerechnungsTypDefault;
            set => _verbraucherMerkmale.DurchflussBerechnungsTypDefault = value;
        }

        /// <summary>
        /// <see cref="VerbraucherMerkmale.NutzungsartId" />
        /// </summary>
        public override string NutzungsartId
        {
            // Usage and unit IDs, equipment pattern and pre-wall system likewise exist only on the
            // parent.
            get => _verbraucherMerkmale.NutzungsartId;
            set => _verbraucherMerkmale.NutzungsartId = value;
        }

        /// <summary>
        /// <see cref="VerbraucherMerkmale.NutzungseinheitId" />
        /// </summary>
        public override string NutzungseinheitId
        {
            get => _verbraucherMerkmale.NutzungseinheitId;
            set => _verbraucherMerkmale.NutzungseinheitId = value;
        }

        /// <summary>
        /// <see cref="VerbraucherMerkmale.AusstattungsMusterId" />
        /// </summary>
        public override AusstattungsMusterId AusstattungsMusterId
        {
            get => _verbraucherMerkmale.AusstattungsMusterId;
            set => _verbraucherMerkmale.AusstattungsMusterId = value;
        }

        /// <summary>
        /// <see cref="VerbraucherMerkmale.VorwandSystemId" />
        /// </summary>
        public override string VorwandSystemId
        {
            get => _verbraucherMerkmale.VorwandSystemId;
            set => _verbraucherMerkmale.VorwandSystemId = value;
        }
    }
}
