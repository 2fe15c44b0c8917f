/*
 * Toggle button that opens a ContextMenu below itself on click. Its checked state is bound to the
 * menu's IsOpen, so it looks pressed exactly while the menu is open and releases when the menu
 * closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Telerik.Windows.Controls;

namespace Talrovel.Common.WPF.ToolBars.Controls
{
    public class DropDownButton : RadToggleButton
    {
        public static readonly DependencyProperty DropDownProperty =
            DependencyProperty.Register("DropDown", typeof(ContextMenu), typeof(DropDownButton),
            new UIPropertyMetadata(null));

        static DropDownButton()
        {
            // Makes the control take its template from a style keyed by DropDownButton rather than
            // from the inherited style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DropDownButton), new FrameworkPropertyMetadata(typeof(DropDownButton)));
        }

        public DropDownButton()
        {
            Binding dropDownOpenBinding = new Binding("DropDown.IsOpen")
            {
                Source = this
            };
            SetBinding(ToggleButton.IsCheckedProperty, dropDownOpenBinding);
        }

        public ContextMenu DropDown
        {
            get { return (ContextMenu)GetValue(DropDownProperty); }
            set { SetValue(DropDownProperty, value); }
        }

        /// <summary>
        /// The base click handling, including toggling, does not run here, so only the binding to
        /// IsOpen changes IsChecked. A click does nothing when no DropDown is set.
        /// </summary>
        protected override void OnClick()
        {
            if (DropDown != null)
            {
                DropDown.PlacementTarget = this;
                DropDown.Placement = PlacementMode.Bottom;
                DropDown.IsOpen = true;
            }
        }
    }
}
