/*
 * Defines the two segment kinds a lifting station is built from: a pump segment that marks itself
 * as the pressure line and a plain two-connection segment that does not. Both keep a reference to
 * the owning station. Each builds its description from the station's display name, the medium of
 * its Anschluss1 and whether flow enters through the external connection.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage
{
    [Serializable]
    public class AbwasserHebeAnlagenPumpe : Pumpe, IIstBauteilMitAuslegungsAbhängigerBeschreibung,
        IAbwasserHebeAnlagenSegment
    {
        public bool IstDruckleitungsSegment => true;

        public AbwasserHebeAnlageBase ParentBauteil { get; }

        public AbwasserHebeAnlagenPumpe(AbwasserHebeAnlageBase parentBauteil, AnschlussCollection anschlüsse) :
            base(anschlüsse)
        {
            ParentBauteil = parentBauteil;
        }

        #region TeilstreckenAnhängig

        /// <summary>
        /// The suffix is "Eingang" when the entry connection for the given flow direction is
        /// external, otherwise "Ausgang". For example, on the default outlet with flow leaving the
        /// station, the entry is the internal connection and the text ends in
        /// "(Schmutzwasser-Ausgang)".
        /// </summary>
        public String GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            var eingangsanschluss = this.GetEingangsAnschluss(teilstreckenFließrichtung);
            var suffix = eingangsanschluss.IstExternerAnschluss ? "Eingang" : "Ausgang";
            return
                $"{((RohrnetzBauteil)ParentBauteil).DisplayName} ({Anschluss1.Medium}-{suffix})";
        }

        #endregion
    }

    [Serializable]
    public class AbwasserHebeAnlagenSegment : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung,
        IAbwasserHebeAnlagenSegment


    {
        public AbwasserHebeAnlageBase ParentBauteil { get; }

        public AbwasserHebeAnlagenSegment(AbwasserHebeAnlageBase parentBauteil,
            AnschlussCollection anschlüsse) : base()
        {
            // Connections are assigned after the base constructor runs, whereas the pump segment
            // passes them to its base.
            Anschlüsse = anschlüsse;
            ParentBauteil = parentBauteil;
        }

        /// <summary>
        /// Uses the same text rule as the pump segment.
        /// </summary>
        public String GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            var eingangsanschluss = this.GetEingangsAnschluss(teilstreckenFließrichtung);
            var suffix = eingangsanschluss.IstExternerAnschluss ? "Eingang" : "Ausgang";
            return
                $"{((RohrnetzBauteil)ParentBauteil).DisplayName} ({Anschluss1.Medium}-{suffix})";
        }

        public bool IstDruckleitungsSegment => false;
    }
}
