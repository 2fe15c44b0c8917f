/*
 * Holds a license and version string pair recorded in project files, with value equality over both
 * strings. The parameterless constructor captures the running program's current license and
 * version through the service locator. The other constructor takes values read back from a file.
 * RootProjectItem compares a fresh tag with the newest stored one to decide whether to record a
 * new entry.
 */
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Licensing;

namespace Talrovel.Studio.Engine.DocumentModel.Persistence
{
	public class ProgramInfoTag
	{
		private string _licenceAttribute;
		private string _versionAttribute;

		public ProgramInfoTag()
		{
			_licenceAttribute = CreateLicenceAttribute();
			_versionAttribute = CreateVersionAttribute();
		}

		public ProgramInfoTag(string licenceAttribute, string versionAttribute)
		{
			_licenceAttribute = licenceAttribute;
			_versionAttribute = versionAttribute;
		}

		public string LicenceAttribute
		{
			get { return _licenceAttribute; }
		}

		public string VersionAttribute
		{
			get { return _versionAttribute; }
		}

		private string CreateLicenceAttribute()
		{
			var licenceService = ServiceLocator.Resolve<ILicenseService>();
			return licenceService.CurrentLicense.GetAsString(false);
		}

		private string CreateVersionAttribute()
		{
			return ServiceLocator.Resolve<IApplicationInfo>().Version.ToString();
		}

		protected bool Equals(ProgramInfoTag other)
		{
			return string.Equals(_versionAttribute, other._versionAttribute) && string.Equals(_licenceAttribute, other._licenceAttribute);
		}

		public override bool Equals(object obj)
		{
			if(obj == null) return false;
			if(ReferenceEquals(this, obj)) return true;
			// Requires an exact type match, so a subclass instance never equals a base instance.
			if(obj.GetType() != GetType()) return false;
			return Equals((ProgramInfoTag)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Multiplying by 397 before the XOR keeps swapped license and version values from
				// producing the same hash. A null field counts as 0.
				return ((_versionAttribute != null ? _versionAttribute.GetHashCode() : 0)*397) ^ (_licenceAttribute != null ? _licenceAttribute.GetHashCode() : 0);
			}
		}

		public static bool operator ==(ProgramInfoTag left, ProgramInfoTag right)
		{
			// The static object.Equals checks null on either side before reaching the override, so
			// two nulls are equal and one null is unequal.
			return Equals(left, right);
		}

		public static bool operator !=(ProgramInfoTag left, ProgramInfoTag right)
		{
			return !Equals(left, right);
		}
	}
}
