/*
 * Builds the whole layout in code: a header with a 32×32 image and a wrapped description docked at
 * the top, a right-aligned row of buttons docked at the bottom, and the data context itself
 * presented in the space between. Every binding has no source, so each one reads from the window's
 * DataContext and follows it when it changes. On each change the window moves its DialogClosing
 * handler from the old view model to the new one. When that event fires it either sets
 * DialogResult, which ends ShowDialog, or simply calls Close.
 */
namespace Talrovel.Studio.Engine.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Talrovel.Studio.Engine.ViewModels;

    /// <summary>
    /// The window of the studio's standard dialogs: shows a <see cref="ViewModels.DialogViewModel"/>
    /// (its data context) with its image and description, the view model itself (drawn by the data
    /// template the application holds for its type) and its buttons, and closes when the view model
    /// closes the dialog.
    /// </summary>
    public class DialogWindow : Window
    {
        private DialogViewModel _dialogViewModel;

        public DialogWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowInTaskbar = false;
            // With no source, this binding reads Title from whatever view model is the
            // DataContext.
            SetBinding(TitleProperty, new Binding(nameof(DialogViewModel.Title)));

            var header = new DockPanel { Margin = new Thickness(8) };
            var image = new Image { Width = 32, Height = 32, Margin = new Thickness(0, 0, 8, 0), VerticalAlignment = VerticalAlignment.Top };
            image.SetBinding(Image.SourceProperty, new Binding(nameof(DialogViewModel.Image)));
            DockPanel.SetDock(image, Dock.Left);
            header.Children.Add(image);
            var description = new TextBlock { TextWrapping = TextWrapping.Wrap, MaxWidth = 500 };
            description.SetBinding(TextBlock.TextProperty, new Binding(nameof(DialogViewModel.Description)));
            header.Children.Add(description);

            var buttonFactory = new FrameworkElementFactory(typeof(Button));
            // nameof yields only the last name ("Text"), so inside the template the path is
            // resolved against one item of Buttons, which is each button's DataContext.
            buttonFactory.SetBinding(ContentControl.ContentProperty, new Binding(nameof(DialogViewModel.Button.Text)));
            buttonFactory.SetBinding(Button.CommandProperty, new Binding(nameof(DialogViewModel.Button.Command)));
            buttonFactory.SetBinding(Button.IsDefaultProperty, new Binding(nameof(DialogViewModel.Button.IsDefault)));
            buttonFactory.SetBinding(Button.IsCancelProperty, new Binding(nameof(DialogViewModel.Button.IsCancel)));
            // Written as 80.0 because MinWidth is a double property and values set on a factory
            // are not converted.
            buttonFactory.SetValue(MinWidthProperty, 80.0);
            buttonFactory.SetValue(MarginProperty, new Thickness(4, 0, 0, 0));
            var panelFactory = new FrameworkElementFactory(typeof(StackPanel));
            panelFactory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            var buttons = new ItemsControl
            {
                ItemTemplate = new DataTemplate { VisualTree = buttonFactory },
                ItemsPanel = new ItemsPanelTemplate(panelFactory),
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(8),
            };
            buttons.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(DialogViewModel.Buttons)));

            var content = new ContentPresenter { Margin = new Thickness(8, 0, 8, 0) };
            // An empty binding path hands over the whole data context, so the view model itself
            // becomes the content and is drawn by the data template found for its type.
            content.SetBinding(ContentPresenter.ContentProperty, new Binding());

            var root = new DockPanel();
            DockPanel.SetDock(header, Dock.Top);
            DockPanel.SetDock(buttons, Dock.Bottom);
            root.Children.Add(header);
            root.Children.Add(buttons);
            // Added last because a DockPanel fills its remaining space with the last child, so the
            // content takes what the header and buttons leave.
            root.Children.Add(content);
            Content = root;

            // The setter does the event bookkeeping, so a view model set as DataContext is watched
            // without any further call.
            DataContextChanged += (sender, e) => DialogViewModel = e.NewValue as DialogViewModel;
        }

        public DialogViewModel DialogViewModel
        {
            get { return _dialogViewModel; }
            private set
            {
                // Unsubscribing the old view model keeps a replaced dialog from closing this
                // window later.
                if (_dialogViewModel != null)
                {
                    _dialogViewModel.DialogClosing -= OnDialogClosing;
                }

                _dialogViewModel = value;
                if (_dialogViewModel != null)
                {
                    _dialogViewModel.DialogClosing += OnDialogClosing;
                }
            }
        }

        private void OnDialogClosing(object sender, EventArgs e)
        {
            // A null result has nothing to hand over, so the window just closes, and a modal
            // ShowDialog then returns false.
            if (_dialogViewModel.DialogResult != null)
            {
                try
                {
                    // Closes a window shown modally and hands the result to ShowDialog.
                    DialogResult = _dialogViewModel.DialogResult;
                    return;
                }
                catch (InvalidOperationException)
                {
                    // Not shown modally.
                }
            }

            Close();
        }
    }
}
