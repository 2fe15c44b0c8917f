/*
 * Base segment of the one-pipe valve. Its description names the valve, the segment's medium and,
 * for plain heating-water segments, the segment's role. The cast to EinrohrVentil requires the
 * segment's parent to be such a valve.
 */
using System;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler
{
    [Serializable]
    public class EinrohrVentilSegment : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public EinrohrVentilSegment(AnschlussCollection anschlüsse) : base(anschlüsse)
        {
        }

        public EinrohrVentil EinrohrVentil => (EinrohrVentil) ParentBauteil;

        public virtual string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            var ventil = EinrohrVentil;
            var medium = Anschluss1.Medium;
            string mediumName = medium.GetDescription();
            string bezeichnung = string.Empty;

            // Only the inlet, outlet and bypass segments carry plain heating water, so such a
            // segment that is neither inlet nor outlet gets the bypass label; supply and return
            // segments get no role.
            if (medium == Common.Domaintypes.Hydraulik.Medium.HeizungsWasser)
            {
                bezeichnung += ", ";
                if (this == ventil.EinrohrEingangsSegment)
                    bezeichnung += Properties.Resources.EinrohrVentil_Eingang;
                else if (this == ventil.EinrohrAusgangsSegment)
                    bezeichnung += Properties.Resources.EinrohrVentil_Ausgang;
                else
                    bezeichnung += Properties.Resources.EinrohrVentil_Bypass;
            }
            return ventil.DisplayName + " (" + mediumName + bezeichnung + ")";
        }
    }
}
