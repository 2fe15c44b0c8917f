namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
    #region Using directives

    using Talrovel.DomainTypes;
    using Talrovel.KTS.Database;
    using Talrovel.KTS.Kennlinien;
    using Talrovel.KTS.ObjectModel;
    using Talrovel.KTS.Services.Berechnung;
    using Talrovel.Util.Extensions;
    using Talrovel.Util.SolidWorksConfigurationConversion;
    using Talrovel.Util.Validation.ObservableExtensions;
    using Talrovel.Studio.Engine;

    #endregion

    /// <summary>
    /// Provides a viewmodel for ergebnis details.
    /// </summary>
    public partial class ErgebnisDetailsViewModel : KtsWizardPageViewModel
    {
        /// <summary>Gets or sets the abstand TF04.</summary>
        /// <value>The abstand TF04.</value>
        public Länge AbstandTF04 { get; set; }
        public Länge AbstandTF05 { get; set; }

        /// <summary>Gets or sets the baugruppen bezeichnung.</summary>
        /// <value>The baugruppen bezeichnung.</value>
        public string BaugruppenBezeichnung
        {
            get
            {
                return this.KtsBaugruppe.Bezeichnung;
            }

            set
            {
                this.KtsBaugruppe.Bezeichnung = value;
            }
        }

        /// <summary>Gets or sets the entnahme volumenstrom.</summary>
        /// <value>The entnahme VolumenstromDerWärmenetzseite.</value>
        public Volumenstrom EntnahmeVolumenstrom { get; set; }

        /// <summary>Gets or sets the leistung des wärme erzeugers.</summary>
        /// <value>The leistung des wärme erzeugers.</value>
        public Leistung LeistungWärmeErzeuger { get; set; }

        /// <summary>Gets or sets the hydraulic schema view model.</summary>
        /// <value>The hydraulic schema view model.</value>
        public HydraulicSchemaViewModel HydraulicSchemaViewModel { get; set; }

        /// <summary>Gets or sets the kennlinien chart view model.</summary>
        /// <value>The kennlinien chart view model.</value>
        public KennlinienChartViewModel KennlinienChartViewModel { get; set; }

        /// <summary>Gets or sets the maximale entnehmbare leistung.</summary>
        /// <value>The maximale entnehmbare leistung.</value>
        public Leistung MaximalEntnehmbareLeistung { get; set; }

        /// <summary>
        /// Gets or sets the maximal zulässige vorlauftemperatur.
        /// </summary>
        /// <value>
        /// The maximal zulässige vorlauftemperatur.
        /// </value>
        public Temperatur MaximaleWärmequellenVorlaufTemperatur { get; set; }

        public Temperatur Mischtemperatur { get; set; }
        
        public tblNennweite PrimarkreisNennweite { get; set; }

        /// <summary>Gets or sets the primär kreis betriebspunkt.</summary>
        /// <value>The primär kreis betriebspunkt.</value>
        public Betriebspunkt PrimärkreisBetriebspunkt { get; set; }

        /// <summary>Gets or sets the primärkreis rücklauf temperatur.</summary>
        /// <value>The primärkreis rücklauf temperatur.</value>
        public Temperatur PrimärkreisRücklaufTemperatur { get; set; }

        /// <summary>Gets or sets the primär kreis spreizung.</summary>
        /// <value>The primär kreis spreizung.</value>
        public TemperaturDifferenz PrimärkreisSpreizung { get; set; }

        /// <summary>Gets or sets the heizkreis volumenstrom.</summary>
        /// <value>The heizkreis volumenstrom.</value>
        public Volumenstrom HeizkreisVolumenstrom { get; set; }

        /// <summary>Gets or sets the rücklauf puffer volumen.</summary>
        /// <value>The rücklauf puffer volumen.</value>
        public Volumen RücklaufPufferVolumen { get; set; }

        /// <summary>Gets or sets the thermotank kapazität.</summary>
        /// <value>The thermotank kapazität.</value>
        public Energie ThermotankKapazität { get; set; }

        public Druck SekundärseitigerDruckverlust { get; set; }

        /// <summary>Gets the berechnungs ergebnis.</summary>
        /// <value>The berechnungs ergebnis.</value>
        public BerechnungsErgebnis BerechnungsErgebnis { get; }

        /// <summary>
        /// Gets the kts baugruppe.
        /// </summary>
        /// <value>
        /// The kts baugruppe.
        /// </value>
        public KtsBaugruppe KtsBaugruppe { get; }

        /// <summary>Gets or sets the index of the selected tab.</summary>
        /// <value>The index of the selected tab.</value>
        public int SelectedTabIndex { get; set; }

        /// <summary>Gets or sets the spitzen leistung.</summary>
        /// <value>The spitzen leistung.</value>
        public Leistung SpitzenLeistung { get; set; }

        /// <summary>
        /// Gets or sets the PWH temperatur bei spitzenvolumenstrom as text.
        /// </summary>
        /// <value>
        /// The PWH temperatur bei spitzenvolumenstrom as text.
        /// </value>
        public string PwhTemperaturBeiSpitzenvolumenstromAsString { get; set; }

        /// <summary>Gets or sets the summenlinien view model.</summary>
        /// <value>The summenlinien view model.</value>
        public SummenlinienViewModel SummenlinienViewModel { get; set; }

        /// <summary>Gets or sets the ergebnis bitmap.</summary>
        /// <value>The ergebnis bitmap.</value>
        public System.Drawing.Bitmap BerechnungsErgebnisBitmap { get; set; }

        /// <summary>Gets or sets the thermotank visualization view model.</summary>
        /// <value>The thermotank visualization view model.</value>
        public ThermotankVisualizationViewModel ThermotankVisualizationViewModel { get; set; }

        /// <summary>
        /// Updates the ergebnisse.
        /// </summary>
        public void UpdateErgebnisse()
        {
            this.LoadSelectedTabData();

            this.OnActivatePage();
        }

        /// <summary>
        /// Is the page valid.
        /// </summary>
        /// <returns>A value indicating whether the page has valid data.</returns>
        protected override bool IsPageValid()
        {
            return (this.BerechnungsErgebnis != null);
        }

        /// <summary>
        /// Raises the <see cref="E:ActivatePage" /> event.
        /// </summary>
        protected override void OnActivatePage()
        {
            this.LoadSelectedTabData();
        }
    }
}
