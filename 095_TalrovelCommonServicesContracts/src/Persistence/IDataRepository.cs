using System;

namespace Talrovel.Common.Services.Contracts.Persistence
{
    /// <summary>
    /// Befehle für den DataRepository,
    /// </summary>
    public interface IDataRepository
    {
        /// <summary>
        /// Speichert das Objekt im DataRepository
        /// </summary>
        /// <param name="objectToSave">Das Objekt was gespeichert werden soll.</param>
        /// <param name="id">Die Id die fürs speichern verwendet werden soll</param>
        /// <param name="typesToSerialize">Explizite Typen die serialisiert werden sollen, obwohl diese nicht im Obj vorkommen.</param>
        void SaveObject(object objectToSave, string id=null, Type[] typesToSerialize = null);

        /// <summary>
        /// Lädt das Object aus Messagepackformat.
        /// Siehe ConfigurationListDB
        /// </summary>
        /// <typeparam name="T">Mögliche Type</typeparam>
        /// <param name="id"></param>
        /// <param name="typesToSerialize">Explizite Typen die serialisiert werden sollen, obwohl diese nicht im Obj vorkommen.</param>
        /// <returns>Das Ergebnisobjekt</returns>
        T LoadObject<T>(string id = null, Type[] typesToSerialize = null) where T : class, new();
    }
}
