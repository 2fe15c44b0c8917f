using System;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen
{
    /// <summary>
    /// Implemented by options that depend on the selected manufacturer.
    /// </summary>
    public interface IManufacturerSpecificOptions
    {
        /// <summary>
        /// Wird aufgerufen wenn die Klasse neu instanziert wird und die entsprechenden Hersteller-Settings kommen.
        /// </summary>
        /// <param name="oldOptions">Die Optionen die bisher geladen sind.</param>
        void OnSettingManufacturerOptions(Object oldOptions);
    }
}
