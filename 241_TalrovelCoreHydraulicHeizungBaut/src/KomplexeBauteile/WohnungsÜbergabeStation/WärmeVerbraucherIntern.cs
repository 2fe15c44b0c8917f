/*
 * The heat exchanger inside the handover station. It always uses heating flow and return media. It
 * replaces the default flow part with a segment that computes pressure loss from the station's Kv
 * value, and it reports its content from the parent consumer.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation
{
    using System;
    using System.Windows.Media.Media3D;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Physics.Fluids;
    using Talrovel.Common.Physics.Hydraulics;

    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;



    [Serializable]
    public class WärmeVerbraucherIntern : ThermischerVerbraucher
    {
        #region Properties

        /// <summary>
        /// The owning consumer, set once in the constructor. BauteilInhalt reads it.
        /// </summary>
        public IThermischerVerbraucher Parent { get; }

        public override Medium VorlaufMedium => Talrovel.Common.Domaintypes.Hydraulik.Medium.HeizwasserVorlauf;

        public override Medium RücklaufMedium => Talrovel.Common.Domaintypes.Hydraulik.Medium.HeizwasserRücklauf;
        #endregion

        #region
        /// <summary>
        /// C-Tor
        /// </summary>
        
        public WärmeVerbraucherIntern(IThermischerVerbraucher parent, ThermischerVerbraucherMerkmale merkmale, string anschlussNamenPrefix) : base(merkmale, anschlussNamenPrefix)
        {
            Parent = parent;

        }

       


        /// <summary>
        /// Creates a WärmeVerbraucherInternVorlaufSegment with "Vorlauf" input and "VorlaufInt"
        /// output connections only when the caller supplies no flow part. The return part and the
        /// prefix pass through to the base unchanged.
        /// </summary>
        protected override void Init(BauteilMitZweiAnschlüssen vorlauf = null, BauteilMitZweiAnschlüssen rücklauf = null, string anschlussNamenPrefix = "")
        {
            vorlauf = vorlauf ?? new WärmeVerbraucherInternVorlaufSegment(
                    new AnschlussCollection(
                    new []{
                        ThermischerAnschluss.CreateAnschluss(VorlaufMedium,   Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Eingang, "Vorlauf"),
                        ThermischerAnschluss.CreateAnschluss(VorlaufMedium,   Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Ausgang, "VorlaufInt")
                        }
                        )
                    );
            base.Init(vorlauf, rücklauf, anschlussNamenPrefix);
        }
        #endregion

        #region Vorlauf-/Rücklauf-/Rohrbreite

        /// <summary>
        /// Uses the parent's content. For the handover station, that is its fixed content, or zero.
        /// </summary>
        public override Volumen BauteilInhalt => Parent.BauteilInhalt;

        #endregion

       
    }
}
