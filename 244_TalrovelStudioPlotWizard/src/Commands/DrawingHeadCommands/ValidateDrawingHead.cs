/*
 * Checks the drawing-head templates: it opens every .dwg in the application's Templates\CAD folder
 * except the ignored names. Each file's attribute-definition tags are compared, ignoring case,
 * with the keys of AvailableStandardAttributes. The corners of its layout extents are checked
 * against fixed points. The results are shown in a modal dialog. The documents stay open in
 * _documentComponents while the dialog is shown and are disposed when it closes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.PlotWizard.Dialogs;
using Talrovel.Studio.PlotWizard.ViewModels.DrawingHeadValidation;
using Teigha.Geometry;
using VectorDraw.Professional.Components;

namespace Talrovel.Studio.PlotWizard.Commands.DrawingHeadCommands
{
  [CommandRegistration("ValidateDrawingHead")]
  public class ValidateDrawingHead : DrawingHeadCommand
  {
    /// <summary>
    /// Used for both corner comparisons.
    /// </summary>
    private readonly Tolerance _pointEqualTolerance = new Tolerance(5, 5);

    /// <summary>
    /// Keeps each opened document alive while the dialog shows it; the list is emptied after
    /// disposal so a later run starts fresh.
    /// </summary>
    private readonly List<vdDocumentComponent> _documentComponents = new List<vdDocumentComponent>();

    public override void ExecuteNonInteractive()
    {
    }

    /// <summary>
    /// ExecuteNonInteractive does nothing, so all the work happens here, and the method returns
    /// false whatever the dialog result.
    /// </summary>
    public override bool GetUserInput()
    {
      try
      {
        new ValidateDrawingHeadDialog(GetViewModel()).ShowDialog();
      }
      finally
      {
        // Runs after the dialog closes or after an exception.
        foreach (var documentComponent in _documentComponents)
        {
          documentComponent.Dispose();
        }
        _documentComponents.Clear();
      }
      return false;
    }

    private ValidateDrawingHeadDialogViewModel GetViewModel()
    {
      // These are matched as case-sensitive substrings of the full path, so any file whose path
      // contains one of them is skipped.
      var fileNamesToIgnore = new List<string> { "Drawing.dwg", "KtsSchema.dwg", "logo.dwg" };

      // Only the top level of the folder is searched.
      var fileNamesToValidate = Directory.GetFiles(Path.Combine(ServiceLocator.Resolve<IApplicationFolders>().ApplicationDirectory, @"Templates\CAD\"), "*.dwg")
        .Select(fileName => new {fileName, hasInvalidFileName = fileNamesToIgnore.Any(fileName.Contains)})
        .Where(a => !a.hasInvalidFileName)
        .Select(a => a.fileName);

      var validationDwgViewModels = new List<ValidationDwgViewModel>();

      foreach (var fileName in fileNamesToValidate)
      {
        // The component is recorded before Open, so it is also covered by the cleanup in
        // GetUserInput.
        var vdComponent = new vdDocumentComponent();
        _documentComponents.Add(vdComponent);
        vdComponent.Document.New();
        var vdDocument = vdComponent.Document;
        var isDocumentLoaded = vdDocument.Open(fileName);
        if (isDocumentLoaded)
        {
          // Tags are upper-cased so that they compare with the upper-cased standard keys
          // regardless of case; duplicates are kept.
          var vdAttribDefEntityTags = vdDocument.ActiveLayOut.Entities.OfType<VectorDraw.Professional.vdFigures.vdAttribDef>()
            .Select(a => a.TagString.ToUpper()).ToArray();

          var availableValidationAttributes = AvailableStandardAttributes.Keys.Select(k => k.ToUpper()).ToArray();

          var validationAttributeViewModels = new List<ValidationAttributeViewModel>();

          foreach (var availableStandardAttribute in AvailableStandardAttributes)
          {
            string standardAttribut = availableStandardAttribute.Key.ToUpper();
            string standardAttributeDescription = availableStandardAttribute.Value;
            // A standard attribute counts as present if any tag in the layout matches it.
            bool attributeExist = vdAttribDefEntityTags.Any(e => e == standardAttribut);
            var validationAttributeViewModel = new ValidationAttributeViewModel(standardAttribut, standardAttributeDescription, attributeExist);
            validationAttributeViewModels.Add(validationAttributeViewModel);
          }

          // Except yields each distinct tag that has no matching standard key.
          var invalidTagsInDwg = vdAttribDefEntityTags.Except(availableValidationAttributes);

          var validationDwgViewModel = new ValidationDwgViewModel(fileName, vdDocument, validationAttributeViewModels, invalidTagsInDwg);
          validationDwgViewModels.Add(validationDwgViewModel);

          // The extents of the active layout are compared with fixed reference corners within
          // _pointEqualTolerance.
          var bBox = vdDocument.ActiveLayOut.GetExtents();

          var blockUpperLeft = new VectorDraw.Geometry.gPoint(397.60601896, -58.94001341, 0.0000000).AsTeighaPoint();
          var blockLowerRight = new VectorDraw.Geometry.gPoint(587.42192798, -114.19001341, 0.0000000).AsTeighaPoint();

          validationDwgViewModel.UpperLeftValid = bBox.UpperLeft.AsTeighaPoint().IsEqualTo(blockUpperLeft, _pointEqualTolerance) ? "OK" : "Fehler";
          validationDwgViewModel.LowerRightValid = bBox.LowerRight.AsTeighaPoint().IsEqualTo(blockLowerRight, _pointEqualTolerance) ? "OK" : "Fehler";

        }
        else
        {
          // A file that fails to open gets no view model, so it does not appear in the dialog.
          vdComponent.Dispose();
        }
      }
      return new ValidateDrawingHeadDialogViewModel(validationDwgViewModels);
    }
  }
}
