using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// Abstrakte Basisklasse für ViewModels des Eigenschaftseditors für Abwasserteilstrecken.
    /// </summary>
    public abstract class AbwasserTeilstreckeEditorViewModel : TeilstreckeEditorViewModel
    {
        #region Abhängigkeiten

        /// <summary>
        /// Dependency wird vom Framework aufgelöst und mit der Factory belegt, aber erst nach dem Konstruktor.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<AbwasserRohrfolgeProvider> RohrfolgeProviderFactory { get; set; }

        /// <inheritdoc />
        protected override IRohrfolgeProvider GetRohrfolgeProvider()
        {
            // The factory is set by the framework after the constructor runs, so this must not be
            // called from the constructor.
            return RohrfolgeProviderFactory();
        }

        /// <summary>
        /// Dependency wird vom Framework aufgelöst.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected AbwasserDämmungsAuswahlService DämmungsAuswahlService { get; set; }

        #endregion

        /// <summary>
        /// Gibt die <see cref="AbwasserTeilstrecke"/> zurück, die gerade im Eigenschaftseditor angezeigt wird.
        /// </summary>
        public AbwasserTeilstrecke Teilstrecke
        {
            get { return (AbwasserTeilstrecke)base.Teilstrecke; }
        }

        /// <summary>
        /// Gibt die <see cref="AbwasserTeilstreckenMerkmale"/> der <see cref="Teilstrecke"/> zurück, die gerade im Eigenschaftseditor angezeigt wird.
        /// </summary>
        protected AbwasserTeilstreckenMerkmale Merkmale
        {
            get { return (AbwasserTeilstreckenMerkmale)this.Teilstrecke.Merkmale; }
        }

        /// <summary>
        /// Liefert die TeilstreckenTypen einer Teilstrecke in Abhängigkeit von dem Medium.
        /// Die Abwasser-Klasse überschreibt diese Methode.
        /// </summary>
        /// <param name="medium">Das zu prüfende Medium.</param>
        /// <returns><see cref="IEnumerable{T}"/> der möglichen TeilstreckenTypen.</returns>
        protected override IEnumerable<TeilstreckenTyp> GetAvailableTeilstreckenTypen(Medium medium)
        {
            var result = new List<TeilstreckenTyp>();
            // Every Abwasser enum value is offered, and only the types the validator accepts for
            // the medium are kept.
            foreach (TeilstreckenTyp.Abwasser value in Enum.GetValues(typeof(TeilstreckenTyp.Abwasser)))
            {
                var tsTyp = TeilstreckenTyp.FromEnumValue(value);
                if (TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(tsTyp, medium))
                    result.Add(tsTyp);
            }
            return result;
        }

        /// <summary>
        /// Öffnet den DämmungsEditor und lässt den User Dämmungsdaten bestimmen.
        /// </summary>
        /// <returns>Wenn der User die Eingabe bestätigt, wird die ermittelte Dämmung
        /// modellabhängig zurückgeliefert.</returns>
        protected override LocalizedObject<Dämmung> WähleDämmung()
        {
            // The section type must be set here, since Value throws on null.
            var dämmung = DämmungsAuswahlService.WähleDämmung(Merkmale.TeilstreckenTyp.Value, Dämmung);
            // Null means the user cancelled the dialog; the caller then keeps the current
            // insulation.
            if (dämmung == null)
                return null;

            return ErzeugeLocalizedDämmung(dämmung);
        }

        protected override void OnTeilstreckenTypChanged()
        {
            base.OnTeilstreckenTypChanged();

            // Changing the section type triggers the drawing capture request after the base
            // handling has run.
            ZeichnungsErfassungsAnforderung();
        }

        #region Regelung

        /// <summary>
        /// This is the same as <see cref="AnzahlWinkel15"/>, but it returns value that is stored within
        /// <see cref="AbwasserTeilstreckenMerkmale.GezeichneteAnzahlWinkel15Grad"/>, when <see cref="AbwasserTeilstreckenMerkmale.FestgelegteAnzahlWinkel15Grad"/>
        /// is <c>null</c>.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AbwasserTeilstreckeEditorViewModel_AnzahlWinkel15), GroupName = nameof(Resources.AbwasserTeilstreckeEditorViewModel_GroupName_Geometrische_Daten), Order = 34)]
        public int? AnzahlWinkel15CurrentValue
        {
            get
            {
                var fest = Merkmale.FestgelegteAnzahlWinkel15Grad;
                // The user value wins; otherwise the drawn count is shown.
                return fest ?? Merkmale.GezeichneteAnzahlWinkel15Grad;
            }
            set
            {
                // Negative input clears the user value, so the drawn count shows again.
                if (value < 0) value = null;

                Merkmale.FestgelegteAnzahlWinkel15Grad = value;

                OnSetProperty(nameof(AnzahlWinkel15CurrentValue));
            }
        }

        /// <summary>
        /// Determines whether <see cref="AnzahlWinkel15CurrentValue"/> is currently a user value.
        /// This means whether <see cref="AbwasserTeilstreckenMerkmale.FestgelegteAnzahlWinkel15Grad"/>
        /// of the underlying <see cref="Teilstrecke"/> is a value different from <c>null</c>.
        /// </summary>
        public bool AnzahlWinkel15IsUserValue
        {
            get { return Merkmale.FestgelegteAnzahlWinkel15Grad != null; }
        }


        /// <summary>
        /// This is the same as <see cref="AnzahlWinkel30"/>, but it returns value that is stored within
        /// <see cref="AbwasserTeilstreckenMerkmale.GezeichneteAnzahlWinkel30Grad"/>, when <see cref="AbwasserTeilstreckenMerkmale.FestgelegteAnzahlWinkel30Grad"/>
        /// is <c>null</c>.
        /// </summary>
        [Display(Name = nameof(Resources.AbwasserTeilstreckeEditorViewModel_AnzahlWinkel30), ResourceType = typeof(Resources), GroupName = nameof(Resources.AbwasserTeilstreckeEditorViewModel_GroupName_Geometrische_Daten), Order = 32)]
        public int? AnzahlWinkel30CurrentValue
        {
            get
            {
                var fest = Merkmale.FestgelegteAnzahlWinkel30Grad;
                return fest ?? Merkmale.GezeichneteAnzahlWinkel30Grad;
            }
            set
            {
                // Negative input clears the user value, so the drawn count shows again.
                if (value < 0) value = null;

                Merkmale.FestgelegteAnzahlWinkel30Grad = value;

                OnSetProperty(nameof(AnzahlWinkel30CurrentValue));
            }
        }

        /// <summary>
        /// Determines whether <see cref="AnzahlWinkel30CurrentValue"/> is currently a user value.
        /// This means whether <see cref="AbwasserTeilstreckenMerkmale.FestgelegteAnzahlWinkel30Grad"/>
        /// of the underlying <see cref="Teilstrecke"/> is a value different from <c>null</c>.
        /// </summary>
        public bool AnzahlWinkel30IsUserValue
        {
            get { return Merkmale.FestgelegteAnzahlWinkel30Grad != null; }
        }

        /// <summary>
        /// This is the same as <see cref="AnzahlWinkel70"/>, but it returns value that is stored within
        /// <see cref="AbwasserTeilstreckenMerkmale.GezeichneteAnzahlWinkel70Grad"/>, when <see cref="AbwasserTeilstreckenMerkmale.FestgelegteAnzahlWinkel70Grad"/>
        /// is <c>null</c>.
        /// </summary>
        [Display(Name = nameof(Resources.AbwasserTeilstreckeEditorViewModel_AnzahlWinkel70), ResourceType = typeof(Resources), GroupName = nameof(Resources.AbwasserTeilstreckeEditorViewModel_GroupName_Geometrische_Daten), Order = 25)]
        public int? AnzahlWinkel70CurrentValue
        {
            get
            {
                var fest = Merkmale.FestgelegteAnzahlWinkel70Grad;
                return fest ?? Merkmale.GezeichneteAnzahlWinkel70Grad;
            }
            set
            {
                // Negative input clears the user value, so the drawn count shows again.
                if (value < 0) value = null;

                Merkmale.FestgelegteAnzahlWinkel70Grad = value;

                OnSetProperty(nameof(AnzahlWinkel70CurrentValue));
            }
        }

        /// <summary>
        /// Determines whether <see cref="AnzahlWinkel70CurrentValue"/> is currently a user value.
        /// This means whether <see cref="AbwasserTeilstreckenMerkmale.FestgelegteAnzahlWinkel70Grad"/>
        /// of the underlying <see cref="Teilstrecke"/> is a value different from <c>null</c>.
        /// </summary>
        public bool AnzahlWinkel70IsUserValue
        {
            get { return Merkmale.FestgelegteAnzahlWinkel70Grad != null; }
        }

        #endregion
    }
}
