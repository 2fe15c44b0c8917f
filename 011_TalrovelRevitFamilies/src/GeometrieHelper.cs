/*
 * Static extension helpers that turn the string fields of VDI 3805 records into Revit geometry:
 * positions in millimetres become feet, direction components stay unscaled, and from these it
 * builds transforms, places elements and looks up materials and elements by name. All parsing goes
 * through GetParameter, which reads invariant-culture numbers rounded to three decimals and turns
 * null or empty into zero. The record-based TransformElement overloads read the same nine fields
 * and hand them to the vector overload, which rotates and moves the element in its document, so
 * callers need an open transaction.
 */
using System;
using System.Globalization;
using System.Linq;

using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families
	{
	public static class GeometrieHelper
		{
		#region GeometryHelper

		/// <summary>
		/// Smallest absolute length in feet that GetParameterInFeetWithToleranceCheck lets through.
		/// </summary>
		public const double RevitTolerance = 0.003;

		/// <summary>
		/// Takes the first Material in the element's document whose name matches exactly and writes
		/// its id into the parameter returned by GetParameter("Material"). If no material matches
		/// or that parameter is missing, the element is left unchanged.
		/// </summary>
		public static void SetMaterial(this Element element, string name)
			{
			Element material = new FilteredElementCollector(element.Document).WherePasses(new ElementClassFilter(typeof(Material))).FirstOrDefault(mass => mass.Name == name);
			Material m = material as Material;
			Parameter matParam = element.GetParameter("Material");
			if (m != null && matParam != null) {
					matParam.Set(m.Id);
				}
			}

		/// <summary>
		/// PositionX/Y/Z give the origin in feet, X1..Z1 the local x direction and X2..Z2 the local
		/// y direction.
		/// </summary>
		public static void TransformElement(this Element element, Anschlussdaten anschlussdaten)
			{
			double x1 = GetParameterInFeet(anschlussdaten.PositionX);
			double y1 = GetParameterInFeet(anschlussdaten.PositionY);
			double z1 = GetParameterInFeet(anschlussdaten.PositionZ);
			double xdir1 = GetParameter(anschlussdaten.X1);
			double ydir1 = GetParameter(anschlussdaten.Y1);
			double zdir1 = GetParameter(anschlussdaten.Z1);
			double x21 = GetParameter(anschlussdaten.X2);
			double y21 = GetParameter(anschlussdaten.Y2);
			double z21 = GetParameter(anschlussdaten.Z2);

			XYZ orig1 = new XYZ(x1, y1, z1);
			XYZ xdir = new XYZ(xdir1, ydir1, zdir1);
			XYZ y2dir = new XYZ(x21, y21, z21);

			TransformElement(element, orig1, xdir, y2dir);
			}

		public static void TransformElement(this Element element, Gestaltdaten gestaltdaten)
			{
			double x1 = GetParameterInFeet(gestaltdaten.PositionX);
			double y1 = GetParameterInFeet(gestaltdaten.PositionY);
			double z1 = GetParameterInFeet(gestaltdaten.PositionZ);
			double xdir1 = GetParameter(gestaltdaten.X1);
			double ydir1 = GetParameter(gestaltdaten.Y1);
			double zdir1 = GetParameter(gestaltdaten.Z1);
			double x21 = GetParameter(gestaltdaten.X2);
			double y21 = GetParameter(gestaltdaten.Y2);
			double z21 = GetParameter(gestaltdaten.Z2);

			XYZ orig1 = new XYZ(x1, y1, z1);
			XYZ xdir = new XYZ(xdir1, ydir1, zdir1);
			XYZ y2dir = new XYZ(x21, y21, z21);

			TransformElement(element, orig1, xdir, y2dir);
			}

		/// <summary>
		/// Aligns the element's axes with xVector and yVector through three rotations about lines
		/// through the document origin, then translates it by origin. The translation is relative,
		/// so the element only ends up at origin if it starts at the document origin. transform
		/// tracks the orientation built so far. AngleTo is unsigned, so each step picks the sign
		/// itself. Example: xVector (0,0,1) gives π/2 in the first step, which is negated to -π/2
		/// because Z &gt; 0; rotating X about Y by -π/2 yields (0,0,1), so the second angle is 0.
		/// </summary>
		public static void TransformElement(this Element element, XYZ origin, XYZ xVector, XYZ yVector)
			{
			Document doc = element.Document;
			Transform transform = Transform.Identity;
			// Step 1 is a rotation about Y that brings X onto xVector's projection in the XZ
			// plane.
			double angle = transform.BasisX.AngleTo(new XYZ(xVector.X, 0, xVector.Z));
			if (xVector.Z > 0) {
					angle = (-1) * angle;
				}
			ElementTransformUtils.RotateElement(doc, element.Id, RevitApiAbstraction.CreateLine(doc, XYZ.Zero, XYZ.BasisY), angle);

			transform = transform.Multiply(RevitApiAbstraction.CreateRotation(XYZ.BasisY, angle));
			// Step 2 is a rotation about the rotated Z that lifts X out of the XZ plane onto
			// xVector. The sign follows xVector.Y.
			angle = transform.BasisX.AngleTo(xVector);
			if (xVector.Y < 0) {
					angle = (-1) * angle;
				}
			ElementTransformUtils.RotateElement(doc, element.Id, RevitApiAbstraction.CreateLine(doc, XYZ.Zero, transform.BasisZ), angle);

			transform = transform.Multiply(RevitApiAbstraction.CreateRotation(XYZ.BasisZ, angle));
			// Step 3 tries a positive rotation about the aligned X and negates the angle if the
			// resulting Y axis misses yVector by more than 0.01 in any component. yVector must
			// therefore be unit length and perpendicular to xVector to match. transform keeps the
			// positive trial, but it is only read for BasisX, which a rotation about X leaves
			// unchanged.
			angle = transform.BasisY.AngleTo(yVector);
			transform = transform.Multiply(RevitApiAbstraction.CreateRotation(XYZ.BasisX, angle));
			if (Math.Abs(transform.BasisY.X - yVector.X) > 0.01 || Math.Abs(transform.BasisY.Y - yVector.Y) > 0.01 || Math.Abs(transform.BasisY.Z - yVector.Z) > 0.01) {
					angle = (-1) * angle;
				}
			ElementTransformUtils.RotateElement(doc, element.Id, RevitApiAbstraction.CreateLine(doc, XYZ.Zero, transform.BasisX), angle);

			ElementTransformUtils.MoveElement(doc, element.Id, origin);
			}

		/// <summary>
		/// Maps a local point into the transform's outer coordinates as x*BasisX + y*BasisY +
		/// z*BasisZ + Origin. Example: identity basis with origin (1,2,3) maps (1,0,0) to (2,2,3).
		/// </summary>
		public static XYZ TransformPoint(this XYZ point, Transform transform)
			{
			double x = point.X;
			double y = point.Y;
			double z = point.Z;
			XYZ tX = transform.get_Basis(0);
			XYZ tY = transform.get_Basis(1);
			XYZ tZ = transform.get_Basis(2);
			XYZ tOrigin = transform.Origin;
			double xx = (x * tX.X) + (y * tY.X) + (z * tZ.X) + tOrigin.X;
			double yy = (x * tX.Y) + (y * tY.Y) + (z * tZ.Y) + tOrigin.Y;
			double zz = (x * tX.Z) + (y * tY.Z) + (z * tZ.Z) + tOrigin.Z;

			return new XYZ(xx, yy, zz);
			}

		/// <summary>
		/// Passes origin + X vector as a point, so the resulting X axis is the record's X vector
		/// with its component along Y removed.
		/// </summary>
		public static Transform GetTransform(this Gestaltdaten gestaltdaten)
			{
			Transform transform = GetTransform(gestaltdaten.GetOrigin(), gestaltdaten.GetYVector(), gestaltdaten.GetOrigin() + gestaltdaten.GetXVector());
			bool isConformal = transform.IsConformal;
			return transform;
			}

		public static Transform GetTranslationTransform(Gestaltdaten gestaltdaten)
			{
			return GetTranslationTransform(gestaltdaten.GetOrigin());
			}

		public static XYZ GetOrigin(this Gestaltdaten gestaltdaten)
			{
			double x1 = GetParameterInFeet(gestaltdaten.PositionX);
			double y1 = GetParameterInFeet(gestaltdaten.PositionY);
			double z1 = GetParameterInFeet(gestaltdaten.PositionZ);

			return new XYZ(x1, y1, z1);
			}

		public static XYZ GetXVector(this Gestaltdaten gestaltdaten)
			{
			double xdir1 = GetParameter(gestaltdaten.X1);
			double ydir1 = GetParameter(gestaltdaten.Y1);
			double zdir1 = GetParameter(gestaltdaten.Z1);

			return new XYZ(xdir1, ydir1, zdir1);
			}

		public static XYZ GetYVector(this Gestaltdaten gestaltdaten)
			{
			double x21 = GetParameter(gestaltdaten.X2);
			double y21 = GetParameter(gestaltdaten.Y2);
			double z21 = GetParameter(gestaltdaten.Z2);
			return new XYZ(x21, y21, z21);
			}

		public static Transform GetTranslationTransform(XYZ origin)
			{
			Transform transformObject = Transform.Identity;
			transformObject.Origin = origin;
			return transformObject;
			}

		/// <summary>
		/// Builds an orthonormal frame: the normalized Y, then X as the part of point − origin
		/// perpendicular to Y, normalized, then Z = X × Y. Example: origin 0, basisY (0,2,0) and
		/// point (1,1,0) give Y (0,1,0), X (1,0,0) and Z (0,0,1). A non-conformal result is only
		/// reported on the console and is still returned.
		/// </summary>
		public static Transform GetTransform(XYZ origin, XYZ basisY, XYZ point)
			{
			XYZ vec = point - origin;
			XYZ basisYn = basisY.Normalize();
			double dot = vec.DotProduct(basisYn);
			XYZ basisXn = (point - dot * basisYn - origin).Normalize();

			Transform transformObject = Transform.Identity;
			transformObject.Origin = origin;
			transformObject.BasisX = basisXn;
			transformObject.BasisY = basisYn;
			transformObject.BasisZ = basisXn.CrossProduct(basisY).Normalize();

			if (!transformObject.IsConformal) {
					Console.WriteLine("Transformation not Not Conformal!");
				}

			return transformObject;
			}

		/// <summary>
		/// Values below the tolerance are pushed out to ±RevitTolerance with their sign kept, and
		/// zero becomes +RevitTolerance. Example: "0.5" mm is about 0.00164 ft, so it returns
		/// 0.003.
		/// </summary>
		public static double GetParameterInFeetWithToleranceCheck(string parameter)
			{
			double res = GetParameterInFeet(parameter);

			if (Math.Abs(res) < RevitTolerance) {
					res = (res < 0) ? -RevitTolerance : RevitTolerance;
				}

			return res;
			}

		public static XYZ GetVector(string xParameter, string yParameter, string zParameter)
			{
			double x = GetParameter(xParameter);
			double y = GetParameter(yParameter);
			double z = GetParameter(zParameter);

			return new XYZ(x, y, z);
			}

		public static XYZ GetPositionInFeet(string xParameter, string yParameter, string zParameter)
			{
			double x = GetParameterInFeet(xParameter);
			double y = GetParameterInFeet(yParameter);
			double z = GetParameterInFeet(zParameter);

			return new XYZ(x, y, z);
			}

		public static double GetParameterInFeet(string parameter)
			{
			return MmToFeet(GetParameter(parameter));
			}

		/// <summary>
		/// Non-numeric text throws FormatException. Math.Round uses banker's rounding, so "12.3456"
		/// becomes 12.346.
		/// </summary>
		public static double GetParameter(string parameter)
			{
			if (string.IsNullOrEmpty(parameter)) {
					return 0;
				}

			return Math.Round(double.Parse(parameter, CultureInfo.InvariantCulture), 3);
			}

		/// <summary>
		/// 304.8 mm make one foot.
		/// </summary>
		public static double MmToFeet(double value)
			{
			return value / 304.8;
			}

		/// <summary>
		/// Each colour channel is the average of its three colour fields times 255, truncated by
		/// the byte cast. Transparency is (1 − AlphaanteilDerGlanzlichtfarbe) * 128. Each is
		/// written as three digits. Example: red 1,1,1, green 0.5 three times, blue 0 and alpha 1
		/// give "Generation_255127000000". Materials with equal averages therefore share a name.
		/// </summary>
		public static string GetRevitName(this Materialdaten materialdaten)
			{
			byte rn = (byte)((double.Parse(materialdaten.RotanteilDerGlanzlichtfarbe, CultureInfo.InvariantCulture) + double.Parse(materialdaten.RotanteilDerOberflächenfarbe, CultureInfo.InvariantCulture) + double.Parse(materialdaten.RotanteilDerStreuungsfarbe, CultureInfo.InvariantCulture)) / 3 * 255);
			byte gn = (byte)((double.Parse(materialdaten.GrünanteilDerGlanzlichtfarbe, CultureInfo.InvariantCulture) + double.Parse(materialdaten.GrünanteilDerOberflächenfarbe, CultureInfo.InvariantCulture) + double.Parse(materialdaten.GrünanteilDerStreuungsfarbe, CultureInfo.InvariantCulture)) / 3 * 255);
			byte bn = (byte)((double.Parse(materialdaten.BlauanteilDerGlanzlichtfarbe, CultureInfo.InvariantCulture) + double.Parse(materialdaten.BlauanteilDerOberflächenfarbe, CultureInfo.InvariantCulture) + double.Parse(materialdaten.BlauanteilDerStreuungsfarbe, CultureInfo.InvariantCulture)) / 3 * 255);
			byte tn = (byte)((1 - double.Parse(materialdaten.AlphaanteilDerGlanzlichtfarbe, CultureInfo.InvariantCulture)) * 128);

			return string.Format($"Generation_{rn:000}{gn:000}{bn:000}{tn:000}");
			}

		/// <summary>
		/// Returns the first element of targetType whose Name equals targetName (ordinal,
		/// case-sensitive), or null if none does.
		/// </summary>
		public static Element FindElement(this Document document, System.Type targetType, string targetName)
			{
			FilteredElementCollector collector = new FilteredElementCollector(document);
			collector.WherePasses(new ElementClassFilter(targetType));
			var materials = collector.Where(element => element.Name.Equals(targetName)).ToList();
			if (materials.Count > 0) {
					return materials[0];
				}

			return null;
			}

		#endregion GeometryHelper
		}
	}
