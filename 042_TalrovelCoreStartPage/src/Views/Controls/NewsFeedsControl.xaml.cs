/*
 * User control that exposes a bindable Uri dependency property.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.StartPage.Views.Controls;

public partial class NewsFeedsControl : UserControl
{
    /// <summary>
    /// The registered change callback only casts the control and the old and new values, and stores
    /// none of them.
    /// </summary>
    public static readonly DependencyProperty UriProperty =
        DependencyProperty.Register(nameof(Uri), typeof(Uri), typeof(NewsFeedsControl),
            new PropertyMetadata(OnUriChanged));

    public NewsFeedsControl()
    {
        InitializeComponent();
    }

    private static void OnUriChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        _ = (NewsFeedsControl)d;
        _ = (Uri)e.OldValue;
        _ = (Uri)e.NewValue;
    }

    public Uri Uri
    {
        get { return (Uri)GetValue(UriProperty); }

        set { SetValue(UriProperty, value); }
    }
}
