/*
 * Shows the details of one outlet: a two-column table of labels and values, plus a product image.
 * The control is its own DataContext, so its XAML binds to the properties below. When
 * EndpointResult changes, the table is rebuilt from the component's dynamic data followed by four
 * measured values. Change notifications for the image properties are then raised, because they are
 * computed from EndpointResult and have no backing field to notify from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Lorrivan.Simulation.Ui.Model.Contracts;
using static Talrovel.Lorrivan.Simulation.Ui.Properties.Resources;

namespace Talrovel.Lorrivan.Simulation.Ui.Views;

/// <summary>
/// Interaktionslogik für EntnahmeDetailsControl.xaml
/// </summary>
public partial class EntnahmeDetailsControl : INotifyPropertyChanged
{
    public static readonly DependencyProperty DatanormLinkProperty =
        DependencyProperty.Register(nameof(DatanormLink), typeof(DatanormLink), typeof(EntnahmeDetailsControl),
            new FrameworkPropertyMetadata()
            { DefaultValue = null, BindsTwoWayByDefault = false });

    private bool _showControlContent;

    public EntnahmeDetailsControl()
    {
        InitializeComponent();
        // Binding to itself means ShowControlContent and the image properties resolve against this
        // instance rather than an inherited context.
        DataContext = this;
    }

    public DatanormLink DatanormLink
    {
        get => (DatanormLink)GetValue(DatanormLinkProperty);
        set => SetValue(DatanormLinkProperty, value);
    }

    public static readonly DependencyProperty EndpointResultProperty = DependencyProperty.Register(
        nameof(EndpointResult), typeof(IUiEndpointResult),
        typeof(EntnahmeDetailsControl),
        new FrameworkPropertyMetadata()
        {
            BindsTwoWayByDefault = false,
            PropertyChangedCallback = EndpointResultChanged
        });

    private static void EndpointResultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        (d as EntnahmeDetailsControl)?.OnEndpointResultChanged();
    }

    public IUiEndpointResult? EndpointResult
    {
        get => (IUiEndpointResult?)GetValue(EndpointResultProperty);
        set => SetValue(EndpointResultProperty, value);
    }

    private void OnEndpointResultChanged()
    {
        // The table is rebuilt before the image notifications are raised. ShowControlContent is
        // also set inside this step.
        UpdateDynamicDataTable(EndpointResult);
        OnPropertyChanged(nameof(ImageSource));
        OnPropertyChanged(nameof(ImageVisibility));
        OnPropertyChanged(nameof(ImageMargin));
    }

    public bool ShowControlContent
    {
        get => _showControlContent;
        set
        {
            // Notifies only on a real change, which avoids redundant binding updates when
            // consecutive results all have or all lack data.
            if (value == _showControlContent) return;
            _showControlContent = value;
            OnPropertyChanged(nameof(ShowControlContent));
        }
    }

    private void UpdateDynamicDataTable(IUiEndpointResult? endpointResult)
    {
        IReadOnlyDictionary<string, string>? dynamicData = endpointResult?.Component?.DynamicData;
        // Clears both the cells and the row definitions, so rows from the previous result never
        // stay behind.
        Table.Children.Clear();
        Table.RowDefinitions.Clear();
        ShowControlContent = dynamicData != null;
        // Without dynamic data the control stays hidden and not even the four measured rows are
        // added.
        if (dynamicData == null) return;

        // Starting at -1 makes the first ++index yield row 0. With two dynamic entries they take
        // rows 0 and 1, and the four measured rows take 2 to 5.
        int index = -1;
        foreach (KeyValuePair<string, string> pair in dynamicData)
        {
            string key = pair.Key;
            // A null value is shown as "---". A missing endpoint result below is shown as "--"
            // instead.
            string value = pair.Value ?? "---";
            AddRow(key, value, ++index);
        }
        
        // endpointResult cannot be null here, because dynamicData was read through it and found
        // non-null.
        AddRow(EntnahmeDetailsControl_Entnahmevolumen, endpointResult.EndpointResult?.Volume.GetGlobalDisplayStringInLtr() ?? "--", ++index);
        AddRow(EntnahmeDetailsControl_Entnahmevolumenstrom, endpointResult.EndpointResult?.Volumenstrom.GetGlobalDisplayStringInLmin() ?? "--", ++index);
        AddRow(EntnahmeDetailsControl_Geodätische_Höhe, endpointResult.EndpointResult?.GeodätischeHöhe.GetGlobalDisplayStringInM() ?? "--", ++index);
        AddRow(EntnahmeDetailsControl_Fließdruck, endpointResult.EndpointResult?.Fließdruck.GetGlobalDisplayStringInHPa() ?? "--", ++index);
    }

    /// <summary>
    /// Removes the spacing around the image when there is none, and keeps 10 units otherwise.
    /// </summary>
    public int ImageMargin => ImageVisibility == Visibility.Hidden ? 0 : 10;
    
    public Visibility ImageVisibility => string.IsNullOrWhiteSpace(EndpointResult?.Component.ArticleNumber ?? "") ? Visibility.Hidden : Visibility.Visible;

    public string? ImageSource
    {
        get
        {
            if (EndpointResult == null) return null;
            string? articleNumber = EndpointResult.Component.ArticleNumber;
            string? manufacturer = EndpointResult.Component.Manufacturer;
            // Both manufacturer and article number are needed, because together they form the path
            // of the web image address built below.
            if (string.IsNullOrWhiteSpace(articleNumber) || string.IsNullOrWhiteSpace(manufacturer)) return null;
            return $"https://images.catalog.example/images/{manufacturer}/{articleNumber}";
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        // Uses the type's default equality. On an equal value it returns false and raises no
        // notification.
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
    
    private void AddRow(string key, string value, int rowIndex)
    {
        // Each row is sized to its content. The key goes in column 0 in bold, and the value goes
        // in column 1 of the same row.
        Table.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        Label keyLabel = new Label { Content = key };
        Grid.SetRow(keyLabel, rowIndex);
        Grid.SetColumn(keyLabel, 0);
        keyLabel.FontWeight = FontWeights.Bold;
        Table.Children.Add(keyLabel);

        Label valueLabel = new Label { Content = value };
        Grid.SetRow(valueLabel, rowIndex);
        Grid.SetColumn(valueLabel, 1);
        Table.Children.Add(valueLabel);
    }
}
