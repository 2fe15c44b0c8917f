/*
 * Describes a toolbar button as data: the command to run on click, an optional second command, a
 * parameter for each and the element the command is aimed at. As a ToolBarControl, and so a
 * DependencyObject, it holds these values in dependency properties that can be bound in XAML.
 * ToolBarToggleButton and ToolBarItemSelection build on it.
 */
using System.Windows;
using System.Windows.Input;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls {
    /// <summary>
    /// Represents the ToolBarButtoncontrol
    /// </summary>
    public class ToolBarButton : ToolBarControl {
        /// <summary>
        /// The Command dependency property.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ToolBarButton));

        /// <summary>
        /// The CommandParameter dependency property.
        /// </summary>
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ToolBarButton));

        /// <summary>
        /// The Command2 dependency property.
        /// </summary>
        public static readonly DependencyProperty Command2Property = DependencyProperty.Register("Command2", typeof(ICommand), typeof(ToolBarButton));

        /// <summary>
        /// The Command2Parameter dependency property.
        /// </summary>
        public static readonly DependencyProperty Command2ParameterProperty = DependencyProperty.Register("Command2Parameter", typeof(object), typeof(ToolBarButton));

        /// <summary>
        /// The CommandTarget dependency property.
        /// </summary>
        public static readonly DependencyProperty CommandTargetProperty = DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(ToolBarButton));

        /// <summary>
        /// Gets or sets the command to be activated when the ToolBarButton is clicked.
        /// </summary>
        /// <value>The command.</value>
        public ICommand Command {
            // Registered without metadata, so the value is null until a command is set or bound.
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }
        /// <summary>
        /// Gets or sets the second command.
        /// </summary>
        /// <value>The command.</value>
        public ICommand Command2 {
            // Nothing in this class runs either command; both are only held for whatever element
            // binds to them.
            get { return (ICommand)this.GetValue(Command2Property); }
            // Command2 is returned exactly as set, with no fallback to Command.
            set { this.SetValue(Command2Property, value); }
        }
        /// <summary>
        /// Gets or sets the parameter that is passed to the second command.
        /// </summary>
        /// <value>The command parameter.</value>
        public object? Command2Parameter {
            // Command2Parameter belongs to Command2 the way CommandParameter belongs to Command;
            // any object, null included, is accepted.
            get { return this.GetValue(Command2ParameterProperty); }
            set { this.SetValue(Command2ParameterProperty, value); }
        }
        /// <summary>
        /// Gets or sets the parameter that is passed to the command to be activated when the ToolBarButton is clicked.
        /// </summary>
        /// <value>The command parameter.</value>
        public object? CommandParameter {
            // ToolBarItemSelection sets this to each source item when it builds its sub-buttons.
            get { return this.GetValue(CommandParameterProperty); }
            set { this.SetValue(CommandParameterProperty, value); }
        }
        /// <summary>
        /// Gets or sets the input element on which to raise the dependency property's associated event.
        /// </summary>
        public IInputElement CommandTarget {
            // Null unless set, since the property has no default value.
            get { return (IInputElement)this.GetValue(CommandTargetProperty); }
            set { this.SetValue(CommandTargetProperty, value); }
        }
    }
}
