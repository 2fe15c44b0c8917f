/*
 * A sewer T-fitting that keeps all behaviour of Tstück and only reports its branching type as
 * Abzweig.
 */
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile
{
    [Serializable]
    [BauteilRegistration]
    public class AbwasserTstück : Tstück
    {
        public override VerzweigungsBauteilTyp VerzweigungsBauteilTyp => VerzweigungsBauteilTyp.Abzweig;

        public AbwasserTstück()
        {
        }
    }
}
