/*
 * Base for strategies that connect a component's connection to a pipe segment, plus shared
 * geometry helpers for them. CanConnect accepts a pipe only when the connection point lies off the
 * pipe and the path to the nearest point meets the pipe at a right angle. Subclasses implement
 * ErstelleAnbindung and may override CanConnect. They can use the helpers for directions, for
 * splitting a pipe line at one or two points, and for the offset between looped-through lines.
 */
using System;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
	public abstract class BauteilAnbindungsStrategie : IBauteilAnbindungsStrategie
	{
		private const double MinAnbindungsDistance = 0.001;

		protected const double AbstandZwischenDurchgeschleiftenLeitungen = 0.1;

		public string LocalizedName { get; private set; }

		protected BauteilAnbindungsStrategie(string localizedName)
		{
			LocalizedName = localizedName;
		}

		public abstract RohrsegmentEntity[] ErstelleAnbindung(CadEntityConnection anzubindenderAnschluss, RohrsegmentEntity rohr, IDrawing cadDocument, BauteilAnbindungsOptionen optionen, IComponentRepository bauteilRepository);

		/// <summary>
		/// Returns false when the nearest point is under 0.001 away, because then no direction can
		/// be formed. The angle to the pipe must be within 1 degree of 90: 89.4 degrees passes,
		/// while 88.5 degrees fails.
		/// </summary>
		public virtual bool CanConnect(CadEntityConnection anzubindenderAnschluss, RohrsegmentEntity anzubindendesRohr, IComponentRepository bauteilRepository)
		{
			CadLine cadLine = anzubindendesRohr.GetCadObject() as CadLine;
			Point3d nearestRohrPoint = cadLine.LineSegment3d.GetClosestPointTo_(anzubindenderAnschluss.VerbindungsPunkt);
			if (nearestRohrPoint.DistanceTo(anzubindenderAnschluss.VerbindungsPunkt) < MinAnbindungsDistance)
			{
				return false;
			}
			Vector3d anbindungsDirection = GetAnbindungsDirection(anzubindenderAnschluss, nearestRohrPoint);
			double angleTo = anbindungsDirection.GetAngleTo(cadLine.StartPoint - cadLine.EndPoint);
			return Math.Abs(Math.Abs(180.0 * angleTo / Math.PI) - 90.0) < 1.0;
		}

		protected Vector3d GetAnbindungsDirection(CadEntityConnection anzubindenderAnschluss, Point3d nearestRohrPoint)
		{
			Vector3d vector3d = nearestRohrPoint - anzubindenderAnschluss.VerbindungsPunkt;
			return vector3d.GetNormal();
		}

		protected Point3d GetNearestRohrPoint(CadEntityConnection anzubindenderAnschluss, CadLine originalLeitung)
		{
			return originalLeitung.LineSegment3d.GetClosestPointTo_(anzubindenderAnschluss.VerbindungsPunkt);
		}

		/// <summary>
		/// Returns the unit vector from endPoint towards startPoint, or null when the two points
		/// coincide.
		/// </summary>
		protected Vector3d? GetDirection(Point3d startPoint, Point3d endPoint)
		{
			Vector3d vector3d = startPoint - endPoint;
			if (vector3d.Length == 0.0)
			{
				return null;
			}
			return vector3d / vector3d.Length;
		}

		/// <summary>
		/// Throws if otherPoints is empty; the calls here always pass two points.
		/// </summary>
		private Point3d GetClosestPoint(Point3d refPoint, params Point3d[] otherPoints)
		{
			return otherPoints.OrderBy((Point3d p) => p.DistanceTo(refPoint)).First();
		}

		/// <summary>
		/// originalLeitung keeps its start up to the split point nearest that start. The document
		/// object with the same handle runs from the split point nearest the end to the end.
		/// Example: (0,0)-(10,0) split at (4,0) and (6,0) gives (0,0)-(4,0) and (6,0)-(10,0). That
		/// second part is added under a unique handle and returned only when both parts are at
		/// least 0.001 long. A too-short first part makes originalLeitung take the second part's
		/// points instead.
		/// </summary>
		protected RohrsegmentEntity OriginalLeitungAuftrennen(IDrawing cadDocument, CadLine originalLeitung, Point3d trennPunkt, Point3d? trennPunkt2 = null)
		{
			RohrsegmentEntity result = null;
			if (!(cadDocument.CadObjects.TryGetCadObject(originalLeitung.Handle) is CadLine cadLine))
			{
				return null;
			}
			Point3d closestPoint = GetClosestPoint(originalLeitung.StartPoint, trennPunkt, trennPunkt2 ?? trennPunkt);
			Point3d closestPoint2 = GetClosestPoint(originalLeitung.EndPoint, trennPunkt, trennPunkt2 ?? trennPunkt);
			originalLeitung.SetPoints(originalLeitung.StartPoint, closestPoint);
			cadLine.SetPoints(closestPoint2, cadLine.EndPoint);
			if (originalLeitung.Length >= 0.001)
			{
				if (cadLine.Length >= 0.001)
				{
					cadDocument.CadObjects.Add(cadLine, ensureUniqueHandle: true);
					result = CadDocumentExtensions.GetEntityRepository(cadDocument).GetEntity<RohrsegmentEntity>(cadLine.Handle);
				}
			}
			else
			{
				originalLeitung.SetPoints(cadLine.StartPoint, cadLine.EndPoint);
			}
			cadDocument.CadObjects.Update(originalLeitung, synchronize: true);
			return result;
		}

		/// <summary>
		/// Uses another connection of the component with the same direction at a different point,
		/// or the component's centre if there is none. That point and the connection point are
		/// projected onto the line, and the direction between the two projections times 0.1 is the
		/// offset. If that offset has zero length, a reversed perpendicular of the connection
		/// direction, times 0.1, is used instead.
		/// </summary>
		protected Vector3d GetAbstandsVectorZwischenDurchgeschleiftenLeitungen(RohrnetzBaseEntity bauteil, CadEntityConnection anzuschliessenderAnschluss, CadLine anzubindendeLeitung, Vector3d anbindungsDirection)
		{
			Point3d? point3d = (from conn in bauteil.Connections.Where((CadEntityConnection item) => item.Direction == anzuschliessenderAnschluss.Direction && !item.VerbindungsPunkt.IsEqual(anzuschliessenderAnschluss.VerbindungsPunkt))
					select (Point3d?)conn.VerbindungsPunkt).FirstOrDefault();
			Point3d point = point3d ?? bauteil.GetCadObject().CenterPoint;
			Point3d closestPoint = anzubindendeLeitung.LineSegment3d.GetClosestPointTo_(anzuschliessenderAnschluss.VerbindungsPunkt);
			Point3d point2 = anzubindendeLeitung.LineSegment3d.GetClosestPointTo_(point);
			Vector3d vector3d = ((LinearEntity3d)new CadLine(closestPoint, point2).LineSegment3d).Direction * AbstandZwischenDurchgeschleiftenLeitungen;
			if (vector3d.Length == 0.0)
			{
				vector3d = anbindungsDirection.GetNormal().GetPerpendicularVector() * AbstandZwischenDurchgeschleiftenLeitungen * -1.0;
			}
			return vector3d;
		}
	}
}
