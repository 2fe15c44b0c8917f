/*
 * Event data that starts empty and can be filled by SetValidationData with a Raumbuch and the
 * Raumanforderung array to check against it.
 */
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Core.Calculation.Contracts.EventArgs
{
    using Raumbuch = Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch;

    public partial class RaumbuchValidationEventArgs : System.EventArgs
    {
        public Raumbuch Raumbuch { get; private set; }
        public Raumanforderung[] Raumanforderungen { get; private set; }

        /// <summary>
        /// True only when both were set to non-null values; an empty array still counts as data.
        /// </summary>
        public bool HasData => Raumbuch != null && Raumanforderungen != null;
        public void SetValidationData(Raumbuch raumbuch, Raumanforderung[] raumanforderungen)
        {
            Raumbuch = raumbuch;
            Raumanforderungen = raumanforderungen;
        }
    }
}
