/*
 * Defines a serializable message about domain entities. Along with the text, it stores the
 * entities' handles as strings and arrow text and points for marking the error in the drawing. The
 * shorter constructors all chain to the one taking a position array, which fills in the defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Teigha.Geometry;


namespace Talrovel.Core.EntityModel
{
	[Serializable]
	public class EntityError : Message, IHasCadHandles
	{
		readonly string[] _errorHandles;

		public string[] ErrorHandels => _errorHandles;

		/// <summary>
		/// Single throws unless there is exactly one handle, so this only suits errors built for
		/// one entity; it is null when the array is null.
		/// </summary>
		public string ErrorHandle => _errorHandles?.Single();

		public string ArrowText { get; }

		public Point3D[] ArrowPositions { get; }


		/// <summary>
		/// No entities and no position, so both ArrowPositions and the handle array end up empty.
		/// </summary>
		public EntityError(string errorMessage, string messageId, MessageLevel messageLevel)
			: this(errorMessage, new CadEntity[] { }, messageId, messageLevel, null, (Point3d?) null)
		{
		}

		public EntityError(string errorMessage, CadEntity errorEntity, string messageId, MessageLevel messageLevel)
			: this(errorMessage, new[] { errorEntity }, messageId, messageLevel)
		{
		}

		public EntityError(string errorMessage, CadEntity[] errorEntities, string messageId, MessageLevel messageLevel)
			: this(errorMessage, errorEntities, messageId, messageLevel, null, (Point3d?) null)
		{
		}

		/// <summary>
		/// A null position becomes an empty array, which makes the main constructor fall back to
		/// entity centers.
		/// </summary>
		public EntityError(string errorMessage, CadEntity[] errorEntities, string messageId, MessageLevel messageLevel,
			string arrowText, Point3d? arrowPosition)
			: this(errorMessage, errorEntities, messageId, messageLevel, arrowText,
				arrowPosition.HasValue ? new[] { arrowPosition.Value } : Array.Empty<Point3d>())
		{
		}

		public EntityError(string errorMessage, CadEntity[] errorEntities, string messageId, MessageLevel messageLevel,
			string arrowText, Point3d[] arrowPositions)
			: base(errorMessage, messageId, messageLevel)
		{
			// Without explicit arrow text the message text is shown at the arrows.
			ArrowText = arrowText ?? errorMessage;
			// Explicit positions win. Otherwise there is one arrow per entity, at the center point
			// of its CAD object. Example: two entities and no positions give two arrows at their
			// two centers.
			if (arrowPositions != null && arrowPositions.Any())
				ArrowPositions = arrowPositions.Select(p => p.AsPoint3D()).ToArray();
			else
				ArrowPositions = errorEntities.Select(c => c.GetCadObject().CenterPoint.AsPoint3D()).ToArray();

			_errorHandles = errorEntities
				.Select(e => e.Handle.ToString())
				.ToArray();
		}


		public virtual IEnumerable<String> GetHandles()
		{
			return ErrorHandels ?? new string[0];
		}

		public EntityError(string errorMessage, CadEntity[] errorEntities, string messageId, MessageLevel messageLevel,
			string arrowText)
			: this(errorMessage, errorEntities, messageId, messageLevel, arrowText, (Point3d?) null)
		{
		}
	}
}
