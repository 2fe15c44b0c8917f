/*
 * Two fixed simultaneity rules, each a singleton with a private constructor, supply only their
 * formula, Id and display name to GleichzeitigkeitsBerechnungsRegel.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Heizung.Model;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten
{
    public class GleichzeitigkeitNachDin4708 : GleichzeitigkeitsBerechnungsRegel
    {
        private GleichzeitigkeitNachDin4708()
        {
        }
        protected override double BerechneGleichzeitigkeitsFaktorNachFormel(double anzahlThermostationen)
        {
            // Example: 1 station gives 1 + 0 + 0.0007 = 1.0007; 4 stations give about 0.460 +
            // 0.0115 + 0.0007, roughly 0.472.
            return Math.Pow(anzahlThermostationen, -0.56) + 0.0083 * Math.Log(anzahlThermostationen) + 0.0007;
        }

        public override string Id => StandardGleichzeitigkeiten.Din4708.ToString();
        public override string DisplayName => StandardGleichzeitigkeiten.Din4708.GetDescription();

        public static GleichzeitigkeitNachDin4708 Din4708 = new GleichzeitigkeitNachDin4708();
    }

    public class GleichzeitigkeitNachTuDresden : GleichzeitigkeitsBerechnungsRegel
    {
        private GleichzeitigkeitNachTuDresden()
        {
        }
        protected override double BerechneGleichzeitigkeitsFaktorNachFormel(double anzahlThermostationen)
        {
            // Zero is handled first because Math.Pow(0, -0.57) is positive infinity; the factor is
            // then 1.
            if (anzahlThermostationen == 0)
            {
                return 1;
            }

            // Example: 1 station gives 1, 4 stations give about 0.454.
            return Math.Pow(anzahlThermostationen, -0.57);
        }

        public override string Id => StandardGleichzeitigkeiten.TuDresden.ToString();
        public override string DisplayName => StandardGleichzeitigkeiten.TuDresden.GetDescription();

        public static GleichzeitigkeitNachTuDresden TuDresden = new GleichzeitigkeitNachTuDresden();
    }
}
