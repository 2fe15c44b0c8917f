/*
 * Base class for analysis rules. Derived classes supply CanExecute and Execute, which returns a
 * RohrnetzAnalyseResult, and can color result items through BerechneFarbverlauf. That method
 * converts the optional start and end colors to HSV through FarbraumHelper, falling back to fixed
 * defaults. It then spreads the items that have no color evenly between the two colors and
 * converts each one back to RGB. Items that already carry a color keep it and take no step on the
 * gradient.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Graphics;

namespace Talrovel.Common.Services.Contracts.Analyse
{
    /// <summary>
    /// Soll Regel für Analysen darstellen
    /// </summary>
    public abstract class AnalyseRegel : IAnalyseRegel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalyseRegel"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <param name="category">The category.</param>
        protected AnalyseRegel(string name, string description, string category)
        {
            Name = name;
            Description = description;
            Category = category;

            // Both colors start unset. BerechneFarbverlauf takes its colors as parameters, so
            // these properties take effect only where a derived rule passes them in.
            StartFarbe = null;
            EndFarbe = null;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        public ImageSource Image { get; set; }

        /// <summary>
        /// Gets the global options.
        /// </summary>
        /// <value>The optionen.</value>
        public object Optionen { get; protected set; }

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>The category.</value>
        public string Category { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public virtual string Description { get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="AnalyseRegel" /> can execute.
        /// </summary>
        /// <value><c>true</c> if this <see cref="AnalyseRegel" /> can execute; otherwise, <c>false</c>.</value>
        public abstract bool CanExecute { get; }

        /// <summary>
        /// Diese Methode führt die Prüfung aus.
        /// </summary>
        public abstract RohrnetzAnalyseResult Execute();

        /// <summary>
        /// Gets or sets the startfarbe.
        /// </summary>
        /// <value>The startfarbe.</value>
        public Color? StartFarbe { get; set; }
        /// <summary>
        /// Gets or sets the color indicating error items.
        /// </summary>
        /// <value>The endfarbe.</value>
        public Color? EndFarbe { get; set; }

        /// <summary>
        /// Returns Name, so anything that formats a rule through ToString shows its name.
        /// </summary>
        public override string ToString() => Name;

        /// <summary>
        /// Berechnets the farbverlauf.
        /// </summary>
        /// <param name="analyseItems">The analyse items where no color was given.</param>
        /// <param name="startColorNullable">The startfarbe.</param>
        /// <param name="endColorNullable">The color for error items.</param>
        protected void BerechneFarbverlauf(AnalyseErgebnisItem[] analyseItems, Color? startColorNullable,
            Color? endColorNullable)
        {
            // Füllt den AlternativFarbtonBereich mit Default-Werten aus.
            var startFarbeInHsv = new[] { 0d, 1d, 1d };
            // The defaults (0, 1, 1) and (360, 1, 1) differ only in the first component. With no
            // colors given, only that component varies, from 0 for the first item to 360 for the
            // last.
            if (startColorNullable != null)
                startFarbeInHsv = FarbraumHelper.RgbToHsv(startColorNullable.Value);

            var endFarbeInHsv = new[] { 360d, 1d, 1d };
            if (endColorNullable != null)
                endFarbeInHsv = FarbraumHelper.RgbToHsv(endColorNullable.Value);

            BerechneFarbverlauf(analyseItems, startFarbeInHsv, endFarbeInHsv);
        }

        /// <summary>
        /// Berechnets the farbverlauf.
        /// </summary>
        /// <param name="analyseItems">The analyse items where no color was given.</param>
        /// <param name="startColorInHsv">The startcolor in hsv color mode.</param>
        /// <param name="endColorInHsv">The color for error items.</param>
        private void BerechneFarbverlauf(
            AnalyseErgebnisItem[] analyseItems, 
            double[] startColorInHsv, 
            double[] endColorInHsv)
        {
            // Only items without a color are colored. The filter is materialized so that the count
            // used for the step size is fixed before any Color is set.
            var analyseItemsToColorize = analyseItems.Where(item => item.Color == null).ToArray();
            var count = analyseItemsToColorize.Length;
            // This is the step between neighboring items. For example, 5 items give 1/4 = 0.25, so
            // the alphas are 0, 0.25, 0.5, 0.75 and 1, and the last item gets the end color
            // exactly. Max keeps the divisor at least 1, so a single item gets alpha 0 and the
            // start color, and zero items leave the loop empty.
            var dist = 1d/System.Math.Max(count - 1, 1);

            int i = 0;
            foreach (var item in analyseItemsToColorize)
            {
                var alpha = (i++)*dist;
                // Each assignment goes through the Color setter, so PropertyChanged fires once per
                // item.
                item.Color = FarbraumHelper.HsvToRgb(LinearInterpolate(alpha, startColorInHsv, endColorInHsv));
            }
        }

        /// <summary>
        /// Blends each of the three components separately: alpha 0 returns hsvColor1 and alpha 1
        /// returns hsvColor2. With 0 and 360 in the first component, alpha 0.25 gives 90.
        /// </summary>
        private double[] LinearInterpolate(double alpha, double[] hsvColor1, double[] hsvColor2)
        {
            var hsv = new double[3];
            for (int i = 0; i < 3; i++)
            {
                hsv[i] = hsvColor1[i]*(1 - alpha) + hsvColor2[i]*alpha;
            }
            return hsv;
        }

        /// <summary>
        /// Protected helper that pairs a group with the object ids belonging to it; only derived
        /// rules can use it.
        /// </summary>
        protected class TeilstreckenInfo
        {
            public AnalyseGruppe Gruppe { get; set; }

            public IEnumerable<string> ObjectIds { get; set; }
        }
    }
}
