using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Messages.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// ViewModel für BauteilMerkmale
    /// </summary>
    public class BauteilMitEditierbaremProduktPropertyEditorViewModel : BauteilMitDatanormInfosPropertyEditorViewModel
    {
        #region Fields

        /// <summary>
        /// Die für die Berechnung der Produktfolgen benötigten Informationen.
        /// </summary>
        protected ProduktfolgeUndDatanormLinkContainer ProduktfolgeUndDatanormLink;
        #endregion Fields

        /// <summary>
        /// Bauteilmerkmale
        /// </summary>
        protected BauteilMerkmale BauteilMerkmale => Model.Merkmale;

        /// <summary>
        /// Repository für aktiv gesetzte Produktfolgen
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected IReadOnlyAktiveProduktfolgenRepository AktiveProduktfolgenRepository { get; set; }

        /// <summary>
        /// BauteilProduktVorabZuweisungUndValidierungsRegelFactory
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<BauteilProduktVorabZuweisungUndValidierungsRegel> BauteilProduktVorabZuweisungUndValidierungsRegelFactory { get; set; }

        /// <summary>
        /// ProductSelectionService
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected IProduktAuswahlService ProduktAuswahlService { get; set; }

        /// <summary>
        /// Aktion für die Anforderung nach einer Zeichnungserfassung.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Action ZeichnungsErfassungsAnforderung { get; set; }

        /// <inheritdoc />
        protected override void OnSetModel()
        {
            // The active product series id is resolved before the base model setup runs, so
            // anything base.OnSetModel reads already sees it; it is an empty string when no active
            // series matches the symbol.
            OptionenProduktFolgenId = this.GetProduktFolgenId(RohrnetzBauteil.HauptBauteil.BauteilSymbolId);

            base.OnSetModel();

            // The picker's item source is always empty; choices come only from the selection
            // editor, which opens the product dialog and returns null on cancel or rejection.
            ProduktLink = new PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, BauteilMitEditierbaremProduktPropertyEditorViewModel>(
                Enumerable.Empty<ProduktfolgeUndDatanormLinkContainer>,
                () => ProduktfolgeUndDatanormLink,
                value =>
                {
                    // When product editing is disabled the setter ignores the value entirely, so
                    // neither the component characteristics nor the redraw are touched.
                    if (!IsProductEditingEnabled) return;

                    //Festgelegtes Material in die Bauteilmerkmale schreiben
                    if (value == null)
                    {
                        // A null value clears both the fixed link and the fixed series, returning
                        // the component to the active series.
                        BauteilMerkmale.FestgelegterDatanormLink = null;
                        BauteilMerkmale.FestgelegteProduktfolgeId = null;
                    }
                    else
                    {
                        BauteilMerkmale.FestgelegterDatanormLink = value.FestgelegterDatanormLink;
                        BauteilMerkmale.FestgelegteProduktfolgeId = value.FestgelegteProduktfolgeId;
                    }

                    // The container is rebuilt from the characteristics just written rather than
                    // reusing the passed value, so the getter reflects what the model now holds.
                    this.ProduktfolgeUndDatanormLink = this.CreateProduktfolgeUndDatanormLink(RohrnetzBauteil, BauteilMerkmale.FestgelegterDatanormLink,
                        BauteilMerkmale.FestgelegteProduktfolgeId);

                    // Only components with a fixed product get the pre-assignment and validation
                    // pass, which may itself request a redraw before OnProduktChanged requests
                    // another.
                    if (RohrnetzBauteil is IBauteilMitFixemProdukt bauteilMitFixemProdukt)
                        this.BauteilProduktVorabZuweisungUndValidierungsRegelFactory().BestimmeUndValidiereBauteilProdukt(bauteilMitFixemProdukt);

                    // Runs last so the article, manufacturer and neutral flag are recomputed from
                    // the updated container before the drawing capture is requested.
                    OnProduktChanged();
                },
                () => (BauteilMerkmale.FestgelegteProduktfolgeId != null) || (BauteilMerkmale.FestgelegterDatanormLink != null),
                (selectedItem, viewModels) => this.WähleProdukt(viewModels, () => RohrnetzBauteil, ProduktfolgeUndDatanormLink),
                () => IsProductEditingEnabled);
        }


        /// <summary>
        /// Erstellt einen neuen <see cref="ProduktfolgeUndDatanormLinkContainer"/> für das <see cref="IRohrnetzBauteil"/>
        /// </summary>
        /// <param name="bauteil">Bauteil für das der <see cref="ProduktfolgeUndDatanormLinkContainer"/> erstellt werden soll.</param>
        /// <param name="datanormLink">DatanormLink des Bauteils</param>
        /// <param name="produktfolgeId">Produktfolge des Bauteils</param>
        /// <returns>Neuer <see cref="ProduktfolgeUndDatanormLinkContainer"/></returns>
        private ProduktfolgeUndDatanormLinkContainer CreateProduktfolgeUndDatanormLink(IRohrnetzBauteil bauteil,
            DatanormLink datanormLink, string produktfolgeId)
        {
            // Uses the component's own main component for the symbol id, so a sub component is
            // looked up under its parent's symbol.
            return CreateProduktfolgeUndDatanormLink(MaterialRepository, ProductData, OptionenProduktFolgenId, bauteil, bauteil.HauptBauteil, datanormLink, produktfolgeId);
        }

        /// <summary>
        /// Erstellt einen neuen <see cref="ProduktfolgeUndDatanormLinkContainer"/> für das <see cref="IRohrnetzBauteil"/>
        /// </summary>
        /// <param name="materialRepository">Gesamtes Produktdatenkatalog mit allen Materialen</param>
        /// <param name="productData">Enthält alle Infos für den DatanormLink</param>
        /// <param name="optionenProduktFolgenId">Produktfolge des Optionen Produktes</param>
        /// <param name="bauteil">Bauteil für das der <see cref="ProduktfolgeUndDatanormLinkContainer"/> erstellt werden soll.</param>
        /// <param name="hauptBauteil">Hauptbauteil des Bauteils. Nur wichtig, falls das <paramref name="bauteil"/> ein Subbauteil ist.</param>
        /// <param name="datanormLink">DatanormLink des Bauteils</param>
        /// <param name="produktfolgeId">Produktfolge des Bauteils</param>
        /// <returns>Neuer <see cref="ProduktfolgeUndDatanormLinkContainer"/></returns>
        private static ProduktfolgeUndDatanormLinkContainer CreateProduktfolgeUndDatanormLink(IMaterialRepository materialRepository, IProductData productData,
            string optionenProduktFolgenId, IRohrnetzBauteil bauteil, IRohrnetzBauteil hauptBauteil, DatanormLink datanormLink, string produktfolgeId)
        {
            // Null when the component does not carry a product; the container receives it as
            // given.
            var bauteilMitProdukt2 = bauteil as IBauteilMitProdukt;
            // A fixed link takes precedence: when one is present the series id is passed as null,
            // so the container never holds both a link and a series.
            if (datanormLink != null)
                return new ProduktfolgeUndDatanormLinkContainer(productData.ProduktfolgenGruppenRepository, materialRepository,
                    optionenProduktFolgenId, null, datanormLink, hauptBauteil.BauteilSymbolId, productData, bauteilMitProdukt2);
            else
                return new ProduktfolgeUndDatanormLinkContainer(productData.ProduktfolgenGruppenRepository, materialRepository,
                    optionenProduktFolgenId, produktfolgeId, null, hauptBauteil.BauteilSymbolId, productData, bauteilMitProdukt2);
        }

        /// <summary>
        /// Ermittelt die Id der aktiven Produktfolge.
        /// </summary>
        protected string GetProduktFolgenId(string bauteilSymbolId)
        {
            // The active id is checked against the series actually present in the group, so a
            // stale or unknown active id yields an empty string instead of an invalid id.
            var aktiveProduktFolgeId = this.AktiveProduktfolgenRepository.GetAktiveProduktFolgeId(bauteilSymbolId);
            var alleProduktfolgen =
                ProductData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe(bauteilSymbolId);
            // SingleOrDefault throws if two series in the group share the active id.
            var aktiveProduktfolge = alleProduktfolgen.Produktfolgen.SingleOrDefault(p => p.Id == aktiveProduktFolgeId);

            return aktiveProduktfolge?.Id ?? string.Empty;
        }

        /// <summary>
        /// Einschalten der Produktbearbeitung
        /// </summary>
        protected virtual bool IsProductEditingEnabled => true;

        /// <summary>
        /// Produkt (ProduktfolgeUndDatanormLink)
        /// </summary>
        [Display(Name = nameof(Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt),
            Order = 1, ResourceType = typeof(Resources),
           GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten")]
        public virtual
            PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer,
                BauteilMitEditierbaremProduktPropertyEditorViewModel> ProduktLink { get; set; }


        /// <summary>
        /// OnProductChanged
        /// </summary>
        protected virtual void OnProduktChanged()
        {
            UpdateArtikelUndHersteller();
            ZeichnungsErfassungsAnforderung();
        }
        /// <summary>
        /// BauteilSymbolId
        /// </summary>
        public string BauteilSymbolId { get; set; }
        
        public string OptionenProduktFolgenId { get; set; }

        /// <summary>
        /// Ermöglicht die Auswahl des Produktes.
        /// </summary>
        /// <param name="bauteilEditorViewModels">ViewModels, die von der Produktauswahl betroffen sind.</param>
        /// <param name="getBauteilFunc"> Delegat für die Angabe des <see cref="IRohrnetzBauteil"/>s, für das die Produktauswahl gestartet werden soll </param>
        /// <param name="produktfolgeUndDatanormLink">Beinhaltet die aktivierte Produktfolge und den letztzugewiesenen DatanormLink, falls die Produktfolge aktiviert ist</param>
        /// <returns>null falls keine Produktauswahl vorgenommen werden konnte oder der Vorgang vom Benutzer abgebrochen wurde. Ansonsten die <see cref="ProduktfolgeUndDatanormLinkContainer"/>,
        /// die dem ausgewählten Produkt entsprechen.</returns>
        protected ProduktfolgeUndDatanormLinkContainer WähleProdukt(IEnumerable<BauteilMitEditierbaremProduktPropertyEditorViewModel> bauteilEditorViewModels, Func<IRohrnetzBauteil> getBauteilFunc, ProduktfolgeUndDatanormLinkContainer produktfolgeUndDatanormLink)
        {
            // For an ordinary component the dialog is keyed on its main component; a null
            // component gives a null main component here.
            var bauteil = getBauteilFunc();
            var hauptBauteil = bauteil?.HauptBauteil;
            return WähleProdukt(MaterialRepository, ProductData, OptionenProduktFolgenId, bauteilEditorViewModels, bauteil, hauptBauteil, produktfolgeUndDatanormLink, ProduktAuswahlService);
        }


        /// <summary>
        /// Ermöglicht die Auswahl des Produktes.
        /// </summary>
        /// <param name="bauteilEditorViewModels">ViewModels, die von der Produktauswahl betroffen sind.</param>
        /// <param name="getBauteilFunc"> Delegat für die Angabe des <see cref="IRohrnetzBauteil"/>s, für das die Produktauswahl gestartet werden soll </param>
        /// <param name="produktfolgeUndDatanormLink">Beinhaltet die aktivierte Produktfolge und den letztzugewiesenen DatanormLink, falls die Produktfolge aktiviert ist</param>
        /// <returns>null falls keine Produktauswahl vorgenommen werden konnte oder der Vorgang vom Benutzer abgebrochen wurde. Ansonsten die <see cref="ProduktfolgeUndDatanormLinkContainer"/>,
        /// die dem ausgewählten Produkt entsprechen.</returns>
        protected ProduktfolgeUndDatanormLinkContainer WähleSubBauteilProdukt(IEnumerable<BauteilMitEditierbaremProduktPropertyEditorViewModel> bauteilEditorViewModels,
            Func<IRohrnetzBauteil> getBauteilFunc, ProduktfolgeUndDatanormLinkContainer produktfolgeUndDatanormLink)
        {
            var bauteil = getBauteilFunc();
            // For a sub component the component itself acts as the main component, so the dialog
            // uses the sub component's own symbol id and name.
            var hauptBauteil = bauteil;
            return WähleProdukt(MaterialRepository, ProductData, OptionenProduktFolgenId, bauteilEditorViewModels, bauteil, hauptBauteil, produktfolgeUndDatanormLink, ProduktAuswahlService);
        }

        /// <summary>
        /// Ermöglicht die Auswahl des Produktes.
        /// </summary>
        /// <param name="bauteilEditorViewModels">ViewModels, die von der Produktauswahl betroffen sind.</param>
        /// <param name="productData">Kontains data about the <see cref="IRohrnetzBauteil"/></param>
        /// <param name="optionenProduktFolgenId">Contains the Optionen Product ID if the former is not null</param>
        /// <param name="bauteil"> Bauteil für das die Produktauswahl gestartet werden soll </param>
        /// <param name="hauptBauteil">Hauptbauteil des Bauteils, relevant if <paramref name="bauteil"/> is a subpart.</param>
        /// <param name="produktfolgeUndDatanormLink">Beinhaltet die aktivierte Produktfolge und den letztzugewiesenen DatanormLink, falls die Produktfolge aktiviert ist</param>
        /// <returns>null falls keine Produktauswahl vorgenommen werden konnte oder der Vorgang vom Benutzer abgebrochen wurde. Ansonsten die <see cref="ProduktfolgeUndDatanormLinkContainer"/>,
        /// die dem ausgewählten Produkt entsprechen.</returns>
        protected static ProduktfolgeUndDatanormLinkContainer WähleProdukt(
            IMaterialRepository materialRepository,
            IProductData productData, string optionenProduktFolgenId,
            IEnumerable<BauteilMitEditierbaremProduktPropertyEditorViewModel> bauteilEditorViewModels, IRohrnetzBauteil bauteil, IRohrnetzBauteil hauptBauteil,
            ProduktfolgeUndDatanormLinkContainer produktfolgeUndDatanormLink, IProduktAuswahlService produktAuswahlService)
        {
            // All edited components must share one non-empty main component symbol id; a
            // multi-selection of different symbols cannot get a common product. An empty list
            // makes First() throw.
            var bauteilSymbolIds = bauteilEditorViewModels.ToArray().Select(vm => vm.RohrnetzBauteil.HauptBauteil.BauteilSymbolId).ToArray();
            if (bauteilSymbolIds.Distinct().Count() != 1 || string.IsNullOrEmpty(bauteilSymbolIds.First()))
            {
                var dialog = new MessageBox();
                dialog.Show(Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_WähleProdukt_Die_Eigenschaft_Produkt_kann_bei_mehreren_Bauteilen_nur_dann_geändert_werden_wenn_für_alle_Bauteile_das_gleiche_Bauteil_in_der_Zeichnung_verwendet_wird);
                return null;
            }

            // The product type for the dialog comes from the component, so types without a product
            // are refused with a message and null.
            var bauteilMitProdukt = bauteil as IBauteilMitProdukt;
            if (bauteilMitProdukt == null)
            {
                var dialog = new MessageBox();
                dialog.Show(Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_WähleProdukt_Für_Bauteile_vom_ausgewählten_Typ_ist_keine_Produktauswahl_verfügbar_);
                return null;
            }

            {
                //Aktuellen Link/Produktfolge merken.
                var currentDatanormLink =
                    produktfolgeUndDatanormLink.FestgelegterDatanormLink;
                // With no fixed series the dialog starts on the active series stored in the
                // container.
                var currentProduktfolgeId =
                    produktfolgeUndDatanormLink
                        .FestgelegteProduktfolgeId ?? produktfolgeUndDatanormLink.OptionenProduktFolgenId;

                // Both values are passed by ref; after a confirmed choice they hold the user's
                // selection, which then builds the new container.
                if (!produktAuswahlService.TryWähleProdukt(hauptBauteil.BauteilSymbolId, hauptBauteil.DisplayName,bauteilMitProdukt.GetProduktType(), true, ref currentDatanormLink, ref currentProduktfolgeId))
                    return null;

                return CreateProduktfolgeUndDatanormLink(
                    materialRepository, productData,
                 optionenProduktFolgenId, (IRohrnetzBauteil)bauteilMitProdukt, hauptBauteil, currentDatanormLink,
                    currentProduktfolgeId);
            }
        }

         /// <inheritdoc />
        protected override void UpdateArtikelUndHersteller()
        {
            // The base update runs first, then the container is rebuilt, and the neutral flag is
            // derived from that new container.
            base.UpdateArtikelUndHersteller();
            ProduktfolgeUndDatanormLink = this.CreateProduktfolgeUndDatanormLink(RohrnetzBauteil, BauteilMerkmale.FestgelegterDatanormLink,
                BauteilMerkmale.FestgelegteProduktfolgeId);
            UpdateIsHerstellerNeutralesMaterial();
        }

        #region HerstellerNeutralesMaterial
        /// <summary>
        /// Null until the first article update; reading IsHerstellerNeutralesMaterial before then
        /// throws InvalidOperationException.
        /// </summary>
        private bool? _isHerstellerNeutralesMaterial;
        /// <summary>
        /// Ist HerstellerNeutralesMaterial
        /// </summary>
        protected bool IsHerstellerNeutralesMaterial
        {
            get { return _isHerstellerNeutralesMaterial.Value; }
        }

        private void UpdateIsHerstellerNeutralesMaterial()
        {
            DatanormLink datanormLink = TryGetDatanormLink();
            if (datanormLink != null)
            {
                // Only a link whose manufacturer id is exactly "neutral" marks the material as
                // manufacturer-neutral; no link counts as not neutral.
                _isHerstellerNeutralesMaterial = datanormLink.HerstellerId == "neutral";
            }
            else
            {
                _isHerstellerNeutralesMaterial = false;
            }
        }
        #endregion HerstellerNeutralesMaterial

        #region CustomerSpecificCode

        /// <summary>
        /// Try get datanorm link from model
        /// </summary>
        private DatanormLink TryGetDatanormLink()
        {
           return TryGetDatanormLink(RohrnetzBauteil, ProduktfolgeUndDatanormLink);
        }

        /// <summary>
        /// Try get datanorm link from model
        /// </summary>
        public static DatanormLink TryGetDatanormLink(IRohrnetzBauteil rohrnetzBauteil, ProduktfolgeUndDatanormLinkContainer produktfolgeUndDatanormLink)
        {
            //DatanormLink
            var datanormLink = rohrnetzBauteil.HauptBauteil.AusgelegterArtikel ?? produktfolgeUndDatanormLink?.FestgelegterDatanormLink;

            //Falls keine Datanormart ermittelt wurde und die Produktfolge nur ein Produkt enthält hole die Datanormart von dort.
            if (datanormLink == null)
            {
                // A series with exactly one product determines its link unambiguously; with zero
                // or several products the result stays null.
                var produktfolge = produktfolgeUndDatanormLink?.TryGetProduktfolge();
                if (produktfolge != null && produktfolge.Produkte.Count == 1)
                    datanormLink = produktfolge.Produkte.Single().DatanormLink;
            }

            return datanormLink;
        }
        #endregion CustomerSpecificCode
    }
}
