/*
 * Four predicates tell whether a part is a branch segment of a multi-boiler T-piece, and which
 * role it has: flow or return, inlet or outlet. Each one requires a VerzweigungsSegment whose main
 * component is a HeizungsTstück with MehrkesselTstückDaten. It then checks the IstVorlaufTstück
 * flag and looks for the segment in the Eingänge or Ausgänge list.
 */
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions
{
    public static class EinbauteilExtensions
    {
        public static bool IstMehrkesselVorlaufEingangsTstückSegment(this Einbauteil einbauteil)
        {
            // With no MehrkesselTstückDaten the null-conditional comparison is false, so ordinary
            // T-pieces return false before any list lookup.
            if( einbauteil is VerzweigungsSegment verzweigungsSegment &&
                einbauteil.HauptBauteil is HeizungsTstück tstück &&
                tstück.MehrkesselTstückDaten?.IstVorlaufTstück == true &&
                tstück.MehrkesselTstückDaten.Eingänge.Contains(verzweigungsSegment))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same checks as the inlet variant, but the segment must appear among the Ausgänge of a
        /// flow T-piece.
        /// </summary>
        public static bool IstMehrkesselVorlaufAusgangsTstückSegment(this Einbauteil einbauteil)
        {
            if (einbauteil is VerzweigungsSegment verzweigungsSegment &&
                einbauteil.HauptBauteil is HeizungsTstück tstück &&
                tstück.MehrkesselTstückDaten?.IstVorlaufTstück == true &&
                tstück.MehrkesselTstückDaten.Ausgänge.Contains(verzweigungsSegment))
            {
                return true;
            }

            return false;
        }

        public static bool IstMehrkesselRücklaufAusgangsTstückSegment(this Einbauteil einbauteil)
        {
            // The comparison with false, instead of a negation, keeps a null MehrkesselTstückDaten
            // from counting as a return T-piece.
            if (einbauteil is VerzweigungsSegment verzweigungsSegment &&
                einbauteil.HauptBauteil is HeizungsTstück tstück &&
                tstück.MehrkesselTstückDaten?.IstVorlaufTstück == false &&
                tstück.MehrkesselTstückDaten.Ausgänge.Contains(verzweigungsSegment))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A segment listed in the Eingänge of a T-piece whose IstVorlaufTstück is false counts as
        /// a return inlet.
        /// </summary>
        public static bool IstMehrkesselRücklaufEingangsTstückSegment(this Einbauteil einbauteil)
        {
            if (einbauteil is VerzweigungsSegment verzweigungsSegment &&
                einbauteil.HauptBauteil is HeizungsTstück tstück &&
                tstück.MehrkesselTstückDaten?.IstVorlaufTstück == false &&
                tstück.MehrkesselTstückDaten.Eingänge.Contains(verzweigungsSegment))
            {
                return true;
            }

            return false;
        }
    }
}
