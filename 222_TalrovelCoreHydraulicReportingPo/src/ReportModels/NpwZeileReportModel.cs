/*
 * Forms one report row from a sequence of consumer report models and the pressure-stage report
 * model the row belongs to. The count and summed flow are taken from every consumer in the
 * sequence, while the name, flow, usage type and calculation type come from the first one only.
 * The stage model's options and image lookup decide whether the row shows a usage-type image. All
 * derived values are recomputed from the sequence on every read.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Printing.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class NpwZeileReportModel
    {
        private readonly DruckstufeUndTrennstationReportModel _druckstufeUndTrennstationReportModel;
        
        public int IsValid { get; set; } = 1;
        public Volumenstrom SpitzenVolumenstrom { get; set; } = Volumenstrom.Zero;
        
        public NpwZeileReportModel(DruckstufeUndTrennstationReportModel druckstufeUndTrennstationReportModel, IEnumerable<VerbraucherReportModel> verbraucherReportModels)
        {
            _druckstufeUndTrennstationReportModel = druckstufeUndTrennstationReportModel;
            VerbraucherReportModels = verbraucherReportModels;
        }

        public IEnumerable<VerbraucherReportModel> VerbraucherReportModels { get; set; }
        
        /// <summary>
        /// Enumerates the sequence on every call, so a lazily built sequence is evaluated again
        /// each time.
        /// </summary>
        public int Anzahl => VerbraucherReportModels.Count();
        /// <summary>
        /// Adds the Summenvolumenstrom of each consumer in the sequence.
        /// </summary>
        public Volumenstrom SummenVolumenstrom => VerbraucherReportModels.Select(w => w.Summenvolumenstrom).Sum();

        public string Benennung => VerbraucherReportModel.Benennung;
        public Volumenstrom BerechnungsVolumenstromNpw => VerbraucherReportModel.BerechnungsVolumenstrom;
        public string NutzungsartId => VerbraucherReportModel.NutzungsartId;
        

        public string VerbraucherNutzungsart => VerbraucherReportModel.VerbraucherNutzungsart;

        public Verhältnis? Anteil { get; set; }

        /// <summary>
        /// Benennung, BerechnungsVolumenstromNpw, NutzungsartId, VerbraucherNutzungsart and
        /// DurchflussBerechnungsTyp all depend on this property, so the sequence must not be empty.
        /// On an empty sequence First throws InvalidOperationException.
        /// </summary>
        private VerbraucherReportModel VerbraucherReportModel => VerbraucherReportModels.First();

        public Image NutzungsartImage
        {
            get
            {
                // The image is returned only when the row is valid, its usage type is not the
                // largest-consumer type, it is not a continuous consumer, and the
                // Druckstufen/Grafik option is checked. In every other case the result is null.
                if (IsValid != 1)
                    return null;

                // The comparison uses a static value on the stage model class, not the instance
                // held in the field.
                if (VerbraucherNutzungsart == DruckstufeUndTrennstationReportModel.GrößterVerbraucherNutzungsart)
                    return null;
                
                if (DurchflussBerechnungsTyp == Talrovel.Core.Hydraulic.Bauteile.DurchflussBerechnungsTyp.Dauerverbraucher)
                    return null;

                if (!_druckstufeUndTrennstationReportModel.OptionenProvider.Optionen.IsVariableChecked(new[] { "Druckstufen", "Grafik" }))
                    return null;
                
                return _druckstufeUndTrennstationReportModel.NutzungsartImages[NutzungsartId];
            }
        }
        public IEnumerable<ZeileReportModel> DauerverbraucherZeileReportModel { get; set; }

        public DurchflussBerechnungsTyp? DurchflussBerechnungsTyp => VerbraucherReportModel.DurchflussBerechnungsTyp;

        public int SortId { get; set; }
    }
}
