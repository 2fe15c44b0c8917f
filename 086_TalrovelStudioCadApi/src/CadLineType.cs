/*
 * A CAD line type identified by a name and an index. Two instances are equal only when both the
 * name and the index match. The == and != operators check for null first and then use Equals.
 */
using System;

namespace Talrovel.Studio.CadApi
{
	/// <summary>
	/// ein CAD-Linien-Typ
	/// </summary>
	public class CadLineType
	{
		#region Construction

		public CadLineType(String name, Int32 index)
		{
			linetypeID = name;
			Index = index;
		}
		#endregion

		#region public properties

		public String linetypeID { get; private set; }

		public Int32 Index { get; private set; }

		#endregion

		#region comparing

		public override Int32 GetHashCode()
		{
			// Example: Index 2 adds 26 to the name's hash. The name must not be null here.
			return 13 * Index + linetypeID.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			var other = obj as CadLineType;
			return !ReferenceEquals(other, null) && other.linetypeID == linetypeID && other.Index == Index;
		}

		public static Boolean operator ==(CadLineType a, CadLineType b)
		{
			return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
		}

		public static Boolean operator !=(CadLineType a, CadLineType b)
		{
			return ReferenceEquals(a, null) ? !ReferenceEquals(b, null) : !a.Equals(b);
		}
		#endregion
	}
}
