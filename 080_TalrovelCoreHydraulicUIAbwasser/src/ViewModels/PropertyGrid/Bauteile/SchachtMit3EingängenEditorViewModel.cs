/*
 * Exposes the three inlet heights of a three-inlet shaft to the property grid, reading and writing
 * them directly on the model's Merkmale. Any inlet height left unset displays HöheAusgang from the
 * base view model. A matching IsUserValue flag reports whether a value was actually stored.
 * Setting a height to null clears it, so that inlet shows the outlet height again.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
	internal class SchachtMit3EingängenEditorViewModel : SchachtEditorBasisViewModel
	{
		/// <summary>
		/// Hides the base Model with a cast that throws InvalidCastException if the base model is
		/// not a SchachtMit3Eingängen.
		/// </summary>
		public new SchachtMit3Eingängen Model { get { return (SchachtMit3Eingängen)base.Model; } }

		public SchachtMit3EingängenMerkmale Merkmale { get { return Model.Merkmale; } }

		#region Eingangshöhe 1

		/// <summary>
		/// Inlets 1 and 2 reuse the resource keys of the two-inlet editor, so both grids show the
		/// same labels and descriptions. Only inlet 3 has its own keys.
		/// </summary>
		[Display(Name = "SchachtMit2EingängenEditorViewModel_HöheEingang1",
			 GroupName = "AnschlussteilRwEditorViewModel_GroupName_Bauteildaten",
			 Description = "SchachtMit2EingängenEditorViewModel_HöheEingang1_Description",
			 Order = 5, ResourceType = typeof(Resources))]
		[IstEingabeOptional]
		public Talrovel.Common.Domaintypes.Geometrie.Länge? HöheEingang1CurrentValue
		{
			get { return Merkmale.Eingangshöhe1 ?? HöheAusgang ; }
			set 
			{
				Merkmale.Eingangshöhe1 = value;

				OnSetProperty("HöheEingang1CurrentValue", false);
			}
		}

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
			get { return Merkmale.Eingangshöhe2 ?? HöheAusgang; }
			set
			{
				Merkmale.Eingangshöhe2 = value;

				OnSetProperty("HöheEingang2CurrentValue", false);
			}
		}

		public bool HöheEingang2IsUserValue { get { return Merkmale.Eingangshöhe2.HasValue; } }

		#endregion


		#region Eingangshöhe 3

		[Display(Name = "SchachtMit3EingängenEditorViewModel_HöheEingang3",
			 GroupName = "AnschlussteilRwEditorViewModel_GroupName_Bauteildaten",
			 Description = "SchachtMit3EingängenEditorViewModel_HöheEingang3_Description",
			 Order = 7, ResourceType = typeof(Resources))]
		[IstEingabeOptional]
		public Talrovel.Common.Domaintypes.Geometrie.Länge? HöheEingang3CurrentValue
		{
			// Example: with Eingangshöhe3 null and HöheAusgang 0.8 m, the grid shows 0.8 m for
			// inlet 3 while HöheEingang3IsUserValue is false.
			get { return Merkmale.Eingangshöhe3 ?? HöheAusgang; }
			set
			{
				Merkmale.Eingangshöhe3 = value;

				// The notification uses a literal property name, which must be updated if the
				// property is renamed.
				OnSetProperty("HöheEingang3CurrentValue", false);
			}
		}

		/// <summary>
		/// Distinguishes a stored inlet 3 height from one displayed through the outlet height
		/// fallback.
		/// </summary>
		public bool HöheEingang3IsUserValue { get { return Merkmale.Eingangshöhe3.HasValue; } }

		#endregion
	}
}
