/*
 * Keeps a roof's slope, its tilt-axis height and the height of a slope-defining point consistent.
 * Setting the axis height or the slope moves the point's height, while setting the point's height
 * recomputes the slope. All heights use the point's horizontal distance from the axis given to
 * SetKippachse. Model is the same options object the dialog's top-level view model holds, so edits
 * land there directly.
 */
using System;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Studio.Heizlast.Optionen;
using Talrovel.Studio.Heizlast;

namespace Talrovel.Studio.Heizlast.ViewModels.CreateDachDialog
{
	public class CreateDachAnhandKippachseViewModel : TalrovelDialogViewModel
	{
		public CreateDachAnhandKippachseViewModel(CreateDachflaechenOptionen model)
		{
			Model = model;
		}

		public CreateDachflaechenOptionen Model { get; }

		public bool IsEnabled { get; set; }

		public LineSegment2d Achse { get; set; }

		/// <summary>
		/// These hold heights picked from the drawing. They take effect only when
		/// SetHoeheAbgegriffenerPunkt or SetHoeheKippachse copies them through the property
		/// setters.
		/// </summary>
		public double HoeheNeigungsBestimmungsPunktDrawing { get; set; }

		public double HoeheKippAchseDrawing { get; set; }

		public double HoeheKippachse 
		{  
			get { return Model.HoeheKippachse; } 
			set 
			{ 
				Model.HoeheKippachse = value;
				// The slope stays fixed, so the point's height moves with the new axis height.
				SetHoeheNeigungsBestimmungsPunkt(GetHoeheNeigungsBestimmungsPunkt());
				OnPropertyChanged("HoeheKippachse");
				OnPropertyChanged("HoeheNeigungsBestimmungsPunkt");
			}
		}

		private void SetHoeheNeigungsBestimmungsPunkt(double value)
		{
			NeigungsBestimmungsPunkt = new Point3d(NeigungsBestimmungsPunkt.X, NeigungsBestimmungsPunkt.Y, value);
		}

		public double HoeheNeigungsBestimmungsPunkt 
		{  
			get {  return NeigungsBestimmungsPunkt.Z; } 
			set 
			{
				SetHoeheNeigungsBestimmungsPunkt(value);

				Model.Neigung = GetNeigung();

				// This throws ArgumentException when neither sign of the new slope puts a plane
				// through the point within 0.01.
				GetNeigungForRotation();

				OnPropertyChanged("HoeheNeigungsBestimmungsPunkt");
				OnPropertyChanged("Neigung");
			}
		}

		public double Neigung 
		{  
			get 
			{
				return Model.Neigung;
			} 
			set 
			{
				if (value == Model.Neigung)
					return;

				Model.Neigung = value;

				SetHoeheNeigungsBestimmungsPunkt(GetHoeheNeigungsBestimmungsPunkt());

				OnPropertyChanged("Neigung");
				OnPropertyChanged("HoeheNeigungsBestimmungsPunkt");
			}
		}

		public Point3d NeigungsBestimmungsPunkt { get; set; }

		public Plane CreatePlane(double neigung)
		{
			if (Achse == null)
				return null;

			var startPoint = new Point3d(Achse.StartPoint.X, Achse.StartPoint.Y, HoeheKippachse);
			var vector = new Point3d(Achse.EndPoint.X, Achse.EndPoint.Y, HoeheKippachse) - startPoint;

			// Tipping the Z axis about the axis direction by the slope gives the normal, so a
			// slope of 0 yields a horizontal plane at the axis height.
			var normal = Vector3d.ZAxis.RotateBy(CadMath.DegToRad(neigung), vector);

			return new Plane(startPoint, normal);
		}

		public double GetNeigungForRotation()
		{
			return GetNeigungForRotation(Model.Neigung);
		}

		public void SetHoeheAbgegriffenerPunkt()
		{
			HoeheNeigungsBestimmungsPunkt = HoeheNeigungsBestimmungsPunktDrawing;
		}

		public void SetHoeheKippachse()
		{
			HoeheKippachse = HoeheKippAchseDrawing;
		}

		public void CalcHoeheNeigungsBestimmungsPunkt()
		{
			HoeheNeigungsBestimmungsPunkt = GetHoeheNeigungsBestimmungsPunkt();
		}

		public void SetKippachse(Point3d startPoint, Point3d endPoint)
		{
			Achse = new LineSegment2d(new Point2d(startPoint.X, startPoint.Y), new Point2d(endPoint.X, endPoint.Y));
		}

		public double GetDistancePunktAchse()
		{
			if (Achse == null)
				return 0;

			// Only the horizontal distance counts, because the point's Z is dropped before it is
			// measured against the axis line.
			var distancePoint = Achse.GetLine().GetClosestPointTo_(new Point2d(NeigungsBestimmungsPunkt.X, NeigungsBestimmungsPunkt.Y));

			return distancePoint.GetDistanceTo(new Point2d(NeigungsBestimmungsPunkt.X, NeigungsBestimmungsPunkt.Y));
		}

		private double GetHoeheNeigungsBestimmungsPunkt()
		{
			// For example, axis height 3, distance 4 and slope 45 give 3 + 4 × tan 45° = 7.
			return Model.HoeheKippachse + GetDistancePunktAchse() * Math.Tan(CadMath.DegToRad(Model.Neigung));
		}

		private double GetNeigung()
		{
			// This inverts the height formula: heights 7 and 3 at distance 4 give atan(1) = 45. A
			// distance of 0 makes the quotient infinite or NaN.
			return CadMath.RadToDeg(Math.Atan((NeigungsBestimmungsPunkt.Z - Model.HoeheKippachse) / GetDistancePunktAchse()));
		}

		private double GetNeigungForRotation(double neigung)
		{
			if (Achse == null)
				return 0;

			bool isNeigungChanged = false;

			// The loop makes at most two passes, first with the slope as given and then with its
			// sign flipped; a second miss throws.
			while (true)
			{
				var plane = CreatePlane(neigung);

				if (HeizlastTolerance.Instance.Equal(plane.GetZValue(NeigungsBestimmungsPunkt), HoeheNeigungsBestimmungsPunkt, 0.01))
				{
					return neigung;
				}
				else
				{
					if (isNeigungChanged)
						throw new ArgumentException("Das Vorzeichen der Neigung konnte nicht bestimmt werden.");

					neigung = -neigung;
					isNeigungChanged = true;
				}
			}
		}

	}
}
