/*
 * Two Versorgungsanbindung options with Description texts; DeckeDirekt is listed first and so is
 * the default.
 */
using System.ComponentModel;

namespace Talrovel.Core.Rbz.Configuration
{
    public enum Versorgungsanbindung
    {
        [Description("Decke direkt")]
        DeckeDirekt,
        [Description("Schacht")]
        Schacht
    }
}
