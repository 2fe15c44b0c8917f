using AutoMapper;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen
{
    /// <summary>
    /// Wrapper-Klasse für <see cref="Dachfläche"/>.
    /// </summary>
    public class DachflächenSelection : EntwässerungsflächenSelection<Dachfläche>
    {
        /// <summary>
        /// Erzeugt eine neue Instanz von <see cref="DachflächenSelection"/>.
        /// </summary>
        public DachflächenSelection() : base() { }
    }
}
