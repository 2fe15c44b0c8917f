/*
 * Connects pipe network components to nearby pipe segments automatically. The first
 * ErstelleAnbindungen overload gathers components inside the pipes' bounding box, widened by the
 * configured maximum distances, and passes them to the second overload. That overload handles each
 * component marked for automatic connection and each of its connections for which
 * IsConnected(true) is false. For each such connection it ranks the pipes within the limits by
 * distance and lets a layer-dependent strategy connect the nearest pipe that the strategy accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
	public class BauteilAnbindungsService
	{
		private readonly IProgressIndicator _progressIndicator;

		/// <summary>
		/// Set by the second ErstelleAnbindungen overload before any candidate is checked, and read
		/// by IsWithinLimits.
		/// </summary>
		private BauteilAnbindungsOptionen _anbindungsOptionen;

		/// <summary>
		/// Offsets are multiplied by 100 to centimetres and rounded to one decimal, so tiny offsets
		/// count as zero. In schema mode the offset must lie on one axis only and be within that
		/// axis's limit. Otherwise both axes must be within their own limits. Example: (0.25,
		/// 0.0004) gives 25.0 cm and 0.0 cm, which passes in schema mode when the horizontal limit
		/// is at least 25.
		/// </summary>
		private bool IsWithinLimits(Vector3d abstandsVector)
		{
			double abstandHorizontalInCm = Math.Round(Math.Abs(abstandsVector.X) * 100.0, 1);
			double abstandVertikalInCm = Math.Round(Math.Abs(abstandsVector.Y) * 100.0, 1);
			if (_anbindungsOptionen.IsSchema)
			{
				bool nurHorizontal = abstandVertikalInCm < 0.001 && abstandHorizontalInCm <= (double)_anbindungsOptionen.GetMaxDistanceHorizontalInCm();
				bool nurVertikal = abstandHorizontalInCm < 0.001 && abstandVertikalInCm <= (double)_anbindungsOptionen.GetMaxDistanceVerticalInCm();
				return nurHorizontal || nurVertikal;
			}
			bool horizontalInnerhalb = abstandHorizontalInCm <= (double)_anbindungsOptionen.GetMaxDistanceHorizontalInCm();
			bool vertikalInnerhalb = abstandVertikalInCm <= (double)_anbindungsOptionen.GetMaxDistanceVerticalInCm();
			return horizontalInnerhalb && vertikalInnerhalb;
		}

		public BauteilAnbindungsService(IProgressIndicator progressIndicator)
			: this()
		{
			_progressIndicator = progressIndicator;
		}

		public BauteilAnbindungsService()
		{
		}

		public void ErstelleAnbindungen(List<RohrsegmentEntity> anzubindendeRohre, IDrawing cadDocument, BauteilAnbindungsOptionen anbindungsOptionen, IComponentRepository bauteilRepository)
		{
			if (!anzubindendeRohre.Any())
			{
				return;
			}
			// The union starts from the first pipe's box, so adding that box again in the loop
			// does not change it.
			BoundingBox boundingBox = anzubindendeRohre.First().GetBoundingBox();
			foreach (RohrsegmentEntity item in anzubindendeRohre)
			{
				boundingBox.Add(item.GetBoundingBox());
			}
			// The limits are turned back into drawing units to widen the box on X and Y. This
			// finds components up to the maximum distance outside the pipes. Example: 50 cm and 30
			// cm widen the box by 0.5 and 0.3.
			Vector3d vector3d = new Vector3d((double)anbindungsOptionen.GetMaxDistanceHorizontalInCm() / 100.0, (double)anbindungsOptionen.GetMaxDistanceVerticalInCm() / 100.0, 0.0);
			BoundingBox boundingBox2 = new BoundingBox(boundingBox.BottomLeft - vector3d, boundingBox.TopRight + vector3d);
			List<RohrnetzEntity> anzubindendeBauteile = CadDocumentExtensions.GetEntityRepository(cadDocument).GetEntities(boundingBox2).OfType<RohrnetzEntity>()
				.ToList();
			ErstelleAnbindungen(anzubindendeBauteile, anzubindendeRohre, cadDocument, anbindungsOptionen, bauteilRepository);
		}

		public bool IsRohrExistsInDrawing(IDrawing cadDocument, RohrsegmentEntity rohr)
		{
			return cadDocument.CadObjects.TryGetCadObject(rohr.GetCadObject().Handle) != null;
		}

		public void ErstelleAnbindungen(IEnumerable<RohrnetzEntity> anzubindendeBauteile, List<RohrsegmentEntity> anzubindendeRohre, IDrawing cadDocument, BauteilAnbindungsOptionen anbindungsOptionen, IComponentRepository bauteilRepository)
		{
			if (!anzubindendeRohre.Any())
			{
				return;
			}
			_anbindungsOptionen = anbindungsOptionen;
			// The progress maximum is the number of components flagged AutomatischAnbinden.
			List<RohrnetzEntity> list = (from e in anzubindendeBauteile
				where e.AutomatischAnbinden
				select e).ToList();
			_progressIndicator?.StartWork("Erstelle Anbindungen", list.Count);
			foreach (RohrnetzEntity item2 in list)
			{
				if (_progressIndicator != null)
				{
					_progressIndicator.ProgressValue++;
					_progressIndicator.Description = $"Prüfe Anbindung {_progressIndicator?.ProgressValue} von {_progressIndicator?.ProgressMaximum}...";
				}
				CadEntityConnection[] array = (from connection in item2.Connections
					where !connection.IsConnected(true)
					select connection).ToArray();
				for (int num = 0; num < array.Length; num++)
				{
					CadEntityConnection anschluss = array[num];
					// Each pipe is paired with its nearest point to the connection point. Pipes
					// that are gone from the drawing, that CanConnectToRohr rejects or that lie
					// outside the limits are dropped, and the rest are sorted nearest first.
					// ToArray fixes this list, so pipes added below only count for later
					// connections.
					var kandidaten = (from rohr in anzubindendeRohre
						select new
						{
							Pipe = rohr,
							ClosestPoint = (rohr.GetCadObject() as CadLine).LineSegment3d.GetClosestPointTo_(anschluss.VerbindungsPunkt)
						} into d
						let abstandsVector = d.ClosestPoint - anschluss.VerbindungsPunkt
						where d.Pipe != null && IsRohrExistsInDrawing(cadDocument, d.Pipe) && anschluss.CanConnectToRohr(d.Pipe) && IsWithinLimits(abstandsVector)
						orderby d.ClosestPoint.DistanceTo(anschluss.VerbindungsPunkt)
						select new
						{
							d.Pipe,
							d.ClosestPoint
						}).ToArray();
					foreach (var item3 in kandidaten)
					{
						bool kannAnbinden = false;
						bool anbindungErstellt = false;
						RohrsegmentEntity[] neueRohre = null;
						// When the layer's strategy is a Thermotrenner strategy and it rejects the
						// pipe, a MitDoppeldosenAnbindenStrategie takes its place for the final
						// check and the creation.
						IBauteilAnbindungsStrategie anbindungsStrategie = anbindungsOptionen.GetAnbindungsStrategie(item3.Pipe.GetCadObject().LayerID);
						MitThermotrennerAnbindenStrategie mitThermotrennerAnbindenStrategie = anbindungsStrategie as MitThermotrennerAnbindenStrategie;
						if (mitThermotrennerAnbindenStrategie != null)
						{
							kannAnbinden = mitThermotrennerAnbindenStrategie.CanConnect(anschluss, item3.Pipe, bauteilRepository);
						}
						if (!kannAnbinden && mitThermotrennerAnbindenStrategie != null)
						{
							anbindungsStrategie = new MitDoppeldosenAnbindenStrategie();
							kannAnbinden = anbindungsStrategie.CanConnect(anschluss, item3.Pipe, bauteilRepository);
						}
						if (!kannAnbinden && mitThermotrennerAnbindenStrategie != null)
						{
							anbindungsStrategie = new MitDoppeldosenAnbindenStrategie();
						}
						if (anbindungsStrategie.CanConnect(anschluss, item3.Pipe, bauteilRepository))
						{
							neueRohre = anbindungsStrategie.ErstelleAnbindung(anschluss, item3.Pipe, cadDocument, anbindungsOptionen, bauteilRepository);
							anbindungErstellt = true;
						}
						// After a connection is built, no further candidate is tried for this
						// connection. Non-null new segments join anzubindendeRohre, so later
						// connections can attach to them.
						if (anbindungErstellt)
						{
							if (neueRohre == null)
							{
								break;
							}
							anzubindendeRohre.AddRange(neueRohre.Where((RohrsegmentEntity p) => p != null).ToList());
							break;
						}
					}
				}
			}
		}
	}
}
