/*
 * Describes one drawing in the drawing-head validation: its name, its vdDocument, its attributes,
 * and the tags that are not supported. The two corner fields are plain strings that stay unset
 * until assigned.
 */
namespace Talrovel.Studio.PlotWizard.ViewModels.DrawingHeadValidation
{
    using System.Collections.Generic;

    using VectorDraw.Professional.vdObjects;

    public class ValidationDwgViewModel
    {
        public ValidationDwgViewModel(string dwgName, vdDocument vdrawDocument, IEnumerable<ValidationAttributeViewModel> availablAttributes, IEnumerable<string> unsupportedTags)
        {
            this.DwgName = dwgName;
            this.VdrawDocument = vdrawDocument;
            this.AvailablAttributes = availablAttributes;
            // The tags are joined once into a comma-separated string, so later changes to the
            // source sequence do not show. An empty sequence gives an empty string.
            this.UnsupportedTags = string.Join(", ", unsupportedTags);
        }

        public string LowerRightValid { get; set; }

        public string UpperLeftValid { get; set; }

        public string DwgName { get; set; }

        public vdDocument VdrawDocument { get; }

        public IEnumerable<ValidationAttributeViewModel> AvailablAttributes { get; set; }

        public string UnsupportedTags { get; set; }

        /// <summary>
        /// Lists that display items through ToString show the drawing name.
        /// </summary>
        public override string ToString()
        {
            return this.DwgName;
        }
    }
}
