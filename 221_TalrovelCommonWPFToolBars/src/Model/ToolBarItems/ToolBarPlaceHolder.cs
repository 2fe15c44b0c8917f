/*
 * Stands in a toolbar tree for the control registered under ID in ToolBarService, looking it up on
 * every access so the display follows the current registry. When the ID is not registered, a new
 * button is built on each access. It shows a not-available name and tooltip containing the ID, a
 * bug icon from this assembly's Images folder, and a command that receives the ID as its
 * parameter.
 */
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.Commands;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;
using Talrovel.Ui.Wpf.Commands;

using System;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Talrovel.Common.WPF.ToolBars.Model.ToolBarItems
{
    public class ToolBarPlaceHolder : ToolBarItem
    {
        #region Public Constructors

        public ToolBarPlaceHolder() { }

        public ToolBarPlaceHolder(ToolBarItem obj) : base(obj) { }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// These members hide the base ones rather than override them, so they only apply when the
        /// object is typed as ToolBarPlaceHolder; through a ToolBarItem reference the base values
        /// are seen. The setter discards its value, so the name always comes from RelatedControl.
        /// </summary>
        public new string DisplayName
        {
            get
            {
                return RelatedControl.DisplayName;
            }
            set { }
        }

        public ToolBarControl RelatedControl
        {
            get
            {
                if (!ToolBarService.Instance.ToolBarControls.ContainsKey(ID))
                {
                    return new ToolBarButton
                    {
                        ID = ID,
                        DisplayName = $"'{ID}' nicht verfügbar!",
                        ToolTip = $"Die Funktion '{ID}' ist nicht verfügbar!",
                        ImageSource = new BitmapImage(
                            new Uri(
                                $"pack://application:,,,/{GetType().Assembly.FullName};component/Images/bug_red_16.png",
                                UriKind.RelativeOrAbsolute)),
                        Command = new ToolBarControlNotAvailableCommand(),
                        CommandParameter = ID
                    };
                }
                return ToolBarService.Instance.ToolBarControls[ID];
            }
        }

        public new string ToolTip
        {
            get
            {
                return RelatedControl.ToolTip;
            }
        }

        public new ImageSource ImageSource
        {
            get
            {
                return RelatedControl.ImageSource;
            }
        }

        public new Image Image
        {
            get
            {
                return RelatedControl.Image;
            }
        }

        #endregion Public Properties
    }
}
