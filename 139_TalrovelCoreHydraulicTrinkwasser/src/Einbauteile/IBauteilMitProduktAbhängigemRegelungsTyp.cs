using System.Collections.Generic;

using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Dieses Bauteilschnittstelle wird genutzt, um auf Komponenten zugreifen zu können, die
    /// abhängig von den verwendeten Produkten (z.B. enthaltene Bauteile einer Einbausituation)
    /// unterschiedliche Regelungs-Typen besitzen können, die dann zulässig sind.
    /// </summary>
    public interface IBauteilMitProduktAbhängigemRegelungsTyp: IBauteilMitRegelungsMerkmalen
    {
        /// <summary>
        /// Liefert die für dieses Bauteil derzeit zulässigen Regelungs-Typen.
        /// </summary>
        IEnumerable<string> TryGetErlaubteRegelungsTypen();
    }
}
