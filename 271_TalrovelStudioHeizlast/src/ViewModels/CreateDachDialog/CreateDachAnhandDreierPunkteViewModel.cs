/*
 * Derives a roof plane and its slope from three picked points whose heights the dialog can edit.
 * SetPoints copies the points and calls Calc. Each height setter replaces that point's Z and calls
 * Calc again, which rebuilds Plane through the three points and updates Neigung.
 */
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Ui.Wpf.ViewModels;
using System;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.ViewModels.CreateDachDialog
{
	public class CreateDachAnhandDreierPunkteViewModel : TalrovelDialogViewModel
	{
		public CreateDachAnhandDreierPunkteViewModel()
		{

		}


		/// <summary>
		/// This is null until SetPoints runs, so the height getters fail before that call; at least
		/// three points are needed.
		/// </summary>
		public Point3d[] _Points;
	

		public double HoehePunkt1
		{
			get { return _Points[0].Z; }
			set
			{
				if (_Points[0].Z != value)
				{
					_Points[0] = new Point3d(_Points[0].X, _Points[0].Y, value);
					Calc();
					OnPropertyChanged("HoehePunkt1");
				}
			}
		}

		public double HoehePunkt2
		{
			get { return _Points[1].Z; }
			set
			{
				if (_Points[1].Z != value)
				{
					_Points[1] = new Point3d(_Points[1].X, _Points[1].Y, value);
					Calc();
					OnPropertyChanged("HoehePunkt2");
				}
			}
		}

		public double HoehePunkt3
		{
			get { return _Points[2].Z; }
			set
			{
				if (_Points[2].Z != value)
				{
					_Points[2] = new Point3d(_Points[2].X, _Points[2].Y, value);
					Calc();
					OnPropertyChanged("HoehePunkt3");
				}
			}
		}

		private double _neigung;
		public double Neigung
		{
			get { return _neigung; }
			set
			{
				if (_neigung != value)
				{
					_neigung = value;
					OnPropertyChanged("Neigung");
				}
			}
		}


		public void SetPoints(Point3d[] grippedPoints)
		{
			_Points = new Point3d[grippedPoints.Length];
			// The copy keeps the caller's array unchanged when the height setters later replace
			// points.
			grippedPoints.CopyTo(_Points, 0);

			Calc();
		}


		public Teigha.Geometry.Plane Plane { get; set; }


		public void Calc()
		{
			Plane = new Teigha.Geometry.Plane(_Points[0], _Points[1], _Points[2]);
			this.Neigung = Math.Abs(Plane.GetNeigungToHorizontalPlane());
			// Folds angles above 90 back into the range up to 90; for example, 120 becomes 60.
			this.Neigung = Neigung > 90 ? 180 - Neigung : Neigung;
		}
	}
}
