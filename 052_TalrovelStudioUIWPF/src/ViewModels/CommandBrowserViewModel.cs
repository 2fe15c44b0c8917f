/*
 * View model of a command browser dialog: it filters the registered commands by a search key,
 * groups them into categories and shows help for the selected command. Changing SearchKey raises a
 * change for Categories, which is rebuilt from AllAvailableCommands on every read. Selecting a
 * command forwards its command string to the shared CommandHelpViewModel. AllAvailableCommands
 * must be assigned before Categories is read, because the filter calls Where on it directly.
 */
using System;
using Talrovel.Ui.Wpf.ViewModels;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.UI.WPF.ViewModels
{
    public class CommandBrowserViewModel : TalrovelDialogViewModel
    {
        #region Fields
        private Stream _HelpStream;
        private string _SearchKey;

        #endregion

        #region Constructors

        public CommandBrowserViewModel(CommandHelpViewModel commandHelpViewModel)
        {
            CommandHelpViewModel = commandHelpViewModel;
        }

        #endregion

        #region Public Properties
        public bool AdminMode { get; set; }

        public IEnumerable<CommandRegistrationAttribute> AllAvailableCommands { get; set; }

        public IEnumerable<CategoryItem> Categories
        {
            get
            {
                // Groups the filtered commands by category name in ascending order and sorts each
                // group by MenuText. The result is a lazy query, so each enumeration filters
                // again.
                return GetCommandsByKeyword(_SearchKey).GroupBy(item => item.Category).OrderBy(grouping => grouping.Key).Select(grouping => new CategoryItem
                {
                    Name = grouping.Key,
                    Commands = grouping.OrderBy(c=>c.MenuText)
                });
            }
        }

        public CommandHelpViewModel CommandHelpViewModel { get; private set; }

        public string Filter { get; set; }

        public Stream HelpStream
        {
            get => _HelpStream;
            set
            {
                if (_HelpStream != value)
                {
                    _HelpStream = value;
                    OnPropertyChanged(nameof(HelpStream));
                }
            }
        }

        public string SearchKey
        {
            get => _SearchKey;
            set
            {
                if (_SearchKey != value)
                {
                    if (string.IsNullOrEmpty(value)) { _SearchKey = string.Empty; }
                    _SearchKey = value;
                    OnPropertyChanged(nameof(SearchKey));
                    // Categories depends on the search key, so the view is told to re-read it.
                    // ShowHiddenCommands has no such notification and takes effect at the next
                    // change of the search key.
                    OnPropertyChanged(nameof(Categories));
                }
            }
        }
        private CommandRegistrationAttribute _selectedCommand;

        public CommandRegistrationAttribute SelectedCommand
        {
            get { return _selectedCommand; }
            set
            {
                if (_selectedCommand != value)
                {
                    _selectedCommand = value;
                    // A null selection passes null on, which clears and collapses the help panel.
                    CommandHelpViewModel.ShowHelp(_selectedCommand?.CommandString);
                    OnPropertyChanged("SelectedCommand");
                }
            }
        }

        public bool ShowHiddenCommands { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// A command matches in three cases: it is visible and the keyword is empty; it is hidden
        /// and ShowHiddenCommands is on, whatever the keyword; or it is visible and the keyword
        /// occurs in its command string, description or menu text, ignoring case. For example,
        /// "Line" becomes "line" and matches a visible command with MenuText "Draw Line".
        /// </summary>
        IEnumerable<CommandRegistrationAttribute> GetCommandsByKeyword(string keyword)
        {
            keyword = (keyword ?? string.Empty).ToLower();
            return
                AllAvailableCommands.Where(
                    command => (command.Hidden == false && string.IsNullOrEmpty(keyword))
                               || (command.Hidden == true && ShowHiddenCommands == true)
                               || (command.Hidden == false && (command.CommandString.ToLower().Contains(keyword) || command.Description.ToLower().Contains(keyword) || command.MenuText.ToLower().Contains(keyword))));
        } 
        #endregion

        public class CategoryItem
        {
            public IEnumerable<CommandRegistrationAttribute> Commands { get; set; }
            public string Name { get; set; }
        }
    }
}
