using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using System;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Collector that stands for all couplings of one pipe section; count and coefficient live in
    /// the section's features.
    /// </summary>
    [Serializable]
    public class MultiKupplungsBauteil : MultiZetaWertBauteil
    {
        /// <summary>
        /// The cast throws if features of another type are assigned.
        /// </summary>
        public MultiKupplungsBauteilMerkmale Merkmale
        {
            get =>(MultiKupplungsBauteilMerkmale) base.Merkmale;
            set => base.Merkmale = value;
        }

        /// <summary>
        /// Features are bound to the same section so count and coefficient are read from it live.
        /// </summary>
        public MultiKupplungsBauteil(Teilstrecke teilstrecke)
            : base(teilstrecke)
        {
            Merkmale = new MultiKupplungsBauteilMerkmale(teilstrecke);

            // ReSharper disable once VirtualMemberCallInConstructor
            ObjectId = "kup-";
        }

        /// <summary>
        /// Display type name of a single coupling, though the part counts several.
        /// </summary>
        public override string[] TypNamen
        {
            get
            {
                return new[]
                {
                    Resources.DisplayName_Kupplung
                };
            }
        }

        /// <summary>
        /// The getter always returns the fixed coupling name and ignores any set value.
        /// </summary>
        public override string DisplayName
        {
            // Der getter ist erforderlich. Sonst funktioniert keine Serialisierung von Rohrnetz.cs
            // Im Rohrnetz muss das Bauteil in der Liste der Bauteile enthalten sein. Allerdings wird das Bauteil von der
            // Serialisierung ignoriert. Das DisplayName vom Bauteil wird aber beim Deserialisieren ausgelesen, wodurch
            // dieser getter nötig ist, damit die Deserialisierung der Rohrnetz.cs funktioniert.
            get => Resources.DisplayName_Kupplung;
            // The stored value is kept in the base even though the getter does not return it.
            set => base.DisplayName = value;
        }
    }
}
