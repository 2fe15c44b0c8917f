/*
 * Resets one invalid component property, chosen by the solution, on the components the solution
 * lists. Initialize must run first: it parses the property kind from the "invalidBauteilMerkmal"
 * parameter and picks the button text and description, which stay null until then. Execute finds
 * the listed components among all sections and, if only one matches, selects and zooms to it. It
 * then applies the reset to each component through ResetBauteilMerkmal and reports them all to the
 * DPNI UI in a single call.
 */
using System;
using System.Linq;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Dpni.Implementation.Solutions;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
    [ApplyQuickfixToAttribute("ResetInvalidBauteilMerkmal", false)]
    internal class InvalidBauteilMerkmalQuickFix : QuickFix
    {
        private readonly Func<Teilstrecke[]> _teilstreckenGetter;
        private readonly IComponentSelectionService _componentSelectionService;
        private readonly DpniUiBase _dpniUiBase;
        /// <summary>
        /// Kind of reset parsed in Initialize and read again by Execute for every component.
        /// </summary>
        private InvalidBauteilMerkmal _invalidBauteilMerkmal;
        private string _text;
        private string _description;

        public InvalidBauteilMerkmalQuickFix(Func<Teilstrecke[]> teilstreckenGetter, IComponentSelectionService componentSelectionService, DpniUiBase dpniUiBase)
        {
            _teilstreckenGetter = teilstreckenGetter;
            _componentSelectionService = componentSelectionService;
            _dpniUiBase = dpniUiBase;
        }

        public override string Text => _text;
        public override string Description => _description;

        public override void Initialize(ISolution solution)
        {
            base.Initialize(solution);
            _invalidBauteilMerkmal = DpniConverter.InvalidBauteilMerkmalFromString(GetSolutionParameter("invalidBauteilMerkmal"));
            // This switch and the one in ResetBauteilMerkmal must list the same kinds. A kind
            // added to the enum needs a case in both, or Initialize throws for it before any
            // component is touched.
            switch (_invalidBauteilMerkmal)
            {
                case InvalidBauteilMerkmal.DeaktiviereSpülVerbraucherInRing:
                    _text = Properties.Resources.InvalidBauteilMerkmalQuickFix_Entferne_Spülrelevanz;
                    _description = Properties.Resources.InvalidBauteilMerkmalQuickFix_Entfernt_die_Eigenschaft_Spülrelevant_des_Verbrauchers;
                    break;
                case InvalidBauteilMerkmal.DeaktiviereNutzungsEinheitInRing:
                    _text = Properties.Resources.InvalidBauteilMerkmalQuickFix_Entferne_Nutzungseinheit;
                    _description = Properties.Resources.InvalidBauteilMerkmalQuickFix_Entfernt_die_Nutzungseinheit_aus_dem_Bauteil;
                    break;
                // This case and the four heating and insulation cases below share the same short
                // button text and differ only in their description.
                case InvalidBauteilMerkmal.AktiviereZweitenZulauf:
                    _text = Properties.Resources.InvalidBauteilMerkmalQuickFix_Beheben;
                    _description = Properties.Resources.InvalidBauteilMerkmalQuickFix_Aktiviert_die_Option_Zweiter_Zulauf;
                    break;
                case InvalidBauteilMerkmal.AktiviereSollBeheiztSein:
                    _text = Properties.Resources.InvalidBauteilMerkmalQuickFix_Beheben;
                    _description = Properties.Resources.InvalidBauteilMerkmalQuickFix_Aktiviert_die_Option__Beheizt;
                    break;
                case InvalidBauteilMerkmal.DeaktiviereSollBeheiztSein:
                    _text = Properties.Resources.InvalidBauteilMerkmalQuickFix_Beheben;
                    _description = Properties.Resources.InvalidBauteilMerkmalQuickFix_Deaktiviert_die_Option_Beheizt;
                    break;
                case InvalidBauteilMerkmal.AktiviereSollGedämmtSein:
                    _text = Properties.Resources.InvalidBauteilMerkmalQuickFix_Beheben;
                    _description = Properties.Resources.InvalidBauteilMerkmalQuickFix_Aktiviert_die_Option_Gedämmt;
                    break;
                case InvalidBauteilMerkmal.DeaktiviereSollGedämmtSein:
                    _text = Properties.Resources.InvalidBauteilMerkmalQuickFix_Beheben;
                    _description = Properties.Resources.InvalidBauteilMerkmalQuickFix_Deaktiviert_die_Option_Gedämmt;
                    break;
                default:
                    throw new ArgumentException($"{nameof(Initialize)}: Implementierung für '{_invalidBauteilMerkmal}' fehlt.");
            }

        }

        public override void Execute(object parameter)
        {
            // The "ids" parameter is matched against each component's ObjectId after duplicates
            // across sections are removed.
            var teilstreckenIds = Converter.IdsFromString(GetSolutionParameter("ids"));
            var invalidBauteile = _teilstreckenGetter()
                .SelectMany(ts => ts.Bauteile)
                .Distinct()
                .Where(bt => teilstreckenIds.Contains(bt.ObjectId))
                .ToArray();
            // Selection and zoom change only for exactly one match. With several matches or none,
            // the current selection is left as it is and only the properties are reset.
            if (invalidBauteile.Length == 1)
            {
                var objectIds = new[] { invalidBauteile.Single().ObjectId };
                _componentSelectionService.SetSelectedHandles(objectIds);
                _componentSelectionService.ZoomHandles(objectIds);
            }
            foreach (var bauteil in invalidBauteile)
            {
                ResetBauteilMerkmal(bauteil, _invalidBauteilMerkmal);
            }
            // The last flag is false here, unlike the product fixing quick fix, which passes true.
            _dpniUiBase.HandleBauteilPropertyChanged(invalidBauteile, true, false);
            HasProblemBeenSolved = true;
        }

        /// <summary>
        /// Each case casts the component to the type that owns the property. The listed components
        /// must therefore be IVerbraucher for the two ring cases, Sicherheitstrennstation for the
        /// second inlet case, and DachEntwässerungsObjekt for the heating and insulation cases. Any
        /// other type makes the cast throw.
        /// </summary>
        private void ResetBauteilMerkmal(IRohrnetzBauteil bauteil, InvalidBauteilMerkmal invalidBauteilMerkmal)
        {
            switch (invalidBauteilMerkmal)
            {
                case InvalidBauteilMerkmal.DeaktiviereSpülVerbraucherInRing:
                    ((IVerbraucher)bauteil).Merkmale.IstSpülrelevant = false;
                    break;
                case InvalidBauteilMerkmal.DeaktiviereNutzungsEinheitInRing:
                    ((IVerbraucher)bauteil).Merkmale.NutzungseinheitId = null;
                    break;
                case InvalidBauteilMerkmal.AktiviereZweitenZulauf:
                    ((Sicherheitstrennstation)bauteil).Merkmale.WirdZweiterZulaufBenötigt = true;
                    break;
                // The heating and insulation flags live on DachablaufMerkmale, not on Merkmale
                // like the other cases.
                case InvalidBauteilMerkmal.AktiviereSollBeheiztSein:
                    ((DachEntwässerungsObjekt)bauteil).DachablaufMerkmale.SollBeheiztSein = true;
                    break;
                case InvalidBauteilMerkmal.DeaktiviereSollBeheiztSein:
                    ((DachEntwässerungsObjekt)bauteil).DachablaufMerkmale.SollBeheiztSein = false;
                    break;
                case InvalidBauteilMerkmal.AktiviereSollGedämmtSein:
                    ((DachEntwässerungsObjekt)bauteil).DachablaufMerkmale.SollGedämmtSein = true;
                    break;
                case InvalidBauteilMerkmal.DeaktiviereSollGedämmtSein:
                    ((DachEntwässerungsObjekt)bauteil).DachablaufMerkmale.SollGedämmtSein = false;
                    break;
                // Initialize already rejects unknown kinds, so this throw is reached only if the
                // two switches list different kinds.
                default:
                    throw new ArgumentException($"{nameof(ResetBauteilMerkmal)}: Implementierung für '{invalidBauteilMerkmal}' fehlt.");
            }
        }
    }
}
