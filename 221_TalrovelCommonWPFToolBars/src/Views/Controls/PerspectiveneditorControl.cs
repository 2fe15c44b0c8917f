/*
 * Edits a semicolon-separated list of perspective values as check boxes, one for each perspective
 * known to ToolBarService. Assigning Perspectives rebuilds the items and ticks every item whose
 * value appears in the list. Ticking or unticking an item writes all ticked values back to
 * Perspectives. While that write-back runs, the _eventRunning flag stops the change callback, so
 * the items that caused the change are not rebuilt.
 */
using Talrovel.Common.WPF.ToolBars.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Common.WPF.ToolBars.Views.Controls
{
    /// <summary>Interaktionslogik für PerspectivenEditorControl.xaml</summary>
    public partial class PerspectivenEditorControl: UserControl
    {
        /// <summary>
        /// Changes go to perspectivesChanged; the default is null, so Items stays empty until a
        /// different value is assigned.
        /// </summary>
        public static readonly DependencyProperty PerspectivesProperty =
            DependencyProperty.Register(nameof(Perspectives),
                                        typeof(string),
                                        typeof(PerspectivenEditorControl),
                                        new PropertyMetadata(perspectivesChanged));

        /// <summary>
        /// True only inside perspectiveItemChanged, while it writes Perspectives.
        /// </summary>
        private static bool _eventRunning; // To avoid event recursion.
        private readonly ObservableCollection<PerspectiveItem> _items = new();

        public PerspectivenEditorControl() => InitializeComponent();

        /// <summary>
        /// Gets or sets the perspectives.
        /// </summary>
        /// <value>Mit ';' getrennte Liste von Perspektiven.</value>
        public string Perspectives
        {
            get => (string)GetValue(PerspectivesProperty);
            set => SetValue(PerspectivesProperty, value);
        }

        /// <summary>
        /// the list of perspective items
        /// </summary>
        /// <value>The perspective items.</value>
        public IEnumerable<PerspectiveItem> Items => _items;

        /// <summary>
        /// Perspektiven geändert.
        /// </summary>
        /// <param name="d">Dependency Object</param>
        /// <param name="e">Event Argumente</param>
        private static void perspectivesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Skipping the refresh here keeps the items whose tick caused the change, instead of
            // recreating them.
            if(!_eventRunning)
            {
                (d as PerspectivenEditorControl)!.RefreshItems((string)e.NewValue);
            }
        }

        /// <summary>
        /// Rebuilds every item from the service; the key becomes the shown name and the value
        /// becomes the stored token. For example, "A;;B" splits into "A", "" and "B"; the empty
        /// part is skipped, and values the service does not know are ignored.
        /// </summary>
        private void RefreshItems(string? perspectives)
        {
            _items.Clear();
            foreach (var pair in ToolBarService.Instance.Perspectives)
            {
                PerspectiveItem item = new(pair.Key, pair.Value);
                item.PerspectiveChanged += perspectiveItemChanged;
                _items.Add(item);
            }

            if(string.IsNullOrEmpty(perspectives))
            {
                return;
            }

            var list = perspectives!.Split(';');
            foreach (var perspective in list
                                            .Where(perspective => !string.IsNullOrEmpty(perspective))
                    )
            {
                // Perspective values must be unique among the service's items, because
                // SingleOrDefault throws on more than one match.
                PerspectiveItem? item = _items.SingleOrDefault(i => i.Value == perspective);
                if(item is not null)
                {
                    // Ticking raises PerspectiveChanged, so Perspectives is rewritten during the
                    // refresh itself. With service order A, B and input "B;A", ticking B writes
                    // "B", then ticking A writes "A;B".
                    item.Selected = true;
                }
            }
        }

        private void perspectiveItemChanged(object? sender, EventArgs e)
        {
            _eventRunning = true;
            try
            {
                // Values are joined in item order, which is the service's order, not the order in
                // which they were ticked.
                var all = from item in _items where item.Selected select item.Value;
                Perspectives = string.Join(";", all);
            }
            finally
            {
                // Reset in finally so an exception while setting Perspectives does not leave
                // refreshes switched off.
                _eventRunning = false;
            }
        }

        public class PerspectiveItem
        {
            /// <summary>
            /// Public delegate field, set to perspectiveItemChanged for each item built in
            /// RefreshItems.
            /// </summary>
            public EventHandler? PerspectiveChanged;
            private bool _selected;

            /// <summary>
            /// Initializes a new instance of the <see cref="PerspectiveItem" /> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="value">The value.</param>
            public PerspectiveItem(string name, string value)
            {
                Name = name;
                Value = value;
            }

            /// <summary>
            /// Gets or sets a value indicating whether this <see cref="PerspectiveItem"/> is selected.
            /// </summary>
            /// <value><c>true</c> if selected; otherwise, <c>false</c>.</value>
            public bool Selected
            {
                get => _selected;
                set
                {
                    // Only a real change raises the event, so assigning the same value causes no
                    // write-back.
                    if(_selected != value)
                    {
                        _selected = value;
                        OnPerspectiveChanged();
                    }
                }
            }

            /// <summary>
            /// Gets the name.
            /// </summary>
            /// <value>The name.</value>
            public string Name { get; private set; }

            /// <summary>
            /// Gets the value.
            /// </summary>
            /// <value>The value.</value>
            public string Value { get; private set; }

            protected void OnPerspectiveChanged()
            {
                PerspectiveChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
