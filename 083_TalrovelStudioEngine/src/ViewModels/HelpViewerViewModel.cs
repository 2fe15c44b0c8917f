/*
 * Backs a help viewer that lists command registrations grouped by category and narrows that list
 * by a category filter or a keyword search. Assigning AllAvailableCommands notifies Categories and
 * resets the filtered list to the full list. Filter and SearchKey exclude each other: setting one
 * clears the other's backing field, raises its change notification and then recomputes
 * FilteredAvailableCommands. Selecting a command loads the help resource into HelpStream.
 */
using Talrovel.Studio.Engine.CommandModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Talrovel.Studio.Engine.ViewModels
{
  public class HelpViewerViewModel : DialogViewModel
  {
    #region fields

    IEnumerable<CommandRegistrationAttribute> _FilteredAvailableCommands;
    Stream _HelpStream;
    string _SearchKey;
    CommandRegistrationAttribute _selectedCommand;
    List<CommandRegistrationAttribute> availableCommands;
    string filter;
    bool showHiddenCommands;
    bool adminMode;
    #endregion

    #region properties
    /// <summary>
    /// This is rebuilt on every read: commands are grouped by Category and sorted by key, and each
    /// item's Commands is the group itself. It needs AllAvailableCommands to be set first.
    /// </summary>
    public IEnumerable<CategoryItem> Categories
    {
      get
      {
        return AllAvailableCommands
          .GroupBy(item => item.Category)
          .OrderBy(grouping => grouping.Key)
          .Select(grouping => new CategoryItem { Name = grouping.Key, Commands = grouping });
      }
    }

    public List<CommandRegistrationAttribute> AllAvailableCommands
    {
      get { return availableCommands; }
      set
      {
        availableCommands = value;
        OnPropertyChanged("Categories");
        // The same list instance is passed on; if it is already the filtered value, no
        // notification is raised.
        FilteredAvailableCommands = value;
      }
    }


    public string Filter
    {
      get { return filter; }
      set
      {
        if (value != filter)
        {
          filter = value;
          OnPropertyChanged();
          // Clears the backing field rather than the property, so no keyword search runs here.
          _SearchKey = "";
          OnPropertyChanged("SearchKey");
          // A null or empty filter restores the full list. Otherwise this is a deferred Where over
          // availableCommands with exact, case-sensitive matching: filter "Edit" keeps only
          // commands whose Category is exactly "Edit".
          FilteredAvailableCommands = string.IsNullOrEmpty(value) ? availableCommands
            : availableCommands.Where(c => c.Category == value);
        }

      }
    }

    public IEnumerable<CommandRegistrationAttribute> FilteredAvailableCommands
    {
      get { return _FilteredAvailableCommands; }
      set
      {
        // The comparison is by reference, so each new deferred query always notifies, while
        // re-assigning the same list does not.
        if (_FilteredAvailableCommands != value)
        {
          _FilteredAvailableCommands = value;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// Gets or sets the help stream.
    /// </summary>
    public Stream HelpStream
    {
      get { return _HelpStream; }
      set
      {
        if (value != _HelpStream)
        {
          _HelpStream = value;


          OnPropertyChanged();
        }
      }

    }


    public string SearchKey
    {
      get { return _SearchKey; }
      set
      {
        if (_SearchKey != value)
        {
          _SearchKey = value;
          OnPropertyChanged();
          // Clears the backing field directly so the category filter is not re-applied.
          filter = "";
          OnPropertyChanged("Filter");

          // "#" shows every command unfiltered. Any other key, including "", goes through the
          // keyword search, where "" matches all commands in the two allowed modes.
          if (_SearchKey == "#")
            FilteredAvailableCommands = availableCommands;
          else
            FilteredAvailableCommands = GetCommandsByKeyword(_SearchKey);

        }

      }

    }

    /// <summary>
    /// Gets or sets a value indicating whether the viewer is in admin mode
    /// </summary>
    public bool AdminMode
    {
      get { return adminMode; }
      set
      {
        // Raises a notification on every assignment, even when the value is unchanged.
        adminMode = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether hidden commands are shown
    /// </summary>
    public bool ShowHiddenCommands
    {
      get
      {
        return showHiddenCommands;
      }

      set
      {
        showHiddenCommands = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Gets or sets the selected CommandRegistrationAttribute
    /// </summary>
    public CommandRegistrationAttribute SelectedCommand
    {
      get
      {
        return _selectedCommand;
      }
      set
      {

        _selectedCommand = value;
        // The same Help resource is assigned whatever command is selected; a notification follows
        // only if the resource getter returns a different object than the current one.
        HelpStream = Talrovel.Studio.Engine.Properties.Resources.Help;

        OnPropertyChanged();
      }
    }

    #endregion

    #region methods
    /// <summary>
    /// Uses a deferred, ordinal, case-sensitive Contains on three texts, then keeps only the two
    /// command-line modes. For example, keyword "copy" does not match "Copy file". A null key or a
    /// null text throws when the result is enumerated.
    /// </summary>
    private IEnumerable<CommandRegistrationAttribute> GetCommandsByKeyword(string keyword)
    {
      return from command in availableCommands
             where
                  command.ShortDescription.Contains(keyword)
                  || command.Description.Contains(keyword)
                  || command.HelpText.Contains(keyword)

             where command.CommandLineMode == CommandLineMode.AvailableInCommandLineAndMenu
                || command.CommandLineMode == CommandLineMode.AvailableInCommandLineAndHiddenMenu
             select command;

    }
    #endregion

    #region embedded classes
    /// <summary>
    /// Represents an item for the command categories displayed within the help viewer
    /// </summary>
    public class CategoryItem
    {
      string name;

      /// <summary>
      /// Gets or sets the name of the category
      /// </summary>
      public string Name
      {
        get { return name; }
        set { name = value; }
      }
      IEnumerable<CommandRegistrationAttribute> commands;

      /// <summary>
      /// Gets or sets all commands of that belong to a category
      /// </summary>
      public IEnumerable<CommandRegistrationAttribute> Commands
      {
        get { return commands; }
        set { commands = value; }
      }

    }
    #endregion

  }
}
