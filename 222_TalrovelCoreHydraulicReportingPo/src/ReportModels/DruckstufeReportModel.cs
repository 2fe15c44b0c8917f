/*
 * Builds the rows of a pressure stage's draw-off table for the report on first request. Draw-off
 * paths are paired per consumer into cold/hot models, and those models are grouped into rows. Each
 * row then gets the stage's peak flow for its usage type, taken from the DIN 1988 result on the
 * first section of the stage's first path. The same pass reports progress through the supplied
 * callback and fills the base's usage-type image map, so both happen once, when the rows are first
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    /// <summary>
    /// A pressure stage of the report with its draw-off points: one row per kind of consumer, the cold and hot
    /// paths of one consumer side by side, and the stage's peak flow of the row's usage type.
    /// </summary>
    public class DruckstufeReportModel : DruckstufeUndTrennstationReportModel
    {
        private readonly IDruckstufe _druckstufe;
        private readonly IMaterialRepository _materialRepository;
        private readonly NutzungsartImageRepository _nutzungsartImageRepository;
        private readonly ProgressEvent _progressEvent;
        /// <summary>
        /// Called with this stage and the progress event at the start of the row computation, once
        /// per instance.
        /// </summary>
        private readonly Action<IDruckstufe, ProgressEvent> _setzeProgressAufDruckstufe;
        private IEnumerable<ZeileReportModel> _zeilenReportModels;

        public DruckstufeReportModel(IDruckstufe druckstufe, TrinkwasserOptionen trinkwasserOptionen, ITrinkwasserReportOptionenProvider optionenProvider,
                                     IMaterialRepository materialRepository, NutzungsartImageRepository nutzungsartImageRepository, ProgressEvent progressEvent,
                                     Action<IDruckstufe, ProgressEvent> setzeProgressAufDruckstufe)
            : base(trinkwasserOptionen, optionenProvider)
        {
            _druckstufe = druckstufe;
            _materialRepository = materialRepository;
            _nutzungsartImageRepository = nutzungsartImageRepository;
            _progressEvent = progressEvent;
            _setzeProgressAufDruckstufe = setzeProgressAufDruckstufe;
        }

        public int DruckstufenId => _druckstufe.Nummer;

        /// <summary>
        /// Computed once and cached; later reads return the same list without reporting progress
        /// again.
        /// </summary>
        public IEnumerable<ZeileReportModel> ZeilenReportModels => _zeilenReportModels ??= BerechneZeilenReportModels();

        private IEnumerable<ZeileReportModel> BerechneZeilenReportModels()
        {
            _setzeProgressAufDruckstufe(_druckstufe, _progressEvent);

            // Consumers whose flow calculation type is Ignorieren are left out. Grouping by the
            // main component's ObjectId puts the cold and hot path of one consumer together: the
            // first path of a group becomes the first argument, the second one (or null if there
            // is only one) the second, and any further paths of that group are not used.
            var verbraucher = _druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()
                                        .Where(f => f.GetVerbraucher().Merkmale.GetDurchflussBerechnungsTyp() != DurchflussBerechnungsTyp.Ignorieren)
                                        .GroupBy(f => f.GetVerbraucher().HauptBauteil.ObjectId)
                                        .Select(g => new WarmKaltVerbraucherReportModel(g.First(), g.Skip(1).FirstOrDefault(), TrinkwasserOptionen, _materialRepository))
                                        .ToArray();
            // Tuple equality is by value, so consumers with the same name, usage type and summed
            // flow share a row; e.g. three identical washbasins in the stage give one row holding
            // three models.
            var zeilen = verbraucher.GroupBy(v => Tuple.Create(v.Benennung, v.VerbraucherNutzungsart, v.Summenvolumenstrom))
                                    .Select(g => new ZeileReportModel(this, g.ToArray()))
                                    .OrderBy(z => z.VerbraucherNutzungsart)
                                    .ToList();

            // With no paths or no DIN 1988 result the array is empty, and every row below gets
            // Volumenstrom.Zero. First() requires the first path to have at least one section.
            var volumenstromProNutzungsart = _druckstufe.Fließwege.FirstOrDefault()?.Teilstrecken.First().AuslegungsFall
                                                       .GetErgebnis<ITeilstreckenVolumenstromNachDin1988>()?.VolumenstromProNutzungsart.ToArray()
                                             ?? Array.Empty<INutzungsartVolumenstromNachDin1988>();
            foreach (var zeile in zeilen)
            {
                zeile.SpitzenVolumenstrom = volumenstromProNutzungsart.FirstOrDefault(v => v.Nutzungsart.NutzungsartId == zeile.NutzungsartId)?.SpitzenVolumenstrom
                                            ?? Volumenstrom.Zero;
            }

            // Distinct keeps one image lookup per usage type; the indexer overwrites any entry
            // already stored for that id.
            foreach (var nutzungsartId in zeilen.Select(z => z.NutzungsartId).Distinct().ToArray())
            {
                NutzungsartImages[nutzungsartId] = _nutzungsartImageRepository.TryGetNutzungsartImage(nutzungsartId);
            }

            return zeilen;
        }
    }
}
