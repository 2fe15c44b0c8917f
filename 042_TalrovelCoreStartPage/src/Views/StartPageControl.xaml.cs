/*
 * Root start page control: assigning StartPageServices builds the whole view model tree from that
 * services object and sets it as the DataContext. Each change of the value replaces the tree.
 * Because this creates a new LeftStartPageViewModel, each change also starts a new update check.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.StartPage.ViewModels;
using Talrovel.Core.StartPage.Model;

namespace Talrovel.Core.StartPage.Views;

public partial class StartPageControl : UserControl
{
    public static readonly DependencyProperty StartPageServicesProperty = DependencyProperty.Register(
        nameof(StartPageServices), typeof(IStartPageServices), typeof(StartPageControl),
        new PropertyMetadata(default(IStartPageServices), OnStartPageServicesChangedHandler));

    public StartPageControl()
    {
        InitializeComponent();
    }

    private static void OnStartPageServicesChangedHandler(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (StartPageControl)d;
        control.OnStartPageServicesChangedHandler();
    }

    public IStartPageServices StartPageServices
    {
        get => (IStartPageServices)GetValue(StartPageServicesProperty);
        set => SetValue(StartPageServicesProperty, value);
    }


    private void OnStartPageServicesChangedHandler()
    {
        var viewModel = CreateViewModel(StartPageServices);
        // A null services object results in a null DataContext.
        DataContext = viewModel;
    }

    private StartPageViewModel CreateViewModel(IStartPageServices startPageServices)
    {
        if (startPageServices == null)
        {
            return null;
        }

        // The project-list view model is created first because the top view model reads the
        // services through it. The left view model takes the services directly.
        var recentProjectListViewModel = new RecentProjectListViewModel(startPageServices);
        var top = new TopStartPageViewModel(recentProjectListViewModel);
        var left = new LeftStartPageViewModel(startPageServices);
        var vm = new StartPageViewModel(left, top);
        return vm;
    }
}
