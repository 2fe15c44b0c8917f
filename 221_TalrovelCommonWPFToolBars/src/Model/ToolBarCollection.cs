/*
 * Keeps each toolbar placed in the tray named by its TrayID, but only while the collection is
 * activated. Before activation, toolbars are only recorded; Activate places them all and
 * Deactivate takes them all out. Handlers on the before and after TrayID change events move a
 * toolbar by removing it from its old tray and adding it to the new one. All trays are looked up
 * in ToolBarService.Instance.ToolBarTrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Talrovel.Common.WPF.ToolBars.Services;

namespace Talrovel.Common.WPF.ToolBars.Model
{
  public class ToolBarCollection : ToolbarItemContainerCollection<TalrovelToolBar>
  {
    private bool _isActivated;

    public override void Add(TalrovelToolBar item)
    {

      // A toolbar without a tray id gets the first tray the service enumerates. This needs at
      // least one registered tray, because First() throws on an empty sequence.
      if (string.IsNullOrEmpty(item.TrayID))
        item.TrayID = ToolBarService.Instance.ToolBarTrays.First().Value.ID;

      // The before event fires while TrayID still holds the old value, so removal hits the old
      // tray; the after event then adds the toolbar to the new one.
      item.BeforeTrayIdChanged += toolbar_BeforeTrayIdChanged;
      item.AfterTrayIdChanged += toolbar_AfterTrayIdChanged;
      base.Add(item);
      AddToolbarToTray(item);
    }

    public override void Remove(TalrovelToolBar item)
    {
      item.AfterTrayIdChanged -= toolbar_AfterTrayIdChanged;
      item.BeforeTrayIdChanged -= toolbar_BeforeTrayIdChanged;
      // Uses the current TrayID, so the toolbar leaves the tray it is actually in.
      RemoveToolbarFromTray(item);
      base.Remove(item);
    }

    internal void Activate()
    {
      // The flag is set before placing the toolbars because AddToolbarToTray does nothing while it
      // is false.
      _isActivated = true;
      AddToolbarsToTray(_items);
    }

    private void AddToolbarsToTray(IList items)
    {
      foreach (TalrovelToolBar item in items)
      {
        AddToolbarToTray(item);
      }
    }

    private void AddToolbarToTray(TalrovelToolBar toolbar)
    {
      // A tray id with no registered tray leaves the toolbar unplaced, with no error.
      if (_isActivated && ToolBarService.Instance.ToolBarTrays.ContainsKey(toolbar.TrayID))
        ToolBarService.Instance.ToolBarTrays[toolbar.TrayID].AddToolBar(toolbar);
    }

    internal void Deactivate()
    {
      RemoveToolbarsFromTray(_items);
      // The flag is cleared only after removal, because RemoveToolbarFromTray is skipped while it
      // is false.
      _isActivated = false;
    }

    private void toolbar_AfterTrayIdChanged(object sender, EventArgs e)
    {
      AddToolbarToTray(sender as TalrovelToolBar);
    }

    private void toolbar_BeforeTrayIdChanged(object sender, EventArgs e)
    {
      RemoveToolbarFromTray(sender as TalrovelToolBar);
    }

    private void RemoveToolbarFromTray(TalrovelToolBar toolbar)
    {
      if (_isActivated && string.IsNullOrEmpty(toolbar.TrayID) == false && ToolBarService.Instance.ToolBarTrays.ContainsKey(toolbar.TrayID))
        ToolBarService.Instance.ToolBarTrays[toolbar.TrayID].RemoveToolBar(toolbar);
    }

    private void RemoveToolbarsFromTray(IList items)
    {
      foreach (TalrovelToolBar item in items)
      {
        RemoveToolbarFromTray(item);
      }
    }
  }
}
