/*
 * Builds a Telerik tree from leaf view models whose dotted display names give the path, one level
 * per segment. It reports the leaves under the selected node to the parameter mapping editor.
 * Setting Bauteilklassen rebuilds the whole tree. Selecting a node collects every childless
 * descendant, or the node itself when it has none, into the view model's SelectedBauteilklassen.
 */
using Talrovel.Labeling.Data.Ui.ViewModels;
using Talrovel.Ui.Wpf.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Talrovel.Labeling.Data.Ui.Views
{
	/// <summary>
	/// Interaction logic for BauteilklassenTreeViewControl.xaml
	/// </summary>
	public partial class BauteilklassenTreeViewControl : UserControl, System.ComponentModel.INotifyPropertyChanged
	{
		public List<LeafViewModel> Bauteilklassen
		{
			get => (List<LeafViewModel>)GetValue(BauteilklassenProperty);
			set => SetValue(BauteilklassenProperty, value);
		}

		/// <summary>
		/// The change callback acts only on a non-null List&lt;LeafViewModel&gt;. Setting null
		/// keeps the old tree.
		/// </summary>
		public static readonly DependencyProperty BauteilklassenProperty = DependencyProperty.Register("Bauteilklassen", typeof(List<LeafViewModel>), typeof(BauteilklassenTreeViewControl), new PropertyMetadata(null, OnModelSet));

		public BauteilklassenTreeViewControl()
		{
			InitializeComponent();

			Loaded += BauteilklassenTreeViewControl_Loaded;
		}

		private void BauteilklassenTreeViewControl_Loaded(object sender, RoutedEventArgs e)
		{
			TemplateTree.CollapseAll();
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		private static void OnModelSet(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue is List<LeafViewModel> bauteilklassen && d is BauteilklassenTreeViewControl ctrl)
			{
				ctrl.SetDataSet(bauteilklassen);
				ctrl.TemplateTree.ExpandAll();
			}
		}

		private void AddRowToTree(LeafViewModel bauteilklasse)
		{

			string[] values = bauteilklasse.DisplayName.Split('.');
			CreateTreeItems(null, values, bauteilklasse);
		}

		/// <summary>
		/// Walks the segments recursively and reuses a child with the same header at each level, so
		/// "A.B.C" and "A.B.D" share nodes A and B and end in leaves C and D. Tag holds the leaf
		/// view model on the node of the last segment. A root node also gets the first leaf that
		/// created it.
		/// </summary>
		private void CreateTreeItems(RadTreeViewItem parent, string[] values, LeafViewModel leafViewModel)
		{
			var text = values[0];
			RadTreeViewItem item;
			if (parent == null)
			{
				item = TemplateTree.Items.OfType<RadTreeViewItem>().SingleOrDefault(n => (string)n.Header == text);
				if (item == null)
				{
					item = new RadTreeViewItem() { Header = text, IsExpanded = true, Tag = leafViewModel };
					TemplateTree.Items.Add(item);
				}
			}
			else
			{
				item = parent.Items.OfType<RadTreeViewItem>().SingleOrDefault(n => (string)n.Header == text);
				if (item == null)
				{
					item = new RadTreeViewItem() { Header = text, IsExpanded = true };
					parent.Items.Add(item);
				}
			}

			if (values.Length == 1)
			{
				item.Tag = leafViewModel;
				return;
			}

			CreateTreeItems(item, values.Skip(1).ToArray(), leafViewModel);
		}

		private void RadTreeView_OnItemPrepared(object sender, RadTreeViewItemPreparedEventArgs e)
		{
			// Every prepared item is expanded. Nodes with children get folder icons, and leaves
			// get a document icon.
			e.PreparedItem.IsExpanded = true;
			if (e.PreparedItem.HasItems)
			{
				e.PreparedItem.DefaultImageSrc = ImageHelper.CreateBitmapImageFromResource(this, "Views\\Images\\folder_close_24.png");
				e.PreparedItem.ExpandedImageSrc = ImageHelper.CreateBitmapImageFromResource(this, "Views\\Images\\folder_open_24.png");
			}
			else
			{
				e.PreparedItem.DefaultImageSrc = ImageHelper.CreateBitmapImageFromResource(this, "Views\\Images\\document_24.png");
			}
		}

		private void SetDataSet(List<LeafViewModel> leafViewModels)
		{
			// Clearing first makes each assignment a full rebuild rather than a merge into the
			// existing nodes.
			TemplateTree.Items.Clear();

			foreach (var leafViewModel in leafViewModels)
			{
				AddRowToTree(leafViewModel);
			}
		}

		private void TemplateTree_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.AddedItems.Count == 0)
			{
				return;
			}
			var tv = (RadTreeViewItem)e.AddedItems[0];
			// For an inner node every descendant tree item is gathered, and only the childless
			// ones, the leaves, are cloned into the result.
			var children = tv.ChildrenOfType<RadTreeViewItem>().ToArray();
			var list = new List<LeafViewModel>();
			foreach (var x in children)
			{
				if (!x.HasItems)
				{
					var src = (LeafViewModel)x.Tag;
					var clone = new LeafViewModel(src.Type, src.Id, src.DisplayName);
					list.Add(clone);
				}
			}

			if (!children.Any())
			{
				// bei Leafes (unterste Ebene)
				list.Add((LeafViewModel)((RadTreeViewItem)e.AddedItems[0])?.Tag);
			}

			// The DataContext must be a ParameterMappingEditorViewModel, since the cast throws for
			// anything else.
			var viewModel = (ParameterMappingEditorViewModel)DataContext;
			viewModel.SelectedBauteilklassen = list;
		}
	}
}
