/*
 * Lists seven countries as an enumeration, each tagged with a Description attribute that holds its
 * readable name, such as "Vereinigtes Königreich".
 */
using System.ComponentModel;

namespace Talrovel.Common.ProjectData.Model
{
    /// <summary>
    /// Members take implicit values 0 to 6 in declaration order, so reordering or inserting members
    /// changes their numeric values.
    /// </summary>
    public enum Länder
    {
        [Description("Deutschland")]
        Deutschland,

        [Description("Schweiz")]
        Schweiz,

        [Description("Österreich")]
        Österreich,

        [Description("Vereinigtes Königreich")]
        VereinigtesKönigreich,

        [Description("Frankreich")]
        Frankreich,

        [Description("Italien")]
        Italien,

        [Description("Niederlande")]
        Niederlande
    }
}
