using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Core.Calculation.Contracts.EventArgs
{
    public partial class RaumbuchValidationEventArgs : System.EventArgs
    {
        public bool HasData => Raumbuch != null && Raumanforderungen != null;
        public void SetValidationData(Raumbuch raumbuch, Raumanforderung[] raumanforderungen)
        {
            Raumbuch = raumbuch;
            Raumanforderungen = raumanforderungen;
        }
    }
}
