/*
 * Contract for the toolbar service. It provides a current perspective with a change event, adding
 * and removing perspectives by ID, entry points to the command browser and editor dialogs, and
 * building menu items for given menu IDs against a command target.
 */
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Common.WPF.ToolBars.Services
{
    public interface IToolBarService
    {
        #region Public Properties

        string Perspective { get; set; }

        #endregion Public Properties

        #region Public Events

        event EventHandler PerspectiveChanged;

        #endregion Public Events

        #region Public Methods

        void AddPerspective(string perspektiveId, string displayname);

        void RemovePerspective(string perspectiveId);

        void ShowCommandBrowser();

        void ShowToolBarEditor(ToolbarItemCollection panel = null);

        void ShowToolbarSetEditor();

        IEnumerable<MenuItem> GetMenuItems(IInputElement commandTarget, params string[] menuIds);
        #endregion Public Methods
    }
}
