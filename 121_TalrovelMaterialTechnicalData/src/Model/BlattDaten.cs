/*
 * Provides the abstract root shared by every sheet model. It pairs the header data with a list of
 * system names that each sheet derives from its own system array.
 */
namespace Talrovel.Material.TechnicalData.Model
{
    using System.Collections.Generic;

    public abstract class BlattDaten : ISystemBezeichnungen
    {
        public VorlaufDaten VorlaufDaten { get; set; }

        /// <summary>
        /// Each subclass computes this from its own system array rather than storing it.
        /// </summary>
        public abstract IReadOnlyList<string> Bezeichnungen { get; }
    }
}
