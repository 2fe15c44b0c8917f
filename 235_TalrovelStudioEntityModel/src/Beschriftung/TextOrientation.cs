/*
 * Label orientations. Waagrecht and Senkrecht carry 0 and 90, and Auto uses the sentinel -1; the
 * Description attributes supply display text.
 */
using System.ComponentModel;

namespace Talrovel.Studio.EntityModel.Beschriftung
{
    public enum TextOrientation
    {
        [Description("Auto")]
        Auto = -1,

        [Description("Waagrecht")]
        Waagrecht = 0,

        [Description("Senkrecht")]
        Senkrecht = 90,
    }
}
