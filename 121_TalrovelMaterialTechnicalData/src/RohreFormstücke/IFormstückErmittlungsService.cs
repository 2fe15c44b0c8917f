/*
 * Declares a contract for picking a two-connection fitting from the given Datanorm links, based on
 * inlet and outlet geometry and a resistance short code.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Utilities;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    public interface IFormstückErmittlungsService
    {
        /// <summary>
        /// The caller chooses the returned fitting type, which must be a class implementing
        /// IFormstückMit2Anschlüssen; the same-form option is off unless passed.
        /// </summary>
        TFormstück TryGetFormstückMit2Anschlüssen<TFormstück>(
            IGeometrieAnschlussDaten anschlussAmEingang,
            IGeometrieAnschlussDaten anschlussAmAusgang,
            EinzelwiderstandsKurzzeichen kurzzeichen,
            IEnumerable<DatanormLink> availableFormstücke,
            bool erlaubeGleicheFormBeiMuffeNippel = false) where TFormstück : class, IFormstückMit2Anschlüssen;

        IGeometrieAnschlussDaten StandardEckventilAnschlussDn15 { get; }
    }
}
