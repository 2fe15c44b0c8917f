/*
 * Small value types the exchanged objects use: 2D and 3D vectors of single precision (direction
 * values pass through float) and how a wall is limited at its top and bottom, stored as an int.
 */
namespace Talrovel.Interface.DHCI
{
	public struct Vector_2
	{
		public float X;
		public float Y;
	}

	public struct Vector_3
	{
		public float X;
		public float Y;
		public float Z;
	}

	public enum WallLimitTypeTop
	{
		NotDefined = 0,
	}

	public enum WallLimitTypeBottom
	{
		NotDefined = 0,
	}
}
