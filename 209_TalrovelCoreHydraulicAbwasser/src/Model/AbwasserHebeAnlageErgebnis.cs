using System;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    /// <summary>
    /// The design result of one lifting plant and its pressure pipe, as the wastewater design
    /// result hands it to the report.
    /// </summary>
    [Serializable]
    public partial class AbwasserHebeAnlageErgebnis
    {
        public AbwasserHebeAnlageErgebnis(AbwasserHebeAnlageBase hebeAnlage)
        {
            HebeAnlage = hebeAnlage;
        }

        public AbwasserHebeAnlageBase HebeAnlage { get; }
    }
}
