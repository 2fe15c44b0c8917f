/*
 * Base description for every toolbar item: ID, display name, category, tooltip, image, style and
 * enabled state. Style and IsEnabled are dependency properties and the rest are plain properties.
 * INotifyPropertyChanged lets RefreshBindings ask bindings to read everything again, including the
 * computed ShortCutString and ExtendedToolTip, which look the item's ID up among the shortcuts of
 * the active toolbar set. DictionaryKeyProperty makes ID the key when an instance is placed in a
 * XAML resource dictionary without x:Key.
 */
using System.ComponentModel;
using System.Windows;

using Talrovel.Common.WPF.ToolBars.Model;
using Talrovel.Common.WPF.ToolBars.Services;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls {
    /// <summary>
    /// Represents a ToolBarControl
    /// </summary>
    [System.Windows.Markup.DictionaryKeyProperty("ID")]
    public class ToolBarControl : DependencyObject, INotifyPropertyChanged {
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// The Style dependency property.
        /// </summary>
        public static readonly DependencyProperty StyleProperty = DependencyProperty.Register("Style", typeof(Style), typeof(ToolBarControl));
        /// <summary>
        /// The IsEnabled dependency property.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled", typeof(bool), typeof(ToolBarControl), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Gets or sets the categorie.
        /// </summary>
        /// <value>The categorie.</value>
        public string? Categorie { get; set; }
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string? DisplayName { get; set; }
        /// <summary>
        /// Gets the extended tool tip.
        /// </summary>
        /// <value>The extended tool tip.</value>
        public string? ExtendedToolTip {
            // Appends the shortcut in brackets: ToolTip "Save" with KeyText "Ctrl+S" gives "Save
            // [Ctrl+S]", and a null ToolTip gives " [Ctrl+S]".
            get {
                // Read once, as each read of ShortCutString searches the shortcut list again.
                string _shortCutString = this.ShortCutString;

                if (string.IsNullOrEmpty(_shortCutString)) {
                    return this.ToolTip;
                } else {
                    return this.ToolTip + " [" + _shortCutString + "]";
                }
            }
        }
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public string? ID { get; set; }
        /// <summary>
        /// Gets the image.
        /// </summary>
        /// <value>The image.</value>
        public Image? Image {
            // Builds a new 16 by 16 Image on every read, so separate bindings never share one
            // element.
            get {
                if (this.ImageSource == null) {
                    return null;
                }
                return new Image() { Source = this.ImageSource, Width = 16, Height = 16 };
            }
        }
        /// <summary>
        /// Gets or sets the image source.
        /// </summary>
        /// <value>The image source.</value>
        public ImageSource? ImageSource { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
        public virtual bool IsEnabled {
            // Virtual so a subclass can compute the state; the metadata default is true.
            get { return (bool)this.GetValue(IsEnabledProperty); }
            set { this.SetValue(IsEnabledProperty, value); }
        }
        /// <summary>
        /// Gets the short cut string.
        /// </summary>
        /// <value>The short cut string.</value>
        public string ShortCutString {
            get {
                // An item without an ID never shows a shortcut.
                if (string.IsNullOrEmpty(this.ID)) {
                    return string.Empty;
                }

                // Needs an active toolbar set. SingleOrDefault throws InvalidOperationException if
                // two shortcuts share this ToolId, so each tool may have at most one.
                ShortCut? _shortCut = ToolBarService.Instance.ActiveToolbarSet.ShortCuts.Where(item => item.ToolId == this.ID).SingleOrDefault();
                if (_shortCut == null) {
                    return string.Empty;
                }

                return _shortCut.KeyText;
            }
        }
        /// <summary>
        /// Gets or sets the style.
        /// </summary>
        /// <value>The style.</value>
        public Style? Style {
            get { return (Style)this.GetValue(StyleProperty); }
            set { this.SetValue(StyleProperty, value); }
        }
        /// <summary>
        /// Gets or sets the tool tip.
        /// </summary>
        /// <value>The tool tip.</value>
        public string? ToolTip { get; set; }

        /// <summary>
        /// Refreshes the bindings.
        /// </summary>
        public void RefreshBindings() {
            // An empty name refreshes every binding, so the computed ExtendedToolTip, Image and
            // ShortCutString are read again, since they raise no notification of their own.
            this.OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// CallerMemberName supplies the caller's name when none is passed.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null) {
            if (this.PropertyChanged != null) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
