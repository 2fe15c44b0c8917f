/*
 * Collects trimming objects into TargetSelectionSet through an editor prompt when no targets are
 * set yet; the entities themselves are not changed here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.Engine.Events;
using System.Windows.Controls;
using Talrovel.Studio.Elements.MenuAndToolbars;
using Talrovel.Studio.Elements.Ribbon;
using System.ComponentModel;
using Talrovel.DomainTypes.Plugin.EntityTypes;
using Talrovel.DomainTypes.Plugin.CFI;
using Talrovel.Studio.Util;
using Talrovel.Studio;
using Talrovel.Studio.Selections;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern
{
    [CommandRegistration("_Trim", new Type[] { })]
    public class TrimCommand : CadApiCommand
    {
        #region Public Methods

        public override void ExecuteNonInteractive()
        {
            // The prompt appears only when TargetSelectionSet is empty. Targets already supplied
            // are left as they are, and nothing else runs.
            if (TargetSelectionSet.Count == 0)
            {
                Selection<IVDrawable> selection, helper;
                System.Collections.IList clip;
                // The first type list holds lines, polylines, circles and arcs; the second holds
                // dimensions, texts, tables, multiline texts and blocks. Picks are added on any
                // result other than NoEntitySelected.
                if (ActiveDrawing.Editor.Select("Select trimming objects", ActiveDrawing.GetLayer("Anlage"), new Type[] { typeof(VLine), typeof(VPolyline), typeof(VCircle), typeof(VArc) },
                     new Type[] { typeof(VDimension), typeof(VText), typeof(VTable), typeof(VMlText), typeof(VBlock) }, out selection, 0, out clip, out helper)
                     != eSelectionResult.NoEntitySelected)
                {
                    this.TargetSelectionSet.AddRange(selection);
                }
            }
        }

        public override void GetUserInput(ref bool Cancel)
        {
        }

        #endregion Public Methods
    }
}
