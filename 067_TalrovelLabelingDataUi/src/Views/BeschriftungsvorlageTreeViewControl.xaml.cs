/*
 * Builds a tree of labeling settings from the template bound to BeschriftungsvorlageDataSet.
 * Setting that property rebuilds the tree: each setting's display name is split at dots, each
 * segment becomes a nested node, and the setting is stored in the Tag of the last node. As the
 * tree prepares nodes, those with children get folder icons and the others a document icon.
 * Selection changes raise PropertyChanged for SelectedBeschriftungsSettingsRow, which reads the
 * selected node's Tag.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Labeling.Data.Types;
using Talrovel.Ui.Wpf.Graphics;
using Telerik.Windows.Controls;
using Application = System.Windows.Application;
using UserControl = System.Windows.Controls.UserControl;

namespace Talrovel.Labeling.Data.Ui.Views
{
    public partial class BeschriftungsvorlageTreeViewControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Assigning a template runs OnModelSet, which rebuilds the tree; assigning null leaves the
        /// previous tree in place.
        /// </summary>
        public static readonly DependencyProperty BeschriftungsvorlageDataSetProperty =
            DependencyProperty.Register(nameof(BeschriftungsvorlageDataSet), typeof(ILabelingTemplate),
                typeof(BeschriftungsvorlageTreeViewControl),
                new PropertyMetadata(null, OnModelSet));

        public BeschriftungsvorlageTreeViewControl()
        {
            InitializeComponent();
        }

        public ILabelingTemplate BeschriftungsvorlageDataSet
        {
            get => (ILabelingTemplate)GetValue(BeschriftungsvorlageDataSetProperty);
            set => SetValue(BeschriftungsvorlageDataSetProperty, value);
        }

        /// <summary>
        /// Folder nodes carry no Tag, so selecting one yields null.
        /// </summary>
        public LabelingSetting SelectedBeschriftungsSettingsRow =>
            (TemplateTree.SelectedItem as RadTreeViewItem)?.Tag as LabelingSetting;

        public event PropertyChangedEventHandler PropertyChanged;

        private static void OnModelSet(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(e.NewValue is ILabelingTemplate value))
                return;

            if (!(d is BeschriftungsvorlageTreeViewControl uc))
                return;

            uc.SetDataSet(value);
        }

        private void AddRowToTree(LabelingSetting row)
        {
            var labelingType = LabelingTypeTranslator.GetDisplayName4Type(row.Id);
            // For example, "A.B.C" becomes ["A","B","C"]: folders A and B, and a node C that holds
            // the setting.
            var index = labelingType.Split('.');
            CreateTreeItems(null, index, row);
        }

        private void CreateTreeItems(RadTreeViewItem parent, string[] values, LabelingSetting row)
        {
            var parentId = values[0];

            RadTreeViewItem item;
            if (parent == null)
            {
                // An existing node with the same header is reused, so settings that share a prefix
                // share folders and headers stay unique among siblings.
                item = TemplateTree.Items.OfType<RadTreeViewItem>().SingleOrDefault(n => (string)n.Header == parentId);
                if (item == null)
                {
                    item = new RadTreeViewItem { Header = parentId, IsExpanded = false };
                    TemplateTree.Items.Add(item);
                }
            }
            else
            {
                item = parent.Items.OfType<RadTreeViewItem>()
                    .SingleOrDefault(n => (string)n.Header == parentId);

                if (item == null)
                {
                    item = new RadTreeViewItem { Header = parentId, IsExpanded = false };
                    parent.Items.Add(item);
                }
            }

            if (values.Length == 1)
            {
                // If two settings have the same full name, the later one overwrites the Tag; a
                // name that is also a prefix of another gives a node with both a setting and
                // children.
                item.Tag = row;
            }
            else
            {
                // Recurses with the first segment dropped, so the depth equals the number of
                // segments.
                CreateTreeItems(item, values.Skip(1).ToArray(), row);
            }
        }

        private void RadTreeView_OnItemPrepared(object sender, RadTreeViewItemPreparedEventArgs e)
        {
            e.PreparedItem.IsExpanded = false;
            // HasItems picks the icon, so it follows whether a node has children, not whether it
            // holds a setting.
            if (e.PreparedItem.HasItems)
            {
                e.PreparedItem.DefaultImageSrc =
                    ImageHelper.CreateBitmapImageFromResource(this, @"Views\Images\folder_close_24.png");
                e.PreparedItem.ExpandedImageSrc =
                    ImageHelper.CreateBitmapImageFromResource(this, @"Views\Images\folder_open_24.png");
            }
            else
            {
                e.PreparedItem.DefaultImageSrc =
                    ImageHelper.CreateBitmapImageFromResource(this, @"Views\Images\document_24.png");
            }
        }

        private void SetDataSet(ILabelingTemplate labelingTemplate)
        {
            // Clearing first keeps nodes of a previous template from being reused and merged into
            // the new tree.
            TemplateTree.Items.Clear();
            
            foreach (var row in labelingTemplate.GetLabelingSettings())
            {
                AddRowToTree(row);
            }
        }

        private void TemplateTree_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedBeschriftungsSettingsRow)));
        }
    }
}
