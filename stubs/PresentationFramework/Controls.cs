// Stand-in for WPF's PresentationFramework.dll under Mono (which has no WPF): the window and control base classes
// that the views of the Studio's plug-ins derive from, so that the engine's plug-in loader can list the plug-in
// assemblies' public types. No view is shown here.
namespace System.Windows
{
    public class Window
    {
        // The Studio's splash screen is shown before the plug-ins load: nothing is shown here.
        public void Show() { }
    }

    // Assembly attribute of 221 (the tool bars), read when the engine lists the loaded assemblies' marks.
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ThemeInfoAttribute : Attribute
    {
        public ThemeInfoAttribute(ResourceDictionaryLocation themeDictionaryLocation, ResourceDictionaryLocation genericDictionaryLocation)
        {
        }
    }

    public enum ResourceDictionaryLocation
    {
        None,
        SourceAssembly,
        ExternalAssembly
    }
}

namespace System.Windows.Controls
{
    public class UserControl
    {
    }

    public class RichTextBox
    {
    }

    // Field types of 011's configuration dialog.
    public class TreeView
    {
    }

    public class TreeViewItem
    {
    }

    public class Button
    {
    }

    // In the signature of 221's tool bar service (IToolBarService.GetMenuItems), which the studio's perspective controller uses.
    public class MenuItem
    {
    }

    // Field types of 180's scale selection dialog.
    public class RadioButton
    {
    }

    public class TextBox
    {
    }

    // Base of 220's document control.
    public class ContentControl
    {
    }

    // Field types of 102's heat-load tool window (and the base of Telerik's RadContextMenu there) and capture control.
    public class TabControl
    {
    }

    public class ContextMenu
    {
    }

    public class StackPanel
    {
    }
}

namespace System.Windows.Data
{
    // The converter interface that converter classes implement, so that their assemblies' types load.
    public interface IValueConverter
    {
        object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture);
        object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture);
    }
}

namespace System.Windows.Markup
{
    // The interface that compiled XAML with event handlers inside templates implements, so that such views' types load.
    public interface IStyleConnector
    {
        void Connect(int connectionId, object target);
    }
}

namespace System.Windows.Controls
{
    // The element types of the product-sequence editor's fields (252), so that its plug-in's types load.
    public class ContentPresenter
    {
    }

    public class Grid
    {
    }

    public class ComboBox
    {
    }

    public class DataGrid
    {
    }

    public class ListBox
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    // The base of the shell's status bar control (052), so that the engine's command scan can list the shell's types.
    public class StatusBar
    {
    }
}
