/*
 * Base for summary characteristics that expose a fitting count and a per-fitting zeta value. The
 * Teilstrecke they work through is excluded from both binary and XML serialization, so it must be
 * set again after loading.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System;
using System.Xml.Serialization;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    [Serializable]
    public abstract class MultiZetaWertBauteilMerkmale : Core.PipeNetwork.Model.Bauteile.BauteilMerkmale
    {
        [NonSerialized]
        private Teilstrecken.Teilstrecke _teilstrecke;

        public abstract int BauteilAnzahl { get; }

        [XmlIgnore]
        public Teilstrecken.Teilstrecke Teilstrecke
        {
            get => _teilstrecke;
            set => _teilstrecke = value;
        }

        public abstract ZetaWert ZetaWert { get; set; }

        protected MultiZetaWertBauteilMerkmale(Teilstrecken.Teilstrecke teilstrecke)
        {
            Teilstrecke = teilstrecke;
        }
    }
}
