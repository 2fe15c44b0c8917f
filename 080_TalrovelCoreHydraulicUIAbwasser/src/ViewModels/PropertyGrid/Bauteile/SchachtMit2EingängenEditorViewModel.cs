/*
 * Exposes the two inlet heights of a two-inlet shaft to the property grid, reading and writing
 * them straight on the model's Merkmale. An inlet height that is not set shows HöheAusgang from
 * the base view model instead. The IsUserValue flags tell whether a height was actually entered.
 * Assigning null clears the stored height, so the display falls back to the outlet height again.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
	internal class SchachtMit2EingängenEditorViewModel : SchachtEditorBasisViewModel
	{
		/// <summary>
		/// Hides the base Model with a cast. It throws InvalidCastException if the base model is
		/// not a SchachtMit2Eingängen.
		/// </summary>
		public new SchachtMit2Eingängen Model { get { return (SchachtMit2Eingängen)base.Model; } }

		public SchachtMit2EingängenMerkmale Merkmale { get { return Model.Merkmale; } }

		#region Eingangshöhe 1

		[Display(Name = "SchachtMit2EingängenEditorViewModel_HöheEingang1",
			 GroupName = "AnschlussteilRwEditorViewModel_GroupName_Bauteildaten",
			 Description = "SchachtMit2EingängenEditorViewModel_HöheEingang1_Description",
			 Order = 5, ResourceType = typeof(Resources))]
		[IstEingabeOptional]
		public Talrovel.Common.Domaintypes.Geometrie.Länge? HöheEingang1CurrentValue
		{
			// Example: with Eingangshöhe1 null and HöheAusgang 1.2 m, the grid shows 1.2 m while
			// HöheEingang1IsUserValue stays false.
			get { return Merkmale.Eingangshöhe1 ?? HöheAusgang ; }
			set 
			{
				Merkmale.Eingangshöhe1 = value;

				// The property name is passed as a string literal, so renaming the property
				// requires updating this string as well.
				OnSetProperty("HöheEingang1CurrentValue", false);
			}
		}

		/// <summary>
		/// True only when a height is stored on the model, not when the displayed value comes from
		/// the outlet height.
		/// </summary>
		public bool HöheEingang1IsUserValue { get { return Merkmale.Eingangshöhe1.HasValue; } }

		#endregion

		#region Eingangshöhe 2

		[Display(Name = "SchachtMit2EingängenEditorViewModel_HöheEingang2",
			 GroupName = "AnschlussteilRwEditorViewModel_GroupName_Bauteildaten",
			 Description = "SchachtMit2EingängenEditorViewModel_HöheEingang2_Description",
			 Order = 6, ResourceType = typeof(Resources))]
		[IstEingabeOptional]
		public Talrovel.Common.Domaintypes.Geometrie.Länge? HöheEingang2CurrentValue
		{
			get { return Merkmale.Eingangshöhe2 ?? HöheAusgang ; }
			set
			{
				Merkmale.Eingangshöhe2 = value;

				OnSetProperty("HöheEingang2CurrentValue", false);
			}
		}

		public bool HöheEingang2IsUserValue { get { return Merkmale.Eingangshöhe2.HasValue; } }

		#endregion
	}
}
