/*
 * Base for components with a single connection, which is created in the constructor and points
 * back to the component. Ordering along a section and the inlet choice both rest on that one
 * connection and its adapters.
 */
namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    [Serializable]
    public abstract class BauteilMitEinemAnschluss : Einbauteil
    {
        protected BauteilMitEinemAnschluss()
        {
            this.Anschlüsse = new AnschlussCollection(
                new Anschluss
                {
                    Name = "Anschluss",
                    Einbauteil = this
                });
        }

        public override IEnumerable<Einbauteil> GetTeilstreckenEinbauteile(Fließrichtung teilstreckenFließrichtung)
        {
            var result = new List<Einbauteil>();
            // With the flag set, the component comes before the adapters of its connection;
            // otherwise the adapters come first. The list is then reversed when the section runs
            // from end to start.
            if (this.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten)
            {
                result.Add(this);
                result.AddRange(this.Anschluss1.Adapters);
            }
            else
            {
                result.AddRange(this.Anschluss1.Adapters);
                result.Add(this);
            }

            if (teilstreckenFließrichtung == Fließrichtung.VonEndeNachStart)
            {
                result.Reverse();
            }

            return result;
        }

        public override bool IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten { get; set; }

        /// <summary>
        /// With one connection it is the inlet in either flow direction.
        /// </summary>
        public override Anschluss GetEingangsAnschluss(Fließrichtung teilstreckenFließrichtung)
        {
            return this.Anschluss1;
        }
    }
}
