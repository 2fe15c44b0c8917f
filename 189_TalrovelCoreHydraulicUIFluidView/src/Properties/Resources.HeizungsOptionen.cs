/*
 * Adds text lookups to the generated Resources class. Each property asks the shared, lazily
 * created ResourceManager for a key spelled exactly like the property name, umlauts included, so
 * renaming a property needs the resource key renamed too. The properties pass Culture, which stays
 * null until it is set, and ResourceManager then uses the current UI culture. A key that is
 * missing from the resources yields null.
 */
namespace Talrovel.Core.Hydraulic.UI.Fluid.Properties
{
    /// <summary>
    /// The texts of the system temperature and component panels that the heating options editor (066) reads from here.
    /// </summary>
    public partial class Resources
    {
        /// <summary>
        /// Looked up again on every read, so a change of Culture takes effect at the next access.
        /// </summary>
        public static string BauteileOptionenEditorPanelVM_Bauteile => ResourceManager.GetString("BauteileOptionenEditorPanelVM_Bauteile", Culture);

        public static string SystemTemperaturenCtrl_Kälteerzeuger => ResourceManager.GetString("SystemTemperaturenCtrl_Kälteerzeuger", Culture);

        public static string SystemTemperaturenCtrl_Wärmeerzeuger => ResourceManager.GetString("SystemTemperaturenCtrl_Wärmeerzeuger", Culture);

        public static string SystemTemperaturenCtrl_VorlauftemperaturBenötigt => ResourceManager.GetString("SystemTemperaturenCtrl_VorlauftemperaturBenötigt", Culture);

        public static string SystemTemperaturenCtrl_RücklauftemperaturBenötigt => ResourceManager.GetString("SystemTemperaturenCtrl_RücklauftemperaturBenötigt", Culture);

        public static string SystemTemperaturenCtrl_VorlauftemperaturWEGrößer => ResourceManager.GetString("SystemTemperaturenCtrl_VorlauftemperaturWEGrößer", Culture);

        public static string SystemTemperaturenCtrl_VorlauftemperaturKEKleiner => ResourceManager.GetString("SystemTemperaturenCtrl_VorlauftemperaturKEKleiner", Culture);

        public static string SystemTemperaturenCtrl_RlNichtGrößerVL => ResourceManager.GetString("SystemTemperaturenCtrl_RlNichtGrößerVL", Culture);

        public static string SystemTemperaturenCtrl_RlNichtKleinerVL => ResourceManager.GetString("SystemTemperaturenCtrl_RlNichtKleinerVL", Culture);

        public static string FluidAuswahlVM_FluidBenötigt => ResourceManager.GetString("FluidAuswahlVM_FluidBenötigt", Culture);
    }
}
