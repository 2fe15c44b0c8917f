/*
 * Steps through the flagged entities one per call. Each Execute selects and zooms to a single
 * handle from the "ids" parameter. It then advances a position kept in the instance, wrapping back
 * to the first handle after the last. Because the position survives between calls on the same
 * instance, repeated use walks the whole list.
 */
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    /// <summary>
    /// Quickfix to get to the next faulty entity
    /// </summary>
    [ApplyQuickfixTo("ShowAndZoomNextEntity", true)]
    internal class ShowAndZoomNextEntityQuickFix : QuickFix
    {
        private readonly IComponentSelectionService _componentSelectionService;
        /// <summary>
        /// Index of the handle to show on the next call; starts at 0.
        /// </summary>
        private int _indexOfZoomedEntity;

        /// <inheritdoc />
        public override string Text => Resources.ShowAndZoomNextEntityQuickFix_Anzeigen;

        /// <inheritdoc />
        public override string Description => Resources.ShowAndZoomNextEntityQuickFix_Zeigt_das_nächste_fehlerhafte_Objekt_an;

        public ShowAndZoomNextEntityQuickFix(IComponentSelectionService componentSelectionService)
        {
            _componentSelectionService = componentSelectionService;
        }

        public override void Execute(object parameter)
        {
            var entities = Converter.IdsFromString(GetSolutionParameter("ids"));

            if (!entities.Any())
            {
                return;
            }

            // Resets when the list is now shorter than the stored index, e.g. index 4 with only 3
            // ids starts again at 0.
            if (_indexOfZoomedEntity >= entities.Length)
            {
                _indexOfZoomedEntity = 0;
            }

            var entity = entities.ElementAt(_indexOfZoomedEntity);

            if (string.IsNullOrEmpty(entity))
            {
                return;
            }

            string[] entityIds = { entity };
            // The same one-element array drives both selection and zoom, so both target the same
            // entity.
            _componentSelectionService.SetSelectedHandles(entityIds);
            _componentSelectionService.ZoomHandles(entityIds);

            // With 3 ids the index runs 0, 1, 2, 0, and so on.
            if (_indexOfZoomedEntity < entities.Length - 1)
            {
                _indexOfZoomedEntity++;
            }
            else
            {
                _indexOfZoomedEntity = 0;
            }
        }
    }
}
