/*
 * Shows a sewer collection segment in a property grid with three settings: an in-ground flag, a
 * target fill ratio and a slope. OnSetModel builds two rule objects from freshly created options.
 * All fill-ratio and slope members call into those rules, so they need a model set first. Getters
 * show what the rules compute, and setters store clamped user values on Merkmale and then raise
 * the property change.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.WPF.Attributes;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken
{
	public class AbwasserSammelTeilstreckeEditorViewModel : AbwasserTeilstreckeEditorViewModel
	{
		/// <summary>
		/// Both rules are null until OnSetModel runs, so members that call them need a model set
		/// first.
		/// </summary>
		private TeilstreckenGefälleOptionErmittlungsRegel _teilstreckenGefälleErmittlungsRegel;
		private SollFüllungsGradOptionErmittlungsRegel _sollFüllungsGradErmittlungsRegel;

		[TalrovelPropertyGridDependency]
		protected Func<AbwasserTeilstreckenOptions> AbwasserTeilstreckenOptionsFactory { get; set; }

		[Display(Name = "Erdverlegt", GroupName = "Abwasser", Order = 42)]
		public bool? IstErdverlegtCurrentValue
		{
			get => Teilstrecke.Merkmale.IstErdverlegt;
			set
			{
				// A cleared grid cell (null) is stored as false, so the flag is never left unset.
				Teilstrecke.Merkmale.IstErdverlegt = value ?? false;
				OnSetProperty(nameof(IstErdverlegtCurrentValue));
			}
		}

		public bool IstErdverlegtIsUserValue => Teilstrecke.Merkmale.IstErdverlegt;

		protected override void OnSetModel()
		{
			base.OnSetModel();
			// Options are created once per model change, and both rules share that one instance.
			var options = AbwasserTeilstreckenOptionsFactory();
			_teilstreckenGefälleErmittlungsRegel = new TeilstreckenGefälleOptionErmittlungsRegel(options);
			_sollFüllungsGradErmittlungsRegel = new SollFüllungsGradOptionErmittlungsRegel(options);
		}

		[Display(Name = "Zul. Füllungsgrad", GroupName = "Abwasser", Order = 43)]
		[HatEmptyWaterMarkText]
		[PropertyFormat(FormatStringMitEinheit = "{0:W2}")]
		public Verhältnis? SollFüllungsGradInWertCurrentValue
		{
			get
			{
				// Disabled means no segment type is set or the rule allows no fill ratio; the grid
				// then shows an empty cell.
				if (!SollFüllungsGradInWertIsEnabled)
				{
					return null;
				}
				return _sollFüllungsGradErmittlungsRegel.TryGetSollFüllungsGrad(Teilstrecke, null);
			}
			set
			{
				if (SollFüllungsGradInWertIsEnabled)
				{
					// Clamps to 0..1, so 1.3 becomes 1 and -0.2 becomes 0; null removes the stored
					// user value.
					Merkmale.SollFüllungsGrad = value == null ? (Verhältnis?)null : new Verhältnis(Math.Max(0, Math.Min(1, value.Value.Value)));
				}
				// Raised even when a disabled setter ignored the value, so the grid re-reads and
				// shows the unchanged value.
				OnSetProperty(nameof(SollFüllungsGradInWertCurrentValue));
			}
		}

		public bool SollFüllungsGradInWertIsUserValue => Merkmale.SollFüllungsGrad.HasValue;

		public bool SollFüllungsGradInWertIsEnabled => Merkmale.TeilstreckenTyp.HasValue && _sollFüllungsGradErmittlungsRegel.CanHaveSollFüllungsGrad(Teilstrecke);

		[Display(Name = "Gefälle (cm/m)", GroupName = "Abwasser", Order = 44)]
		[HatEmptyWaterMarkText]
		public Verhältnis? GefälleCurrentValue
		{
			get
			{
				if (!Merkmale.TeilstreckenTyp.HasValue)
					return null;
				// Showing a value checks CanHaveGefälle, while setting checks CanEditGefälle, so a
				// computed slope can be shown yet refuse edits.
				if (!_teilstreckenGefälleErmittlungsRegel.CanHaveGefälle(Teilstrecke))
					return null;
				return _teilstreckenGefälleErmittlungsRegel.TryGetGefälle(Teilstrecke, null);
			}
			set
			{
				if (GefälleIsEnabled)
				{
					// The lower bound is 0.001, not 0: entering 0 stores 0.001, and entering 2
					// stores 1.
					Merkmale.Gefälle = value == null ? (Verhältnis?)null : new Verhältnis(Math.Max(0.001, Math.Min(1, value.Value.Value)));
				}
				OnSetProperty(nameof(GefälleCurrentValue));
			}
		}

		/// <summary>
		/// A stored slope counts as user input only while editing is allowed.
		/// </summary>
		public bool GefälleIsUserValue => Merkmale.Gefälle.HasValue && GefälleIsEnabled;

		public bool GefälleIsEnabled => _teilstreckenGefälleErmittlungsRegel.CanEditGefälle(Teilstrecke);
	}
}
