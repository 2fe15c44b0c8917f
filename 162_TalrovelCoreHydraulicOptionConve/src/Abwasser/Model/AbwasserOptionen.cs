/*
 * The top-level waste water option model deserialized from old files; it carries the collections
 * and sub-options that the converter reads.
 */
namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
	#region using

	using System.Collections.ObjectModel;
	using System;

	using Talrovel.Core.Hydraulic.OptionConverter.Shared;

	#endregion

	[System.Serializable]
	public class AbwasserOptionen : OptionenModel
	{
		#region fields

		private AbwasserBauteilEigenschaftenOptionen _bauteilEigenschaftenOptionen;

		private MaterialOptionen _materialOptionen;

		#endregion

		#region public properties

		/// <summary>
		/// Loaded through LoadObject on first access and cached in the field, so later reads return
		/// the same instance.
		/// </summary>
		public AbwasserBauteilEigenschaftenOptionen BauteilEigenschaftenOptionen =>
			_bauteilEigenschaftenOptionen ?? ( _bauteilEigenschaftenOptionen = this.LoadObject<AbwasserBauteilEigenschaftenOptionen>() );

		/// <summary>
		/// Has a private setter, and nothing in this class assigns it; the converter reads it as
		/// filled after loading.
		/// </summary>
		public ObservableCollection<Gleichzeitigkeit> Gleichzeitigkeiten { get; private set; }

		public MaterialOptionen MaterialOptionen => _materialOptionen ?? ( _materialOptionen = this.LoadObject<MaterialOptionen>() );

		public ObservableCollection<Abflussbeiwert> Abflussbeiwerte { get; private set; }

		public AbwasserTeilstreckenOptionen AbwasserTeilstreckenOptionen { get; set; }
		#endregion

	}
}
