/*
 * Holds the flags that the text and line rules' IsEnabled properties read, plus a text style name.
 * The class has no constructor, so every flag starts false and each rule that reads one stays off
 * until a preset enables it.
 */
namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung
{
    public class TexteLinienOptimierungsOptionen : ZeichnungsOptimierungsRegelOptionen
    {
        public bool IsAusgezogenZuContinuousRegelEnabled { get; set; }
        public bool IsDoppelteLinienEntfernenRegelEnabled { get; set; }
        public bool IsAlleLinienStärkenAufVonLayerRegelEnabled { get; set; }
        public bool IsPolyLinienBreitenRegelEnabled { get; set; }
        public bool IsNullLinienRegelEnabled { get; set; }
        public bool IsTexteImFordergrundRegelEnabled { get; set; }
        public bool IsTextStileUmstellenRegelEnabled { get; set; }
        public string TextStilName { get; set; }
    }
}
