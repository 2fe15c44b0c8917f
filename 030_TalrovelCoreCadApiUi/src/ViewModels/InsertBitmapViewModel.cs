/*
 * Holds the inputs for placing a raster image in a drawing. OpenBitmapFile lets the user pick a
 * file, shows it as a preview and takes the image's width and height from that preview. For each
 * axis the user gives a reference length both in pixels and in meters. Every change to either
 * recomputes the image size in meters as image extent × meters ÷ pixels. Start and end points give
 * a placement length and an angle, and CanOk permits confirming only with no errors and a positive
 * horizontal reference and width.
 */
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using Microsoft.Win32;
using System;
using System.Windows.Media;
using Talrovel.Ui.Wpf.Graphics;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.Ui.ViewModels
{
    public class InsertBitmapViewModel : TalrovelDialogViewModel
    {
        private const string DefaultExtension = "*.bmp";
        private const string Filter = "Bilddateien|*.bmp;*.png;*.jpg;*.jpeg|Alle Dateien|*.*";

        private double _alpha;
        private double _bitmapHeightInMeter;
        private double _bitmapHeightInPix;
        private double _bitmapWidthInMeter;
        private double _bitmapWidthInPix;
        private Point3d _endPoint;
        private string _fileName;
        private bool _isStartPointSet;
        private double _lengthMeterX;
        private double _lengthMeterY;
        private double _lengthPixX;
        private double _lengthPixY;
        private ImageSource _previewImageSource;
        private double _rotation;
        private double _scale;
        private Point3d? _startPoint;

        public double Alpha
        {
            get { return _alpha; }

            set
            {
                // As with the other double setters here, differences of up to 0.001 count as no
                // change, so such small edits are dropped and raise no notification.
                if (Math.Abs(_alpha - value) > 0.001)
                {
                    _alpha = value;
                    OnPropertyChanged("Alpha");
                }
            }
        }

        public double BitmapHeightInMeter
        {
            get { return _bitmapHeightInMeter; }

            set
            {
                if (Math.Abs(_bitmapHeightInMeter - value) > 0.001)
                {
                    _bitmapHeightInMeter = value;
                    OnPropertyChanged("BitmapHeightInMeter");
                }
            }
        }

        public double BitmapWidthInMeter
        {
            get { return _bitmapWidthInMeter; }

            set
            {
                if (Math.Abs(_bitmapWidthInMeter - value) > 0.001)
                {
                    _bitmapWidthInMeter = value;
                    OnPropertyChanged("BitmapWidthInMeter");
                }
            }
        }

        public Point3d EndPoint
        {
            get { return _endPoint; }

            set
            {
                if (_endPoint != value)
                {
                    _endPoint = value;
                    OnPropertyChanged("EndPoint");
                    OnPropertyChanged("Length");
                }
            }
        }

        public string FileName
        {
            get { return _fileName; }

            set
            {
                if (_fileName != value)
                {
                    _fileName = value;
                    OnPropertyChanged("FileName");
                }
            }
        }

        public bool IsStartPointSet
        {
            get { return _isStartPointSet; }

            set
            {
                if (_isStartPointSet != value)
                {
                    _isStartPointSet = value;
                    OnPropertyChanged("IsStartPointSet");
                }
            }
        }

        public double LengthMeterX
        {
            get { return _lengthMeterX; }

            set
            {
                if (Math.Abs(_lengthMeterX - value) > 0.001)
                {
                    _lengthMeterX = value;
                    // The width is recomputed before LengthMeterX itself is announced, so
                    // BitmapWidthInMeter already holds its new value when bindings react.
                    CalculateBitmapWidthInMeter();
                    OnPropertyChanged("LengthMeterX");
                }
            }
        }

        public double LengthMeterY
        {
            get { return _lengthMeterY; }

            set
            {
                if (Math.Abs(_lengthMeterY - value) > 0.001)
                {
                    _lengthMeterY = value;
                    CalculateBitmapHeightInMeter();
                    OnPropertyChanged("LengthMeterY");
                }
            }
        }

        public double LengthPixX
        {
            get { return _lengthPixX; }

            set
            {
                if (Math.Abs(_lengthPixX - value) > 0.001)
                {
                    _lengthPixX = value;
                    CalculateBitmapWidthInMeter();
                    OnPropertyChanged("LengthPixX");
                }
            }
        }

        public double LengthPixY
        {
            get { return _lengthPixY; }

            set
            {
                if (Math.Abs(_lengthPixY - value) > 0.001)
                {
                    _lengthPixY = value;
                    CalculateBitmapHeightInMeter();
                    OnPropertyChanged("LengthPixY");
                }
            }
        }

        public int NumberOfErrors { get; set; }

        public ImageSource PreviewImageSource
        {
            get { return _previewImageSource; }

            set
            {
                if (_previewImageSource != value)
                {
                    _previewImageSource = value;
                    OnPropertyChanged("PreviewImageSource");
                }
            }
        }

        public double Rotation
        {
            get { return _rotation; }

            set
            {
                if (Math.Abs(_rotation - value) > 0.001)
                {
                    _rotation = value;
                    OnPropertyChanged("Rotation");
                }
            }
        }

        public double Scale
        {
            get { return _scale; }

            set
            {
                if (Math.Abs(_scale - value) > 0.001)
                {
                    _scale = value;
                    OnPropertyChanged("Scale");
                }
            }
        }

        public Point3d? StartPoint
        {
            get { return _startPoint; }

            set
            {
                if (_startPoint != value)
                {
                    _startPoint = value;
                    OnPropertyChanged("StartPoint");
                }
            }
        }

        public override string this[string columnName]
        {
            get
            {
                string erg = null;

                if (columnName == "LengthMeterX")
                {
                    // A negative number is detected by its text form starting with a minus sign.
                    // Only LengthMeterX is validated; every other column reports no error.
                    if (LengthMeterX.ToString().StartsWith("-"))
                    {
                        erg = "Es sind ausschließlich positive Zahlen zulässig.";
                    }

                    return erg;
                }

                return null;
            }
        }

        public double GetLength()
        {
            if (StartPoint.HasValue)
            {
                // Planar distance between the start and end points, ignoring Z: from (0,0) to
                // (3,4) it is 5. Without a start point the length is 0.
                return Math.Sqrt(Math.Pow(EndPoint.X - StartPoint.Value.X, 2) + Math.Pow(EndPoint.Y - StartPoint.Value.Y, 2));
            }

            return 0;
        }

        public double GetRotation()
        {
            // Uses absolute differences, so the result always lies between 0 and 90 degrees
            // whatever the direction: (0,0) to (1,1) and (0,0) to (-1,1) both give 45. StartPoint
            // must be set, or .Value throws InvalidOperationException. Equal X values divide by
            // zero, which gives 90 degrees, or NaN when the points coincide.
            var opposite = Math.Abs(EndPoint.Y - StartPoint.Value.Y);
            var adjacent = Math.Abs(EndPoint.X - StartPoint.Value.X);
            return Math.Atan(opposite / adjacent) * 180.0 / Math.PI;
        }

        public void OpenBitmapFile()
        {
            var dialog = new OpenFileDialog
                         {
                             Title = "Bitmap auswählen",
                             DefaultExt = DefaultExtension,
                             InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                             Filter = Filter
                         };

            // ShowDialog returns a nullable bool, so comparing with true treats both a cancel and
            // null as no file chosen.
            if (dialog.ShowDialog() == true)
            {
                FileName = dialog.FileName;
                PreviewImageSource = ImageHelper.CreateBitmapImageFromResource(FileName);
                // ImageSource Height and Width are in device-independent units, which equal pixel
                // counts only for a 96 DPI image. Both sizes are recomputed right away because
                // reference lengths may already be entered.
                _bitmapHeightInPix = PreviewImageSource.Height;
                _bitmapWidthInPix = PreviewImageSource.Width;
                CalculateBitmapWidthInMeter();
                CalculateBitmapHeightInMeter();
            }
        }

        protected override bool CanOk()
        {
            // Only the horizontal reference and the width in meters are required. Nothing in this
            // class sets NumberOfErrors.
            return NumberOfErrors == 0 && _lengthPixX > 0.001 && BitmapWidthInMeter > 0.001;
        }

        private void CalculateBitmapHeightInMeter()
        {
            // A negative or near-zero reference length gives a height of 0 instead of dividing by
            // a tiny or zero number.
            if (LengthMeterY < 0.001 || LengthPixY < 0.001)
            {
                BitmapHeightInMeter = 0;
                return;
            }

            BitmapHeightInMeter = _bitmapHeightInPix * LengthMeterY / LengthPixY;
        }

        private void CalculateBitmapWidthInMeter()
        {
            // Unlike the height check, this guard compares absolute values, so negative lengths
            // still produce a width. The width is negative when exactly one of them is negative,
            // and CanOk then refuses it. Example: an image 2000 wide with 500 pixels equal to 10
            // meters is 2000 × 10 ÷ 500 = 40 meters wide.
            if (Math.Abs(LengthMeterX) < 0.001 || Math.Abs(LengthPixX) < 0.001)
            {
                BitmapWidthInMeter = 0;
                return;
            }

            BitmapWidthInMeter = _bitmapWidthInPix * LengthMeterX / LengthPixX;
        }
    }
}
