/*
 * Hosts a Windows Forms PropertyGrid inside WPF and feeds it either one object or a set of objects
 * through two dependency properties. Each property's change callback writes through its CLR
 * setter, which stores the value and pushes it into the grid, so bindings and direct assignments
 * reach the grid the same way. When the user edits a value in the grid, the drawing is regenerated
 * through the CadPropertyEditorViewModel set as DataContext, if there is one.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Binding = System.Windows.Data.Binding;

#endregion

namespace Talrovel.Studio.Hydraulic.Cad.Controls;

public partial class WindowsFormsPropertyGridControl : System.Windows.Controls.UserControl, INotifyPropertyChanged
{
    public WindowsFormsPropertyGridControl()
    {
        InitializeComponent();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public static readonly DependencyProperty SelectedObjectProperty =
        DependencyProperty.Register("SelectedObject", typeof(object), typeof(WindowsFormsPropertyGridControl),
            new UIPropertyMetadata(0, OnSelectedObjectChanged));

    public static readonly DependencyProperty SelectedCadObjectsProperty =
        DependencyProperty.Register(nameof(SelectedCadObjects), typeof(IEnumerable<object>),
            typeof(WindowsFormsPropertyGridControl),
            new UIPropertyMetadata(null, OnSelectedObjectsChanged));
        
    public IEnumerable<object> SelectedCadObjects
    {
        get => (IEnumerable<object>)GetValue(SelectedCadObjectsProperty);
        set
        {
            SetValue(SelectedCadObjectsProperty, value);

            // ToArray turns the sequence into the array form that PropertyGrid.SelectedObjects
            // takes.
            CadPropertyGrid.SelectedObjects = value != null ? value.ToArray() : null;
        }
    }

    public object SelectedObject
    {
        get => GetValue(SelectedObjectProperty);
        set
        {
            SetValue(SelectedObjectProperty, value);

            CadPropertyGrid.SelectedObject = value;
        }
    }

    /// <summary>
    /// The setter calls SetValue again with the value just stored; because an unchanged dependency
    /// property value raises no change callback, the round trip stops after one pass.
    /// </summary>
    private static void OnSelectedObjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((WindowsFormsPropertyGridControl) d).SelectedObject = e.NewValue;
    }

    private static void OnSelectedObjectsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((WindowsFormsPropertyGridControl) d).SelectedCadObjects = (IEnumerable<object>) e.NewValue;
    }


    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChangedEventHandler handler = PropertyChanged;
        if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }


    private void CadPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
        var cadPropertyEditor = this.DataContext as CadPropertyEditorViewModel;
        cadPropertyEditor?.RegenerateDrawing();
    }
}
