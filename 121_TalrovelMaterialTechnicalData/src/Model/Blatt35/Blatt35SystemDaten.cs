/*
 * Groups one system's backflow stop products under a name. It is marked Serializable.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt35
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Blatt35SystemDaten : SystemDaten
    {
        /// <summary>
        /// Null until assigned, because there is no initializer.
        /// </summary>
        public List<RückstauverschlussDaten> Rückstauverschlüsse { get; set; }
    }
}
