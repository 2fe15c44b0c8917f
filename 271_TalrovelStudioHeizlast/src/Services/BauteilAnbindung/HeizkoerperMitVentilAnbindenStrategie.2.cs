/*
 * Connects a radiator with a valve to a pipe through a branch line. The options come from the
 * heating-load trade view model on first access and are then cached. CanConnect applies two
 * connection checks. ErstelleAnbindung creates the control-pipe connection through
 * VentilAnbindungsService, using the selected connection type, the radiator's validated valve
 * factors and a symbol looked up in the project library. It then checks the result and removes it
 * again if the check fails.
 */
using System.Linq;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.Rohrnetz.Entities;
using Talrovel.Studio.Haustechnik.Rohrnetz.Services.BauteilAnbindung;
using Talrovel.Studio.Haustechnik.Services;
using Talrovel.Studio.Haustechnik.Services.Validation;
using Talrovel.Studio.Haustechnik.Utils;
using Talrovel.Studio.Heizlast.Entities.Gebäude;
using Talrovel.Studio.Heizlast.Entities.Heizkreise;
using Talrovel.Studio.Heizlast.Entities.Heizflaechen;
using Talrovel.Studio.Heizlast.GewerkModel;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using Talrovel.Studio.Heizlast.Services.BauteilAnbindung.Validierung;
using Talrovel.Studio.Heizlast.ViewModels;


namespace Talrovel.Studio.Heizlast.Services.BauteilAnbindung
{
    public class HeizkoerperMitVentilAnbindenStrategie : MitStichleitungAnbindenStrategie
    {
        #region Overrides of AbstractBauteilAnbindenStrategie
        /// <summary>
        /// Stays null until the property is first read or explicitly set.
        /// </summary>
        private BauteilAnbindungsOptionen bauteilAnbindungsOptionen;

        /// <summary>
        /// Ruft die BauteilAnbindungsOptionen ab bzw. legt diese fest.
        /// </summary>
        public override BauteilAnbindungsOptionen BauteilAnbindungsOptionen
        {
            get
            {
                // Lazy initialisation: once this field holds a value, the view model is not read
                // again.
                if (bauteilAnbindungsOptionen == null)
                {
                    // The as-cast gives null if the view model's options are missing or of another
                    // type; in that case fresh default options are used, so the getter never
                    // returns null.
                    bauteilAnbindungsOptionen = (HeizlastGewerkViewModel.Instance.VerteilerAnbindungsOptionen as BauteilAnbindungsOptionen) ??
                                                new BauteilAnbindungsOptionen();
                }

                return bauteilAnbindungsOptionen;
            }
            set { FixPropertyValue(ref bauteilAnbindungsOptionen, value); }
        }



        #region Private Methoden

        /// <summary>
        /// True only for a radiator inside a heating circuit whose area handling is Flaeche or
        /// Einzelraum, and only when a valve position item with a non-null position is selected.
        /// </summary>
        private bool UseThisStrategie(CadEntity bauteilEntity)
        {
            var heizkoerper = bauteilEntity as HeizkoerperEntity;
            // The ancestor search starts at the parent, so the component itself is not tested as a
            // heating circuit.
            var heizkreis = FindAnyInAncestors(bauteilEntity.Parent, c => c is HeizkreisEntity) as HeizkreisEntity;
            var ventilPositionItem = BauteilAnbindungsOptionen.SelectedHeizkoerperVentilPositionItem as VentilPositionItem;

            return heizkoerper != null && heizkreis != null &&
                   ventilPositionItem != null &&
                   ventilPositionItem.HeizkoerperVentilPosition != null &&
                   (heizkreis.FlaechenBehandung == FlaechenBehandung.Flaeche ||
                    heizkreis.FlaechenBehandung == FlaechenBehandung.Einzelraum);
        }

        #endregion

        /// <summary>
        /// Prüft, ob die übergebenen Anschlüsse miteinander verbunden werden kann
        /// </summary>
        /// <param name="anzubindenderAnschluss"></param>
        /// <param name="anzubindendesRohr"></param>
        /// <returns></returns>
        public override bool CanConnect(CadEntityConnection anzubindenderAnschluss, RohrsegmentEntity anzubindendesRohr)
        {
            // Both validations must pass; the valve-body check runs only if the control-pipe check
            // succeeds.
            return new RegelungsRohrVerbindungsValidierung().CanConnect(anzubindendesRohr, anzubindenderAnschluss) &&
                   new VentilRumpfAnschlussValidierung().CanConnect(anzubindenderAnschluss);
        }

        /// <summary>
        /// Erstellt die Anbindung beispielsweise eines Heizkörpers an ein Rohr
        /// </summary>
        /// <param name="anzubindenderAnschluss"></param>
        /// <param name="anzubindendesRohr"></param>
        /// <param name="cadDocument"></param>
        /// <returns></returns>
        public override RohrsegmentEntity ErstelleAnbindung(CadEntityConnection anzubindenderAnschluss, RohrsegmentEntity anzubindendesRohr, CadDocument cadDocument)
        {
            // Precondition: the connection's parent must be a HeizkoerperEntity, because
            // heizkoerper is used below without a null check.
            var heizkoerper = anzubindenderAnschluss.Parent as HeizkoerperEntity;
            var anschlussArtItem = BauteilAnbindungsOptionen.SelectedHeizkoerperAnschlussArtItem as AnschlussArtItem;
            // Without a selected connection type, nothing is created and the caller gets null, as
            // it does for a failed check.
            if (anschlussArtItem == null)
            {
                return null;
            }
            var liste = heizkoerper.GetVentilFaktorListeValidiert(anschlussArtItem.Anschlussart);
            // The pipe's layer name restricts the symbol lookup to library entries on that layer.
            var toAddSymbolId = GetToAddSymbolId(heizkoerper, anzubindendesRohr.LayerTableRecord.Name);
            var ventilAnbindungsService = new VentilAnbindungsService();

            // The service receives the valve factor list, the symbol id, the preset attribute
            // names and the radiator's Kv and Gew values.
            var result = ventilAnbindungsService.ErstelleRegelungsRohrAnschluss(anzubindenderAnschluss, anzubindendesRohr, cadDocument, true, liste, toAddSymbolId,
                                                               "DEND_HL_HKVENTIL_EINSTELLUNG", "Voreinstellung",
                                                               "Kv-Wert", heizkoerper.Kv.ToString(), heizkoerper.Gew);

            // Anbindung prüfen
            var valResult = new VerteilungsNetzAnbindenPrüfung().PrüfeAnbindung(anzubindenderAnschluss, result);
            if (!valResult.IstAnbindungOk())
            {
                // The created segment is erased before returning null, so no rejected connection
                // stays in the drawing.
                result.Erase(true);
                // The error text appends the validation's own reason to the fixed message.
                Debug.ErrorMsg(Messages.Error_AnbindungFehlgeschlagenGrundpenetration + valResult.ErrorMessage);
                return null;
            }

            return result;
        }

        /// <summary>
        /// Holt die Symbol-Id für den in den Optionen gewählten Anschlussarttyp
        /// </summary>
        /// <param name="heizkoerperEntity"></param>
        /// <param name="layerId"></param>
        /// <returns></returns>
        private string GetToAddSymbolId(HeizkoerperEntity heizkoerperEntity, string layerId)
        {
            var symbolFactory = SymbolFactory.Instance;
            var symbolsFiltered = symbolFactory.HeizkoerperTypen.FirstOrDefault(s => s.Id == "DEND_HL_HKBESTTYPEN_REGEL_STANDARD");
            var anschlussArtItem = BauteilAnbindungsOptionen.SelectedHeizkoerperAnschlussArtItem as AnschlussArtItem;

            // Every type other than Konvektor is folded into Unbekannt, so library entries for
            // those radiators only match if they are stored as Unbekannt.
            var hkTyp = heizkoerperEntity.HeizkoerperTyp == HeizkoerperTyp.Konvektor ? HeizkoerperTyp.Konvektor : HeizkoerperTyp.Unbekannt;
            if (anschlussArtItem == null)
            {
                // Without a connection type, the factory's standard symbol is used; if the factory
                // lacks it, a fixed fallback id is used instead.
                return symbolsFiltered != null ? symbolsFiltered.Id : "DEND_HL_HKBESTTYPEN_REGEL_STANDARD_1";
            }

            // A radiator marked Schlange only matches library types that are also marked Schlange.
            // For example, a Konvektor with Schlange on layer L takes the first entry with the
            // same connection type, Konvektor, Schlange and layer L.
            var symbol = heizkoerperEntity.HeizkoerperBezeichnungen.Any(h => h.Bezeichnung == HeizkoerperBezeichnung.Schlange) ? ProjektbibliothekEntity.Instance.HeizkoerperTypen.FirstOrDefault(s => (s.Anschlussart == anschlussArtItem.Anschlussart && s.HeizkoerperTyp == hkTyp) && s.HeizkoerperBezeichnungen.Any(h => h.Bezeichnung == HeizkoerperBezeichnung.Schlange) && s.Layer == layerId) :
                                                                                            ProjektbibliothekEntity.Instance.HeizkoerperTypen.FirstOrDefault(s => (s.Anschlussart == anschlussArtItem.Anschlussart && s.HeizkoerperTyp == hkTyp) && s.Layer == layerId);
            // Null when no library entry matches; this null is then passed to the service as the
            // symbol id.
            return symbol != null ? symbol.Id : null;
        }
        #endregion
    }
}
