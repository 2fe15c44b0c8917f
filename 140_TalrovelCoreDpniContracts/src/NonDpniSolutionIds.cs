/*
 * Holds string identifiers, each equal to its member name through nameof, in the same style as
 * DpniSolutionIds. Unlike that static class, this class is not static, so it can be instantiated
 * even though it holds only constants.
 */
namespace Talrovel.Core.Dpni.Contracts
{
	public class NonDpniSolutionIds
	{
		public const string ExchangeComponent = nameof(ExchangeComponent);

		public const string ReplaceComponent = nameof(ReplaceComponent);

		public const string ReplaceBends = nameof(ReplaceBends);

		public const string RotateComponent = nameof(RotateComponent);

		public const string SwitchSw2Lt = nameof(SwitchSw2Lt);

		public const string ShowAndZoomNextEntity = nameof(ShowAndZoomNextEntity);

		public const string RemoveEntity = nameof(RemoveEntity);

		/// <summary>
		/// This id is separate from RemoveEntity: the two strings differ, so each one is matched on
		/// its own.
		/// </summary>
		public const string RemoveEntityNonSmart = nameof(RemoveEntityNonSmart);

		public const string AddComponent = nameof(AddComponent);

		public const string AddPipe = nameof(AddPipe);

		public const string ShowBuildingDataEditor = nameof(ShowBuildingDataEditor);

		public const string EditEntity = nameof(EditEntity);

		public const string AddReferencePoint = nameof(AddReferencePoint);

		public const string AddEtage = nameof(AddEtage);

		/// <summary>
		/// This id and the one below differ only in the entity kind named in the string.
		/// </summary>
		public const string SetZToZeroForRohrnetzEntities = nameof(SetZToZeroForRohrnetzEntities);

		public const string SetZToZeroForRohrsegmentEntities = nameof(SetZToZeroForRohrsegmentEntities);

		public const string ShowMarker = nameof(ShowMarker);

		public const string CreateBypass = nameof(CreateBypass);

		public const string ModifyVerticalPipes = nameof(ModifyVerticalPipes);

		public const string EraseCadObject = nameof(EraseCadObject);

		public const string HighlightHandleQuickFix = nameof(HighlightHandleQuickFix);
	}
}
