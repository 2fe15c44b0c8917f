/*
 * Lets the heating network explorer select mixer circuits, circulation circuits and supply areas,
 * and select a mixer circuit again from one of its components. The constructor flattens the
 * distribution systems' mixing systems and builds a lookup from each component to the mixer
 * circuit containing it. ShowObject turns a selected circuit or area into a selection of the
 * distinct components of its sections, and passes other objects to the base class.
 * OnChangeOfSelectedBauteil goes the other way when the tab lists mixer circuits: it resolves the
 * clicked component through the lookup and sets SelectedMischerSchaltung.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.NetworkExplorer;

public class HeizungsNetworkExplorerViewModel : NetworkExplorerViewModel
{
    /// <summary>
    /// Filled once in the constructor. A component that belongs to several mixer circuits maps to
    /// the last of them in MischSysteme order, because later assignments overwrite earlier ones.
    /// </summary>
    private readonly Dictionary<IRohrnetzBauteil, MischerSchaltung> _mischerSchaltungVonBauteil = new();

    #region Properties

    public bool SindMischerSchaltungenVerfügbar { get; set; }

    public bool IstThermischeZirkulationsAnlageVerfügbar { get; set; }

    public bool IstThermischeVerteilsystemeVerfügbar { get; set; }

    public IThermischeZirkulationsAnlage[] ThermischeZirkulationsAnlagen { get; }

    public IThermischesVerteilsystem[] ThermischeVerteilsysteme { get; }

    public MischSystem[] MischSysteme { get; }

    private MischerSchaltung _selectedMischerSchaltung;

    public MischerSchaltung SelectedMischerSchaltung
    {
        get => _selectedMischerSchaltung;
        set
        {
            // Assigning the circuit that is already selected does nothing, so no notification is
            // raised and OnSelectedItemChanged is not called again.
            if (_selectedMischerSchaltung == value)
            {
                return;
            }

            // Stores the circuit, raises the change notification and then forwards the new
            // circuit, including null, to OnSelectedItemChanged.
            _selectedMischerSchaltung = value;
            OnPropertyChanged(nameof(SelectedMischerSchaltung));
            // ReSharper disable once RedundantArgumentDefaultValue
            OnSelectedItemChanged( value );
        }
    }
    #endregion

    #region Konstruktor

    public HeizungsNetworkExplorerViewModel(HeizungsTeilstreckenModell teilstreckenModell,
                                            IHeizungsAuslegungsErgebnis auslegungsErgebnis) :
        base(teilstreckenModell, auslegungsErgebnis)
    {
        // With a null model the arrays stay null, all three availability flags stay false and the
        // lookup stays empty.
        if (teilstreckenModell != null)
        {
            ThermischeZirkulationsAnlagen = teilstreckenModell.ZirkulationsAnlagen.ToArray();
            ThermischeVerteilsysteme = teilstreckenModell.ThermischeVerteilsysteme.ToArray();
            IstThermischeZirkulationsAnlageVerfügbar = true;
            IstThermischeVerteilsystemeVerfügbar = true;
            SindMischerSchaltungenVerfügbar = true;
            // Only the MischerSchaltung instances among these mixing systems enter the lookup,
            // through the OfType filter below.
            MischSysteme = ThermischeVerteilsysteme.SelectMany(verteilsystem => verteilsystem.MischSysteme).ToArray();

            foreach (var mischerSchaltung in MischSysteme.OfType<MischerSchaltung>())
            {
                // Distinct drops components that occur in several sections of the same circuit.
                // The indexer assignment below would also tolerate the duplicates.
                var bauteile = mischerSchaltung.Teilstrecken.SelectMany(ts => ts. Bauteile).Distinct().ToArray();

                foreach (var bauteil in bauteile)
                {
                    _mischerSchaltungVonBauteil[bauteil] = mischerSchaltung;
                }
            }
        }
    }

    #endregion

    #region NetworkExplorerViewModel

    protected override bool ShowObject(object selectedObject)
    {
        // Returns false without selecting anything while selection changes are being ignored.
        if (IgnoreSelectionChanged)
        {
            return false;
        }

        // Checks the types in this order, so an object matching several of them takes the first
        // matching branch.
        if (selectedObject is IZirkulationsKreis zirkulationsKreis)
        {
            ShowZirkulationsKreis(zirkulationsKreis);
        }
        else if (selectedObject is MischerSchaltung mischerSchaltung)
        {
            ShowMischerschaltung(mischerSchaltung);
        }
        else if (selectedObject is VersorgungsBereich versorgungsBereich)
        {
            ShowVersorgungsbereich(versorgungsBereich);
        }
        else
        {
            return base.ShowObject(selectedObject);
        }

        // True reports that one of the three heating-specific cases handled the object.
        return true;
    }

    private void ShowZirkulationsKreis(IZirkulationsKreis zirkulationsKreis)
    {
        if (zirkulationsKreis == null)
        {
            return;
        }

        // Selects every distinct component in all sections of the circuit in one call.
        SetSelectedBauteileOnce(zirkulationsKreis.Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().ToArray());
    }

    private void ShowVersorgungsbereich(VersorgungsBereich versorgungsBereich)
    {
        if (versorgungsBereich == null)
        {
            return;
        }

        SetSelectedBauteileOnce(versorgungsBereich.Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().ToArray());
    }

    private void ShowMischerschaltung(MischerSchaltung mischerSchaltung)
    {
        if (mischerSchaltung == null)
        {
            return;
        }

        SetSelectedBauteileOnce(mischerSchaltung.Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().ToArray());
    }

    protected override void OnChangeOfSelectedBauteil(IRohrnetzBauteil selectedBauteil)
    {
        // Die Mischschaltung als aktives Bauteil muss hier dem Bauteil zugeordnet werden.
        if (typeof(MischerSchaltung).IsAssignableFrom(TabTreeItemsType))
        {
            // A cleared component selection also clears the selected mixer circuit.
            if (selectedBauteil == null)
            {
                SelectedMischerSchaltung = null;
                return;
            }

            // A component that is in no mixer circuit leaves the current SelectedMischerSchaltung
            // unchanged.
            if (_mischerSchaltungVonBauteil.TryGetValue(selectedBauteil, out var mischerSchaltung))
            {
                SelectedMischerSchaltung = mischerSchaltung;
            }

            // While the tab lists mixer circuits, the base handling is skipped entirely.
            return;
        }
 
        base.OnChangeOfSelectedBauteil(selectedBauteil);
    }

    #endregion
}
