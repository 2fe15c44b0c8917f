/*
 * Target-state pressure drainage data. Its flow is never stored; each read derives it from the
 * total wastewater flow Qtot of the operating case's wastewater data, and assigning a flow always
 * throws.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Ergebnisse
{
    [Serializable]
    public class DruckentwässerungsSollDaten : DruckentwässerungsDaten
    {
        protected override Volumenstrom SafeVolumenstrom
        {
            get
            {
                return TeilstreckenDatenDesBetriebsFalls.GetAbwasserDaten().GesamtAbwasserAbflussQtot;
            }
        }

        public override Volumenstrom? Volumenstrom
        {
            get => SafeVolumenstrom;
#pragma warning disable ERP019 // Dead conditional code
            // Any assignment throws an InvalidTeilstreckenException that names this segment, so
            // callers must read the flow and never set it.
            set => throw new InvalidTeilstreckenException(Teilstrecke, DitaText.Create_Deprecated("Interner Fehler: Volumenstrom von DruckentwässerungsTeilstrecke hat keinen Setter", "MSG_DruckentwässerungsVolumenstromHatKeinenSetter"));
#pragma warning restore ERP019 // Dead conditional code
        }
    }
}
