/*
 * Copies shaft symbols from their own floor into other chosen floors, keeping the same offset from
 * each floor's reference point. GetUserInput takes either the one preselected shaft entity or a
 * crossing-box selection, loads all floors, and asks for target floors in a list dialog unless
 * ZielEtagen was set beforehand. ExecuteNonInteractive then places one new symbol on each target
 * floor other than the source floor. It picks a lower, middle or upper variant from the original's
 * symbol group and copies the StrangId.
 */
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Entities;
using Talrovel.Studio.Hydraulic.Cad.Entities.Building;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.Hydraulic.Cad.Commands;

[CommandRegistration("CopyShaftSymbol")]
public class KopiereStrangSymbolCommand : CadEntityCommand
{

    private IEnumerable<StrangEntity> _ZuKopierendeStrangSymbole;
    private IEnumerable<EtagenEntity> _AlleEtagen;
    private readonly IListBoxSelectionDialog _ListBoxSelection;

    /// <summary>
    /// Setting this before GetUserInput skips the dialog; it must hold at least one floor, because
    /// Min and Max in ExecuteNonInteractive throw on an empty sequence.
    /// </summary>
    public IEnumerable<EtagenEntity> ZielEtagen { get; set; }
    
    public KopiereStrangSymbolCommand(IListBoxSelectionDialog listBoxSelection)
    {
        _ListBoxSelection = listBoxSelection;
    }
    
    public override bool GetUserInput()
    {
        CadEntityEditor editor = new CadEntityEditor(CadEditor, EntityRepository);

        if (SelectedEntity is StrangEntity strangEntity)
        {
            _ZuKopierendeStrangSymbole = new List<StrangEntity> {strangEntity};
        }
        else
        {
            _ZuKopierendeStrangSymbole =
                editor.StartSelectEntitiesByCrossingBox("Strangsymbole markieren (von)",
                    "Strangsymbole markieren (bis)").OfType<StrangEntity>().ToArray();
        }

        _AlleEtagen = EntityRepository.GetEntities<EtagenEntity>().ToList();

        // With nothing selected or no floors in the drawing, the command stops before any dialog
        // is shown.
        if (!_ZuKopierendeStrangSymbole.Any() || !_AlleEtagen.Any())
        {
            return false;
        }

        if (ZielEtagen == null)
        {
            // The dialog runs through the WPF application dispatcher so that it is shown on the UI
            // thread.
            System.Windows.Application.Current.Dispatcher.Invoke(
                () => { ZielEtagen = _ListBoxSelection.SelectMultiple(_AlleEtagen, "Strangsymbole kopieren",
                        "In welche Etagen sollen die Strangsymbole kopiert werden?"); });
        }

        // A null result means the floor dialog was cancelled, which aborts the command.
        return ZielEtagen != null;
    }

    public override void ExecuteNonInteractive()
    {
        // These bounds decide which target floors get the end variants of a symbol.
        int minZielEtageFloorNr = ZielEtagen.Min(e => e.FloorNr);
        int maxZielEtageFloorNr = ZielEtagen.Max(e => e.FloorNr);

        // Two groups of three symbol IDs: index 0 goes on the lowest target floor below the
        // source, index 2 on the highest target floor above it, and index 1 everywhere else.
        string[][] symbolIds =
        {
            new[] { "STRANG_EO", "STRANG_DU", "STRANG_AU" },
            new[] { "STRANG_AO", "STRANG_DO", "STRANG_EU" }
        };

        foreach (StrangEntity strangEntity in _ZuKopierendeStrangSymbole)
        {
            // Shaft symbols without a parent floor are skipped, since their offset cannot be
            // computed.
            var parentEtage = strangEntity.GetParentEntities<EtagenEntity>().FirstOrDefault();

            if (parentEtage == null)
            {
                continue;
            }

            // Bei verschiedenen Vorlagepunkten, muss der Verbindungspunkt nicht dem Einfügepunkt entsprechen.
            //Um die Position zu ermitteln, ziehen wir den Etagenpunkt ab.
            var positionVektor = strangEntity.Connections.Select(i => i.VerbindungsPunkt).First() -
                                 parentEtage.GetReferencePoint().GetAsVector();

            // Any SymbolId outside the first group, including an unknown one, uses the second
            // group.
            int strangIndex = symbolIds[0].Contains(strangEntity.SymbolId) ? 0 : 1;

            foreach (EtagenEntity etageToInsertStrang in _AlleEtagen)
            {
                if (parentEtage.FloorNr == etageToInsertStrang.FloorNr)
                {
                    continue;
                }

                // Target floors are matched by FloorNr, not by object identity.
                if (!ZielEtagen.Select(e => e.FloorNr).Contains(etageToInsertStrang.FloorNr))
                {
                    continue;
                }

                string symbolId;
                // Example: source floor 2 and targets 0, 1, 3, 4 give min 0 and max 4; floor 0
                // gets index 0, floors 1 and 3 get index 1, and floor 4 gets index 2. With targets
                // 3 and 4 only, floor 3 is the minimum but lies above the source, so it gets index
                // 1.
                if (etageToInsertStrang.FloorNr == minZielEtageFloorNr
                    && etageToInsertStrang.FloorNr < parentEtage.FloorNr)
                {
                    symbolId = symbolIds[strangIndex][0];
                }
                else if (etageToInsertStrang.FloorNr == maxZielEtageFloorNr
                         && etageToInsertStrang.FloorNr > parentEtage.FloorNr)
                {
                    symbolId = symbolIds[strangIndex][2];
                }
                else
                {
                    symbolId = symbolIds[strangIndex][1];
                }

                // Adding the floor-relative offset back onto the target floor's reference point
                // puts the copy in the same plan position.
                var insertPoint = positionVektor + etageToInsertStrang.GetReferencePoint().GetAsVector();
                var strangToInsert =
                    Talrovel.Studio.Hydraulic.Cad.SymbolLibrary.BauteilLibrary.Instance.CreateCadSymbol<StrangSymbol, StrangEntity>(
                        new ComponentId(symbolId), CadDocument.Drawing, strangEntity.Layer, insertPoint);

                // The copy keeps the original's StrangId, so all copies share its shaft identity.
                strangToInsert.DataEntity.StrangId = strangEntity.StrangId;

                strangToInsert.AddToDrawing(CadDocument.Drawing);
            }
        }
    }
}
