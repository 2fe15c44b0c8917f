/*
 * Picks out the smaller or the larger of a fitting's two connections by comparing their minimal
 * connection diameters in millimetres. The abstract base holds both comparisons, and the concrete
 * class only passes its constructor arguments on to it.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDIErweiterungen.Model.Blatt29;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29
{
    public class AdapterAdapter : AdapterBase, IAdapter
    {
        #region Constructors

        public AdapterAdapter(DatanormLink datanormLink, Produktelemetdaten produktElementdaten, Blatt29ErweiterungsDaten blatt29ErweiterungsDaten)
            : base(datanormLink, produktElementdaten, blatt29ErweiterungsDaten)
        {
        }
        #endregion Constructors
    }

    public abstract class AdapterBase : FormstückMit2AnschlüssenAdapter
    {
        protected AdapterBase(DatanormLink datanormLink, Produktelemetdaten produktElementdaten, Blatt29ErweiterungsDaten blatt29ErweiterungsDaten)
            : base(datanormLink, produktElementdaten, blatt29ErweiterungsDaten)
        {
        }

        /// <summary>
        /// When both diameters are equal, Anschluss2 is returned. For example, 15 and 22 give
        /// Anschluss1.
        /// </summary>
        public IGeometrieAnschlussDaten KleinsterAnschluss => Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter < Anschluss2.MinimalerVerbindungsdurchmesserInMillimeter ? Anschluss1 : Anschluss2;

        /// <summary>
        /// When both diameters are equal, Anschluss2 is returned here as well, so both properties
        /// can yield the same connection. For example, 15 and 22 give Anschluss2.
        /// </summary>
        public IGeometrieAnschlussDaten GrößsterAnschluss => Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter > Anschluss2.MinimalerVerbindungsdurchmesserInMillimeter ? Anschluss1 : Anschluss2;
    }
}
