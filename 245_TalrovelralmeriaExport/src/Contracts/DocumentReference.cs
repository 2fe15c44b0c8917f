/*
 * An immutable link to a document: a type, a relative path and a description. It offers a typed
 * value-equality check and a matching hash over all three fields.
 */
namespace Talrovel.ralmeria.Export.Contracts
{
	public class DocumentReference
	{
		public string ReferenceType { get; }

		public string RelativePath { get; }

		public string Description { get; }

		public DocumentReference(string referenceType, string relativePath, string description)
		{
			this.ReferenceType = referenceType;
			this.RelativePath = relativePath;
			this.Description = description;
		}

		/// <summary>
		/// Returns true if DocumentReference instances are equal
		/// </summary>
		/// <param name="input">Instance of DocumentReference to be compared</param>
		/// <returns>Boolean</returns>
		public bool Equals(DocumentReference input)
		{
			// A null argument is never equal, even when all three fields of this instance are
			// null.
			if (input == null)
			{
				return false;
			}
			// All three fields must match. The == test also covers the case where both sides are
			// null, while a null on only one side makes that field unequal. Each field has a
			// null guard before Equals.
			return 
				(
					this.RelativePath == input.RelativePath ||
					(this.RelativePath != null &&
					this.RelativePath.Equals(input.RelativePath))
				) && 
				(
					this.ReferenceType == input.ReferenceType ||
					(this.ReferenceType != null &&
					this.ReferenceType.Equals(input.ReferenceType))
				) && 
				(
					this.Description == input.Description ||
					(this.Description != null &&
					this.Description.Equals(input.Description))
				);
		}

		/// <summary>
		/// Gets the hash code
		/// </summary>
		/// <returns>Hash code</returns>
		public override int GetHashCode()
		{
			unchecked // Overflow is fine, just wrap
			{
				// Starts at 41 and, for each non-null field, multiplies by 59 and adds that
				// field's hash, so a null field is skipped. For example, with a null RelativePath
				// the result is (41*59 + hash(ReferenceType))*59 + hash(Description). The
				// unchecked block lets the products wrap instead of throwing.
				int hashCode = 41;
				if (RelativePath != null)
				{
					hashCode = (hashCode * 59) + RelativePath.GetHashCode();
				}
				if (ReferenceType != null)
				{
					hashCode = (hashCode * 59) + ReferenceType.GetHashCode();
				}
				if (Description != null)
				{
					hashCode = (hashCode * 59) + Description.GetHashCode();
				}
				return hashCode;
			}
		}
	}
}
