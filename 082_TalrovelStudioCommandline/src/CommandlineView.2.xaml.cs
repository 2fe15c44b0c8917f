/*
 * Handles keys typed into the command-line box of a dockable tool view. Enter runs the text as a
 * command and hides the suggestion grid. Up and Down step through the command history, but only
 * when the caret sits at the start or the end of the text. Tab moves the selection through the
 * current suggestion list.
 */
using Talrovel.Studio.Core;
using Talrovel.Studio.Core.Interfaces;
using Talrovel.Studio.UI.WPF.Presenters;
using Talrovel.Studio.UI.WPF.Views;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Studio.Commandline;
using Talrovel.Studio.UI.WPF.Behaviors;
using Talrovel.Studio.UI.WPF.Controls.Enums;
using Talrovel.Studio.UI.WPF.Services;
using Talrovel.Studio.UI.WPF.Helpers;

namespace Talrovel.Studio.Commandline
{
    /// <summary>
    /// Interaction logic for CommandlineView.xaml
    /// </summary>
    public partial class CommandlineView : ToolView
    {
        // Constructor
        public CommandlineView()
        {
            InitializeComponent();
        }

		private void CommandTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			var key = e.Key;
			
			if (key == Key.Enter)
			{
				// Only CR and LF are trimmed, so leading and trailing spaces stay part of the
				// command passed to Execute.
				string cmd = commandTextBox.Text.Trim(new[] { '\r', '\n' });

				suggestionGrid.Visibility = System.Windows.Visibility.Collapsed;
				
				if (Talrovel.Studio.Commandline.Library.Commands.Command.Execute(cmd))
				{
					commandTextBox.Text = string.Empty;
				}
				else
				{
					// On failure the text is left in the box, and the error handler gets the raw
					// text plus the name of the interpreter's last command.
					Manager.Commandline.ParseErrorCommand(cmd, CommandInterpreter.GetInstance().LastCommand.Name);
				}
			}
			else if (key == Key.Up)
			{
                if (commandTextBox.CaretIndex == 0) //Kendi historymizi overrideliyoruz ilk karakterde
                {
                    Manager.Commandline.LoadCommandHistory(true);
                    // Moving the caret to the end lets a following Down press reach its branch,
                    // which needs the caret at the end; marking the event handled stops the
                    // TextBox from also moving the caret.
                    commandTextBox.CaretIndex = commandTextBox.Text.Length;
                    e.Handled = true;
                }
			}
			else if (key == Key.Down)
			{
                if (commandTextBox.CaretIndex == commandTextBox.Text.Length) //Sona geldiysek history't ileri sar
                {
                    Manager.Commandline.LoadCommandHistory(false);
                    commandTextBox.CaretIndex = 0;
                    e.Handled = true;
                }
			}
			else if (key == Key.Tab)
			{
				var data = suggestionGrid.ItemsSource as IList<SuggestionData>;
				
				if (data != null && data.Count > 0)
				{
					int currentSelectedItem = suggestionGrid.SelectedIndex;
					// With three items, index 2 wraps to 0 and index 0 moves to 1, while -1
					// (nothing selected) or an out-of-range index picks 0.
					var newSelected = currentSelectedItem >= 0 && currentSelectedItem < data.Count ? data[currentSelectedItem] : null;
					suggestionGrid.SelectedItemByIndex(newSelected == null ? 0
							: (currentSelectedItem == data.Count - 1 ? 0 : currentSelectedItem + 1));
					e.Handled = true;
				}
			}
		}
    }
}
