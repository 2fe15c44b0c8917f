/*
 * Globalizer for Wärmeleitfähigkeit, backing the GetGlobalValueInWmK overload that takes that
 * type. Its constructors only pass delegates on to the Globalizer base.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class WärmeleitfähigkeitWmkGlobalizer : Globalizer<Wärmeleitfähigkeit>
    {
        private static WärmeleitfähigkeitWmkGlobalizer _instance;
        public static WärmeleitfähigkeitWmkGlobalizer Global => _instance ?? (_instance = new WärmeleitfähigkeitWmkGlobalizer());

        public WärmeleitfähigkeitWmkGlobalizer() : base()
        {
        }

        public WärmeleitfähigkeitWmkGlobalizer(Func<Wärmeleitfähigkeit?> getValueFunc,
            Action<Wärmeleitfähigkeit?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public WärmeleitfähigkeitWmkGlobalizer(Func<Wärmeleitfähigkeit> getValueFunc,
            Action<Wärmeleitfähigkeit> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            // Clone keeps the concrete class and sets only MeasurementSystem on the copy before
            // passing it to OnClone.
            return OnClone(new WärmeleitfähigkeitWmkGlobalizer() { MeasurementSystem = newSystem });
        }

    }
}
