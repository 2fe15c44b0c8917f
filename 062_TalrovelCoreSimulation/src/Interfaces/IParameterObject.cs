using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Simulation.Parameter;

namespace Talrovel.Core.Simulation.Interfaces
{
    /// <summary>
    /// Interface für Parameterobjekt mit änderbaren Eigenschaften
    /// </summary>
    internal interface IParameterObject
    {
        /// <summary>
        /// Datenobjekt welches das Zubehör beinhaltet
        /// </summary>
        DatanormLink DatanormLink { get; }

        /// <summary>
        /// Handle des Objektes im Netz
        /// </summary>
        string Handle { get; }

        /// <summary>
        /// Originalparameter (aus Datenbank)
        /// </summary>
        ParameterBase OriginalParameter { get; }

        /// <summary>
        /// Angepasster Parameter
        /// </summary>
        ParameterBase CurrentParameter { get; }

        /// <summary>
        /// Anpassbare Parameter setzen 
        /// </summary>
        /// <param name="parameter"></param>
        bool TrySetCurrentParameter(ParameterBase parameter);

        /// <summary>
        /// Logbuch
        /// </summary>
        /// <param name="stringList"></param>
        void GetChangeLog(IList<string> stringList);
    }
}
