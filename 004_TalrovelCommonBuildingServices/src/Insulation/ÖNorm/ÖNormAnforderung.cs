/*
 * Extends the insulation-norm requirement with two optional upper limits, one for ambient
 * temperature and one for nominal width. The constructor is internal, so only this assembly can
 * derive concrete ÖNorm requirements.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Insulation.ÖNorm
{
    public abstract class ÖNormAnforderung : DämmNormAnforderung
    {
        /// <summary>
        /// The thickness function and reference conductivity go unchanged to the base class; only
        /// the two limits are kept here.
        /// </summary>
        internal ÖNormAnforderung(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDickeFunc,
                                  Temperatur? bisUmgebungsTemperatur, double? bisNennweite,
                                  Wärmeleitfähigkeit referenzWärmeleitfähigkeit)
                : base(getDickeFunc, referenzWärmeleitfähigkeit)
        {
            BisUmgebungsTemperatur = bisUmgebungsTemperatur;
            BisNennweite = bisNennweite;
        }

        public Temperatur? BisUmgebungsTemperatur { get; }
        public double? BisNennweite { get; }
    }
}
