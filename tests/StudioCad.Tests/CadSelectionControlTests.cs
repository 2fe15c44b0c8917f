/*
 * Exercises the selection control's view model on lines added to its own VectorDraw document. The
 * first test highlights one line by its handle string and then clears all highlights. That line
 * must join SelectionFigures, turn red and be thickened, and clearing must restore its colour and
 * weight. The second test checks that a later selection change reports only handles not already
 * selected.
 */
using System.Drawing;
using System.Linq;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using Talrovel.Studio.CadApi.PelneFen.ViewModels.Events;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using Xunit;

namespace StudioCad.Tests
{
    /// <summary>
    /// The drawing selection control's view model (part 145): marking figures of its drawing by handle, and the
    /// selection changes it reports.
    /// </summary>
    public class CadSelectionControlTests
    {
        private static vdLine AddLine(CadSelectionControlViewModel viewModel, double y)
        {
            // Blue and LW_025 are the starting values that the first test expects to get back
            // after the highlight is cleared.
            var line = new vdLine(viewModel.VdDocument, new gPoint(0, y, 0), new gPoint(1, y, 0))
            {
                PenColor = new vdColor(Color.Blue),
                LineWeight = VdConstLineWeight.LW_025
            };
            // The line joins the model space of the view model's own document, the drawing whose
            // figures it marks by handle.
            viewModel.VdDocument.Model.Entities.AddItem(line);
            return line;
        }

        [Fact]
        public void MarkierteFigurenWerdenHervorgehobenUndBeimLoeschenWiederhergestellt()
        {
            var viewModel = new CadSelectionControlViewModel();
            var erste = AddLine(viewModel, 0);
            var zweite = AddLine(viewModel, 1);

            viewModel.HighlightHandles(new[] { erste.Handle.ToStringValue() }, Color.Red);

            Assert.Equal(new[] { erste }, viewModel.SelectionFigures);
            Assert.Equal(Color.Red, erste.PenColor.SystemColor);
            // Only the marked line is thickened to LW_100, and the unmarked second line keeps
            // LW_025.
            Assert.Equal(VdConstLineWeight.LW_100, erste.LineWeight);
            Assert.Equal(VdConstLineWeight.LW_025, zweite.LineWeight);

            viewModel.ClearAllHightlights();

            Assert.Equal(VdConstLineWeight.LW_025, erste.LineWeight);
            Assert.Equal(Color.Blue, erste.PenColor.SystemColor);
            // Clearing puts the colour flag back to fixed as well as restoring the colour value.
            Assert.Equal(vdColor.ColorType.colorFixed, erste.PenColor.ColorFlag);
            Assert.Empty(viewModel.SelectionFigures);
        }

        [Fact]
        public void EineNeueAuswahlMeldetNurDieHinzugekommenenFiguren()
        {
            var viewModel = new CadSelectionControlViewModel();
            var erste = AddLine(viewModel, 0).Handle.ToStringValue();
            var zweite = AddLine(viewModel, 1).Handle.ToStringValue();
            viewModel.HighlightHandles(new[] { erste }, Color.Red);
            CadControlChangedSelectionEventArgs gemeldet = null;
            // The handler is attached after the first highlight, so it captures only the later
            // selection change.
            viewModel.CadControlChangedSelectionEvent += (s, e) => gemeldet = e;

            // erste is already highlighted, so of the two handles only zweite is newly added;
            // false makes this a selection rather than a deselection.
            viewModel.OnCadControlSelectionChanged(new[] { erste, zweite }, false);

            Assert.Equal(new[] { zweite }, gemeldet.ChangedSelection.ToArray());
            Assert.False(gemeldet.IsDeselection);
        }
    }
}
