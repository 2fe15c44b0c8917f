/*
 * Abstract base for single-connection parts whose protected constructor gives every derived part
 * plain BauteilMerkmale and one ventilation connection.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    ///     Bauteile, bei denen Fliessen auf unter Systemdruck beginnt.
    /// </summary>
    [Serializable]
    public abstract class LüftungsStartBauteil : BauteilMitEinemAnschluss
    {
        protected LüftungsStartBauteil()
        {
            this.Merkmale = new BauteilMerkmale();

            // The collection holds exactly one LüftungsAnschluss of type Abwasser, matching the
            // single-connection base class.
            this.Anschlüsse = new AnschlussCollection(new Anschluss[] { new LüftungsAnschluss(Anschlusstyp.Abwasser) });
        }
    }
}
