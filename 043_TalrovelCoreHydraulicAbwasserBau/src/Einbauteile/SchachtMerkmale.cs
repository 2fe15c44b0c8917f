/*
 * Holds the shaft's user-editable dimensions and labels, starting with a diameter of 80 cm and a
 * height of 150 cm. Each dimension and label setter raises OnPropertyChanged only when the new
 * value differs from the stored one, so reassigning an equal value sends no notification.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
	[Serializable]
	public class SchachtMerkmale : BauteilMerkmale
	{
		public static readonly Durchmesser DefaultDurchmesser = Durchmesser.FromCm(80);
		public static readonly Länge DefaultHöhe = Länge.FromCm(150);
		private string _freiflächenbezeichnung;

		private Durchmesser _durchmesser = DefaultDurchmesser;
		private Länge _höhe = DefaultHöhe;
		private Länge? _deckelhöhe;
		private Länge? _eingangshöhe;

		public bool IstOffenerSchacht { get; set; }
		public string SymbolGeschlossen { get; set; }

		public Länge? Deckelhöhe
		{
			get { return _deckelhöhe; }
			set
			{
				// The static Equals form handles null on either side of the nullable heights.
				if (Equals(value, _deckelhöhe))
					return;
				_deckelhöhe = value;
				OnPropertyChanged();
			}
		}

		public Länge? Eingangshöhe
		{
			get { return _eingangshöhe; }
			set
			{
				if (Equals(value, _eingangshöhe))
					return;
				_eingangshöhe = value;
				OnPropertyChanged();
			}
		}

		[UserValueProperty]
		public string Freiflächenbezeichnung
		{
			get { return _freiflächenbezeichnung; }
			set
			{
				// String inequality is ordinal and case-sensitive, so a change in letter case
				// alone still notifies.
				if (_freiflächenbezeichnung != value)
				{
					_freiflächenbezeichnung = value;
					OnPropertyChanged();
				}
			}
		}

		public Durchmesser Durchmesser
		{
			get { return _durchmesser; }
			set
			{
				if (value.Equals(_durchmesser))
					return;
				_durchmesser = value;
				OnPropertyChanged();
			}
		}

		public Länge Höhe
		{
			get { return _höhe; }
			set
			{
				if (value.Equals(_höhe))
					return;
				_höhe = value;
				OnPropertyChanged();
			}
		}
	}
}
