using System.Collections.Generic;
using JetBrains.Annotations;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.Repositories
{
    /// <summary>
    /// Repräsentiert die Sammlung an <see cref="CadGraphicObject"/>s welche in der aktuellen <see cref="ICadEditor"/>. enthalten sind.
    /// </summary>
    public interface ICadObjectRepository
    {
        /// <summary>
        /// Fügt einen <see cref="GraphicPrimitive"/> zur <see cref="ICadObjectRepository"/> hinzu.
        /// </summary>
        /// <param name="objectToAdd">Der HInzuzufügender GraphischPrimitive</param>
        /// <param name="validateObject">Gibt an, ob verschiedene Validierungen am <paramref name="objectToAdd"/> vorgenommen werden sollen.</param>
        /// <returns>Der Adapter zum hinzugefügten <see cref="GraphicPrimitive"/></returns>
        /// <exception cref="InvalidPrimitiveException">Wird geworfen, wenn ein ungültiger GraphicPrimitive hinzugefügt werden soll.</exception>
        GraphicPrimitiveAdapter Add(GraphicPrimitive objectToAdd, bool validateObject = true);

        /// <summary>
        /// Löscht alle <see cref="CadGraphicObject"/>s aus der Zeichnung welche zum gefilterten Ergebnis gehören.
        /// </summary>
        /// <param name="filter">Der Filter der auf die Ergebnismenge angewendet werden soll.</param>
        void Erase(CadFilter filter);

        /// <summary>
        /// Löscht das <see cref="CadGraphicObject"/> zum entsprechenden handle aus der Zeichnung.
        /// </summary>
        /// <param name="handle">Der Handle des zu löschenden Objektes.</param>
        void Erase(CadHandle handle);

        /// <summary>
        /// Löscht das <see cref="CadGraphicObject"/> vom entsprechenden Handle aus dem MText.
        /// </summary>
        /// <param name="graphicObject">CadGraphicObject, das gelöscht werden soll.</param>
        void Erase(CadGraphicObject graphicObject);

        /// <summary>
        /// Löscht die <see cref="CadGraphicObject"/>s mit den angegebenen Handles aus der Zeichnung.
        /// </summary>
        /// <param name="handles">Die Liste von Handles der zu löschenden Objekte.</param>
        void Erase(IEnumerable<CadHandle> handles);

        /// <summary>
        /// Liefert das <see cref="CadGraphicObject"/> zum entsprechenden Handle.
        /// Wirft eine Exception falls der <see cref="CadGraphicObject"/> nicht existiert.
        /// </summary>
        /// <param name="handle">Der Handle des zu suchenden Objektes.</param>
        /// <returns>Das <see cref="CadGraphicObject"/> mit dem gegebenen Handle.</returns>
        CadGraphicObject GetCadObject(CadHandle handle);

        /// <summary>
        /// Liefert die <see cref="CadGraphicObject"/>s nach Filterung des gesamten Bestands. 
        /// </summary>
        /// <param name="filter">Der Filter der auf die Ergebnismenge angewendet werden soll.</param>
        /// <returns>Eine Collection von dem Filter entsprechenden <see cref="CadGraphicObject"/>.</returns>
        CadGraphicObjectCollection GetCadObjects(CadFilter filter);

        /// <summary>
        /// Liefert die <see cref="CadGraphicObject"/>, die sich in den angegebenen Layern befinden.
        /// Der Bestand der gefundenen Objekte kann auch Objekte enthalten, die <i>nicht</i> im eigenen Projekt hinterlegt sind, z.B. im XRef geladene Zeichnungen.
        /// </summary>
        /// <remarks>Wenn durch das Verarbeiten von Ergebnissen der Graph der Zeichnung verändert wird ist ein erneuter Aufruf von <see cref="GetCadObjects(string[])" /> notwendig.
        /// Das gleiche gilt unter anderem auch für Caching-Algorithmen.
        /// Eine alternative für langsame filterungsprozesse bei großen Zeichnungen ist die Methode <see cref="GetCadObjects{T}(string[])" /></remarks>
        /// <param name="searchedLayers">Layer in welchen gesucht werden soll</param>
        /// <returns>Eine Collection mit <see cref="CadGraphicObject"/>s, die in den angegebenen Layern existieren. Wenn in keinem der angegebenen Layer <see cref="CadGraphicObject"/>s gefunden werden können wird eine leere Collection zurückgegeben.</returns>
        IEnumerable<CadGraphicObject> GetCadObjects(params string[] searchedLayers);

        /// <summary>
        /// Liefert alle <see cref="CadGraphicObject"/>s mit einem bestimmten Type.
        /// </summary>
        /// <remarks>Wenn durch das Verarbeiten von Ergebnissen der Graph der Zeichnung verändert wird ist ein erneuter Aufruf von <see cref="GetCadObjects()" /> notwendig.
        /// Unter anderem auch für Caching-Algorithmen.</remarks>
        /// <typeparam name="T">Der Typ der gefundenen <see cref="CadGraphicObject"/>s.</typeparam>
        /// <param name="searchedLayers">Layer in welcher gesucht werden soll.</param>
        /// <returns>Eine Collection von <see cref="CadGraphicObject"/>s mit dem angegebenen Typ. Der Rückgabewert ist nie null. Falls keine <see cref="CadGraphicObject"/>s mit diesem Typ gefunden werden können wird eine leere IEnumerable zurückgegeben.</returns>
        IEnumerable<T> GetCadObjects<T>(params string[] searchedLayers) where T : CadGraphicObject, ISupportsFiltering;

        /// <summary>
        /// Liefert alle <see cref="CadGraphicObject"/>s mit einem bestimmten Type.
        /// </summary>
        /// <remarks>Wenn durch das Verarbeiten von Ergebnissen der Graph der Zeichnung verändert wird ist ein erneuter Aufruf von <see cref="GetCadObjects()" /> notwendig.
        /// Unter anderem auch für Caching-Algorithmen.</remarks>
        /// <typeparam name="T1">Der Typ der gefundenen <see cref="CadGraphicObject"/>s.</typeparam>
        /// <typeparam name="T2">Der Typ der gefundenen <see cref="CadGraphicObject"/>s.</typeparam> 
        /// <param name="searchedLayers">Layer in welcher gesucht werden soll.</param>
        /// <returns>Eine Collection von <see cref="CadGraphicObject"/>s mit dem angegebenen Typ. Der Rückgabewert ist nie null. Falls keine <see cref="CadGraphicObject"/>s mit diesem Typ gefunden werden können wird eine leere IEnumerable zurückgegeben.</returns>
        IEnumerable<CadGraphicObject> GetCadObjects<T1, T2>(params string[] searchedLayers) where T1 : CadGraphicObject, ISupportsFiltering where T2 : CadGraphicObject, ISupportsFiltering;

        /// <summary>
        /// Liefert alle Handles der <see cref="CadGraphicObject"/>s, die in der aktuellen Zeichnung enthalten sind.
        /// </summary>
        /// <param name="filter">Der Filter der auf die Ergebnismenge angewendet werden soll.</param>
        /// <returns>Alle Handles der Objekte</returns>
        CadHandleCollection GetHandles(CadFilter filter);

        /// <summary>
        /// Versucht das <see cref="CadGraphicObject"/> mit dem entsprechenden Handle zu finden. 
        /// </summary>
        /// <param name="handle">Der Handle des zu suchenden Objektes.</param>
        /// <returns>Das gefundene <see cref="CadGraphicObject"/>d bzw. <see langword="null"/> wenn kein passendes Objekt gefunden wurde.</returns>
        CadGraphicObject TryGetCadObject(CadHandle handle);

        /// <summary>
        /// Versucht ein <see cref="CadGraphicObject"/> an einer bestimmten Stelle zu finden.
        /// Falls ausgehend vom angegeben Punkt ein <see cref="CadGraphicObject"/> existiert wird dieses <see cref="CadGraphicObject"/> zurückgegeben. Andernfalls wird <see langword="null"/> zurückgegeben.
        /// </summary>
        /// <param name="position">Die Stelle an welcher gesucht werden soll.</param>
        /// <returns>Das gefundene <see cref="CadGraphicObject"/> oder <see langword="null"/> falls kein Objekt gefunden wird.</returns>
        CadGraphicObject TryGetCadObject(Point3d position);

        /// <summary>
        /// Versucht die zu den angegebenen handles gehörenden <see cref="CadGraphicObject"/> zu finden.
        /// </summary>
        /// <param name="handles">Die Handles der gesuchten Objekte.</param>
        /// <returns>Die gefundenen <see cref="CadGraphicObject"/>. Nicht vorhandene Objekte werden nicht geliefert.</returns>
        IEnumerable<CadGraphicObject> TryGetCadObjects(IEnumerable<CadHandle> handles);

        /// <summary>
        /// Updates the changes of the <see cref="CadGraphicObject"/> to the CAD database.
        /// </summary>
        /// <param name="objectToUpdate">The <see cref="CadGraphicObject"/> to update.</param>
        /// <param name="validateObject">Gibt an, ob verschiedene Validierungen am <paramref name="objectToUpdate"/> vorgenommen werden sollen.</param>
        /// <exception cref="CadHandleIsInvalidException">Wird geworfen wenn das objectToUpdate noch nicht in die Datenbank eingepflegt wurde</exception>
        void Update(CadGraphicObject objectToUpdate, bool validateObject = true);

        /// <summary>
        /// Überträgt den <paramref name="objectToTransfer"/> in die <see cref="RepositoriesPackage"/> in welchem diese <see cref="ICadObjectRepository"/> angelegt wurde.
        /// </summary>
        /// <param name="objectToTransfer">Der in das Package zu transferierende Objekt.</param>
        void Transfer(GraphicPrimitive objectToTransfer);

        ///<summary>
        ///Setzt die Attributierung der Blockreferenz.
        ///</summary>
        ///<param name="cadBlockReference">Die Blockreferenz.</param>
        ///<param name="key">Tag der Attributierung.</param>
        ///<param name="text">Text, der gesetzt werden soll.</param>
        void SetAttribute([NotNull] CadBlockReference cadBlockReference, [NotNull] string key, [NotNull] string text);

        ///<summary>
        ///Prüft, ob die Block Reference ein Attribut mit dem jeweiligen Tag setzt.
        ///</summary>
        ///<param name="cadBlockReference">Die Block Reference, die geprüft werden soll.</param>
        ///<param name="tagText">Der Name des Tags.</param>
        bool HasAttribute([NotNull] CadBlockReference cadBlockReference, [NotNull] string tagText);

        /// <summary>
        /// Liefert die <see cref="CadGraphicObject"/>s, welche zum angegebenen Handle gehören.
        /// Der Bestand der gefundenen Objekte kann auch Objekte enthalten, die <i>nicht</i> im eigenen Projekt hinterlegt sind, z.B. im XRef geladene Zeichnungen.
        /// </summary>
        /// <param name="handles">Handles für welche <see cref="CadGraphicObject"/> zurückgegeben werden sollen.</param>
        /// <returns>Eine Collection mit <see cref="CadGraphicObject"/>s, die mit dem angegebenen Handle existieren.</returns>
        IEnumerable<CadGraphicObject> TryGetCadObjects(IEnumerable<string> handles);
    }
}
