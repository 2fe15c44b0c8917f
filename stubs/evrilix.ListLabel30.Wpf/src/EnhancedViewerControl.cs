// Stand-in for the preview control of the List & Label reporting engine (evrilix.ListLabel30.Wpf).
// The engine's page renderer is not rebuilt: the control shows the text of the page file that
// FileName names (the stand-in engine writes its pages as text), counts it as one page, keeps the
// zoom factor, and its print dialog sends nothing to a printer.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace evrilix.Reporting.Wpf
{
    public class EnhancedViewerControl : ContentControl
    {
        public static readonly DependencyProperty FileNameProperty = DependencyProperty.Register(
            nameof(FileName), typeof(string), typeof(EnhancedViewerControl), new PropertyMetadata(null, OnFileNameChanged));

        public static readonly RoutedEvent FileNameChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(FileNameChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(EnhancedViewerControl));

        public string FileName
        {
            get => (string)GetValue(FileNameProperty);
            set => SetValue(FileNameProperty, value);
        }

        public event RoutedEventHandler FileNameChanged
        {
            add => AddHandler(FileNameChangedEvent, value);
            remove => RemoveHandler(FileNameChangedEvent, value);
        }

        public double Zoom { get; set; } = 1.0;

        public int PageCount { get; private set; }

        public void FitToWidth()
        {
        }

        public void FitToHeight()
        {
        }

        public void ShowPrintDialog()
        {
        }

        private static void OnFileNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = (EnhancedViewerControl)d;
            var fileName = (string)e.NewValue;
            var exists = !string.IsNullOrEmpty(fileName) && File.Exists(fileName);
            viewer.PageCount = exists ? 1 : 0;
            viewer.Content = new TextBlock { Text = exists ? File.ReadAllText(fileName) : string.Empty };
            viewer.RaiseEvent(new RoutedEventArgs(FileNameChangedEvent, viewer));
        }
    }
}
