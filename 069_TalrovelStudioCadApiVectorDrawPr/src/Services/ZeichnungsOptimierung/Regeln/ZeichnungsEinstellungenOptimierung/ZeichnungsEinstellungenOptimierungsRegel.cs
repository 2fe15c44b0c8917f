/*
 * Defines the option set shared by the drawing-settings rules and the abstract base class those
 * rules derive from. The options constructor fills in defaults for pen color, layer, line type,
 * text style and decimal places, while every enable flag starts false. The base rule installs a
 * default options object in its own constructor, so Options is never null before a preset is
 * loaded. It also re-exposes Options with its concrete type.
 */
using Talrovel.Core.CadApi.CadFormat;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.ZeichnungsEinstellungenOptimierung
{
    // 086's older CadColor (Talrovel.Studio.CadApi) would hide 184's, which CadColors and the rules hand in.
    using CadColor = Talrovel.Core.CadApi.CadFormat.CadColor;

    public class ZeichnungsEinstellungenOptimierungsOptionen : ZeichnungsOptimierungsRegelOptionen
    {
        public ZeichnungsEinstellungenOptimierungsOptionen()
        {
            ActivePenColor = CadColors.Red;
            ActivelayerName = "0";
            ActiveLineTypeName = "MyLineType";
            ActiveTextStyleName = "MyTextStyle";
            AnzahlDezimalstellen = 4;
        }
        public bool IsAktuelleFarbeRegelEnabled { get; set; }
        public CadColor ActivePenColor { get; set; }
        public bool IsAktuellerLayerRegelEnabled { get; set; }
        public string ActivelayerName { get; set; }
        public bool IsAktuellerLinienTypRegelEnabled { get; set; }
        public string ActiveLineTypeName { get; set; }
        public bool IsAktuellerTextStilRegelEnabled { get; set; }
        public string ActiveTextStyleName { get; set; }
        public bool IsAnzahlDezimalstellenRegelEnabled { get; set; }
        public int AnzahlDezimalstellen { get; set; }
    }

    public abstract class ZeichnungsEinstellungenOptimierungsRegel : Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.ZeichnungsOptimierungsRegel
    {
        protected ZeichnungsEinstellungenOptimierungsRegel(string name, string description, string category, int priority) : base(name, description, category, priority)
        {
            Options = new ZeichnungsEinstellungenOptimierungsOptionen();
        }

        /// <summary>
        /// This typed property hides the base one. The cast holds because LoadOptions only swaps in
        /// a preset whose runtime type matches the current options.
        /// </summary>
        public new ZeichnungsEinstellungenOptimierungsOptionen Options
        {
            get => (ZeichnungsEinstellungenOptimierungsOptionen)base.Options;
            set => base.Options = value;
        }
    }
}
