/*
 * Exposes a fitting through IFormstück. It resolves the article's TGA number and takes its
 * dimension-related fitting record. Description, type, angle and operating limits are read from
 * that record. When type or angle are missing, they fall back to the single-resistance code of the
 * first connection record. The records are resolved lazily per instance and cached.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Services;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDI3805.Services;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29
{
    public class FormstückAdapter : RohrSystemAdapter, IFormstück
    {
        #region Fields

        private IEnumerable<AbmessungsbezogeneFormstückAnschlussdaten> _abmessungsbezogeneFormstückAnschlussdaten;
        private AbmessungsbezogeneFormstückdaten _abmessungsbezogeneFormstückdaten;
        private Anschlussdaten[] _anschlussdaten;

        #endregion Fields

        #region Constructors

        public FormstückAdapter(DatanormLink datanormLink, Produktelemetdaten produktElementdaten)
            : base(datanormLink, produktElementdaten)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Throws instead of returning null when either the TGA number or its fitting record is
        /// missing, so the properties below can dereference the result directly.
        /// </summary>
        protected static AbmessungsbezogeneFormstückdaten GetAbmessungsbezogeneFormstückdaten(DatanormLink datanormLink, Produktelemetdaten bauteildaten)
        {
            Blatt29TgaNummer tgaNummer = TgaNumberCalculationService.GetTgaNummer<Blatt29TgaNummer>(bauteildaten, datanormLink.ArtikelId);
            var abmessungsbezogeneFormstückdaten = tgaNummer?.AbmessungsbezogeneFormstückdaten;

            if (abmessungsbezogeneFormstückdaten == null)
            {
                throw new System.InvalidOperationException($"Interner Fehler im VDI-Daten-Provider. Die technischen Daten zum Formstück mit dem {nameof(DatanormLink)} {datanormLink} konnten nicht betimmt werden.");
            }

            return abmessungsbezogeneFormstückdaten;
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// A failed lookup throws before anything is stored, so it is attempted again on the next
        /// access.
        /// </summary>
        protected AbmessungsbezogeneFormstückdaten AbmessungsbezogeneFormstückdaten => _abmessungsbezogeneFormstückdaten ?? (_abmessungsbezogeneFormstückdaten = GetAbmessungsbezogeneFormstückdaten(DatanormLink, Bauteildaten));

        /// <summary>
        /// OfType is deferred, so the cached value is a query that re-reads SubRecords each time it
        /// is enumerated.
        /// </summary>
        protected IEnumerable<AbmessungsbezogeneFormstückAnschlussdaten> AbmessungsbezogeneFormstückAnschlussdaten => _abmessungsbezogeneFormstückAnschlussdaten ?? (_abmessungsbezogeneFormstückAnschlussdaten = AbmessungsbezogeneFormstückdaten.SubRecords.OfType<AbmessungsbezogeneFormstückAnschlussdaten>());

        /// <summary>
        /// ToArray materialises the connections once, so later reads reuse the same array.
        /// </summary>
        protected Anschlussdaten[] Anschlussdaten => _anschlussdaten ?? (_anschlussdaten = CalculateConnectionsService.GetConnections(Bauteildaten, DatanormLink.ArtikelId).ToArray());

        public override string Beschreibung => AbmessungsbezogeneFormstückdaten.Bennenung;

        /// <summary>
        /// At this level the fitting reports no geometry connections.
        /// </summary>
        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            return new IGeometrieAnschlussDaten[0];
        }

        protected override string GetFormteilBezeichnung()
        {
            return "Formstück";
        }

        /// <summary>
        /// Joins the string form of each connection record's code with commas and no spaces. No
        /// connection records give an empty string.
        /// </summary>
        public override string EinzelwiderstandsKurzzeichenAsString => string.Join(",", AbmessungsbezogeneFormstückAnschlussdaten.Select(a => a.GetEinzelwiderstandsKurzzeichen()));

        /// <summary>
        /// An explicit Typ value wins and is cast to FittingType. The code-based lookup is used
        /// only when Typ is null.
        /// </summary>
        public FittingType? FittingType => AbmessungsbezogeneFormstückdaten.Typ == null ? GetFittingTypeByKurzzeichen() : (RohreFormstücke.FittingType?)AbmessungsbezogeneFormstückdaten.Typ.Value;

        /// <summary>
        /// A stored angle is taken as degrees, so 45 becomes Winkel.FromGrad(45).
        /// </summary>
        public Winkel? Angle => AbmessungsbezogeneFormstückdaten.Winkel == null ? GetAngleByKurzzeichen() : Winkel.FromGrad(AbmessungsbezogeneFormstückdaten.Winkel.Value);

        /// <summary>
        /// First() throws when the fitting has no connection records, and the same applies to
        /// GetAngleByKurzzeichen.
        /// </summary>
        public FittingType? GetFittingTypeByKurzzeichen()
        {
            EinzelwiderstandsKurzzeichen kurzzeichen = AbmessungsbezogeneFormstückAnschlussdaten.First().GetEinzelwiderstandsKurzzeichen();
            return SingleResistorCodeToFittingTypeService.GetFittingTypeByKurzzeichen(kurzzeichen);
        }

        public Winkel? GetAngleByKurzzeichen()
        {
            EinzelwiderstandsKurzzeichen kurzzeichen = AbmessungsbezogeneFormstückAnschlussdaten.First().GetEinzelwiderstandsKurzzeichen();
            return SingleResistorCodeToFittingTypeService.GetAngleByKurzzeichen(kurzzeichen);
        }

        /// <summary>
        /// This is always null at this level.
        /// </summary>
        public int? Nennweite => null;

        public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium)
        {
            // The medium is ignored, and the stored value is taken as degrees Celsius.
            return AbmessungsbezogeneFormstückdaten.MaxBetriebstemperatur == null ? (Temperatur?)null : Temperatur.FromGradC(AbmessungsbezogeneFormstückdaten.MaxBetriebstemperatur.Value);
        }

        public Druck? TryGetMaximalerBetriebsDruck(Medium medium)
        {
            // The stored value is taken as hectopascals, so 10000 means 10 bar. The medium is
            // ignored.
            return AbmessungsbezogeneFormstückdaten.MaxBetriebsdruck == null ? (Druck?)null : Druck.FromHPa(AbmessungsbezogeneFormstückdaten.MaxBetriebsdruck.Value);
        }

        #endregion Properties
    }
}
