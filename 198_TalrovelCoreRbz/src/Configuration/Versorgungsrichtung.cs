/*
 * Tags each Versorgungsrichtung value with every Versorgungsanbindung it fits: Links and Rechts
 * fit both, Thermisch only DeckeDirekt, Beidseitig and Auto only Schacht. Filtering by DeckeDirekt
 * therefore yields three values, and filtering by Schacht yields four.
 */
namespace Talrovel.Core.Rbz.Configuration
{
    public enum Versorgungsrichtung
    {
        [VersorgungsanbindungsTyp(Versorgungsanbindung.DeckeDirekt)]
        [VersorgungsanbindungsTyp(Versorgungsanbindung.Schacht)]
        Links,

        [VersorgungsanbindungsTyp(Versorgungsanbindung.DeckeDirekt)]
        [VersorgungsanbindungsTyp(Versorgungsanbindung.Schacht)]
        Rechts,

        [VersorgungsanbindungsTyp(Versorgungsanbindung.DeckeDirekt)]
        Thermisch,

        [VersorgungsanbindungsTyp(Versorgungsanbindung.Schacht)]
        Beidseitig,

        [VersorgungsanbindungsTyp(Versorgungsanbindung.Schacht)]
        Auto,
    }
}
