using System;
using Talrovel.Common.DomainTypes.WpfConverter.Services;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// ViewModel für den Teilstreckeneditor für alle Teilstrecken, die Sammelteilstrecken darstellen.
    /// </summary>
    public abstract class AbwasserSammelteilstreckeEditorViewModel : AbwasserTeilstreckeEditorViewModel
    {
        private TeilstreckenGefälleOptionErmittlungsRegel _teilstreckenGefälleErmittlungsRegel;
        private SollFüllungsGradOptionErmittlungsRegel _sollFüllungsGradErmittlungsRegel;
        private AbwasserTeilstreckenOptionen _abwasserTeilstreckenOptionen;
        /// <summary>
        /// Written as the first character of the marker text the Gefälle getter returns; the setter
        /// ignores any input starting with "&lt;" so that marker is never parsed back as a slope.
        /// </summary>
        private const string StartWirdBerechnet = "<";

        [TalrovelPropertyGridDependency]
        protected Func<AbwasserTeilstreckenOptionen> AbwasserTeilstreckenOptionsFactory { get; set; }

        [TalrovelPropertyGridDependency]
        protected Func<ISuperTubeRohrfolgenErkennung> SuperTubeRohrfolgenErkennungsFactory { get; set; }

        /// <inheritdoc />
        protected override void OnSetModel()
        {
            base.OnSetModel();

            // The options must exist before the two rules are built from them, and the getters
            // below use these fields, so they are valid only after OnSetModel has run.
            _abwasserTeilstreckenOptionen = AbwasserTeilstreckenOptionsFactory();

            _teilstreckenGefälleErmittlungsRegel = new TeilstreckenGefälleOptionErmittlungsRegel(_abwasserTeilstreckenOptionen);
            _sollFüllungsGradErmittlungsRegel = new SollFüllungsGradOptionErmittlungsRegel(_abwasserTeilstreckenOptionen);
        }

        #region Soll-Befüllungsgrad

        /// <summary>
        /// This is the same as <see cref="SollFüllungsGradInWert"/>, but it returns <c>null</c> when
        /// <see cref="SollFüllungsGradInWertIsEnabled"/> is <c>false</c>.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.AbwasserSammelteilstreckeEditorViewModel_SollFüllungsGrad), ResourceType = typeof(Resources), GroupName = nameof(Resources.AbwasserSammelteilstreckeEditorViewModel_GroupName_Abwasser), Order = 43)]
        [HatEmptyWaterMarkText]
        public Verhältnis? SollFüllungsGradInWertCurrentValue
        {
            get
            {
                // Disabled means the row shows no value at all, not a fallback value.
                if (!SollFüllungsGradInWertIsEnabled)
                    return null;

                // With no user value stored, the rule supplies the derived fill level, which may
                // itself be null.
                return _sollFüllungsGradErmittlungsRegel.TryGetSollFüllungsGrad(Teilstrecke);
            }
            set
            {
                // Input is clamped to 0..1, so 1.4 is stored as 1.0 and -0.2 as 0.0; null clears
                // the user value. When disabled the input is dropped, but the change is still
                // raised so the grid refreshes.
                if (SollFüllungsGradInWertIsEnabled)
                    Merkmale.SollFüllungsGrad = value.HasValue ? new Verhältnis(Math.Max(0.0, Math.Min(1.0, value.Value.Value))) : (Verhältnis?)null;

                OnSetProperty(nameof(SollFüllungsGradInWertCurrentValue));
            }
        }

        /// <summary>
        /// Determines whether <see cref="SollFüllungsGradInWertCurrentValue"/> is currently a user value.
        /// This means whether <see cref="AbwasserTeilstreckenMerkmale.SollFüllungsGrad"/>
        /// of the underlying <see cref="Teilstrecke"/> is a value different from <c>null</c>.
        /// </summary>
        public bool SollFüllungsGradInWertIsUserValue
        {
            get { return Merkmale.SollFüllungsGrad != null; }
        }

        /// <summary>
        /// Determines whether <see cref="SollFüllungsGradInWertCurrentValue"/> is uteditable. Shall be used for UI updates.
        /// </summary>
        public bool SollFüllungsGradInWertIsEnabled
        {
            // A missing section type disables the field before the rule is asked.
            get { return Merkmale.TeilstreckenTyp.HasValue && _sollFüllungsGradErmittlungsRegel.CanHaveSollFüllungsGrad(Teilstrecke); }
        }

        #endregion

        #region Gefälle

        /// <summary>
        /// This is the same as <see cref="GefälleInCmProM"/>, but it returns <c>null</c> when
        /// <see cref="GefälleInCmProMIsEnabled"/> is <c>false</c>.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.AbwasserSammelteilstreckeEditorViewModel_Gefälle), ResourceType = typeof(Resources), GroupName = nameof(Resources.AbwasserSammelteilstreckeEditorViewModel_GroupName_Abwasser), Order = 44)]
        [HatEmptyWaterMarkText]
        public string GefälleInCmProMCurrentValue
        {
            get
            {
                // Without a section type or the right to have a slope, the field stays empty.
                if (Merkmale.TeilstreckenTyp == null)
                    return null;

                if (!TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(Teilstrecke))
                    return null;

                Verhältnis? gefälle;
                var merkmaleGefälle = Merkmale.Gefälle;
                // A user-entered slope wins over anything drawn or derived.
                if (merkmaleGefälle != null)
                    gefälle = merkmaleGefälle.Value;
                else
                {
                    var rohr = Teilstrecke.Rohr;
                    // Only a section without a pipe is checked for the super-tube case; the flag
                    // is set true or false here on each read, so this getter has a side effect on
                    // the design case data.
                    if (rohr == null)
                    {
                        var superTubeRohrfolgenErkennung = SuperTubeRohrfolgenErkennungsFactory();
                        // When slopes are not taken from the drawing and the super-tube conditions
                        // hold for the fixed nominal width, a placeholder text is shown instead of
                        // a number.
                        if (!_abwasserTeilstreckenOptionen.GefälleAusZeichnung && superTubeRohrfolgenErkennung.ErfülltBedingungenFürSuperTubeQMax(Teilstrecke, Teilstrecke.Merkmale.FestgelegteNennweite))
                        {
                            Teilstrecke.AuslegungsFall.GetAbwasserDaten().Gefälle0WegenSuperTube = true;
                            return "<" + Resources.SuperTubeGefälle_wird_berechnet + ">";
                        }
                        Teilstrecke.AuslegungsFall.GetAbwasserDaten().Gefälle0WegenSuperTube = false;
                    }
                    // A null result from the rule leaves the field empty.
                    gefälle = _teilstreckenGefälleErmittlungsRegel.TryGetGefälle(Teilstrecke);
                    if (gefälle == null)
                        return null;
                }

                return VerhältnisCmProMeterGlobalizer.Global.GetStringValue(gefälle.Value);
            }
            set
            {
                if (GefälleInCmProMIsEnabled)
                {
                    // Text starting with "<" is the placeholder echoed back by the grid, so it is
                    // ignored and no user value is stored.
                    if (value == null || !value.StartsWith("<"))
                    {
                        Verhältnis? gefälle = null;

                        // Empty or blank input clears the user value; text the converter cannot
                        // turn into a Verhältnis also ends up as null.
                        if (!string.IsNullOrWhiteSpace(value))
                            gefälle = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(typeof(Verhältnis), "InCmProM").ValueConverter.ConvertBack(value, typeof(Verhältnis), null, System.Globalization.CultureInfo.CurrentUICulture) as Verhältnis?;

                        Merkmale.Gefälle = gefälle;
                    }
                }

                OnSetProperty(nameof(GefälleInCmProMCurrentValue));
            }
        }

        /// <summary>
        /// Determines whether <see cref="GefälleInCmProMCurrentValue"/> is currently a user value.
        /// This means whether <see cref="AbwasserTeilstreckenMerkmale.Gefälle"/> of the underlying <see cref="Teilstrecke"/>
        /// is a value different from <c>null</c> and if Gefälle can be edited at all for this Haltung.
        /// </summary>
        public bool GefälleInCmProMIsUserValue
        {
            // A stored slope counts as a user value only while the field is editable.
            get { return Merkmale.Gefälle != null && GefälleInCmProMIsEnabled; }
        }

        /// <summary>
        /// Determines whether <see cref="GefälleInCmProMCurrentValue"/> is uteditable. Shall be used for UI Updates
        /// if the value is unstable. This is the case if another value will be calculated automatically because
        /// of a changing property name in the property grid.
        /// </summary>
        public bool GefälleInCmProMIsEnabled
        {
            get
            {
                return _teilstreckenGefälleErmittlungsRegel.CanEditGefälle(Teilstrecke);
            }
        }

        #endregion
    }
}
