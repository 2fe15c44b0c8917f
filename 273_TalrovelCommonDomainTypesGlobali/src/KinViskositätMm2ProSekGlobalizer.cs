/*
 * Adapts Globalizer<KinematischeViskosität> so that values are read, and optionally written,
 * through caller delegates over KinematischeViskosität or its nullable form.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class KinViskositätMm2ProSekGlobalizer : Globalizer<KinematischeViskosität>
    {
        private static KinViskositätMm2ProSekGlobalizer _instance;

        /// <summary>
        /// Created on the first read, stored in _instance and reused afterwards.
        /// </summary>
        public static KinViskositätMm2ProSekGlobalizer Global => _instance ?? (_instance = new KinViskositätMm2ProSekGlobalizer());

        /// <summary>
        /// The cast selects the non-nullable base overload, because a bare null would be ambiguous
        /// between the two delegate types.
        /// </summary>
        public KinViskositätMm2ProSekGlobalizer()
            : base((Func<KinematischeViskosität>)null)
        {
        }

        public KinViskositätMm2ProSekGlobalizer(Func<KinematischeViskosität?> getValueFunc, Action<KinematischeViskosität?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public KinViskositätMm2ProSekGlobalizer(Func<KinematischeViskosität> getValueFunc, Action<KinematischeViskosität> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Lets the base OnClone finish a fresh instance that has no getter and uses newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new KinViskositätMm2ProSekGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
