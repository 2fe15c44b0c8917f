/*
 * Abstract step whose AssembleMedium places one medium's raster objects into a strand cuboid.
 */
namespace Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien
{
	public abstract class Abwicklung
	{
		#region Abstract members
		public abstract void AssembleMedium(Quader_Strand_TW_Ex Qs);

		#endregion
	}
}
