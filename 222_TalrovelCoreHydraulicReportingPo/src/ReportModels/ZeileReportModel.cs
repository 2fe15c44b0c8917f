/*
 * Holds one report row for a group of consumer report models that share a usage type, alongside a
 * pressure-level report model that supplies options and usage-type images. Flow totals are
 * computed across the whole group. Naming, usage type and calculation flows are all read from the
 * group's first element. The row's usage-type image is shown only when a chain of checks passes,
 * and the last check reads the report options.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class ZeileReportModel
    {
        #region Felder

        private readonly DruckstufeUndTrennstationReportModel _druckstufeUndTrennstationReportModel;

        #endregion


        /// <summary>
        /// The consumer sequence is stored as given, so Anzahl and SummenVolumenstrom enumerate it
        /// again on every read.
        /// </summary>
        public ZeileReportModel(DruckstufeUndTrennstationReportModel druckstufeUndTrennstationReportModel, IEnumerable<WarmKaltVerbraucherReportModel> warmKaltVerbraucherReportModels)
        {
            _druckstufeUndTrennstationReportModel = druckstufeUndTrennstationReportModel;
            WarmKaltVerbraucherReportModels = warmKaltVerbraucherReportModels;
        }

        /// <summary>
        /// Any value other than 1 makes NutzungsartImage return null before the consumer group is
        /// read.
        /// </summary>
        public int IsValid { get; set; } = 1;

        public int Anzahl => WarmKaltVerbraucherReportModels.Count();

        public Volumenstrom SpitzenVolumenstrom { get; set; } = Volumenstrom.Zero;

        /// <summary>
        /// Adds each consumer's own summed flow. For example, two consumers with summed flows of
        /// 0.3 and 0.2 give 0.5.
        /// </summary>
        public Volumenstrom SummenVolumenstrom => WarmKaltVerbraucherReportModels.Select(w => w.Summenvolumenstrom).Sum();

        public IEnumerable<WarmKaltVerbraucherReportModel> WarmKaltVerbraucherReportModels { get; set; }

        public string Benennung => WarmKaltVerbraucherReportModel.Benennung;

        public Volumenstrom BerechnungsVolumenstromPwc => WarmKaltVerbraucherReportModel.BerechnungsVolumenstromPwc;

        public Volumenstrom BerechnungsVolumenstromNpw => WarmKaltVerbraucherReportModel.BerechnungsVolumenstromNpw;

        public Volumenstrom BerechnungsVolumenstromHydr => WarmKaltVerbraucherReportModel.BerechnungsVolumenstromHydr;

        public Volumenstrom BerechnungsVolumenstromPwh => WarmKaltVerbraucherReportModel.BerechnungsVolumenstromPwh;

        public string NutzungsartId => WarmKaltVerbraucherReportModel.NutzungsartId;

        public string VerbraucherNutzungsart => WarmKaltVerbraucherReportModel.VerbraucherNutzungsart;

        public Verhältnis? Anteil { get; set; }

        /// <summary>
        /// First() throws on an empty sequence, so every property that delegates through this one
        /// needs at least one consumer model.
        /// </summary>
        private WarmKaltVerbraucherReportModel WarmKaltVerbraucherReportModel => WarmKaltVerbraucherReportModels.First();

        public Image NutzungsartImage
        {
            get
            {
                // The checks run from cheapest to costliest, and the report options are consulted
                // only when the row would otherwise show an image.
                if (IsValid != 1)
                {
                    return null;
                }

                // The usage type is compared with a static value on the pressure-level model, so
                // this row gets no image when it matches that value.
                if (VerbraucherNutzungsart == DruckstufeUndTrennstationReportModel.GrößterVerbraucherNutzungsart)
                {
                    return null;
                }

                // A null flow-calculation type does not equal the enum value, so such rows
                // continue to the next checks.
                if (DurchflussBerechnungsTyp == Bauteile.DurchflussBerechnungsTyp.Dauerverbraucher)
                {
                    return null;
                }

                if (!_druckstufeUndTrennstationReportModel.OptionenProvider.Optionen.IsVariableChecked("Druckstufen", "Grafik"))
                {
                    return null;
                }

                return _druckstufeUndTrennstationReportModel.NutzungsartImages[NutzungsartId];
            }
        }

        public IEnumerable<ZeileReportModel> DauerverbraucherZeileReportModel { get; set; }

        public DurchflussBerechnungsTyp? DurchflussBerechnungsTyp => WarmKaltVerbraucherReportModel.DurchflussBerechnungsTyp;

        #region Kontrollzwecke

        public int SortId { get; set; }

        #endregion

    }
}
