/*
 * Shows a wizard for arranging floor XRefs and returns the resulting arrangement data, or null
 * when the wizard does not finish. Execute picks the first page from IsUpdating and loads
 * WizardResources.xaml from this assembly. After Show returns true, it builds the result from the
 * MainFloorViewModel that the page shares.
 */
using System;
using System.Reflection;
using System.Windows;

using Talrovel.Common.WPF.Wizards;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard;


namespace Talrovel.Core.Pipework.Drawing.Ui.Wizards;

public class SetXRefWizardDialog
{
    private const double Height = 739.0;
    private const double MinWidth = 1210.0;
    private readonly Wizard _wizard;

    public SetXRefWizardDialog()
    {
        _wizard = new Wizard
        {
            SummaryHeaderText = "Wizard fertiggestellt."
        };
    }

    public XRefWizardArrangementData Execute(XRefWizardArrangementData xRefWizardArrangementData)
    {
        var mainFloorViewModel = new MainFloorViewModel(xRefWizardArrangementData);
        // New arrangements start on the generator page; updates start on the drawings page.
        FloorWizardPage wizardPageViewModel = (!xRefWizardArrangementData.IsUpdating)
            ? new FloorGeneratorWizardPage(mainFloorViewModel)
            : new FloorDrawingsWizardPage(mainFloorViewModel);
        var resourceDictionary = new ResourceDictionary
        {
            Source = new Uri($"pack://application:,,,/{Assembly.GetExecutingAssembly().FullName};component/WizardResources.xaml")
        };
        if (!_wizard.Show(wizardPageViewModel, showWizardSummary: true, Height, 900.0, ResizeMode.CanResizeWithGrip, resourceDictionary, Height, MinWidth))
        {
            // A false return from Show builds no data.
            return null;
        }

        return mainFloorViewModel.CreateXrefArrangementData();
    }
}
