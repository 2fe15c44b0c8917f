/*
 * Abstract base for line-type handling in one CAD document. It stores the document and a
 * segment-scale value for subclasses, which implement activation, existence checks by object or
 * ID, and creation of the default line types.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine;

namespace Talrovel.Studio.CadApi.Repositories
{
	public abstract class LineTypeRepository : ILineTypeRepository
	{
		#region Members

		protected double _lineSegmentScale;
		private CadDocument _Document;

		#endregion

		#region Constructor(s)

		public LineTypeRepository(CadDocument document)
		{
			Document = document;
		}

		#endregion
		#region Properties

		protected CadDocument Document
		{
			get { return _Document; }
			set { _Document = value; }
		}

		#endregion

		#region Public Interface

		public abstract void ActivateLineType(CadLineType lineType);
		public abstract bool ExistsLineType(CadLineType lineType);
		public abstract bool ExistsLineType(string lineTypeID);
		public abstract void CreateDefaultLineTypes();

		#endregion Public Interface
	}
}
