/*
 * Builds a 3D isometric block for one pressure drainage system of a calculation result and inserts
 * it into the drawing. ExecuteInternal first checks that the result holds start components, then
 * TryGetIsoParameters builds the list of "Druckentwässerung" systems and shows the isometry
 * dialog. After the dialog is confirmed, the block is built under a progress window fed by the
 * solver's progress events. The confirmed dialog settings are kept in a static field, so the next
 * run starts from them.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Common.Services.Contracts.Progress;
using Talrovel.Common.UiServices.ProgressDlg;
using Talrovel.Core.Beschriftung.Panel.Properties;
using Talrovel.Core.Beschriftung.UI.Views;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Isometric;
using Talrovel.Core.Isometric.Ui.ViewModels;
using Talrovel.Core.Isometric.Ui.Views;
using MessageBox = Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions;

public class CreateIsoFunction : DrawingFunction
{
    private const string AbwasserSystemPropertyName = "AbwasserSystem";
    private const string AbwasserSystemTypPropertyName = "AbwasserSystemTyp";
    private readonly CalculationResult _calculationResult;
    /// <summary>
    /// Shared by all instances and null until the first dialog is shown; after that it holds the
    /// view model of the last confirmed dialog.
    /// </summary>
    private static IsometryViewModel _isometryViewModel;

    public CreateIsoFunction(ICadEditor cadEditor, CalculationResult calculationResult) : base(cadEditor)
    {
        _calculationResult = calculationResult;
    }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        // Checked first because GetAbwasserSystemStartKomponenten reads
        // _calculationResult.Components.
        if (_calculationResult == null)
        {
            return DrawingFunctionReturnValue.Error;
        }

        // Generator für iso 
        if (!GetAbwasserSystemStartKomponenten().Any())
        {
            // Shown only when the result has no start component of either type; the run then ends
            // with Error instead of Cancel.
            new MessageBox().Show(Resources.CreateIsoFunction_Isometrie_Generator_nicht_verfügbar, icon: TalrovelMessageBoxImage.Exclamation);
            return DrawingFunctionReturnValue.Error;
        }

        // Null means either that no start component belongs to a "Druckentwässerung" system or
        // that the dialog was not confirmed; both end as Cancel.
        IsoParameters isoParameters = TryGetIsoParameters();
        if (isoParameters == null)
        {
            return DrawingFunctionReturnValue.Cancel;
        }

        
        CadBlock block;
        Solver solver = new Solver();
        Isometric.Isometric isometric = new Isometric.Isometric(solver);
        // The early return below leaves this block, so the progress window is disposed before the
        // run ends.
        using (Progress progress = new Progress(Resources.CreateIsoFunction_3D_Isometrie))
        {
            // The solver passed to Isometric reports its progress through this handler, so the
            // progress window follows the block creation.
            solver.ProgressChanged += (sender, e) => progress.ProgressChanged(e);
            block = isometric.TryCreateBlock(Drawing, isoParameters, _calculationResult);
            if (block == null)
            {
                return DrawingFunctionReturnValue.Cancel;
            }
        }

        // Insertion happens only after the progress window is disposed and only for a block that
        // is not null.
        isometric.InsertBlock(CadEditor, block);

        return DrawingFunctionReturnValue.Success;
    }

    /// <summary>
    /// The display name is built from the number, for example 3 gives "Abwassersystem 3".
    /// </summary>
    private AbwasserSystemViewModel GetAbwassersystemHelper(int number) => new AbwasserSystemViewModel(number, $"Abwassersystem {number}");

    private Component[] GetAbwasserSystemStartKomponenten()
    {
        return
            _calculationResult.Components.Where(c => c is Druckentwässerunganfangsübergabepunkt or Teilfüllungsübergang)
                .ToArray();
    }

    private IsoParameters TryGetIsoParameters()
    {
        Component[] startKomponenten = GetAbwasserSystemStartKomponenten();

        if (startKomponenten.Length >= 1)
        {
            var abwasserSysteme = new List<AbwasserSystemViewModel>();
            foreach (Component startKomponente in startKomponenten)
            {
                // Each start component of either type whose AbwasserSystemTyp equals
                // "Druckentwässerung" adds one entry, so two start components with the same system
                // number give two entries.
                if (startKomponente is Teilfüllungsübergang startKomponente1 && startKomponente1.AbwasserSystemTyp == "Druckentwässerung")
                {
                    abwasserSysteme.Add(GetAbwassersystemHelper(startKomponente1.AbwasserSystem));
                }

                if (startKomponente is Druckentwässerunganfangsübergabepunkt komponente && komponente.AbwasserSystemTyp == "Druckentwässerung")
                {
                    abwasserSysteme.Add(GetAbwassersystemHelper(komponente.AbwasserSystem));
                }
            }

            if (abwasserSysteme.Count == 0)
            {
                return null;
            }

            // On the first call the view model is created from the current list; later calls reuse
            // the stored one.
            if (_isometryViewModel == null)
            {
                _isometryViewModel = new IsometryViewModel(abwasserSysteme);

            }

            // The dialog edits the view model returned by WithAbwasserSysteme for the current
            // list, not the stored field itself.
            IsometryViewModel viewModel = _isometryViewModel.WithAbwasserSysteme(abwasserSysteme);

            IsometryDialog dlg = new IsometryDialog(viewModel);

            bool? dlgResult = dlg.ShowDialog();

            // A null result (dialog closed) and false both count as cancel, so only a confirmed
            // dialog replaces the stored view model.
            if (dlgResult.HasValue && dlgResult.Value)
            {
                _isometryViewModel = viewModel;
                // The selected system number, direction, section lengths and transition-block flag
                // are taken from the view model that was just stored.
                return new IsoParameters(_isometryViewModel.SelectedAbwassersystem.Number, _isometryViewModel.IsoDirection, _isometryViewModel.SectionLengths, _isometryViewModel.InsertTransitionBlock);
            }
        }
        return null;
    }
}
