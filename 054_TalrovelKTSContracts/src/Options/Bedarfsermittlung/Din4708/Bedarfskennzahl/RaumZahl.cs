/*
 * Room counts from one to seven in half steps, with each member's Description attribute holding
 * the count as text.
 */
using System.ComponentModel;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708.Bedarfskennzahl
{
    public enum RaumZahl
    {
        /// <summary>
        /// The integer value is a step index, not the room count: count = 1 + value × 0.5, so
        /// DreiEinhalbZimmer = 5 gives 3.5. Descriptions always use a period as the decimal
        /// separator, whatever the culture.
        /// </summary>
        [Description("1.0")]
        EinZimmer = 0,

        [Description("1.5")]
        EinEinhalbZimmer = 1,

        [Description("2.0")]
        ZweiZimmer = 2,

        [Description("2.5")]
        ZweiEinhalbZimmer = 3,

        [Description("3.0")]
        DreiZimmer = 4,

        [Description("3.5")]
        DreiEinhalbZimmer = 5,

        [Description("4.0")]
        VierZimmer = 6,

        [Description("4.5")]
        VierEinhalbZimmer = 7,

        [Description("5.0")]
        FuenfZimmer = 8,

        [Description("5.5")]
        FuenfEinhalbZimmer = 9,

        [Description("6.0")]
        SechsZimmer = 10,

        [Description("6.5")]
        SechsEinhalbZimmer = 11,

        [Description("7.0")]
        SiebenZimmer = 12
    }
}
