/*
 * Builds the wastewater model validation service by receiving each wastewater rule through its
 * constructor. It hands the rules, together with the message collection and progress manager, to
 * the generic TeilstreckenModellValidierungsService base class. The class adds no members of its
 * own, so its whole behaviour lies in which rules it passes and in what order.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Höhenlagen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Vakuum;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung;

/// <summary>
/// Specialises the generic base for AbwasserErfassungsOptionen, so every rule handed over must
/// accept these options.
/// </summary>
internal class AbwasserTeilstreckenModellValidierungsService : TeilstreckenModellValidierungsService<AbwasserErfassungsOptionen>
{
    /// <summary>
    /// Takes 22 rules plus the message collection and progress manager. A new rule needs both a
    /// parameter here and an entry in the array below. A rule added as a parameter but left out of
    /// the array is still required for construction, yet never reaches the base class.
    /// </summary>
    public AbwasserTeilstreckenModellValidierungsService(BauteilInFließrichtungValidierungsRegel<AbwasserErfassungsOptionen> bauteilInFließrichtungValidierungsRegel,
        LüftungsTeilstreckenValidierung lüftungsTeilstreckenValidierung,
        FettLüftungsTeilstreckenValidierung fettLüftungsTeilstreckenValidierung,
        SenkenValidierungsRegel senkenValidierungsRegel,
        VakuumTeilstreckenTypValidierung vakuumTeilstreckenTypValidierung,
        DükerValidierungsRegel dükerValidierungsRegel, FließwegOhneFußstückValidierungsRegel fließwegOhneFußstückValidierungsRegel,
        VakuumVentilValidierung vakuumVentilValidierung,
        VakuumEinzelanschlussLängenValidierung vakuumEinzelanschlussLängenValidierung,
        TeilstreckenLängenProSammeltankValidierung teilstreckenLängenProSammeltankValidierung,
        WinkelInFallleitungsValidierung winkelInFallleitungsValidierung,
        LüftungsTStückValidierungsRegel lüftungsTStückValidierungsRegel,
        TeilstreckenUmlenkungsValidierung teilstreckenUmlenkungsValidierung,
        RückstauVerschlussBeruhigungsstreckeValidierungsRegel rückstauVerschlussBeruhigungsstreckeValidierungsRegel,
        EntwässerungÜberRückstauVerschlussValidierungsRegel entwässerungÜberRückstauVerschlussValidierungsRegel,
        EntwässerungsflächenValidierungsRegel entwässerungsflächenValidierungsRegel,
        RückstauebenenHöhenValidierungsRegel rückstauebenenHöhenValidierungsRegel,
        DruckleitungsValidierungsRegel druckleitungsValidierungsRegel,
        HebeanlagenLüftungsValidierungsRegel hebeanlagenLüftungsValidierungsRegel,
        RegenrückhalteraumValidierungsRegel regenrückhalteraumValidierungsRegel,
        DeckelKleinerRseRegel deckelKleinerRseRegel,
        HöhenlagenValidierungsRegel höhenlagenValidierungsRegel,
        IMessageCollection messageCollection, ProgressManager progressManager)
        : base(
        [
            bauteilInFließrichtungValidierungsRegel, lüftungsTeilstreckenValidierung,
            fettLüftungsTeilstreckenValidierung,
            senkenValidierungsRegel, vakuumTeilstreckenTypValidierung, dükerValidierungsRegel,
            fließwegOhneFußstückValidierungsRegel, vakuumVentilValidierung,
            vakuumEinzelanschlussLängenValidierung, winkelInFallleitungsValidierung, lüftungsTStückValidierungsRegel,
            teilstreckenUmlenkungsValidierung, teilstreckenLängenProSammeltankValidierung,
            rückstauVerschlussBeruhigungsstreckeValidierungsRegel,
            entwässerungÜberRückstauVerschlussValidierungsRegel, entwässerungsflächenValidierungsRegel,
            rückstauebenenHöhenValidierungsRegel,
            druckleitungsValidierungsRegel, hebeanlagenLüftungsValidierungsRegel, regenrückhalteraumValidierungsRegel,
            deckelKleinerRseRegel, höhenlagenValidierungsRegel
        ], messageCollection, progressManager)
    {
    }
}
