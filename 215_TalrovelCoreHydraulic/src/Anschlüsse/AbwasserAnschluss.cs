/*
 * Wastewater connection: the parameterless constructor names it "SW", resets the connection type
 * to its default and leaves the medium unspecified, and the typed constructor runs that first
 * before setting the given type.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Anschlüsse
{
    [System.Serializable]
    public class AbwasserAnschluss : Anschluss
    {
       public AbwasserAnschluss(Anschlusstyp anschlusstyp):this()
       {
           Anschlusstyp = anschlusstyp;
       }

        public AbwasserAnschluss()
        { 
            Name = "SW";           
            Anschlusstyp = default(Anschlusstyp);
            Medium = Medium.Unspecified;
        }
    }
}
