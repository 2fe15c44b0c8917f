/*
 * Collects the view identifiers shared by all trades as static ControlId values, each pairing a
 * fixed string key with a localized caption from Resources. Each property has only a getter with
 * an initializer, so every access returns the one instance built once during type initialization.
 */
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts.Properties;

namespace Talrovel.Core.Dpni.Contracts.Ui
{
    public static class DpniBaseControls
    {
        /// <summary>
        /// Each first argument is a literal equal to its property name in this class, so renaming a
        /// property leaves the key unchanged unless the literal is edited too.
        /// </summary>
        public static ControlId MessageView { get; } = new("MessageView",
            Resources.DpniBaseCtrls_Meldungen);
        public static ControlId ComponentProperties { get; } = new("ComponentProperties",
            Resources.DpniBaseCtrls_Bauteileigenschaften);
        public static ControlId SectionProperties { get; } = new("SectionProperties",
            Resources.DpniBaseCtrls_Teilstreckeneigenschaften);
        public static ControlId SectionTable { get; } = new("SectionTable",
            Resources.DpniBaseCtrls_Teilstrecken);
        public static ControlId SectionComponents { get; } = new("SectionComponents",
            Resources.DpniBaseCtrls_Teilstreckenbauteile);
        public static ControlId FlowpathTable { get; } = new("FlowpathTable",
            Resources.DpniBaseCtrls_Fließwege);
        public static ControlId FlowpathData { get; } = new("FlowpathData",
            Resources.DpniBaseCtrls_Fließwegdatenblatt);

        /// <summary>
        /// This caption resource uses the DpniBaseControls_ prefix instead of DpniBaseCtrls_, so a
        /// search for the shorter prefix misses it.
        /// </summary>
        public static ControlId ProductInformation { get; } = new("ProductInformation",
            Resources.DpniBaseControls_ProductInformation);

        public static ControlId CharacteristicLine { get; } = new("CharacteristicLine",
            Resources.DpniBaseCtrls_Kennlinie);

        public static ControlId Analyses { get; } = new("Analyses",
            Resources.DpniBaseCtrls_Analysen);

        public static ControlId NominalDiameterDistribution { get; } = new("NominalDiameterDistribution",
            Resources.DpniBaseCtrls_Nennweitenverteilung);

        public static ControlId EntityData { get; } = new("EntityData",
            Resources.DpniBaseCtrls_Teilstrecken_Bauteilmerkmale);
    }
}
