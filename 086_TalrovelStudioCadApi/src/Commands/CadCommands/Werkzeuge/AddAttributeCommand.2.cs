/*
 * Registers a group of tool commands under command names through CommandRegistration; each derives
 * from CadApiCommand and does its work in ExecuteNonInteractive, while GetUserInput is left empty.
 * The two measuring commands follow one path. They clear the core selection and let the user pick
 * entities through the editor. They highlight the picks, compute a value over TargetSelectionSet
 * and show it in a message box. Last, they append the core selection to the last stored selection
 * set of the active drawing. Other commands append an attribute definition, build an attribute
 * from a selected definition, export to PDF, swap a block reference's block or purge the drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Talrovel.Studio.Elements.MenuAndToolbars;
using Talrovel.Studio.Elements.Ribbon;
using Talrovel.Studio.CadApi.Entities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using Talrovel.Studio.Engine.CommandModel;
using VectorDraw.Professional.vdPrimaries;
using System.IO;
using Path = System.IO.Path;
using Directory = System.IO.Directory;
using Talrovel.Studio.Engine.Commands.DocManager;
using Talrovel.Studio.CadApi.SubDataRegister;
using Talrovel.Studio.UpdateCheck;
using Talrovel.Studio.Info.InfoUtils;
using Talrovel.DomainTypes.Plugin.CFIAdapter;
using Talrovel.Studio.CadApi;
using ConfigSetting = Talrovel.Studio.Info.InfoUtils.InfoConfig;
using Talrovel.Studio.CADPlugin.Util;
using Talrovel.Studio.Elements.BusyControl;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Services.ErrorNotifier;
using Decl.Runtime.MVC.CFIAdapterModel;
using Talrovel.Studio.Commands;
using Talrovel.Studio.Services.PlanZEditor.ObjectUtils;
using Talrovel.Studio.Selections;
using Talrovel.Studio.CadApi.Commands.CadCommands.Ändern;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge
{
    [CommandRegistration("_attdef", new Type[] { })]
    public class AddAttributeCommand : CadApiCommand
    {
        #region Public Methods

        public override void GetUserInput(ref bool Cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
            // Nothing is created without a geometric point; only the first point is used as the
            // location, and any further points are ignored.
            if (this.GeometricPoints.Count > 0)
            {
                VAttDef tmp = new VAttDef(GeometricPoints[0]);
                ActiveDrawing.Core.Document.Append(tmp);
                // The fixed tag is applied after the definition has been appended to the document.
                tmp.ApplyTag("Area", "Penta Bauwerk BGF");
            }
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Both overrides are empty, so invoking _hatch leaves the drawing unchanged.
    /// </summary>
    [CommandRegistration("_hatch", new Type[] { })]
    public class BhatchCommand : CadApiCommand
    {
        #region Public Methods

        public override void GetUserInput(ref bool Cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
        }

        #endregion Public Methods
    }

    [CommandRegistration("MeasurePlan", new Type[] { })]
    public class CalculateAreaCommand : CadApiCommand
    {
        #region Public Methods

        public override void GetUserInput(ref bool Cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
            // Emptying the core selection first keeps entities selected before the command out of
            // what is later appended to the last stored selection set.
            ActiveDrawing.Core.Selection.RemoveAll();
            // The last element of this list is indexed at the end, so the active drawing must hold
            // at least one selection set.
            System.Collections.Generic.IList<Selection<IVDrawable>> all = this.ActiveDrawing.Layout.Owner[GlobalStorage.ACTIVE_DRAWING].GetAllSelections();
            Selection<IVDrawable> selection, helper;
            System.Collections.IList clip;
            // The editor gets two type lists: polylines, hatches, circles, ellipses, managed
            // lightweight polylines and boxes, then dimensions, texts, tables, multiline texts and
            // blocks. The body runs for any result except NoEntitySelected, and clip and helper
            // are not read afterwards.
            if (ActiveDrawing.Editor.Select("Select outline", ActiveDrawing.GetLayer("Anlage"), new Type[] { typeof(VPolyline), typeof(VHatch), typeof(VCircle), typeof(VEllipse), typeof(VmanagedLwPolyline), typeof(VBox) },
                             new Type[] { typeof(VDimension), typeof(VText), typeof(VTable), typeof(VMlText), typeof(VBlock) }, out selection, 0, out clip, out helper)
                             != eSelectionResult.NoEntitySelected)
            {
                // Picks are added to TargetSelectionSet, which then replaces the drawing's entity
                // selection, and the view is redrawn before the dialog opens.
                this.TargetSelectionSet.AddRange(selection);
                this.ActiveDrawing.ClearEntitySelection();
                this.ActiveDrawing.ActivateEntitySelection(this.TargetSelectionSet);

                this.ActiveDrawing.Core.Refresh();

                // Selection can still be null or empty for a result other than NoEntitySelected,
                // so the area is only computed and shown when something was picked.
                if (selection != null && selection.Count > 0)
                {
                    string strText = "";

                    // The area covers the whole TargetSelectionSet, including anything it held
                    // before this call. Format "N" follows the current culture, so 1234.5 becomes
                    // "1,234.50" under en-US.
                    double dblArea = ActiveDrawing.CalculateArea(TargetSelectionSet);
                    strText = "Flaeche: " + dblArea.ToString("N") + " m " + "\xB2" + " \n";
                    System.Windows.MessageBox.Show(strText, "Messen - Area", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                }
                // The core selection is appended to the last stored set, then the entity selection
                // is cleared and the view redrawn.
                all[all.Count - 1].AddRange(ActiveDrawing.Core.Selection);
                ActiveDrawing.ClearEntitySelection();
                this.ActiveDrawing.Core.Refresh();
            }
        }

        #endregion Public Methods
    }

    [CommandRegistration("MeasureDistance", new Type[] { })]
    public class CalculateDistanceCommand : CadApiCommand
    {
        #region Public Methods

        public override void GetUserInput(ref bool Cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
            // This works like the area command, but its type list includes lines and leaves out
            // hatches, and the value comes from CalculateDistance.
            ActiveDrawing.Core.Selection.RemoveAll();
            System.Collections.Generic.IList<Selection<IVDrawable>> all = this.ActiveDrawing.Layout.Owner[GlobalStorage.ACTIVE_DRAWING].GetAllSelections();
            Selection<IVDrawable> selection, helper;
            System.Collections.IList clip;
            if (ActiveDrawing.Editor.Select("Selektiere Distanz", ActiveDrawing.GetLayer("Anlage"), new Type[] { typeof(VLine), typeof(VPolyline), typeof(VCircle), typeof(VEllipse), typeof(VmanagedLwPolyline), typeof(VBox) },
                             new Type[] { typeof(VDimension), typeof(VText), typeof(VTable), typeof(VMlText), typeof(VBlock) }, out selection, 0, out clip, out helper)
                             != eSelectionResult.NoEntitySelected)
            {
                this.TargetSelectionSet.AddRange(selection);
                this.ActiveDrawing.ClearEntitySelection();
                this.ActiveDrawing.ActivateEntitySelection(this.TargetSelectionSet);

                this.ActiveDrawing.Core.Refresh();

                if (selection != null && selection.Count > 0)
                {
                    string strText = "";

                    // The distance covers the whole TargetSelectionSet; with format "N", 12.3456
                    // is shown as "12.35" under en-US.
                    double dblDistance = ActiveDrawing.CalculateDistance(TargetSelectionSet);
                    strText = "Distance: " + dblDistance.ToString("N") + " m ";
                    System.Windows.MessageBox.Show(strText, "Measure - Distance", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                }
                // This is the same hand-back as the area command: the core selection goes into the
                // last stored set, then the selection is cleared and the view redrawn.
                all[all.Count - 1].AddRange(ActiveDrawing.Core.Selection);
                ActiveDrawing.ClearEntitySelection();
                this.ActiveDrawing.Core.Refresh();
            }
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Both overrides are empty, so _searchText does nothing when executed.
    /// </summary>
    [CommandRegistration("_searchText", new Type[] { })]
    public class SearchTextCommand : CadApiCommand
    {
        public override void GetUserInput(ref bool Cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
        }
    }

    [CommandRegistration("_attedit", new Type[] { })]
    public class EditAttributeCommand : CadApiCommand
    {
        public override void GetUserInput(ref bool Cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
            // When no target was supplied, the core selection is passed to TargetSelectionSet.Add
            // before the core selection is emptied.
            if (TargetSelectionSet.Count == 0)
                TargetSelectionSet.Add(ActiveDrawing.Core.Selection);
            ActiveDrawing.Core.Selection.RemoveAll();

            // Only the first target is examined; if it is not a VAttDef, the command ends without
            // changes.
            VAttDef atdef = TargetSelectionSet[0] as VAttDef;
            VAttrib attribute = null;
            if (atdef != null)
            {
                // The definition's Root must be a VBlock, or this cast throws. The attribute takes
                // over the definition, prompt and flags, joins the definition's owner and is then
                // passed to VeetInsert.
                attribute = new VAttrib((VBlock)atdef.Root);
                attribute.SetDefinition(atdef);
                attribute.Prompt = atdef.Prompt;
                attribute.Flags = atdef.Flags;
                atdef.Owner.Append(attribute);
                VeetInsert(attribute);
            }
        }
    }

    [CommandRegistration("_exportpdf", new Type[] { })]
    public class ExportToPdfCommand : CadApiCommand
    {
        #region Public Methods
        public override void ExecuteNonInteractive()
        {
            // The export folder setting is checked first. If that directory does not exist, a
            // Script object bound to the drawing core opens its dialog and the method returns
            // without exporting.
            if (!Directory.Exists(ActiveDrawing.Settings.LoadSettings(Project.PRMT_EXPORT_PROJECT_PATH_KEY)))
            {
                VectorDraw.Professional.vdPrimaries.Script fire = new VectorDraw.Professional.vdPrimaries.Script();
                fire.Core = ActiveDrawing.Core;
                fire.dvdScriptDlgOpen(1, 0);
                return;
            }
            // Otherwise the PDF export runs with the title-block template setting and both flags
            // set to false.
            ActiveDrawing.ExportToPdf(ActiveDrawing.Settings.LoadSettings(PlugIn.KEY_TITLEBLOCK_TEMPLATE_PDF), false, false);
        }
        #endregion
    }

    [CommandRegistration("_Insert", new Type[] { })]
    public class InsertBlockCommand : CadApiCommand
    {
        #region Public Methods

        public override void GetUserInput(ref bool Cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
            // Other kinds of CoreObject make the command a no-op.
            if (CoreObject is VBlock)
            {
                // With exactly one VBlockRef as target, its block is cloned, renamed to the core
                // block's name and filled from the core block by CopyAllTo. The reference is then
                // pointed at the clone.
                if (TargetSelectionSet.Count == 1 && TargetSelectionSet[0] is VBlockRef)
                {
                    VBlock tmpBlock = (VBlock)((VBlockRef)TargetSelectionSet[0]).Block.CloneEx();
                    tmpBlock.Name = ((VBlock)CoreObject).Name;
                    ((VBlock)CoreObject).CopyAllTo(tmpBlock);
                    ((VBlockRef)TargetSelectionSet[0]).Block = tmpBlock;

                    // The updated reference is added to the core selection and the view redrawn.
                    this.ActiveDrawing.Core.Selection.Add(((VBlockRef)TargetSelectionSet[0]));
                    this.ActiveDrawing.Core.Refresh();
                }
                else
                {
                    // Any other target set fires the click of the first button in the first group
                    // of the first ribbon tab, so this depends on the ribbon's order.
                    ToolbarFactory.GlobalRibbon.Tabs[0].Groups[0].Buttons[0].InvokeClickEvent();
                }
            }
        }
        #endregion Public Methods
    }

    [CommandRegistration("_MakeBlock", new Type[] { })]
    public class MakeBlockCommand : CadApiCommand
    {
        #region Public Methods

        public override void GetUserInput(ref bool Cancel)
        {
        }

        // Empty body: _MakeBlock changes nothing.
        public override void ExecuteNonInteractive()
        {
        }

        #endregion Public Methods
    }

    [CommandRegistration("_purge", new Type[] { })]
    public class PurgeCommand : CadApiCommand
    {
        #region Public Methods

        public override void GetUserInput(ref bool Cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
            // The view is refreshed after purging so that it shows the purged drawing.
            this.ActiveDrawing.PurgeDrawing();
            this.ActiveDrawing.Core.Refresh();
        }

        #endregion Public Methods
    }
}
