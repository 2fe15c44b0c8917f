/*
 * Sets up a hydraulic connection that names itself "LT", uses Medium.Tertiärluft and takes its
 * Anschlusstyp from the caller, or Gewinde when none is given.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Anschlüsse
{
    [Serializable]
    public class LüftungsAnschluss : HydraulikAnschluss
    {
        public LüftungsAnschluss(Anschlusstyp anschlusstyp = Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Gewinde)
        {
            Name = "LT";

            Anschlusstyp = anschlusstyp;

            Medium = Medium.Tertiärluft;
        }
    }
}
