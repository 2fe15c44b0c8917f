using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Picks the branch product for the given connections from the available articles; the optional
    /// parameters are left null when the caller sets no preference.
    /// </summary>
    public interface IVerzweigungsBauteilProduktErmittlungsService
    {
        /// <summary>
        /// Bezieht die geeigneten Produkte für das gewünschte T-Stück und wählt 
        /// aus allen erhältlichen Produkten das preiswerteste aus
        /// </summary>
        /// <returns>
        /// Das (T-)Stück-Produkt in der passenden Größe und ein ggf. auftretender Fehler</returns>
        TVerzweigungsProdukt GetProdukt<TVerzweigungsProdukt>(VerzweigungsBauteilTyp verzweigungsBauteilTyp, 
            IGeometrieAnschlussDaten rohr1, 
            IGeometrieAnschlussDaten rohr2, 
            IGeometrieAnschlussDaten rohrAbzweig1, 
            IGeometrieAnschlussDaten rohrAbzweig2, 
            IEnumerable<DatanormLink> availableFormstücke,
            Winkel? abzweigsWinkel = null,
            bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig = null,
            bool? durchgangMussGenauMatchen = null,
            double? minimalerAbzweigDurchmesserInMillimeter = null)
            where TVerzweigungsProdukt : IVerzweigungsProdukt;
    }
}
