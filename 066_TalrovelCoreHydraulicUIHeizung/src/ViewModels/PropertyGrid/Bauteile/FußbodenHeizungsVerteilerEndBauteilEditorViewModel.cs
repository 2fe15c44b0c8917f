/*
 * Builds the property-grid editor for an underfloor-heating distributor end component, reading and
 * writing the heating-circuit values stored in the model's Merkmale. When a model is assigned,
 * OnSetModel creates a lazy lookup that calls the injected GetFließwegeFunc once, on first use, to
 * find the component's flow paths. The supply and return flow-path properties, and the segment
 * data taken from the last supply segment, all read from that one cached lookup. Each editable
 * setter writes straight into Merkmale and then raises a change notification under its own
 * property name. The pressure-loss override removes the heating circuits' share only for the value
 * shown in the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Material.TechnicalData;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

public class FußbodenHeizungsVerteilerEndBauteilEditorViewModel : ThermischerVerteilerEditorViewModel
{
	/// <summary>
	/// Stays unassigned until OnSetModel runs, so reading the flow-path properties before a model
	/// is set throws. It is rebuilt on every model change, so paths from a previous model are never
	/// reused.
	/// </summary>
	private Lazy<IEnumerable<IHeizungsFließweg>?> _fließwege;

	/// <summary>
	/// Throws InvalidCastException if the base model is not a FußbodenHeizungsVerteilerEndBauteil.
	/// </summary>
	private new FußbodenHeizungsVerteilerEndBauteil Model => (FußbodenHeizungsVerteilerEndBauteil)base.Model;

	private ThermischerVerteilerEndBauteilMerkmale Merkmale => Model.Merkmale;

	/// <summary>
	/// Must be assigned before the flow paths are first read, because TryGetFließwege invokes it
	/// without a null check.
	/// </summary>
	[TalrovelPropertyGridDependency]
	protected Func<IEndbauteil, IEnumerable<IHeizungsFließweg>?>? GetFließwegeFunc { get; set; }

	/// <summary>
	/// Null when the lookup returned null or holds no supply path; otherwise the first supply path
	/// found.
	/// </summary>
	protected IHeizungsVorlaufFließweg? VorlaufFließweg => _fließwege.Value?.OfType<IHeizungsVorlaufFließweg>().FirstOrDefault();

	protected IHeizungsRücklaufFließweg? RücklaufFließweg => _fließwege.Value?.OfType<IHeizungsRücklaufFließweg>().FirstOrDefault();

	/// <summary>
	/// Uses the design case of the last segment on the supply path; Last() throws
	/// InvalidOperationException if that path has no segments.
	/// </summary>
	protected HeizungsTeilstreckenErgebnis? TeilstreckenDaten => VorlaufFließweg?.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten();

	protected override void OnSetModel()
	{
		base.OnSetModel();
		_fließwege = new Lazy<IEnumerable<IHeizungsFließweg>?>(TryGetFließwege);
	}

	/// <summary>
	/// Runs at most once per model, on the first read of the Lazy value.
	/// </summary>
	private IEnumerable<IHeizungsFließweg>? TryGetFließwege()
	{
		return GetFließwegeFunc!.Invoke(Model);
	}

	[Display(ResourceType = typeof(Resources), Name = "ThermischerVerteilerEditorViewModel_GroupName_Druckverlust", Order = 150, GroupName = "FußbodenHeizungsVerteilerEndBauteilEditorViewModel_GroupName_Heizkreise")]
	[IstEingabeErforderlich]
	public DruckVerlust? DruckVerlustHeizKreiseCurrentValue
	{
		get
		{
			return Merkmale.DruckVerlustHeizKreise;
		}
		set
		{
			Merkmale.DruckVerlustHeizKreise = value;
			// The name string must match the property name exactly, or the grid will not refresh
			// this row after a rename.
			OnSetProperty("DruckVerlustHeizKreiseCurrentValue");
		}
	}

	public bool DruckVerlustHeizKreiseIsUserValue => Merkmale.DruckVerlustHeizKreise.HasValue;

	protected override DruckVerlust? GetDruckverlustImAuslegungsFall(bool istDruckVerlustFürPropertyGrid)
	{
		DruckVerlust? druckverlustImAuslegungsFall = base.GetDruckverlustImAuslegungsFall(istDruckVerlustFürPropertyGrid);
		// Subtracts only when the value is meant for the grid, the base returned a value, and the
		// distributor's representative is a VerteilerUndFbhSegment. In every other case the base
		// value passes through unchanged.
		if (istDruckVerlustFürPropertyGrid && druckverlustImAuslegungsFall.HasValue && Model.GetRepräsentantVonVerteiler(TryGetTeilstreckeVonEinbauteil, out var _) is FußbodenHeizungsVerteilerEndBauteil.VerteilerUndFbhSegment verteilerUndFbhSegment)
		{
			// Leaves the distributor's own share. For example, a base value of 300 minus a
			// heating-circuit loss of 120 shows 180.
			return druckverlustImAuslegungsFall - verteilerUndFbhSegment.BerechneDruckverlustHeizKreise();
		}
		return druckverlustImAuslegungsFall;
	}

	[Display(ResourceType = typeof(Resources), Name = "FußbodenHeizungsVerteilerEndBauteilEditorViewModel_LeistungHeizKreise", Order = 151, GroupName = "FußbodenHeizungsVerteilerEndBauteilEditorViewModel_GroupName_Heizkreise")]
	[IstEingabeErforderlich]
	public virtual Leistung? LeistungInWattHeizKreiseCurrentValue
	{
		get
		{
			return Merkmale.LeistungHeizKreise;
		}
		set
		{
			Merkmale.LeistungHeizKreise = value;
			OnSetProperty("LeistungInWattHeizKreiseCurrentValue");
		}
	}

	public bool LeistungInWattHeizKreiseIsUserValue => Merkmale.LeistungHeizKreise.HasValue;

	/// <summary>
	/// The input is locked whenever the value comes from an external source.
	/// </summary>
	public bool LeistungInWattHeizKreiseIsEnabled => !LeistungInWattHeizKreiseIsExternalValue;

	public bool LeistungInWattHeizKreiseIsExternalValue => Model.Merkmale.LeistungIstExternerWert;

	[Display(ResourceType = typeof(Resources), Name = "DreiWegeMischerEditorViewModel_Vorlauftemperatur", Order = 152, GroupName = "FußbodenHeizungsVerteilerEndBauteilEditorViewModel_GroupName_Heizkreise")]
	[IstEingabeOptional]
	public virtual Temperatur? VorlaufTemperaturCurrentValue
	{
		get
		{
			return Model.Merkmale.FestgelegteVorlaufTemperatur;
		}
		set
		{
			// Clamps the entered supply temperature to the range 0 °C to 350 °C: -5 is stored as
			// 0, 400 as 350, and 60 as 60. A null value clears the stored temperature.
			if (value.HasValue)
			{
				Temperatur? val = value;
				Temperatur temperatur = Temperatur.FromGradC(0.0);
				if (val.HasValue && val.GetValueOrDefault() < temperatur)
				{
					Model.Merkmale.FestgelegteVorlaufTemperatur = Temperatur.FromGradC(0.0);
				}
				else
				{
					Temperatur? val2 = value;
					temperatur = Temperatur.FromGradC(350.0);
					if (!val2.HasValue || val2.GetValueOrDefault() <= temperatur)
					{
						Model.Merkmale.FestgelegteVorlaufTemperatur = value;
					}
					else
					{
						Model.Merkmale.FestgelegteVorlaufTemperatur = Temperatur.FromGradC(350.0);
					}
				}
			}
			else
			{
				Model.Merkmale.FestgelegteVorlaufTemperatur = null;
			}
			// Raised on every path, including after clamping, so the grid shows the stored value
			// rather than the typed one.
			OnSetProperty("VorlaufTemperaturCurrentValue");
		}
	}

	public bool VorlaufTemperaturIsUserValue => Model.Merkmale.FestgelegteVorlaufTemperatur.HasValue;

	public bool VorlaufTemperaturIsEnabled => !VorlaufTemperaturIsExternalValue;

	public bool VorlaufTemperaturIsExternalValue => Model.Merkmale.VorlaufTemperaturIstExternerWert;

	[Display(ResourceType = typeof(Resources), Name = "DreiWegeMischerEditorViewModel_Rücklauftemperatur", Order = 153, GroupName = "FußbodenHeizungsVerteilerEndBauteilEditorViewModel_GroupName_Heizkreise")]
	[IstEingabeOptional]
	public virtual Temperatur? RücklaufTemperaturCurrentValue
	{
		get
		{
			return Model.Merkmale.FestgelegteRücklaufTemperatur;
		}
		set
		{
			// Applies the same 0 °C to 350 °C clamp as the supply temperature: -5 becomes 0, 400
			// becomes 350, and null clears the value.
			if (value.HasValue)
			{
				Temperatur? val = value;
				Temperatur temperatur = Temperatur.FromGradC(0.0);
				if (val.HasValue && val.GetValueOrDefault() < temperatur)
				{
					Model.Merkmale.FestgelegteRücklaufTemperatur = Temperatur.FromGradC(0.0);
				}
				else
				{
					Temperatur? val2 = value;
					temperatur = Temperatur.FromGradC(350.0);
					if (!val2.HasValue || val2.GetValueOrDefault() <= temperatur)
					{
						Model.Merkmale.FestgelegteRücklaufTemperatur = value;
					}
					else
					{
						Model.Merkmale.FestgelegteRücklaufTemperatur = Temperatur.FromGradC(350.0);
					}
				}
			}
			else
			{
				Model.Merkmale.FestgelegteRücklaufTemperatur = null;
			}
			OnSetProperty("RücklaufTemperaturCurrentValue");
		}
	}

	public bool RücklaufTemperaturIsUserValue => Model.Merkmale.FestgelegteRücklaufTemperatur.HasValue;

	public bool RücklaufTemperaturIsEnabled => !RücklaufTemperaturIsExternalValue;

	public bool RücklaufTemperaturIsExternalValue => Model.Merkmale.RücklaufTemperaturIstExternerWert;

	[Display(ResourceType = typeof(Resources), Name = "ThermischerVerteilerEditorViewModel_Inhalt", Order = 157, GroupName = "FußbodenHeizungsVerteilerEndBauteilEditorViewModel_GroupName_Heizkreise")]
	[IstEingabeOptional]
	public virtual Volumen? InhaltHeizkreiseCurrentValue
	{
		get
		{
			return Model.Merkmale.InhaltHeizKreise;
		}
		set
		{
			Model.Merkmale.InhaltHeizKreise = value;
			OnSetProperty("InhaltHeizkreiseCurrentValue");
		}
	}

	public bool InhaltHeizkreiseIsUserValue => Model.Merkmale.InhaltHeizKreise.HasValue;

	public bool InhaltHeizkreiseIsEnabled => !InhaltHeizkreiseIsExternalValue;

	public bool InhaltHeizkreiseIsExternalValue => Model.Merkmale.InhaltIstExternerWert;

	[ReadOnly(true)]
	[IstErgebnisProperty]
	[Display(Name = "FußbodenHeizungsVerteilerEndBauteilEditorViewModel_Inhalt_Produkt", Order = 112, ResourceType = typeof(Resources), GroupName = "VolumenstromReglerEditorViewModel_GroupName_Produktdaten")]
	public override Volumen? Inhalt
	{
		get
		{
			var produkt = Model.Produkt;
			// Null when no product is chosen. Otherwise the product must implement
			// IProduktMitInhalt or the cast throws, and its volume is requested with no medium.
			return (produkt == null) ? ((Volumen?)null) : new Volumen?(((IProduktMitInhalt)produkt).GetInhalt((Medium?)null));
		}
	}
}
