/*
 * Contract for components that set their inlet and outlet geometry from a section.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Bauteile
{
   public interface IEinAusgangsAutomatik
    {        
        void SetzeGeometrieDatenFürEinUndAusgang(Teilstrecke teilstrecke);
    }
}
