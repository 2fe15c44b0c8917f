/*
 * Base class for network analysis rules that sort pipe sections into groups and turn them into
 * colored result items. Subclasses supply Name, Description, Category, CanExecute and Execute, and
 * can use ErmittleTeilstreckenAnalyseResult by passing a function that maps each section to a
 * group or to null. That method gathers the component object IDs of each grouped section and
 * merges sections that share a group ID and color into one item. It then colors every item still
 * lacking a color by linear HSV interpolation between StartFarbe and EndFarbe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Graphics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.Graphics;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse
{
    public abstract class AnalyseRegel : IAnalyseRegel
    {
        protected AnalyseRegel(string name, string description, string category)
        {
            Name = name;
            Description = description;
            Category = category;
            Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/AnalyseRegel_16.png");
        }

        public ImageSource Image { get; set; }

        public object Optionen { get; protected set; }

        public string Category { get; }

        public virtual string Description { get; }

        public string Name { get; }

        public abstract bool CanExecute { get; }

        public abstract RohrnetzAnalyseResult Execute();

        /// <summary>
        /// When null, BerechneFarbverlauf starts the gradient at hue 0 with full saturation and
        /// value; a null EndFarbe likewise ends it at hue 360.
        /// </summary>
        public Color? StartFarbe { get; set; }

        public Color? EndFarbe { get; set; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Callers decide per section through getGruppeFunc; markiereRohreUndBauteile chooses
        /// between all collected components and only the PipeSegment ones.
        /// </summary>
        protected RohrnetzAnalyseResult ErmittleTeilstreckenAnalyseResult(
            IEnumerable<Teilstrecke> teilstrecken,
            bool markiereRohreUndBauteile,
            Func<Teilstrecke, AnalyseGruppe> getGruppeFunc)
        {
            var teilstrecken3 = new List<TeilstreckenInfo>();
            foreach (var teilstrecke in teilstrecken)
            {
                var gruppe = getGruppeFunc(teilstrecke);
                // Sections mapped to null are left out of the result altogether.
                if (gruppe != null)
                {
                    // A set, so a main component shared by several Einbauteile of one section is
                    // listed once.
                    var bauteile = new HashSet<RohrnetzBauteil>();
                    foreach (var einbauteil in teilstrecke.Einbauteile)
                    {
                        var bauteil = einbauteil.HauptBauteil;
                        // A component with sub-components is taken only if its Repräsentant is one
                        // of this section's Einbauteile; otherwise the section contributes nothing
                        // for it.
                        if ((bauteil as IBauteilMitUnterbauteilen) is IBauteilMitUnterbauteilen bauteilMitUnterbauteilen)
                        {
                            if (teilstrecke.Einbauteile.Contains(
                                    bauteilMitUnterbauteilen.Repräsentant) == true)
                            {
                                if (bauteile.Contains(bauteil) == false)
                                    bauteile.Add(bauteil);
                            }
                        }
                        else
                        {
                            if (bauteile.Contains(bauteil) == false)
                                bauteile.Add(bauteil);
                        }
                    }

                    var teilstreckenInfo = new TeilstreckenInfo
                                               {
                                                   Gruppe = gruppe,
                                                   ObjectIds = markiereRohreUndBauteile
                                                                   ? bauteile.Select(
                                                                       b => b.ObjectId)
                                                                   : bauteile.OfType<PipeSegment>().Select(
                                                                       b => b.ObjectId)
                                               };
                    teilstrecken3.Add(teilstreckenInfo);
                }
            }

            // Sorting by group fixes the item order and thus which item gets which gradient color;
            // sections with the same group ID but a different color become separate items.
            var ergebnisItems = teilstrecken3.OrderBy(ts => ts.Gruppe)
                .GroupBy(
                    ts => new
                              {
                                  ts.Gruppe.GruppenId,
                                  Farbe = ts.Gruppe.Color
                              })
                .Select(
                    grouping => new AnalyseErgebnisItem
                                    {
                                        Name = grouping.Key.GruppenId,
                                        Color = grouping.Key.Farbe,
                                        ObjectIds = grouping.SelectMany(
                                            g => g.ObjectIds)
                                    })
                .ToArray();

            // Only items whose group carried no color are recolored here.
            BerechneFarbverlauf(ergebnisItems, StartFarbe, EndFarbe);

            var netzAnalyseResult =
                new RohrnetzAnalyseResult { Items = ergebnisItems.ToArray() };

            return netzAnalyseResult;
        }

        /// <summary>
        /// Without given colors the gradient spans hue 0 to 360; for three uncolored items the step
        /// is 1/2, giving hues 0, 180 and 360.
        /// </summary>
        protected void BerechneFarbverlauf(AnalyseErgebnisItem[] analyseItems,
                                           Color? startColorNullable, Color? endColorNullable)
        {
            // Default: Komplette Hue-Achse
            double[] startColorInHsv = new double[] { 0, 1, 1 };
            if (startColorNullable.HasValue)
            {
                startColorInHsv = FarbraumHelper.RgbToHsv(startColorNullable.Value);
            }

            double[] endColorInHsv = new double[] { 360, 1, 1 };
            if (endColorNullable.HasValue)
            {
                endColorInHsv = FarbraumHelper.RgbToHsv(endColorNullable.Value);
            }

            BerechneFarbverlauf(analyseItems, startColorInHsv, endColorInHsv);
        }

        private void BerechneFarbverlauf(AnalyseErgebnisItem[] analyseItems,
                                         double[] startColorInHsv, double[] endColorInHsv)
        {
            // Die neu berechneten Items, also solche ans denen noch keine Farbe vorgegeben ist.
            var toIterate = analyseItems.Where(item => item.Color == null);
            // Counted before any color is set, so the count covers exactly the items colored
            // below.
            var length = toIterate.Count();
            // Gewichtung eines Items
            var faktor = 1.0 / Math.Max(length - 1, 1);
            var idx = 0;
            foreach (var analyseItem in toIterate)
            {
                var value = idx++ * faktor;

                var interpolate = LinearInterpolate(value, startColorInHsv, endColorInHsv);
                analyseItem.Color = FarbraumHelper.HsvToRgb(interpolate);
            }
        }

        /// <summary>
        /// Each HSV component is blended on its own, hue included, so blending hue 350 with hue 10
        /// at alpha 0.5 gives 180 rather than wrapping around 0.
        /// </summary>
        private double[] LinearInterpolate(double alpha, double[] hsvColor1, double[] hsvColor2)
        {
            var exportColor = new double[3];
            for (var i = 0; i < 3; i++)
                exportColor[i] =
                    (hsvColor1[i] * (1 - alpha)) + (hsvColor2[i] * alpha);
            return exportColor;
        }

        /// <summary>
        /// Per-section intermediate result, kept until sections of the same group are merged into
        /// one AnalyseErgebnisItem.
        /// </summary>
        protected class TeilstreckenInfo
        {
            public AnalyseGruppe Gruppe { get; set; }

            public IEnumerable<string> ObjectIds { get; set; }
        }
    }
}
