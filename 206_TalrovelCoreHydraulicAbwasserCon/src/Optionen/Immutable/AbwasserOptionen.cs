/*
 * Top-level wastewater options object. The shared values go to the Optionen base class:
 * manufacturer id, configured and expert flags, symbol mappings, hidden pipes and laying types.
 * Capture, dimensioning, component and material options are stored here without checks.
 * GetTeilstreckenTypSpezifischeOption gives a shortcut from this root into the per-section-type
 * settings held inside the dimensioning options.
 */
using System;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class AbwasserOptionen : Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.Optionen, IImmutableOptions
    {
        public AbwasserOptionen(AbwasserErfassungsOptionen capturingOptions, AbwasserDimensioningOptions dimensioningOptions,
             AbwasserBauteilEigenschaftenOptionen bauteilEigenschaftenOptions, AbwasserMaterialOptionen abwasserMaterialOptionen,
            string herstellerId, bool optionenSindKonfiguriert, bool expertenOptionenAktiv, SymbolToProduktfolgeMappingOptionen[] symbolToProduktfolgeMappings,
            AusgeblendetesRohrOptionen[] ausgeblendeteRohre, VerlegeArtOptionen[] verlegeArten)
            : base(herstellerId, optionenSindKonfiguriert, expertenOptionenAktiv, symbolToProduktfolgeMappings, ausgeblendeteRohre, verlegeArten)
        {
            CapturingOptions = capturingOptions;
            DimensioningOptions = dimensioningOptions;
            BauteilEigenschaftenOptions = bauteilEigenschaftenOptions;
            AbwasserMaterialOptionen = abwasserMaterialOptionen;
        }

        #region Public Properties

        public AbwasserErfassungsOptionen CapturingOptions { get; }
        public AbwasserDimensioningOptions DimensioningOptions { get; }
        public AbwasserBauteilEigenschaftenOptionen BauteilEigenschaftenOptions { get; }
        public AbwasserMaterialOptionen AbwasserMaterialOptionen { get; }

        public TeilstreckenTypSpezifischeOption GetTeilstreckenTypSpezifischeOption(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            // Reaches two levels down and calls GetOption on the result. If DimensioningOptions or
            // its TeilstreckenTypSpezifischeOptionen is null, this throws NullReferenceException.
            return DimensioningOptions.TeilstreckenTypSpezifischeOptionen.GetOption(teilstreckenTyp, medium);
        }

        #endregion
    }
}
