/*
 * Extends the docking tool window so that its first visual child is scaled with a layout transform
 * whenever the shared ScalingValue reports a new scale, and the window's size and its finite size
 * limits are scaled by the same ratio. OnInitialized captures the child and the scaling source,
 * subscribes to ScalingChanged while the window is loaded, and then applies the current scale once; every later change runs
 * the same path.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Talrovel.Ui.Wpf.Services;
using Telerik.Windows.Controls.Docking;

namespace Talrovel.Common.WpfTelerik.Controls
{
    public class TalrovelToolWindow : ToolWindow
    {
        private FrameworkElement _mainChild;
        private ScalingValue _scalingValue;

        /// <summary>
        /// Read once in OnInitialized to decide whether to subscribe, so it must already be set
        /// when initialization completes, for example from XAML.
        /// </summary>
        public bool SupportDynamicScaling { get; set; } = true;

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            if (SupportDynamicScaling)
            {
                var mainChild = this.GetVisualChildrenOfType<FrameworkElement>(true).FirstOrDefault();
                _mainChild = mainChild;
                _scalingValue = ScalingValue.DefaultInstance;
                Loaded += TalrovelToolWindow_Loaded;
                Unloaded += TalrovelToolWindow_Unloaded;
            }

            ApplyCurrentScaling();
        }

        private void TalrovelToolWindow_Loaded(object sender, RoutedEventArgs e)
        {
            _scalingValue.ScalingChanged -= DefaultInstance_ScalingChanged;
            _scalingValue.ScalingChanged += DefaultInstance_ScalingChanged;
            ApplyCurrentScaling();
        }

        private void TalrovelToolWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            _scalingValue.ScalingChanged -= DefaultInstance_ScalingChanged;
        }

        private void DefaultInstance_ScalingChanged(object sender, ScalingChangedEventArgs e)
        {
            ApplyCurrentScaling();
        }

        private void ApplyCurrentScaling()
        {
            if (SupportDynamicScaling)
            {
                if (_mainChild == null)
                {
                    _mainChild = this.GetVisualChildrenOfType<FrameworkElement>(true).FirstOrDefault();
                }

                if (_mainChild != null)
                {
                    ApplyScaleFactor(_scalingValue.Get(), this, _mainChild);
                }
            }
        }

        private static void ApplyScaleFactor(double scaleFactor, ToolWindow rootWindow, FrameworkElement mainChild)
        {
            // Has scaling changed?
            var oldScaleFactor = mainChild.LayoutTransform.Value.M11;
            // M11 of the current transform is the scale last applied, and 1 for the default
            // identity transform. A difference smaller than double.Epsilon counts as no change.
            if (Math.Abs(oldScaleFactor - scaleFactor) < double.Epsilon)
            {
                return;
            }

            try
            {
                mainChild.LayoutTransform = new ScaleTransform(scaleFactor, scaleFactor);

                // This is the ratio of the new scale to the old one: going from 1.0 to 1.25 gives
                // 1.25, so a window 400 wide becomes 500. Infinite limits stay unchanged. Any
                // exception is swallowed, and the transform set above stays in place.
                var factor = scaleFactor / oldScaleFactor;
                // adapt window size
                if (!double.IsInfinity(rootWindow.MinWidth))
                {
                    rootWindow.MinWidth *= factor;
                }

                if (!double.IsInfinity(rootWindow.MaxWidth))
                {
                    rootWindow.MaxWidth *= factor;
                }

                rootWindow.Width *= factor;

                if (!double.IsInfinity(rootWindow.MinHeight))
                {
                    rootWindow.MinHeight *= factor;
                }

                if (!double.IsInfinity(rootWindow.MaxHeight))
                {
                    rootWindow.MaxHeight *= factor;
                }

                rootWindow.Height *= factor;
            }
            catch (Exception)
            {
            }
        }
    }
}
