using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.Repositories
{
    /// <summary>
    /// Repräsentiert eine Sammlung von <see cref="CadBlock"/>s
    /// </summary>
    public interface ICadBlockRepository : IEnumerable<CadBlock>
    {
        /// <summary>
        /// Liefert den Block mit der angegebenen ID.
        /// </summary>
        /// <param name="blockId">Die Blocks-ID.</param>
        /// <returns>Der Block</returns>
        CadBlock this[string blockId] { get; }

        /// <summary>
        /// Fügt den Block zur Repository hinzu.
        /// </summary>
        /// <param name="block">Der hinzuzufügende Block.</param>
        void Add(CadBlock block);

        /// <summary>
        /// Erzeugt einen Block aus einer Datei und fügt ihn in die Datenhaltung ein. 
        /// </summary>
        /// <param name="fileName">Die Datei in welcher der Block definiert ist.</param>
        /// <param name="blockName">Der Name des Blocks in der Datei. Sollte der Name nicht angegeben ist wird der Dateiname (ohne Dateiendung) als Name des Blocks verwendet.</param>
        CadBlock CreateFromFile(string fileName, string blockName = null);

        /// <summary>
        /// Entfernt den block.
        /// </summary>
        /// <param name="block">Der zu entfernende Block.</param>
        void Remove(CadBlock block);

        /// <summary>
        /// Bestimmt, ob Blöcke, die gerade nicht benötigt werden im Speicher zwischengepuffert werden sollen. Bei einem großen Projekt in dem viele Blöcke verteilt auf vielen xrefs vorkommen, kann eine automatische Speicherlösung erhöhte Performance ermöglichen. Dennoch ist einschränkend anzumerken, dass Blöcke in denen Attribute vorkommen niemals in ihre zwischengepuffert werden. 
        /// </summary>
        bool IsBlockCachingActive { get; set; }

        /// <summary>
        /// Entfernt alle Block-Definitionen, auf welche beim letzten Abgleich der von Talrovel bearbeiteten Teile nicht mehr referenziert werden.
        /// </summary>
        void RemoveUnreferencedBlocks();
    }
}
