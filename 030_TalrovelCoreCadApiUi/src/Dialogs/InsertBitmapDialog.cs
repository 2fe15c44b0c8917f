/*
 * Lets the user pick a bitmap and measure on it in a zoomable, pannable preview. Two left clicks
 * on the image set the start and end of a rubber-band line drawn over it. Mouse moves between the
 * clicks stretch the line and update the angle. The second click passes the measured length to the
 * view model, and for a plain click also the rotation. Middle-button dragging pans the scroll
 * viewer through window-level mouse capture, the wheel zooms image and line through one shared
 * transform group, and every handler works on the view model held as DataContext.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Talrovel.Core.CadApi.Ui.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using Telerik.Windows.Controls;
using Visibility = System.Windows.Visibility;

namespace Talrovel.Core.CadApi.Ui.Dialogs
{
   
    /// <summary>
    /// Interaction logic for InsertBitmapDialog.xaml
    /// </summary>
    public partial class InsertBitmapDialog : TalrovelDialog
    {
        /// <summary>
        /// Uses as, so it is null when DataContext is not an InsertBitmapViewModel, whereas
        /// ViewModel below casts and throws in that case.
        /// </summary>
        private InsertBitmapViewModel InsertBitmapViewModel => DataContext as InsertBitmapViewModel;

        private readonly ScaleTransform _scaleTransform = new ScaleTransform();
        private readonly TransformGroup _transformGroup = new TransformGroup();
        private readonly TranslateTransform _translateTransform = new TranslateTransform();
        /// <summary>
        /// Click state for the measuring line: 0 means the next left click sets the start point, 1
        /// means a start point is set and the next click sets the end point, after which it goes
        /// back to 0.
        /// </summary>
        private int _clickCount;
        /// <summary>
        /// Offset and window-relative mouse position recorded when a middle-button pan starts; each
        /// move computes the new offset from these, not from the previous move.
        /// </summary>
        private Point _scrollStartOffset;
        private Point _scrollStartPoint;

        public InsertBitmapDialog()
        {
            InitializeComponent();
            Loaded += InsertBitmapControlLoaded;

            _transformGroup.Children.Add(_scaleTransform);
            _transformGroup.Children.Add(_translateTransform);

            // Image and line share one transform group, so a zoom step scales both and the line
            // stays over the image pixels it was drawn on.
            Image.LayoutTransform = _transformGroup;
            Line.LayoutTransform = _transformGroup;
            // The label stays collapsed until a caller shows it through VerticalGripRowVisibility.
            VerticalGripRowVisibility(Visibility.Collapsed);
        }

        public InsertBitmapDialog(InsertBitmapViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
        }

        public InsertBitmapViewModel ViewModel => (InsertBitmapViewModel)DataContext;

        /// <summary>
        /// A view model that arrives without a file name makes the file chooser open as soon as the
        /// dialog is loaded.
        /// </summary>
        private void InsertBitmapControlLoaded(object sender, RoutedEventArgs e)
        {

            if (string.IsNullOrEmpty(InsertBitmapViewModel.FileName))
            {
                InsertBitmapViewModel.OpenBitmapFile();
            }
        }

        private void BtnSelectFileClick(object sender, RoutedEventArgs e)
        {
            InsertBitmapViewModel.OpenBitmapFile();
        }

        /// <summary>
        /// Preview handlers run on the window before child controls see the event, so panning also
        /// works over the image. Capture is taken only for a middle press over the scroll viewer,
        /// and the pan cursor appears only when the content is larger than the viewport in either
        /// direction.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            if (ScrollViewer.IsMouseOver && e.MiddleButton == MouseButtonState.Pressed)
            {
                _scrollStartPoint = e.GetPosition(this);

                _scrollStartOffset.X = ScrollViewer.HorizontalOffset;
                _scrollStartOffset.Y = ScrollViewer.VerticalOffset;

                Cursor = (ScrollViewer.ExtentWidth > ScrollViewer.ViewportWidth) ||
                    (ScrollViewer.ExtentHeight > ScrollViewer.ViewportHeight) ?
                    Cursors.ScrollAll : Cursors.Arrow;
                CaptureMouse();
            }


            base.OnPreviewMouseDown(e);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (IsMouseCaptured)
            {
                var p = e.GetPosition(this);
                // Both branches of each conditional reduce to start minus current, so the content
                // follows the mouse: dragging 30 px right from a horizontal offset of 100 gives an
                // offset of 70.
                Point delta = new Point(p.X > _scrollStartPoint.X ?
                    -(p.X - _scrollStartPoint.X) :
                    _scrollStartPoint.X - p.X,
                    p.Y > _scrollStartPoint.Y ?
                    -(p.Y - _scrollStartPoint.Y) :
                    _scrollStartPoint.Y - p.Y);

                ScrollViewer.ScrollToHorizontalOffset(
                    _scrollStartOffset.X + delta.X);
                ScrollViewer.ScrollToVerticalOffset(
                    _scrollStartOffset.Y + delta.Y);
            }

            // Runs on every move, captured or not, so the rubber-band line follows the cursor
            // while a start point is set.
            AddGummibandlinie(e);

            base.OnPreviewMouseMove(e);
        }

        private void AddGummibandlinie(MouseEventArgs e)
        {
            if (InsertBitmapViewModel.StartPoint != null && _clickCount == 1)
            {
                // Positions are taken relative to Line, whose layout transform matches the image,
                // so they stay in unzoomed image units whatever the current scale.
                double xLength = e.GetPosition(Line).X;
                double yLength = e.GetPosition(Line).Y;
                // Math.Atan of the slope gives Alpha in radians between -π/2 and π/2; a move
                // straight up or down from the start gives an infinite slope and thus ±π/2.
                InsertBitmapViewModel.Alpha = Math.Atan((yLength - InsertBitmapViewModel.StartPoint.Value.Y) / (xLength - InsertBitmapViewModel.StartPoint.Value.X));
                Line.X2 = xLength;
                Line.Y2 = yLength;
            }
        }

        /// <summary>
        /// Any button release while the window holds capture ends the pan and restores the arrow
        /// cursor; Image capture is released as well as the window's own.
        /// </summary>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            if (IsMouseCaptured)
            {
                Image.ReleaseMouseCapture();
                Cursor = Cursors.Arrow;
                ReleaseMouseCapture();
            }

            base.OnPreviewMouseUp(e);
        }

        public void VerticalGripRowVisibility(Visibility visibility)
        {
            this.LblSenkrecht.Visibility = visibility;
        }

        private void Image_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
            Point p = e.GetPosition(Line);
            if (_clickCount == 0)
            {
                // First click: the start point is stored with z = 0, and the line collapses to
                // that point until the mouse moves.
                InsertBitmapViewModel.StartPoint = new Teigha.Geometry.Point3d(p.X, p.Y, 0);
                Line.X1 = InsertBitmapViewModel.StartPoint.Value.X;
                Line.Y1 = InsertBitmapViewModel.StartPoint.Value.Y;
                Line.X2 = Line.X1;
                Line.Y2 = Line.Y1;
                Line.Visibility = Visibility.Visible;
                InsertBitmapViewModel.IsStartPointSet = true;
                _clickCount++;
            }
            else
            {
                // The end point comes from Line.X2/Y2, the last position the rubber band reached
                // on mouse move, not from this click. With Shift held, the measured length becomes
                // the vertical pixel length and the rotation is left alone. Otherwise it becomes
                // the horizontal pixel length and the rotation is recomputed.
                InsertBitmapViewModel.EndPoint = new Teigha.Geometry.Point3d(Line.X2, Line.Y2, 0.0);
                Line.Visibility = Visibility.Hidden;

                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    double lengthY = InsertBitmapViewModel.GetLength();
                    InsertBitmapViewModel.LengthPixY = lengthY;
                }
                else
                {
                    double lengthX = InsertBitmapViewModel.GetLength();
                    InsertBitmapViewModel.LengthPixX = lengthX;
                    InsertBitmapViewModel.Rotation = InsertBitmapViewModel.GetRotation();
                }
                _clickCount = 0;
            }
        }

        /// <summary>
        /// Each wheel notch changes both axes by 0.1, up for a positive delta and down otherwise.
        /// Zooming out is refused once ScaleX is at or below 0.11, so from 1.0 nine steps reach
        /// about 0.1 and the next one is ignored; zooming in has no upper bound.
        /// </summary>
        private void Image_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            double factor = 0.1;
            factor = e.Delta > 0 ? factor : (-1.0 * factor);
            if (factor > 0 || _scaleTransform.ScaleX > 0.11)
            {
                _scaleTransform.ScaleX += factor;
                _scaleTransform.ScaleY += factor;

                InsertBitmapViewModel.Scale = _scaleTransform.ScaleX;
            }
        }

        /// <summary>
        /// Keeps a running count of binding validation errors in the view model: +1 for each Added
        /// notification and -1 otherwise, so it returns to zero once each reported error has been
        /// removed.
        /// </summary>
        private void ValidationError(object sender, System.Windows.Controls.ValidationErrorEventArgs e)
        {
            if (e.Action == System.Windows.Controls.ValidationErrorEventAction.Added)
            {
                InsertBitmapViewModel.NumberOfErrors++;
            }
            else
            {
                InsertBitmapViewModel.NumberOfErrors--;
            }

        }
    }
}
