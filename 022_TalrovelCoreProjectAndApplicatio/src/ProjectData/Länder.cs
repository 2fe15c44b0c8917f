/*
 * Lists seven countries as an enum with fixed values 0 to 6, each carrying a Description attribute
 * with its German display name.
 */
using System.ComponentModel;

namespace Talrovel.Core.ProjectAndApplicationData.ProjectData
{

    public enum Länder
    {
        [Description("Deutschland")]
        Deutschland = 0,

        [Description("Schweiz")]
        Schweiz = 1,

        [Description("Österreich")]
        Österreich = 2,

        [Description("Vereinigtes Königreich")]
        VereinigtesKönigreich = 3,

        [Description("Frankreich")]
        Frankreich = 4,

        [Description("Italien")]
        Italien = 5,

        [Description("Niederlande")]
        Niederlande = 6
    };
}
