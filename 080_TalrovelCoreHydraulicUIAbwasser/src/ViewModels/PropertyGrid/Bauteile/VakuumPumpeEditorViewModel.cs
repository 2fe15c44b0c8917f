using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
	/// <summary>
	/// Das ViewModel für den PropertyGrid Editor einer VakuumPumpe wird erstellt.
	/// </summary>
    public class VakuumPumpeEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
	{
		
		/// <summary>
		/// Hides the base Model with the pump type; the cast throws if the base model is not a
		/// VakuumPumpe.
		/// </summary>
		public new VakuumPumpe Model
		{
			get { return (VakuumPumpe)base.Model; }
		}
		
		#region Max Anzahl der anschließbaren Sammeltanks
		
		/// <summary>
		/// Ruft die maximale mögliche Anzahl der Vakuumtanks ab,
		/// die an den VakuumPumpe angeschlossen werden soll.
		/// </summary>
		[Display(Name = "VakuumPumpeEditorViewModel_MaxAnzahlSammeltanks",
		         GroupName = "VakuumPumpeEditorViewModel_GroupName_Technische_Daten",
				 Order = 8, ResourceType = typeof(Resources))]
		[IstErgebnisProperty]		
		public int? MaxAnzahlSammeltanks
		{
			// Product limits are null when no product is selected, and the grid then shows an
			// empty result.
			get
			{
				// Comes from the selected product, not from the calculation, so it changes only
				// when the product changes.
				return Model.Produkt?.MaximaleAnzahlSammelTanks;
			}
		}
		
		#endregion
		
		#region Max Höhe der Saugseite
		
		/// <summary>
		/// Ruft den maximal zulässige Höhe zwischen Ein-und Ausgang auf der Saugseite ab.
		/// </summary>
		[Display(Name = "VakuumPumpeEditorViewModel_MaxHöheSaugseite",
		         GroupName = "VakuumPumpeEditorViewModel_GroupName_Technische_Daten",
				 Order = 9, ResourceType = typeof(Resources))]
		[IstErgebnisProperty]		
		public Länge? MaxHöheSaugseite
		{
			get
			{
				// Null while no product is assigned.
				return Model.Produkt?.MaximaleHöheSaugseite;
			}
		}
		
		#endregion
		
		#region Max Höhe der Druckseite
		
		/// <summary>
		/// Ruft den maximal zulässige Höhe zwischen Eingänge und Ausgänge auf der Druckseite ab.
		/// </summary>
		[Display(Name = "VakuumPumpeEditorViewModel_MaxHöheDruckseite",
		         GroupName = "VakuumPumpeEditorViewModel_GroupName_Technische_Daten",
				 Order = 10, ResourceType = typeof(Resources))]
		[IstErgebnisProperty]		
		public Länge? MaxHöheDruckseite
		{
			get
			{
				// Null while no product is assigned; this is the pressure side counterpart of
				// MaxHöheSaugseite.
				return Model.Produkt?.MaximaleHöheDruckseite;
			}
		}
		
		#endregion
		
		#region Anzahl der angeschlossenen Sammeltanks
		
		/// <summary>
		/// Ruft die Anzahl der Vakuumtanks ab,
		/// die an den VakuumPumpe angeschlossen werden soll.
		/// </summary>
		[Display(Name = "VakuumPumpeEditorViewModel_AnzahlAngeschlosseneSammeltanks",
		         GroupName = "AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten",
				 Order = 20, ResourceType = typeof(Resources))]	
		public int? AnzahlAngeschlosseneSammeltanks
		{
			// Unlike the other calculated values this one has no IstErgebnisProperty attribute,
			// but it is still read-only because it has no setter.
			get
			{
				return Model.AnzahlAngeschlosseneSammeltanks;
			}
		}
		
		#endregion
		
		#region Delta H Saugseite ungünstigster Fließweg
		
		/// <summary>
		/// Ruft die Höhendifferenz auf der Saugseite entlang des ungünstigsten Fließwegs ab.
		/// </summary>
		[Display(Name = "VakuumPumpeEditorViewModel_DeltaHSaugseiteUngünstigsterFließweg",
		         GroupName = "AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten",
				 Order = 21, ResourceType = typeof(Resources))]	
		[IstErgebnisProperty]	
		public Länge? DeltaHSaugseiteUngünstigsterFließweg
		{
			// Calculated on the model; grouped with the calculation data, not with the product
			// limits.
			get
			{
				return Model.DeltaHSaugseiteUngünstigsterFließweg;
			}
		}
		
		#endregion

		#region Minimales Sammelleitungsnetzvolumen
		
		/// <summary>
		/// Ruft das mindestens erforderliche Sammelleitungsnetzvolumen ab,
		/// bei angeschlossener mittlerer (veränderte) Schmutzwassermenge.
		/// </summary>
		[Display(Name = "VakuumPumpeEditorViewModel_MindestSammelleitungsNetzVolumen",
		         GroupName = "AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten",
				 Order = 25, ResourceType = typeof(Resources))]	
		[IstErgebnisProperty]	
		public Volumen? MindestSammelleitungsNetzVolumen
		{
			// Shown next to SammelleitungsNetzVolumen, orders 25 and 26, so the required volume
			// and the determined volume can be compared.
			get
			{
				return Model.MindestSammelleitungsNetzVolumen;
			}
		}
		
		#endregion
	
		#region Sammelleitungsnetzvolumen
		
		/// <summary>
		/// Ruft das ermittelte Sammelleitungsnetzvolumen ab,
		/// bei angeschlossener mittlerer (veränderte) Schmutzwassermenge.
		/// </summary>
		[Display(Name = "VakuumPumpeEditorViewModel_SammelleitungsNetzVolumen",
		         GroupName = "AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten",
				 Order = 26, ResourceType = typeof(Resources))]		
		[IstErgebnisProperty]		
		public Volumen? SammelleitungsNetzVolumen
		{
			get
			{
				return Model.SammelleitungsNetzVolumen;
			}
		}
		
		#endregion
	}
}
