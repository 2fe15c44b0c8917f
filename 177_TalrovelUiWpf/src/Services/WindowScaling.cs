/*
 * Zooms a window's content with Ctrl+mouse wheel and with Ctrl plus plus, minus or 0. It applies a
 * ScaleTransform as the layout transform of a main child and resizes the window by the same ratio.
 * OnInitializedComponent must be called first: it stores the window, the child and a ScalingValue,
 * and subscribes the input handlers. Each handler updates the ScalingValue, and
 * ApplyCurrentScaling then passes its current value through the replaceable static
 * ApplyScaleFactorCallback. The default callback raises the static LayoutTransformChanged event
 * for each change it applies, including the exception if one was caught.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Talrovel.Ui.Wpf.Services
{
    public class WindowScaling
    {

        /// <summary>
        /// Static, so subscribers hear changes from every instance. The sender is the root window.
        /// </summary>
        public static event EventHandler<LayoutTransformChangedEventArgs> LayoutTransformChanged;

        public Window RootWindow { get; private set; }
        public FrameworkElement MainChild { get; private set; }

        private const bool DbgOut = false;

        private ScalingValue _scalingValue;

        /// <summary>
        /// Must run before any Apply method, because ApplyCurrentScaling reads the stored
        /// ScalingValue and the callback receives the stored window and child.
        /// </summary>
        public void OnInitializedComponent(Window rootWindow, FrameworkElement mainChild, ScalingValue scalingValue)
        {
            RootWindow = rootWindow;
            MainChild = mainChild;

            _scalingValue = scalingValue;

            rootWindow.MouseWheel += Window_MouseWheel;
            rootWindow.KeyDown    += RootWindow_KeyDown;
        }

        private void Window_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Requires exactly Control, so Ctrl+Shift with the wheel is ignored.
            if (Keyboard.Modifiers != ModifierKeys.Control) return;

            // A positive delta, the wheel rolled away from the user, zooms in.
            if (e.Delta > 0)
            {
                _scalingValue.Increase();
            }
            else
            {
                _scalingValue.Decrease();
            }

            ApplyCurrentScaling();
        }

        private void RootWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers != ModifierKeys.Control) return;
           
            switch (e.Key)
            {
               case Key.D0:
               case Key.NumPad0:
                  // Ctrl+0 resets the zoom to a factor of 1.0.
                  _scalingValue.Set(1.0);
                  break;
                case Key.Add:
                    case Key.OemPlus: 
                _scalingValue.Increase();
                    break;
                case Key.Subtract:
                case Key.OemMinus:
                    _scalingValue.Decrease();
                    break;
                default:
               // Other keys return before applying, so the scaling is not reapplied for unrelated
               // keystrokes.
               return;
            }

            ApplyCurrentScaling();
        }

        public void ApplyCurrentScaling()
        {
            ApplyScaleFactor(_scalingValue.Get());
        }

        public void ApplyDefaultScaling()
        {
            ApplyScaleFactor(1.0);
        }

        internal void ApplyScaleFactor(double scaleFactor)
        {
            // When the callback is set to null, scaling does nothing.
            ApplyScaleFactorCallback?.Invoke(scaleFactor, RootWindow, MainChild);
        }

        /// <summary>
        /// Static, so replacing the callback changes scaling for every instance. It defaults to the
        /// static ApplyScaleFactor below.
        /// </summary>
        public static Action<double, Window, FrameworkElement> ApplyScaleFactorCallback { get; set; } = ApplyScaleFactor;

        public static void ApplyScaleFactor(double scaleFactor, Window rootWindow, FrameworkElement mainChild)
        {
            // M11 is the current horizontal scale, which is 1 for the default identity transform.
            var oldValue = mainChild.LayoutTransform.Value.M11;

            // An unchanged factor returns early and raises no event.
            if (Math.Abs(oldValue - scaleFactor) < double.Epsilon) return;

            Exception exc = null;
            try
            {
                mainChild.LayoutTransform = new ScaleTransform(scaleFactor, scaleFactor);

                // The window is resized by the relative change. Going from 1.25 to 1.5 gives 1.2,
                // so an 800-wide window becomes 960 wide. Infinite Min and Max limits are left
                // untouched.
                var factor = scaleFactor / oldValue;

                if (!double.IsInfinity(rootWindow.MinWidth))    rootWindow.MinWidth  *= factor;
                if (!double.IsInfinity(rootWindow.MaxWidth))    rootWindow.MaxWidth  *= factor;
                rootWindow.Width *= factor;

                if (!double.IsInfinity(rootWindow.MinHeight)) rootWindow.MinHeight *= factor;
                if (!double.IsInfinity(rootWindow.MaxHeight)) rootWindow.MaxHeight *= factor;
                rootWindow.Height *= factor;
            }
            catch (Exception e)
            {
                // The exception is not rethrown but passed on through the event. Steps before the
                // failing one, such as the new transform, remain applied.
                exc = e;
            }
            
            LayoutTransformChanged?.Invoke(rootWindow, new LayoutTransformChangedEventArgs(oldValue, scaleFactor, rootWindow, mainChild, exc));
         }
    }

    /// <summary>
    /// Carries the old and new scale factor, the window and child involved, and any exception
    /// caught while applying the change.
    /// </summary>
    public class LayoutTransformChangedEventArgs
   {
      public double OldScaling { get; }
      public double NewScaling { get; }
      public Window RootWindow { get; }
      public FrameworkElement MainChild { get; }
      public Exception Exception { get; }

      public LayoutTransformChangedEventArgs(double oldScaling, double newScaling, Window rootWindow, FrameworkElement mainChild, Exception exception)
      {
         OldScaling   = oldScaling;
         NewScaling   = newScaling;
         RootWindow   = rootWindow;
         MainChild    = mainChild;
         Exception    = exception;
      }
    }
}
