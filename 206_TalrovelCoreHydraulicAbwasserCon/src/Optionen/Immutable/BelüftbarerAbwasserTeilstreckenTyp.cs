/*
 * Pairs a medium with a wastewater section type and an optional ventilated flag. The constructor
 * accepts only five section kinds, Schmutzwasser anlaufend, laufend or fallend and Regenwasser
 * anlaufend or laufend, and throws ArgumentException for any other. ToString builds display text
 * from the type's description. It adds a ventilated or unventilated suffix only for
 * RegenwasserAnlaufend on a medium where ventilation applies.
 */
using System;
using System.Diagnostics;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Properties;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    [DebuggerDisplay("{Medium}-{ToString()}")]
    public class BelüftbarerAbwasserTeilstreckenTyp
    {
        public BelüftbarerAbwasserTeilstreckenTyp(Medium medium, TeilstreckenTyp.Abwasser teilstreckenTyp, bool? isBelüftet)
        {
            Medium = medium;
            // Null means the ventilation state is not set. ToString then shows the plain
            // description even for RegenwasserAnlaufend.
            IsBelüftet = isBelüftet;
            if (teilstreckenTyp != Teilstrecken.TeilstreckenTyp.Abwasser.SchmutzwasserAnlaufend &&
                teilstreckenTyp != Teilstrecken.TeilstreckenTyp.Abwasser.SchmutzwasserLaufend &&
                teilstreckenTyp != Teilstrecken.TeilstreckenTyp.Abwasser.SchmutzwasserFallend &&
                teilstreckenTyp != Teilstrecken.TeilstreckenTyp.Abwasser.RegenwasserAnlaufend
                && teilstreckenTyp != Teilstrecken.TeilstreckenTyp.Abwasser.RegenwasserLaufend)
            {
                throw new ArgumentException("Ungültiger Abwasserteilstreckentyp");
            }

            TeilstreckenTyp = teilstreckenTyp;
        }

        public Medium Medium { get; }
        public TeilstreckenTyp.Abwasser TeilstreckenTyp { get; }
        public bool? IsBelüftet { get; }

        public override string ToString()
        {
            // The local holds the value as TeilstreckenTyp, and GetDescription is called on that
            // local.
            TeilstreckenTyp teilstreckenTyp = TeilstreckenTyp;

            // Example: medium Regenwasser, type RegenwasserAnlaufend and IsBelüftet true give the
            // description plus the TeilstreckenTypPostFixBelüftet resource. The same medium and
            // type with null give only the description.
            if (GetIstBelüftungSinnvollFürMedium(Medium) && TeilstreckenTyp == Teilstrecken.TeilstreckenTyp.Abwasser.RegenwasserAnlaufend && IsBelüftet == true)
            {
                return teilstreckenTyp.GetDescription() + Resources.TeilstreckenTypPostFixBelüftet;
            }

            if (GetIstBelüftungSinnvollFürMedium(Medium) && TeilstreckenTyp == Teilstrecken.TeilstreckenTyp.Abwasser.RegenwasserAnlaufend && IsBelüftet == false)
            {
                return teilstreckenTyp.GetDescription() + Resources.TeilstreckenTypPostFixUnbelüftet;
            }

            return teilstreckenTyp.GetDescription();
        }

        public static bool GetIstBelüftungSinnvollFürMedium(Medium medium)
        {
            // Regenwasser always qualifies. For any other medium the answer comes from
            // IstBelüftbaresAbwasserMedium.
            return medium == Medium.Regenwasser || medium.IstBelüftbaresAbwasserMedium();
        }
    }
}
