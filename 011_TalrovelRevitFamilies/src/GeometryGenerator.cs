/*
 * Fills a Revit family document from one AllgemeineGeometriedaten record: it sets family
 * parameters, creates the materials, creates solids from the Gestaltdaten sub-records and finally
 * creates connectors from the Anschlussdaten ones. Solids come from ISolidFactory instances
 * resolved from the Unity container under the record's Bausteinform name. Their coarse, medium and
 * fine visibility depends on whether a shape exists as record type 970.02, as 970.03 or as both.
 * Progress is reported for each shape, and a shape that fails is logged and skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Revit.Families.Properties;
using Talrovel.VDI3805.Blatt01;
using Microsoft.Practices.Unity;

namespace Talrovel.Revit.Families
	{
	public class GeometryGenerator : Service, IGeometryGenerator
		{
		private readonly IUnityContainer _unityContainer;
		private readonly ILogWriter _logWriter;

		public GeometryGenerator(IUnityContainer unityContainer, ILogWriter logWriter)
			{
			_unityContainer = unityContainer;
			_logWriter = logWriter;
			}

		/// <summary>
		/// Shapes present in both record types (per CompareContent) are built once from the 970.02
		/// copy and shown at every level. Shapes only in 970.02 are shown coarse and medium, and
		/// fine too only when no 970.03 exists. Shapes only in 970.03 are shown fine, and coarse
		/// and medium too only when no 970.02 exists. Example: low {A,B} and high {A',C} with A'
		/// matching A give A at all levels, B in coarse and medium, and C in fine only. The
		/// returned list also contains the connectors.
		/// </summary>
		public IEnumerable<Element> Create(Document document, AllgemeineGeometriedaten allgemeineGeometriedaten)
			{
			List<Element> unreviteGeometries = new List<Element>();
			SetDocumentParameter(document);
			CreateMaterials(document, allgemeineGeometriedaten);

			Gestaltdaten[] gestaltdatenLowQuality = allgemeineGeometriedaten.SubRecords.OfType<Gestaltdaten>().Where(gd => gd.Satzart == "970.02").ToArray();
			Gestaltdaten[] gestaltdatenHighQuality = allgemeineGeometriedaten.SubRecords.OfType<Gestaltdaten>().Where(gd => gd.Satzart == "970.03").ToArray();

			Gestaltdaten[] onlyLowQuality = gestaltdatenLowQuality.Where(g => gestaltdatenHighQuality.All(g2 => !g2.CompareContent(g))).ToArray();
			Gestaltdaten[] onlyHighQuality = gestaltdatenHighQuality.Where(g => gestaltdatenLowQuality.All(g2 => !g2.CompareContent(g))).ToArray();
			Gestaltdaten[] both = gestaltdatenLowQuality.Where(g => gestaltdatenHighQuality.Any(g2 => g2.CompareContent(g))).ToArray();

			bool hasHigh = gestaltdatenHighQuality.Any();
			bool hasLow = gestaltdatenLowQuality.Any();

			unreviteGeometries.AddRange(CreateGeometries(document, both, true, true, true, Resources.GeometryGenerator_Create_CreateCommonGeometies));
			if (hasLow) {
					unreviteGeometries.AddRange(CreateGeometries(document, onlyLowQuality, true, true, !hasHigh, Resources.GeometryGenerator_Create_CreateRawGeometries));
				}

			if (hasHigh) {
					unreviteGeometries.AddRange(CreateGeometries(document, onlyHighQuality, !hasLow, !hasLow, true, Resources.GeometryGenerator_Create_CreateSmoothGeometries));
				}

			unreviteGeometries.AddRange(CreateConnectors(document, allgemeineGeometriedaten));

			return unreviteGeometries;
			}

		/// <summary>
		/// Visibility is applied only to results that are GenericForm. Other elements keep their
		/// default.
		/// </summary>
		private Element[] CreateGeometries(Document document, IEnumerable<Gestaltdaten> gestaltdatenSimple, bool shownInCoarse, bool shownInMedium, bool shownInFine, string stateMessage)
			{
			Element[] unreviteGeometries = CreateGeometries(document, gestaltdatenSimple, stateMessage).ToArray();

			FamilyElementVisibility visibility = new FamilyElementVisibility(FamilyElementVisibilityType.Model);
			visibility.IsShownInCoarse = shownInCoarse;
			visibility.IsShownInMedium = shownInMedium;
			visibility.IsShownInFine = shownInFine;

			SetVisibility(document, unreviteGeometries.Select(e => e.Id), visibility);
			return unreviteGeometries;
			}

		private void SetVisibility(Document document, IEnumerable<ElementId> elements, FamilyElementVisibility visibility)
			{
			foreach (ElementId id in elements) {
					if (document.GetElement(id) is GenericForm form) {
							form.SetVisibility(visibility);
						}
				}
			}

		/// <summary>
		/// Progress is raised before each record, including records that are skipped. Only Kennung
		/// "G", or "D" with Bausteinform "RFER", is built, since &amp;&amp; binds tighter than ||.
		/// A failed resolve or factory call is logged with the shape's and parent's names and
		/// indexes, and the loop continues.
		/// </summary>
		private IEnumerable<Element> CreateGeometries(Document document, IEnumerable<Gestaltdaten> gestaltdaten, string stateMessage)
			{
			List<Element> unreviteGeometries = new List<Element>();
			int i = 0;
			var gestaltdaten1 = gestaltdaten.ToArray();
			foreach (Gestaltdaten gestaltdatum in gestaltdaten1) {
					OnProgressChanged(gestaltdaten1.Length, ++i, $"{stateMessage} ({i}/{gestaltdaten1.Length})");

					if (gestaltdatum.Kennung == "G" || gestaltdatum.Kennung == "D" && gestaltdatum.Bausteinform == "RFER") {
							try {
									ISolidFactory factory = _unityContainer.Resolve<ISolidFactory>(gestaltdatum.Bausteinform);
									unreviteGeometries.Add(factory.Create(document, gestaltdatum));
								}
							catch (Exception ex) {
									_logWriter.LogMessage("Die 3D Geometrie '{0}' (Index {1}) der Armatur '{2}' (Index {3}) konnte nicht erstellt werden! (Message: {4})", gestaltdatum.Bausteinform, ((VDI3805.Records.Vdi3805RecordIndexed)gestaltdatum).Index, gestaltdatum.ParentRecord.Komponentenbezeichnung, ((VDI3805.Records.Vdi3805RecordIndexed)gestaltdatum.ParentRecord).Index, ex.Message);
								}
						}
				}

			return unreviteGeometries;
			}

		/// <summary>
		/// Creates one element per Anschlussdaten. Exceptions are not caught here, so they
		/// propagate out of Create.
		/// </summary>
		private IEnumerable<Element> CreateConnectors(Document document, AllgemeineGeometriedaten allgemeineGeometriedaten)
			{
			IEnumerable<Anschlussdaten> connectors = allgemeineGeometriedaten.SubRecords.OfType<Anschlussdaten>();
			List<Element> elements = new List<Element>();

			IConnectorFactory connectorFactory = _unityContainer.Resolve<IConnectorFactory>();
			foreach (Anschlussdaten connector in connectors) {
					elements.Add(connectorFactory.Create(document, connector));
				}

			return elements;
			}

		/// <summary>
		/// The created materials are not returned. They only exist in the document afterwards.
		/// </summary>
		private void CreateMaterials(Document document, AllgemeineGeometriedaten allgemeineGeometriedaten)
			{
			IEnumerable<Materialdaten> materialien = allgemeineGeometriedaten.SubRecords.OfType<Materialdaten>();
			IMaterialFactory factory = _unityContainer.Resolve<IMaterialFactory>();
			foreach (Materialdaten materialdaten in materialien) {
					factory.Create(document, materialdaten);
				}
			}

		/// <summary>
		/// Only acts on family documents, where OwnerFamily is non-null. It writes fixed OmniClass
		/// code and part type values.
		/// </summary>
		public void SetDocumentParameter(Autodesk.Revit.DB.Document doc)
			{
			Family fam = doc.OwnerFamily;
			if (fam != null) {
					Parameter bzeich = fam.get_Parameter(BuiltInParameter.OMNICLASS_CODE);
					bzeich.Set("23.65.55.14");
					Parameter dtype = fam.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE);
					dtype.Set(20);
				}
			}
		}
	}
