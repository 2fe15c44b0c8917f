/*
 * Builds the editor dialog for one RBZ configuration as a list of option page view models. Each
 * page is bound to one section of RbzConfigurationData.RbzConfig. The trade-independent pages for
 * room labelling and architecture are added first, then the pages chosen by GewerkId. Ok runs the
 * base dialog's Ok and then each page's Ok, in list order.
 */
using System.Collections.Generic;

using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend;
using Talrovel.Core.Rbz.Configuration.Services;


namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels;

internal class RbzConfigurationViewModel : TreeViewDialogViewModel
{
    /// <summary>
    /// Filled once in the constructor: the two general pages first, then the trade-specific pages.
    /// </summary>
    public List<RbzOptionsViewModel> ViewModels { get; }

    public RbzConfigurationViewModel(RbzConfigurationData rbzConfigurationData)
    {
        ViewModels = new List<RbzOptionsViewModel>();
        AddGewerksUnabhängigeKonfigurationsEinstellungen(rbzConfigurationData);
        AddGewerksSpezifischeKonfigurationsEinstellungen(rbzConfigurationData);
    }

    private void AddGewerksUnabhängigeKonfigurationsEinstellungen(RbzConfigurationData rbzConfigurationData)
    {
        // Pages receive the configuration's own section objects as Model, not copies made here.
        var raumBeschriftungAllgemeinViewModel = new RaumBeschriftungAllgemeinViewModel
        {
            Model = rbzConfigurationData.RbzConfig.Beschriftung.Allgemein
        };
        ViewModels.Add(raumBeschriftungAllgemeinViewModel);
        var architekturAllgemeinViewModel = new ArchitekturAllgemeinViewModel
        {
            Model = rbzConfigurationData.RbzConfig.Architektur.Allgemein
        };
        ViewModels.Add(architekturAllgemeinViewModel);
    }

    private void AddGewerksSpezifischeKonfigurationsEinstellungen(RbzConfigurationData rbzConfigurationData)
    {
        // Abwasser adds three pages, and Kaltwasser and Warmwasser share the two Trinkwasser
        // pages. Any other GewerkId adds nothing, which leaves only the two general pages.
        switch (rbzConfigurationData.GewerkId)
        {
            case GewerkId.Abwasser:
                AddAbwasserViewModels(rbzConfigurationData.RbzConfig.Abwasser);
                break;
            case GewerkId.Kaltwasser:
            case GewerkId.Warmwasser:
                AddTrinkwasserViewModels(rbzConfigurationData.RbzConfig.Trinkwasser);
                break;
        }
    }

    /// <summary>
    /// Cold and hot water both use this one Trinkwasser section, with one page for Versorgung and
    /// one for Stockwerk.
    /// </summary>
    private void AddTrinkwasserViewModels(Talrovel.Core.Rbz.Configuration.Trinkwasser rbzConfigTrinkwasser)
    {
        var trinkWasserVersorgungsLeitungsführungsViewModel = new Trinkwasser.TrinkwasserVersorgungsLeitungsführungsViewModel
        {
            Model = rbzConfigTrinkwasser.Versorgung
        };
        ViewModels.Add(trinkWasserVersorgungsLeitungsführungsViewModel);
        var trinkwasserStockwerksLeitungsführungsViewModel = new Trinkwasser.TrinkwasserStockwerksLeitungsführungsViewModel
        {
            Model = rbzConfigTrinkwasser.Stockwerk
        };
        ViewModels.Add(trinkwasserStockwerksLeitungsführungsViewModel);
    }

    /// <summary>
    /// Adds three pages, for the Allgemein, Belüftung and Leitungsführung sections, in that order.
    /// </summary>
    private void AddAbwasserViewModels(Talrovel.Core.Rbz.Configuration.Abwasser rbzConfigAbwasser)
    {
        var abwasserAllgemeinViewModel = new Abwasser.AbwasserAllgemeinViewModel
        {
            Model = rbzConfigAbwasser.Allgemein
        };
        ViewModels.Add(abwasserAllgemeinViewModel);
        var abwasserBelüftungsViewModel = new Abwasser.AbwasserBelüftungsViewModel
        {
            Model = rbzConfigAbwasser.Belüftung
        };
        ViewModels.Add(abwasserBelüftungsViewModel);
        var abwasserLeitungsführungsViewModel = new Abwasser.AbwasserLeitungsführungsViewModel
        {
            Model = rbzConfigAbwasser.Leitungsführung
        };
        ViewModels.Add(abwasserLeitungsführungsViewModel);
    }

    /// <summary>
    /// base.Ok runs before the pages' Ok. Each page's Ok, which in RbzOptionsViewModel sets its
    /// DialogResult to true, therefore follows the dialog's own handling.
    /// </summary>
    protected override void Ok()
    {
        base.Ok();

        foreach (var rbzOptionsViewModel in ViewModels)
        {
            rbzOptionsViewModel.Ok();
        }
    }
}
