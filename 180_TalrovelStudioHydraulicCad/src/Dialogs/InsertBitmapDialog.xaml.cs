/*
 * Dialog for inserting a bitmap and calibrating it. When the dialog loads with no file name set,
 * it asks the view model to open a file. Dragging with the middle mouse button pans the scroll
 * viewer, and the mouse wheel zooms the image and the measuring line together. Two left clicks on
 * the image draw a measuring line. The first click sets the start point, and mouse moves stretch
 * the line while its angle is written to the view model. The second click stores the end point and
 * a horizontal pixel length (with rotation) or, with Shift held, a vertical pixel length.
 * Validation errors from the bindings are counted in the view model.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
  /// <summary>
  /// Interaction logic for InsertBitmapDialog.xaml
  /// </summary>
  public partial class InsertBitmapDialog : TalrovelDialog
  {
    /// <summary>
    /// Click state for the measuring line: 0 means waiting for a start point, 1 means the start is
    /// set and the next click ends the line.
    /// </summary>
    int _clickCount = 0;
    /// <summary>
    /// Scroll offsets captured when a middle-button pan starts; each mouse move adds its drag delta
    /// to these.
    /// </summary>
    Point _scrollStartOffset;
    /// <summary>
    /// Mouse position, relative to the dialog, where the current pan started.
    /// </summary>
    Point _scrollStartPoint;
   

    #region Properties

    private InsertBitmapViewModel InsertBitmapViewModel
    {
      get
      {

        return this.DataContext as InsertBitmapViewModel;
      }

    }
    #endregion Properties

    #region public Methoden
    /// <summary>
    /// Construcktor
    /// </summary>
    public InsertBitmapDialog()
    {
      InitializeComponent();

      // The file prompt waits for Loaded so that it runs after the DataContext set by the
      // view-model constructor is in place.
      this.Loaded += InsertBitmapControlLoaded;

      // Scale comes before translate in the group. Image and Line share this one group, so the
      // measuring line stays aligned with the bitmap's pixels at every zoom level.
      _transformGroup.Children.Add(_scaleTransform);
      _transformGroup.Children.Add(_translateTransform);
      Image.LayoutTransform = _transformGroup;
      Line.LayoutTransform = _transformGroup;
      // The vertical-measurement label starts hidden.
      VerticalGripRowVisibility(Visibility.Collapsed);

    }

    /// <summary>
    /// Configure Dialog with view model.
    /// </summary>
    public InsertBitmapDialog(InsertBitmapViewModel viewModel)
      : this()
    {
      DataContext = viewModel;
    }

    /// <summary>
    /// Gets the view model.
    /// </summary>
    public InsertBitmapViewModel ViewModel
    {
      get { return (InsertBitmapViewModel)DataContext; }
    }

    void InsertBitmapControlLoaded(object sender, RoutedEventArgs e)
    {
      // The file dialog opens automatically only when the view model has no file yet.
      if (String.IsNullOrEmpty(InsertBitmapViewModel.FileName))
      {
        InsertBitmapViewModel.OpenBitmapFile();

      }
    }


    void BtnSelectFileClick(object sender, RoutedEventArgs e)
    {
      InsertBitmapViewModel.OpenBitmapFile();
    }

    #endregion public Methoden
    #region ScrollingMap

    protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
    {
      // Only a middle-button press over the scroll viewer starts a pan. The mouse is captured so
      // moves and the release arrive here even outside the viewer.
      if (ScrollViewer.IsMouseOver && e.MiddleButton == MouseButtonState.Pressed)
      {
        _scrollStartPoint = e.GetPosition(this);

        _scrollStartOffset.X = ScrollViewer.HorizontalOffset;
        _scrollStartOffset.Y = ScrollViewer.VerticalOffset;

        // The pan cursor appears only if the content is larger than the viewport in at least one
        // direction.
        Cursor = ((ScrollViewer.ExtentWidth > ScrollViewer.ViewportWidth) || (ScrollViewer.ExtentHeight > ScrollViewer.ViewportHeight)) ? Cursors.ScrollAll : Cursors.Arrow;
        CaptureMouse();
      }

      base.OnPreviewMouseDown(e);
    }

    readonly ScaleTransform _scaleTransform = new ScaleTransform();
    readonly TransformGroup _transformGroup = new TransformGroup();
    readonly TranslateTransform _translateTransform = new TranslateTransform();

    protected override void OnPreviewMouseMove(MouseEventArgs e)
    {
      if (IsMouseCaptured)
      {
        var currentPoint = e.GetPosition(this);
        // Both branches reduce to start minus current. For example, a start X of 100 and a current
        // X of 130 give -30, so dragging right lowers the offset and the content follows the
        // mouse.
        var delta = new Point((currentPoint.X > _scrollStartPoint.X) ? -(currentPoint.X - _scrollStartPoint.X) : (_scrollStartPoint.X - currentPoint.X),
                            (currentPoint.Y > _scrollStartPoint.Y) ? -(currentPoint.Y - _scrollStartPoint.Y) : (_scrollStartPoint.Y - currentPoint.Y));
        ScrollViewer.ScrollToHorizontalOffset(_scrollStartOffset.X + delta.X);
        ScrollViewer.ScrollToVerticalOffset(_scrollStartOffset.Y + delta.Y);
      }

      // Runs on every move, panning or not, so the rubber-band line keeps tracking the cursor.
      AddGummibandlinie(e);

      base.OnPreviewMouseMove(e);
    }

    private void AddGummibandlinie(MouseEventArgs e)
    {
      // Stretches the line only between the first and second click.
      if (InsertBitmapViewModel.StartPoint.HasValue && _clickCount == 1)
      {
        double endX = e.GetPosition(Line).X;

        double endY = e.GetPosition(Line).Y;

        // The angle is the arctangent of the slope, in the range -π/2 to π/2. When endX equals the
        // start X, the division gives an infinite value and the result is ±π/2.
        InsertBitmapViewModel.Alpha = Math.Atan((endY - InsertBitmapViewModel.StartPoint.Value.Y) / (endX - InsertBitmapViewModel.StartPoint.Value.X));

        Line.X2 = endX;
        Line.Y2 = endY;
      }
    }

    protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
    {
      if (IsMouseCaptured)
      {
        // Releases both the image's capture and the dialog's own capture that the pan set up.
        Image.ReleaseMouseCapture();
        Cursor = Cursors.Arrow;
        ReleaseMouseCapture();
      }

      base.OnPreviewMouseUp(e);
    }

    /// <summary>
    /// Shows or hides the label for vertical measuring.
    /// </summary>
    public void VerticalGripRowVisibility(Visibility visibility)
    {
      LblSenkrecht.Visibility = visibility;

    }

    #endregion
    #region Drawing bitmap dimenionsline

    private void Image_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // Positions are taken relative to Line, in the same coordinates used for the line's
      // endpoints.
      Point clickPoint = e.GetPosition(Line);

      // The first click fixes the start point and shows a zero-length line at that point, which
      // mouse moves then stretch.
      if (_clickCount == 0)
      {
        InsertBitmapViewModel.StartPoint = new Teigha.Geometry.Point3d(clickPoint.X, clickPoint.Y, 0);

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
        // The end point is the last rubber-band position recorded by the mouse move, not this
        // click's own position.
        InsertBitmapViewModel.EndPoint = new Teigha.Geometry.Point3d(Line.X2, Line.Y2, 0);
        Line.Visibility = Visibility.Hidden;

        // With Shift held, the measured length is stored as the vertical pixel length and the
        // rotation is left unchanged.
        if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
        {
          double LengthY = InsertBitmapViewModel.GetLength();
          InsertBitmapViewModel.LengthPixY = LengthY;
        }
        else
        {

          double LengthX = InsertBitmapViewModel.GetLength();
          InsertBitmapViewModel.LengthPixX = LengthX;

          InsertBitmapViewModel.Rotation = InsertBitmapViewModel.GetRotation();
        }
        // Resetting the state lets the next click start a new line.
        _clickCount = 0;
      }

    }
    #endregion Drawing bitmap dimenionsline
    #region Zoom image
    private void Image_OnMouseWheel(object sender, MouseWheelEventArgs e)
    {

      // Each wheel notch changes the scale by 0.1, up or down depending on the sign of Delta.
      double d = .1;
      d = (e.Delta > 0) ? d : (-1 * d);
      // Shrinking stops once ScaleX falls to 0.11 or below. For example, from 0.2 one step gives
      // about 0.1 and the next notch down is ignored, so the scale stays above zero.
      if ((d > 0) || (_scaleTransform.ScaleX > .11))
      {
        _scaleTransform.ScaleX = _scaleTransform.ScaleX + d;
        _scaleTransform.ScaleY = _scaleTransform.ScaleY + d;
        // The view model gets the current zoom factor; X and Y always stay equal.
        InsertBitmapViewModel.Scale = _scaleTransform.ScaleX;

      }
    }
    #endregion zoom image

    #region MVVM Validation

    private void ValidationError(object sender, System.Windows.Controls.ValidationErrorEventArgs e)
    {
      // Each Added event raises the view model's error count and each removal lowers it, so a
      // count of zero means no binding currently reports an error.
      if (e.Action == System.Windows.Controls.ValidationErrorEventAction.Added)
        InsertBitmapViewModel.NumberOfErrors++;
      else
        InsertBitmapViewModel.NumberOfErrors--;
    }

    #endregion #region MVVM Validation
  }
}
