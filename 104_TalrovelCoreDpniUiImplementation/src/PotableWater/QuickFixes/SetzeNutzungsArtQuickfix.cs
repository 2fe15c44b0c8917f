/*
 * Applies a quick fix that writes target usage-type ids into consumer components, where each
 * parameter of the attached solution carries a component id and the id to set. Execute looks up
 * the matching consumer across all sections of the project, assigns the value to its consumer
 * characteristics and collects the changed components. After the loop, the collected components go
 * to the UI base in a single call, and the problem is then marked as solved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater.QuickFixes
{
    /// <summary>
    /// Setzt die Nutzungsart von Verbrauchern, die einen Nutzungsart-Fehler aufweisen, auf die im Fehler angegebenen Sollwert.
    /// </summary>
    [ApplyQuickfixToAttribute("SetzeNutzungsart", false)]
    internal class SetzeNutzungsArtQuickfix : QuickFix
    {

        /// <summary>
        /// A delegate rather than an array, so each lookup reads the sections of the project as
        /// they are at the time of the call.
        /// </summary>
        private readonly Func<Teilstrecke[]> _allSections;
        private readonly DpniUiBase _dpniUiBase;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="allSections">Liste alle Teilstrecken des aktuellen Projektes</param>
        /// <param name="dpniUiBase">Wird benötigt, um die UI zu aktualisieren, nachdem die Nutzungsart im DPNI geändert wurde.</param>
        public SetzeNutzungsArtQuickfix(Func<Teilstrecke[]> allSections, DpniUiBase dpniUiBase)
        {
            _allSections = allSections;
            _dpniUiBase = dpniUiBase;
        }

        /// <inheritdoc />
        public override string Description => Resources.SetzeNutzungsArtQuickfix_Ändert_die_Nutzungsarten;

        /// <inheritdoc />
        public override void Execute(object parameter)
        {

            SolutionParameter[] fehlerhafteNutzungsarten = Solution.Parameters;

            List<IRohrnetzBauteil> changedUnits = new List<IRohrnetzBauteil>();

            foreach (SolutionParameter fehlerhafteNutzungsart in fehlerhafteNutzungsarten)
            {

                // Distinct collapses a component that appears in several sections into one entry,
                // but SingleOrDefault still throws if two distinct consumers share the id.
                IRohrnetzBauteil verbraucher = _allSections().SelectMany(ts => ts.Bauteile).Distinct()
                    .SingleOrDefault(bt => bt.ObjectId == fehlerhafteNutzungsart.Id
                        && bt.Merkmale is VerbraucherMerkmale);

                // Parameters whose id matches no consumer are skipped without error.
                if (verbraucher is null)
                    continue;

                VerbraucherMerkmale verbraucherMerkmale = verbraucher.Merkmale as VerbraucherMerkmale;
                if (verbraucherMerkmale is null)
                    continue;

                verbraucherMerkmale.NutzungsartId = fehlerhafteNutzungsart.Value;

                changedUnits.Add(verbraucher);
            }

            // Called once for the whole batch, also when no component was changed.
            _dpniUiBase.HandleBauteilPropertyChanged(changedUnits, true, true);

            HasProblemBeenSolved = true;
        }
    }
}
