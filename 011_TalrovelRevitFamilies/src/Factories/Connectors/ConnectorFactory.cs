/*
 * Builds a pipe connector in a Revit family document from connection data. A thin circular disk is
 * extruded with the radius of the minimal connection diameter, turned to face along X, positioned
 * by TransformElement and given a gray connector material. Create then reads the disk's planar
 * faces with references enabled and attaches a fitting-type pipe connector to the first one, with
 * the same radius.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;
using static Talrovel.Revit.Families.GeometrieHelper;
// ReSharper disable BuiltInTypeReferenceStyle

namespace Talrovel.Revit.Families.Factories.Connectors
{
	public class ConnectorFactory : Service, IConnectorFactory
	{
		private const string ConnectorMaterialName = "Generation_Connector";

		public Element Create(Document document, Anschlussdaten anschlussdaten)
		{
			// The profile is drawn in the XY plane through the origin and only reoriented after
			// extrusion.
			var basisOrigin = RevitApiAbstraction.CreatePlane(XYZ.BasisX, XYZ.BasisY, XYZ.Zero);
			var sketchPlane = RevitApiAbstraction.CreateSketchPlane(document, basisOrigin);

			var newConnector = CreateConnectorFace(document, anschlussdaten, sketchPlane);
			newConnector.TransformElement(anschlussdaten);

			var geometryOptions = document.Application.Create.NewGeometryOptions();
			// Without computed references the faces carry no Reference for CreatePipeConnector to
			// attach to.
			geometryOptions.ComputeReferences = true;
			// Only the flat end caps of the disk remain after the PlanarFace filter, and the
			// connector goes on whichever cap Revit lists first.
			var connectorPlanarFace = newConnector.get_Geometry(geometryOptions).OfType<Solid>().SelectMany(geoSolid => geoSolid.Faces.Cast<Face>())
				.OfType<PlanarFace>().Select(geoFace => geoFace).ToList();
			var pipeConnector = ConnectorElement.CreatePipeConnector(document, PipeSystemType.Fitting, connectorPlanarFace[0].Reference);
			// Radius in feet: a diameter that converts to 0.1 ft gives 0.05.
			pipeConnector.get_Parameter(BuiltInParameter.CONNECTOR_RADIUS).Set(GetParameterInFeetWithToleranceCheck(anschlussdaten.MinimalerVerbindungsdurchmesser) / 2);

			return newConnector;
		}

		private Extrusion CreateConnectorFace(Document document, Anschlussdaten anschlussdaten, SketchPlane sketchPlane)
		{
			// Extrusion depth in Revit's internal feet.
			var connectorHeight = 0.01;
			var radius = GetParameterInFeetWithToleranceCheck(anschlussdaten.MinimalerVerbindungsdurchmesser) / 2;
			var profile = new CurveArrArray();
			var connectorProfile = new CurveArray();

			var xyzZero = new XYZ(0, 0, 0);
			// Two half arcs, 0 to π and π to 2π, join into the closed circle the extrusion needs.
			connectorProfile.Append(RevitApiAbstraction.CreateArc(document, xyzZero, radius, 0, Math.PI, XYZ.BasisX, XYZ.BasisY));
			connectorProfile.Append(RevitApiAbstraction.CreateArc(document, xyzZero, radius, Math.PI, 2 * Math.PI, XYZ.BasisX, XYZ.BasisY));

			profile.Append(connectorProfile);

			var connectorFace = document.FamilyCreate.NewExtrusion(true, profile, sketchPlane, connectorHeight);
			// A 90° turn about Y maps the extrusion direction from Z to X, so the disk spans x
			// from 0 to 0.01.
			ElementTransformUtils.RotateElement(document, connectorFace.Id, RevitApiAbstraction.CreateLine(document, XYZ.Zero, XYZ.BasisY), Math.PI / 2);
			// The shift moves the disk to x from -0.01 to 0, leaving one face on the origin.
			ElementTransformUtils.MoveElement(document, connectorFace.Id, new XYZ(-connectorHeight, 0, 0));

			// The material must exist before SetMaterial can find it by name.
			CreateConnectorMaterial(document);
			connectorFace.SetMaterial(ConnectorMaterialName);

			return connectorFace;
		}

		private void CreateConnectorMaterial(Document document)
		{
			ElementId materialId;

			try
			{
				materialId = Autodesk.Revit.DB.Material.Create(document, ConnectorMaterialName);
			}
			catch (Exception)
			{
				// If creation throws, the color setup is skipped and the extrusion is still
				// assigned the material by name.
				return;
			}

			var material = document.GetElement(materialId) as Autodesk.Revit.DB.Material;
			var materialColor = new Color(128, 128, 128);

			if (material == null) return;

			material.Color = materialColor;
			RevitApiAbstraction.SetCutForegroundPatternColor(material, materialColor);
			RevitApiAbstraction.SetSurfaceForegroundPatternColor(material, materialColor);
			material.MaterialClass = "Metal";
			// Revit measures transparency from 0 to 100, so 100 is fully transparent.
			material.Transparency = 100;
		}
	}
}
