/*
 * Writes the parts list as a GAEB 90 file and hands every structural step to an Übergabe record
 * builder. CreateStream builds the level status array, gets the builder from the subclass's
 * CreateÜbergabe, and then passes each piece together with its predecessor to the base class's
 * ExportStück. After the loop it closes the levels still open after the last piece and returns the
 * builder's stream. The three level overrides only forward to the builder in _übergabe, so they
 * depend on CreateStream having set it first.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Exportfilter.Gaeb1990
{
    /// <summary>
    /// Schreibt die Stückliste als GAEB-90-Datei; die Sätze baut die <see cref="Übergabe"/> der Austauschphase.
    /// </summary>
    public abstract class Gaeb1990ExportFilter : PartsExportFilter
    {
        private readonly GaebProgressHandler _gaebProgressHandler;
        /// <summary>
        /// The builder is replaced on every CreateStream call. Two exports running on one instance
        /// at the same time would write into the same builder.
        /// </summary>
        private Übergabe _übergabe;

        protected Gaeb1990ExportFilter(string name, string fileExtension, TryGetLangTextHandler tryGetLangTextHandler, GaebProgressHandler gaebProgressHandler) : base(name, fileExtension, tryGetLangTextHandler)
        {
            _gaebProgressHandler = gaebProgressHandler;
        }

        protected abstract Übergabe CreateÜbergabe(GaebExportDaten exportDaten, GliederungsEbenenStatus[] gliederungsEbenenStatus);

        public override MemoryStream CreateStream(GaebExportDaten exportDaten)
        {
            var progressMessage = Properties.Resources.GaebExport_Progress_Export;
            int progressValue = 0;
            // The maximum is the piece count. Stücke is enumerated here and then again in the
            // loop.
            _gaebProgressHandler?.Invoke(progressMessage, progressValue, exportDaten.Stücke.Count());

            _übergabe = CreateÜbergabe(exportDaten, CreateGliederungsEbenenStatus<GliederungsEbenenStatus>(exportDaten).ToArray());

            // ExportStück receives the previous piece, which is null for the first one.
            IGroupAble vorgänger = null;
            foreach (var stück in exportDaten.Stücke)
            {
                ExportStück(stück, vorgänger);
                progressValue++;
                _gaebProgressHandler?.Invoke(progressMessage, progressValue, 0);
                vorgänger = stück;
            }
            // With no pieces, this call receives null.
            BeendeEbenenVonLetztemStück(vorgänger);

            return _übergabe.CreateStream();
        }

        /// <summary>
        /// Overwrites fileName with the complete stream that CreateStream builds.
        /// </summary>
        public override void Save(GaebExportDaten exportDaten, string fileName)
        {
            using (MemoryStream memoryStream = CreateStream(exportDaten))
            {
                File.WriteAllBytes(fileName, memoryStream.ToArray());
            }
        }

        protected override void BeginneEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
            _übergabe.BeginneEbene(stück, indexGliederungsEbene, indexLetzteEbeneVonStück);
        }

        protected override void ExportEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
            _übergabe.ExportEbene(stück, indexGliederungsEbene, indexLetzteEbeneVonStück);
        }

        protected override void BeendeEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
            _übergabe.BeendeEbene(stück, indexGliederungsEbene, indexLetzteEbeneVonStück);
        }
    }

    /// <summary>
    /// The price-less variant: its builder is a LeistungsVerzeichnis.
    /// </summary>
    public class Gaeb1990ExportFilterD81 : Gaeb1990ExportFilter
    {
        public Gaeb1990ExportFilterD81(TryGetLangTextHandler tryGetLangTextHandler, GaebProgressHandler gaebProgressHandler, CultureInfo cultureInfo = null) : base(Properties.ResourceUtils.LoadString("GaebFilter_GAEB_90_ohne_Preis", cultureInfo), ".d81", tryGetLangTextHandler, gaebProgressHandler)
        {
        }

        protected override Übergabe CreateÜbergabe(GaebExportDaten exportDaten, GliederungsEbenenStatus[] gliederungsEbenenStatus)
        {
            return new LeistungsVerzeichnis(exportDaten, TryGetLangTextHandler, gliederungsEbenenStatus);
        }
    }

    /// <summary>
    /// The variant with prices: its builder is a Kostenanschlag, which totals the piece prices.
    /// </summary>
    public class Gaeb1990ExportFilterD82 : Gaeb1990ExportFilter
    {
        public Gaeb1990ExportFilterD82(TryGetLangTextHandler tryGetLangTextHandler, GaebProgressHandler gaebProgressHandler, CultureInfo cultureInfo = null) : base(Properties.ResourceUtils.LoadString("GaebFilter_GAEB_90_mit_Preis", cultureInfo), ".d82", tryGetLangTextHandler, gaebProgressHandler)
        {
        }

        protected override Übergabe CreateÜbergabe(GaebExportDaten exportDaten, GliederungsEbenenStatus[] gliederungsEbenenStatus)
        {
            return new Kostenanschlag(exportDaten, TryGetLangTextHandler, gliederungsEbenenStatus);
        }
    }
}
