/*
 * Defines a repository stored in one file that keeps named objects in ObjectDictionary and can
 * fall back to a parent repository for default values. OpenRepository reads the file and Close
 * releases the streams. SaveRepository and SaveRepositoryAs write the contents and reopen the
 * repository under the same settings. Single objects are fetched and stored by key with GetObject
 * and SetObject, or written to and read from files with the SaveObject and LoadObject pairs, each
 * of which has an XML-serialization variant.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Common.Services.Contracts.Persistence
{
    /// <summary>
    /// Dieses Interface wird für alle Repository-Objekte benutzt.
    /// Es stellt Methoden für das Serialisieren aller Objektarten zur Verfügung.
    /// Ein Repository besteht aus einer Datei.
    /// </summary>
    public interface IObjectRepository
    {
        /// <summary>
        /// Das normale Dateiformat
        /// </summary>
        string DefaultFileExtension { get; }

        /// <summary>
        /// Der Dateiname ohne Pfad.
        /// </summary>
        string FileName { get; }

        string FilePath { get; set; }

        /// <summary>
        /// Alle Objekte die innerhalb dieses Repositories angelegt worden sind.
        /// </summary>
        Dictionary<string, object> ObjectDictionary { get; set; }

        /// <summary>
        /// Bei null wird kein default-Repository gesucht.
        /// Ansonsten wird hier das parent-Repository abgelegt, in dem alle Default-Werten enthalten sind.
        /// </summary>
        IObjectRepository ParentRepository { get; set; }

        /// <summary>
        /// Schließt alle Streams bzw. Reader.
        /// </summary>
        void Close();

        /// <summary>
        /// The class and new() constraints allow an implementation to construct a T. The key
        /// defaults to the empty string, the same default that SetObject uses.
        /// </summary>
        T GetObject<T>(string key = "", bool createIfNotExists = true) where T : class, new();

        /// <summary>
        /// As with the XML variant, fileName is needed only when it differs from the default.
        /// Unlike that variant, this method takes no extra types to serialize.
        /// </summary>
        T LoadObject<T>(string fileName = null) where T : class, new();

        /// <summary>
        /// Lädt das Object aus Xml; bis auf wenige Ausnahmen sollte LoadObject() verwendet werden.
        /// </summary>
        /// <typeparam name="T">Mögliche Type</typeparam>
        /// <param name="fileName">Dateiname wenn dieser vom standard abweicht</param>
        /// <param name="typesToSerialize">Explizite Typen die serialisiert werden sollen, obwohl diese nicht im Obj vorkommen.</param>
        /// <returns>Das Ergebnisobjekt</returns>
        T LoadObjectUsingXmlSerialization<T>(string fileName = null, Type[] typesToSerialize = null) where T : class, new();

        /// <summary>
        /// Öffnet ein Stream und Serlisiert alle Objekte (Defaults und die dazugehörigen Overrides).
        /// </summary>
        void OpenRepository();

        /// <summary>
        /// Takes known types as an IEnumerable, whereas the XML variant takes a Type array.
        /// </summary>
        void SaveObject(object objectToSave, string fileName = null, IEnumerable<Type> knownTypes = null);

        /// <summary>
        /// Speichert das Objekt in Xml; bis auf wenige Ausnahmen sollte SaveObject() verwendet werden.
        /// </summary>
        /// <param name="objectToSave">Das Objekt was gespeichert werden soll.</param>
        /// <param name="fileName">Dateiname wenn dieser vom standard abweicht</param>
        /// <param name="typesToSerialize">Explizite Typen die serialisiert werden sollen, obwohl diese nicht im Obj vorkommen.</param>
        void SaveObjectUsingXmlSerialization(object objectToSave, string fileName = null, Type[] typesToSerialize = null);

        /// <summary>
        /// Schließt das aktuelle Repository und öffnet ein neues unter den gleichen Einstellungen wie das jetzige
        /// </summary>
        void SaveRepository();

        /// <summary>
        /// Schließt das aktuelle Repository und öffnet ein neues unter den gleichen Einstellungen wie das jetzige
        /// </summary>
        /// <param name="fileName">Dateiname</param>
        /// <param name="renameRepository">Dateiname des Repositories wird umbenannt.</param>
        void SaveRepositoryAs(string fileName, bool renameRepository = true);


        /// <summary>
        /// Counterpart of GetObject, with the same empty-string default key.
        /// </summary>
        void SetObject(object objectTosave, string key = "");
    }
}
