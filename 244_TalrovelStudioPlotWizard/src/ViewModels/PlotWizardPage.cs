/*
 * Base class for the plot wizard's pages: each page holds the PlotModel it is handed, so pages
 * built on one model read and write the same settings.
 */
using System;

using Talrovel.Common.WPF.Wizards.ViewModels;

namespace Talrovel.Studio.PlotWizard.ViewModels
{
  public class PlotWizardPage : WizardPageViewModel
  {
    public PlotWizardPage(string title, PlotModel plotModel)
      : base(title)
    {
      PlotModel = plotModel;
    }

    public PlotModel PlotModel { get; set; }

    protected override string GetSummaryText()
    {
      // Pages without anything to report keep this empty summary.
      return string.Empty;
    }

    /// <summary>
    /// Every concrete page must override this, because calling the base version throws
    /// NotSupportedException.
    /// </summary>
    protected override bool IsPageValid()
    {
      throw new NotSupportedException();
    }
  }
}
