using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Massenstrom
{
    /// <summary>
    /// Shows the mass-flow split of the selected heating section (the rows of
    /// <see cref="AufteilungsViewModelFactory"/>), grouped by share, the design values in bold.
    /// </summary>
    public partial class MassflowGridControl : UserControl
    {
        public static readonly DependencyProperty TeilstreckeProperty = DependencyProperty.Register("Teilstrecke", typeof(Teilstrecke), typeof(MassflowGridControl), new PropertyMetadata(null, OnTeilstreckeChanged));

        public MassflowGridControl()
        {
            InitializeComponent();
        }

        public Teilstrecke Teilstrecke
        {
            get => (Teilstrecke)GetValue(TeilstreckeProperty);
            set => SetValue(TeilstreckeProperty, value);
        }

        /// <summary>
        /// Read on every change of the section, so the simultaneity rule shown is the active one.
        /// </summary>
        public Func<string> GleichzeitigkeitIdGetter { get; set; }

        private static void OnTeilstreckeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (MassflowGridControl)d;
            var rows = new ListCollectionView(AufteilungsViewModelFactory.Create((Teilstrecke)e.NewValue, control.GleichzeitigkeitIdGetter?.Invoke()));
            rows.GroupDescriptions.Add(new PropertyGroupDescription(nameof(AufteilungsViewModel.Group)));
            control.Grid.ItemsSource = rows;
        }
    }
}
