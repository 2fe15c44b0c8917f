/*
 * Lists the available labeling templates in a combo box and keeps its selection in step with the
 * SelectedTemplate property. The button beside it raises ManageTemplatesClick. A change to either
 * Templates or SelectedTemplate resets the combo box's source and selected item, and a pick in the
 * combo box writes back to SelectedTemplate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Labeling.Data.Ui.Views
{
	/// <summary>
	/// Interaction logic for BeschriftungsVorlagenSelectorControl.xaml
	/// </summary>
	public partial class BeschriftungsVorlagenSelectorControl : UserControl
	{
		/// <summary>
		/// Raised with the current selection, which may be null. Handling it is up to the host.
		/// </summary>
		public event EventHandler<ILabelingTemplate> ManageTemplatesClick;

		public ILabelingTemplate SelectedTemplate
		{
			get => (ILabelingTemplate)GetValue(SelectedTemplateProperty);
			set => SetValue(SelectedTemplateProperty, value);
		}

		/// <summary>
		/// Binds two-way by default, so a pick in the combo box reaches the bound source without
		/// Mode=TwoWay.
		/// </summary>
		public static readonly DependencyProperty SelectedTemplateProperty = DependencyProperty.Register(nameof(SelectedTemplate), typeof(ILabelingTemplate), typeof(BeschriftungsVorlagenSelectorControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectedTemplateChanged));

		public IEnumerable<ILabelingTemplate> Templates
		{
			get => (IEnumerable<ILabelingTemplate>)GetValue(TemplatesProperty);
			set => SetValue(TemplatesProperty, value);
		}

		public static readonly DependencyProperty TemplatesProperty = DependencyProperty.Register(nameof(Templates), typeof(IEnumerable<ILabelingTemplate>), typeof(BeschriftungsVorlagenSelectorControl), new FrameworkPropertyMetadata(TemplatesChanged));
		public BeschriftungsVorlagenSelectorControl()
		{
			InitializeComponent();
		}

		private static void SelectedTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is BeschriftungsVorlagenSelectorControl control)
			{
				control.RefreshComboBox();
			}
		}

		private static void TemplatesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (!(d is BeschriftungsVorlagenSelectorControl control))
			{
				return;
			}

			control.RefreshComboBox();
		}

		private void ComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Takes the first added template. A selection change that adds no template sets the
			// property to null.
			SelectedTemplate = e.AddedItems.OfType<ILabelingTemplate>().FirstOrDefault();
		}

		private void ManagerTemplates_OnClick(object sender, RoutedEventArgs e)
		{
			ManageTemplatesClick?.Invoke(this, SelectedTemplate);
		}

		private void RefreshComboBox()
		{
			ComboBox.ItemsSource = Templates;
			ComboBox.SelectedItem = SelectedTemplate;
		}
	}
}
