/*
 * Declares lookups that select components or sections similar to a given one, limited by a set of
 * bereichsHandles. Helpers map a component handle to its section id and read the handle or section
 * id of the first selected item. The Try methods report failure through false or a null string.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Dpni.Contracts.Ui
{
    /// <summary>
    /// The string results feed the Try methods. TryGetHandleOfFirstSelectedComponent yields a
    /// handle for TrySelectSimilarObjects, and TryGetSectionIdFromHandle or
    /// TryGetIdOfFirstSelectedSection yields a section id for TrySelectSimilarSections. Each getter
    /// may return null, so check the value before passing it on.
    /// </summary>
    public interface IDpniSimilarSelection
    {
        /// <summary>
        /// Selektiert Komponenten, die der Komponente mit dem Handle <paramref name="handle"/> ähnlich sind. 
        /// </summary>
        /// <returns>
        /// <see langword="true" /> wenn das Bauteil zur Gruppe gehört und die Operation erfolgreich ausgeführt werden konnte. <see langword="false" /> wenn das Bauteil nicht zu einer Gruppe gehört.
        /// </returns>
        bool TrySelectSimilarObjects(string handle, IEnumerable<string> bereichsHandles);

        /// <summary>
        /// Selektiert Teilstrecken, die denen mit den Ids <paramref name="teilstreckenId"/> ähnlich sind.
        /// </summary>
        /// <returns>
        /// <see langword="true" /> wenn die Ids zu Teilstrecken gehört und die Operation erfolgreich ausgeführt werden konnte. <see langword="false" /> wenn die Ids nicht zu einer Teilstrecke gehört.
        /// </returns>
        bool TrySelectSimilarSections(string teilstreckenId, IEnumerable<string> bereichsHandles);

        /// <summary>
        /// Sucht die Komponente mit dem übergebenen Handle <paramref name="componentHandle"/> und ruft den Ids der zugehörigen Teilstrecke ab.
        /// </summary>
        /// <returns>
        /// Null wenn die Komponenten zu keiner Teilstrecke gehört.
        /// </returns>
        string TryGetSectionIdFromHandle(string componentHandle);

        /// <summary>
        /// Ruft den Handle der ersten Komponente ab, die selektiert ist.
        /// </summary>
        /// <returns>
        /// Null, wenn die erste selektierte Komponente keinen Handle hat.
        /// </returns>
        string TryGetHandleOfFirstSelectedComponent();

        /// <summary>
        /// Ruft die Id der ersten Teilstrecke ab, die selektiert ist.
        /// </summary>
        /// <returns>
        /// Null, wenn zur ersten selektierten Teilstrecke keine Id existiert.
        /// </returns>
        string TryGetIdOfFirstSelectedSection();
    }
}
