/*
 * Defines the choice values for labelling: whether a part is labelled, where the label sits, and
 * how the text is oriented. Description attributes hold the German display texts.
 * TextOrientation.Auto is -1, apart from the fixed values 0 and 90.
 */
using System.ComponentModel;

namespace Talrovel.Core.EntityModel.Beschriftung
{
    public enum Beschriften
    {
        Auto,
        Immer,
        Niemals
    }

    public enum BeschriftungsPosition
    {
        [Description("Automatisch")]
        Auto,
        [Description("Links")]
        Links,
        [Description("Rechts")]
        Rechts,
        [Description("Oberhalb")]
        Oberhalb,
        [Description("Unterhalb")]
        Unterhalb,
        [Description("Auf der Leitung")]
        AufDerLeitung,
    }

    public enum TextOrientation
    {
        [Description("Auto")]
        Auto = -1,
        [Description("Waagrecht")]
        Waagrecht = 0,
        [Description("Senkrecht")]
        Senkrecht = 90
    }
}
