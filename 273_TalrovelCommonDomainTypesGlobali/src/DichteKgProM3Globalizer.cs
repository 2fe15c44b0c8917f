/*
 * Formats and parses Dichte values through the Globalizer base, which looks up unit and format in
 * the settings under this class's name. Renaming the class therefore changes which entry is looked
 * up. An instance either stands alone or wraps a getter and an optional setter.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class DichteKgProM3Globalizer : Globalizer<Domaintypes.Thermodynamik.Dichte>
    {
        private static DichteKgProM3Globalizer _instance;

        /// <summary>
        /// Built on first access and reused afterwards; its MeasurementSystem stays null, so it
        /// follows the global setting.
        /// </summary>
        public static DichteKgProM3Globalizer Global => _instance ?? (_instance = new DichteKgProM3Globalizer());

        public DichteKgProM3Globalizer()
        {

        }

        public DichteKgProM3Globalizer(System.Func<Domaintypes.Thermodynamik.Dichte?> getValueFunc, System.Action<Domaintypes.Thermodynamik.Dichte?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public DichteKgProM3Globalizer(System.Func<Domaintypes.Thermodynamik.Dichte> getValueFunc, System.Action<Domaintypes.Thermodynamik.Dichte> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new DichteKgProM3Globalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
