using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;


namespace Talrovel.Core.Hydraulic.Services
{
    /// <summary>
    /// Der BauteilFactory. Hier kann man versuchen ein Bauteil zu erzeugen.
    /// Das Gewerk stellt einen Namespace dar, wobei derzeit für die Hydrauliktechnik 
    /// ausschließlich der Namespace der verwendet werden kann.
    /// </summary>
    public interface IBauteilFactory
    {
        /// <summary>
        /// Erzeugt ein Bauteil. Falls die übergeben SymbolId ungültig ist,
        /// so wird eine Exception geworfen. Das Bauteil wird außerdem auf Korrektheit überprüft.
        /// </summary>
        RohrnetzBauteil CreateBauteil(string bauteilSymbolId, string bauteilDisplayName, string handle = null, int? anzahlAnschlüsseFürBauteileMitInitMethode = null, string gewerkId = null);

        /// <summary>
        /// Erzeugt ein Bauteil. Falls die SymbolId ungültig ist, so wird Versucht
        /// ein geeignetes Bauteil via Mapping zu erzeugen.
        /// Außerdem werden die Daten auf Korrektheit überprüft.
        /// </summary>
        /// <returns>null falls es nicht gefunden</returns>
        RohrnetzBauteil TryCreateBauteil(string bauteilSymbolId, string bauteilDisplayName, string handle = null, int? anzahlAnschlüsseFürBauteileMitInitMethode = null, string gewerkId = null);

        /// <summary>
        /// Erzeugt ein Bauteil. Falls die übergeben SymbolId ungültig ist,
        /// so wird eine Exception geworfen. Das Bauteil wird außerdem auf Korrektheit überprüft.
        /// </summary>
        RohrnetzBauteil CreateBauteilOfType(Type bauteilKlassenTyp, string bauteilSymbolId = null, string bauteilDisplayName = null, string handle = null, int? anzahlAnschlüsseFürBauteileMitInitMethode = null);

        /// <summary>
        /// Lists the registered component classes; without a trade id the default trade applies.
        /// </summary>
        IEnumerable<BauteilKlassenInfo> GetRegisteredBauteilKlassen(string gewerkId = null);


        /// <summary>
        /// Gibt die RegistrationKlasse zurück
        /// null wenn nicht gefunden
        /// </summary>
        Type TryGetRegistrationType(string bauteilSymbolId, string gewerkId);

        Type GetBauteilMerkmaleType(string symbolId, string gewerkId);
        /// <summary>
        /// Lookup by component kind instead of symbol id; returns null like the string overload.
        /// </summary>
        Type TryGetRegistrationType(componentKind componentKind, string gewerkId);
    }
}
