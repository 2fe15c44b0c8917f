/*
 * Builds a tree of document, floor, room and consumer nodes from heating-surface records, and
 * checks each consumer's drawing assignments against the active project. The Raumbuch constructor
 * files each record under its document file name, its floor number and a room key. RaumbuchItem
 * nodes hold string-keyed children, and Verbraucher leaves carry assignment flags that raise
 * PropertyChanged. RefreshZuordnungen resets all flags and resolves each record's object links to
 * project drawings. It sets flags, gathers invalid, duplicate and vanished links, and posts
 * messages for the active drawing. Lookups by HeizflaechenNummer walk the same keys that were used
 * to build the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Utilities;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Interface.DHCI;
using Talrovel.Interface.Global;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Configuration;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.Errors;
using Talrovel.Studio.Heizlast.ViewModels;

using Talrovel.Studio.CadApi.DwgDocumentProvider;
namespace Talrovel.Studio.Heizlast.Dhci.VerbraucherModel
{
    public class Raumbuch
    {
        /// <summary>
        /// The provider maps document ids to documents both while the tree is built and during
        /// later lookups.
        /// </summary>
        private readonly HeizflaechenProvider _heizflaechenProvider = HeizflaechenProvider.GetInstance();
        /// <summary>
        /// The list is kept so that RefreshZuordnungen can enumerate the same records again.
        /// </summary>
        private readonly IEnumerable<IDHCIObjHeizflaechenBasisDaten> _verbraucherList;

        public Raumbuch(IEnumerable<IDHCIObjHeizflaechenBasisDaten> verbraucherliste)
        {
            Dokumente = new Dictionary<string, RaumbuchItem>();
            _verbraucherList = verbraucherliste;
            foreach (var verbraucher in _verbraucherList)
            {
                Add(_heizflaechenProvider.GetDocument(verbraucher.HLDocumentId), verbraucher);
            }
        }

        /// <summary>
        /// Keyed by file name without folder or extension, so two documents with the same base name
        /// share one node.
        /// </summary>
        public Dictionary<string, RaumbuchItem> Dokumente { get; }

        private static string GetDocumentName(IDocument cadDocument)
        {
            return Path.GetFileNameWithoutExtension(cadDocument.FileName);
        }

        /// <summary>
        /// Builds the room key, for example "W1" and "0.12" give "W1/0.12", while a null or empty
        /// unit gives just "0.12".
        /// </summary>
        private static string GetRaumKey(string einheit, string raumNummer)
        {
            if (!String.IsNullOrEmpty(einheit))
            {
                return einheit + "/" + raumNummer;
            }

            return raumNummer;
        }

        /// <summary>
        /// Gets or creates the document node, then the floor and room nodes below it.
        /// CreateRaumbuchItem reuses existing children, so records for the same room land under one
        /// node.
        /// </summary>
        private void Add(IDocument document, IDHCIObjHeizflaechenBasisDaten iDhciObjHeizflaechenBasisDaten)
        {
            string documentKey = GetDocumentName(document);

            RaumbuchItem dokument;
            if (Dokumente.ContainsKey(documentKey))
            {
                dokument = Dokumente[documentKey];
            }
            else
            {
                dokument = new RaumbuchItem { Key = documentKey, Raumbuch = this, Text = documentKey, Type = RaumbuchItemType.Dokument };
                Dokumente.Add(documentKey, dokument);
            }

            var etagenkey = iDhciObjHeizflaechenBasisDaten.Etage.ToString();
            // D2 pads the floor number to at least two digits, so floor 3 shows as "Etage Nr. 03"
            // while its key stays "3".
            var etagenName = $"Etage Nr. {iDhciObjHeizflaechenBasisDaten.Etage:D2}";
            var etage = dokument.CreateRaumbuchItem(this, etagenkey, etagenName, RaumbuchItemType.Etage);

            var raumKey = GetRaumKey(iDhciObjHeizflaechenBasisDaten.Einheit, iDhciObjHeizflaechenBasisDaten.RaumNummer);
            // The display text adds the room designation, for example "W1/0.12/Bad", while the key
            // remains "W1/0.12".
            var raumName = $"{raumKey}/{iDhciObjHeizflaechenBasisDaten.RaumBezeichnung}";
            var raum = etage.CreateRaumbuchItem(this, raumKey, raumName, RaumbuchItemType.Raum);

            AddVerbraucher(raum, iDhciObjHeizflaechenBasisDaten);
        }

        /// <summary>
        /// The leaf is keyed by HeizflaechenIndex within its room. A second record with the same
        /// index makes Add throw ArgumentException, which the catch swallows, so only the first
        /// record is kept.
        /// </summary>
        private void AddVerbraucher(RaumbuchItem raum, IDHCIObjHeizflaechenBasisDaten iDhciObjHeizflaechenBasisDaten)
        {
            var verbraucherKey = iDhciObjHeizflaechenBasisDaten.HeizflaechenIndex.ToString();
            try
            {
                // Each new Verbraucher resolves IHaustechnikContext in its constructor.
                raum.Children.Add(new KeyValuePair<string, RaumbuchItem>(verbraucherKey, new Verbraucher
                {
                    Type = RaumbuchItemType.Verbraucher,
                    DhciHeizflaeche = iDhciObjHeizflaechenBasisDaten,
                    Key = verbraucherKey,
                    Text = $"[{verbraucherKey}] {iDhciObjHeizflaechenBasisDaten.Beschreibung}",
                    Raumbuch = this
                }));
            }
            catch (Exception)
            {
                // ignore exception 
            }
        }
        #region PropertyChange
#pragma warning disable 67

        /// <summary>
        /// Raised only at the end of RefreshZuordnungen, with the name "VerbraucherRaumbuch".
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore 67
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        /// <summary>
        /// Evaluates every record's object links in one pass. Each link either resolves to no
        /// project document, or resolves and sets the current-drawing or other-drawing flag, and is
        /// then checked for a missing entity and for duplicates. Errors are reported afterwards.
        /// </summary>
        public void RefreshZuordnungen(ICadDocument activeCadDocument, CancellationTokenSource cancellationTokenSource = null)
        {
            // The recursive reset clears the flags left by the previous pass before any are set
            // again.
            Dokumente.Values.ToList().ForEach(dokument => dokument.Reset());

            // Keyed by object link across all records, so an Add with a key that is already
            // present throws ArgumentException, and that marks a duplicate assignment.
            var alleVerbraucher = new SortedDictionary<IObjectLink, IDHCIObjHeizflaechenBasisDaten>();
            var invalideZuordnungen = new List<HeizflächenNummerMitDocumentGuid>();
            var doppelteZuordnungen = new List<HeizflächenNummerMitDocumentGuid>();
            var fualteZuordnungen = new List<HeizflächenNummerMitDocumentGuid>();
            // Collects drawings whose GUID is shared with another project drawing; the set holds
            // each drawing once.
            var gefundeneDokumenten = new HashSet<IDwgDocument>();

            // The project drawings and their GUIDs are captured once so that each link lookup does
            // not query the project again.
            var alleProjektDokumente = StudioEngine.Projects.ActiveProject.GetProjectDocuments()
                .OfType<IDwgDocument>().ToArray().Select(
                    doc => new { Document = doc, Guid = doc.GetDocumentGuid() }).ToArray();
            // Null when there is no active document.
            var activeCadDocumentGuid =
                activeCadDocument?.EngineDocument.ObjectRepository.GetObject<CadDocumentGuid>().Guid;

            foreach (var verbraucher in _verbraucherList)
            {
                // Finds the leaf built for this record by walking its document, floor, room and
                // index keys.
                var dokumentiertesVerbraucher = GetVerbraucher(verbraucher.CreateHeizflaechenNummer());
                dokumentiertesVerbraucher.Reset();

                // Each stored id string is parsed into an ObjectLink; strings that yield no value
                // are skipped without a report.
                foreach (var rootLink in verbraucher.GetIdsAsStringArray())
                {
                    var objectLink = ObjectLink.CreateObjectLink(rootLink);
                    if (objectLink.HasValue)
                    {
                        // RootLink Dokument - Guid auflösen 
                        var dokumente = alleProjektDokumente.Where(dg => dg.Guid == objectLink.DocumentId)
                            .Select(dg => dg.Document).ToList();

                        // No project drawing carries the link's GUID, so the assignment is
                        // recorded as invalid and the leaf is flagged.
                        if (dokumente.Any() == false)
                        {
                            invalideZuordnungen.Add(verbraucher.CreateHeizflächenNummerMitDokumentGuid(objectLink.DocumentId, verbraucher.HLDocumentId));
                            dokumentiertesVerbraucher.IsZuordnungFaulty = true;
                        }
                        else
                        {
                            // Several drawings share one GUID; all of them are remembered, and
                            // each gets one error message after the loop.
                            if (dokumente.Count > 1)
                            {
                                foreach (var dwgDocument in dokumente)
                                {
                                    if (!gefundeneDokumenten.Contains(dwgDocument))
                                    {
                                        gefundeneDokumenten.Add(dwgDocument);
                                    }
                                }
                            }

                            bool istZuordnungAktuellesDokument = activeCadDocument != null && objectLink.DocumentId == activeCadDocumentGuid;

                            // Each resolved link sets one of the two flags, so a record with links
                            // in both the active drawing and other drawings ends with both true.
                            if (istZuordnungAktuellesDokument)
                            {
                                dokumentiertesVerbraucher.HatZuordnungAktuelleZeichnung = true;
                            }
                            else
                            {
                                dokumentiertesVerbraucher.HatZuordnungAndereZeichnungen = true;
                            }

                            // Entity existence can only be checked in the active drawing; a
                            // missing entity means the linked symbol no longer exists.
                            if (istZuordnungAktuellesDokument && activeCadDocument.Drawing.GetEntityRepository()
                                    .GetEntity(objectLink.ObjectId) == null)
                            {
                                fualteZuordnungen.Add(verbraucher.CreateHeizflächenNummerMitDokumentGuid(objectLink.DocumentId, verbraucher.HLDocumentId));
                                dokumentiertesVerbraucher.IsZuordnungFaulty = true;
                            }

                            // The first record to claim a link keeps the slot, and any later claim
                            // is recorded as a duplicate. The drawing flags above were already set
                            // for that later claim.
                            try
                            {
                                alleVerbraucher.Add(objectLink, verbraucher);
                            }
                            catch (ArgumentException)
                            {
                                //Dokumentiere doppelte ZuordnungsId!
                                doppelteZuordnungen.Add(verbraucher.CreateHeizflächenNummerMitDokumentGuid(objectLink.DocumentId, verbraucher.HLDocumentId));
                                dokumentiertesVerbraucher.IsZuordnungFaulty = true;
                            }
                        }
                    }
                }
            }

            // The ambiguous-GUID messages are posted whether or not a document is active.
            if (gefundeneDokumenten.Count > 0)
            {
                foreach (var dwgDocument in gefundeneDokumenten)
                {
                    // hier keine Talrovel.Messages.Contracts.StudioMessages.DokumentHatKeineEindeutigenId nutzen
                    HaustechnikContext.Instance.HaustechnikToolbarViewModel.HeizlastMessages.Add(
                        new Message($"Das Dokument {dwgDocument.FileName} hat keine eindeutige ID. Fügen Sie dem Projekt nur Dokumente durch Studio eigene Funktionen hinzu.", 
                        "MSG_Raumbuch-NichtAlleDokumenteHabenEindeutigeId", MessageLevel.Error), true);
                }
            }

            // The invalid, duplicate and vanished lists are reported only for the active drawing,
            // filtered on each entry's DocumentGuid.
            if (activeCadDocument != null)
            {
                // The cast throws InvalidCastException if the active document is not a
                // CadDocument; the property value itself is discarded.
                _ = ((CadDocument)activeCadDocument).EngineDocument.UnityContainer;

                if (invalideZuordnungen.Any())
                {
                    // Filters to entries of the active drawing; the message is posted only when
                    // that list is not empty.
                    var fehlerdocs =
                        (from e in invalideZuordnungen
                         where e.DocumentGuid == activeCadDocumentGuid
                         select e).ToList();

                    if (fehlerdocs.Any())
                    {
                        var errortext = new HeizflaechenZuordnungsError($"Die Zuordnung der Heizflächen ist fehlerhaft. Die Zeichnung, in der sich die Heizfläche befindet, ist nicht Bestandteil des Projektes.", "MSG_Raumbuch-ZeichnungVonHeizflaecheNichtInProjekt", fehlerdocs);
                        HaustechnikContext.Instance.HaustechnikToolbarViewModel.HeizlastMessages.Add(errortext, true);
                    }
                }

                // The filter is tested first, so no message is posted unless an entry matches; the
                // query passed on is evaluated lazily.
                if (doppelteZuordnungen.Any(e => e.DocumentGuid == activeCadDocumentGuid))
                {
                    var fehlerdocs =
                        (from e in doppelteZuordnungen 
                         where e.DocumentGuid == activeCadDocumentGuid 
                         select e);

                    var errortext = new HeizflaechenZuordnungsError($"Die Zuordnung der Heizflächen ist fehlerhaft. Die Heizflächen enthalten mehrere Zuordnungen auf dasselbe Symbol.", "MSG_Raumbuch-HeizflaechenEnthaltenMehrereZuordnungenAufDasselbeBauteil", fehlerdocs);
                    HaustechnikContext.Instance.HaustechnikToolbarViewModel.HeizlastMessages.Add(errortext, true);
                }

                // The condition tests the unfiltered list, while the filter is applied lazily
                // inside the error object.
                if (fualteZuordnungen.Any())
                {
                    var fehlerdocs =
                        (from e in fualteZuordnungen
                         where e.DocumentGuid == activeCadDocumentGuid
                         select e);

                    var errortext = new HeizflaechenZuordnungsError($"Die Zuordnung der Heizflächen ist fehlerhaft. Das Heizflächensymbol existiert nicht mehr.", "MSG_Raumbuch-HeizflaechenBauteilExistiertNichtMehr", fehlerdocs);
                    HaustechnikContext.Instance.HaustechnikToolbarViewModel.HeizlastMessages.Add(errortext, true);
                }
            }
            
            // The provider's property name is used so that listeners bound to that name refresh.
            OnPropertyChanged(nameof(HeizflaechenProvider.VerbraucherRaumbuch));
        }

        /// <summary>
        /// Returns null when the provider has no document for the root id or any level key is
        /// missing (KeyNotFoundException caught). It also returns null when the leaf is not a
        /// Verbraucher.
        /// </summary>
        private Verbraucher GetVerbraucher(HeizflaechenNummer heizflaechenNummer)
        {
            var cadDocument = _heizflaechenProvider.GetDocument(heizflaechenNummer.RootDocument);

            if (cadDocument == null)
            {
                return null;
            }
            var documentKey = GetDocumentName(cadDocument);
            // Must match the string that Add used as the floor key, which was Etage.ToString().
            var etagenkey = heizflaechenNummer.Etage;
            var raumkey = GetRaumKey(heizflaechenNummer.Einheit,heizflaechenNummer.RaumNummer);
            var verbraucherkey = heizflaechenNummer.HeizflaechenIndex.ToString();
            try
            {
                var result = Dokumente[documentKey].Children[etagenkey].Children[raumkey].Children[verbraucherkey] as Verbraucher;
                return result;
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// By default the Zugeordnet check is skipped; a number without a value yields null.
        /// </summary>
        private Verbraucher GetVerbraucher(HeizflaechenBasisEntity item, bool ignoreZuordnung = true)
        {
            if (!ignoreZuordnung && !item.Zugeordnet)
            {
                return null;
            }

            if (!item.HeizflaechenNummer.HasValue())
            {
                return null;
            }

            return GetVerbraucher(item.HeizflaechenNummer);
        }

        /// <summary>
        /// Clears only the current-drawing flag; the other flags stay, and an item that is not
        /// found is ignored.
        /// </summary>
        public void DemarkiereVerbraucher(HeizflaechenBasisEntity item)
        {
            var verbraucher = GetVerbraucher(item);
            if (verbraucher == null) return;
            verbraucher.HatZuordnungAktuelleZeichnung = false;
        }
    }

    /// <summary>
    /// A tree node whose children are keyed by string. Text is a plain field, so changing it raises
    /// no notification.
    /// </summary>
    public class RaumbuchItem : INotifyPropertyChanged
    {
        private Dictionary<string, RaumbuchItem> _Children = new Dictionary<string, RaumbuchItem>();
        public string Text;
        public IDictionary<string, RaumbuchItem> Children => _Children;

        public string Key { get; set; }

        public RaumbuchItemType Type { get; set; }

        public Raumbuch Raumbuch { get; set; }

        /// <summary>
        /// Gets or adds a child. Text is overwritten on every call, so the last caller's text wins,
        /// while type and raumbuch are taken only when the child is created.
        /// </summary>
        public RaumbuchItem CreateRaumbuchItem(Raumbuch raumbuch, string key, string text, RaumbuchItemType raumbuchItemType)
        {
            if (!Children.ContainsKey(key))
            {
                Children.Add(new KeyValuePair<string, RaumbuchItem>(key, new RaumbuchItem { Type = raumbuchItemType, Key = key, Raumbuch = raumbuch }));
            }

            Children[key].Text = text;
            return Children[key];
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Walks only this node's children and recurses into those with matching keys in the
        /// source. Children found only in the source are ignored, and none are added or removed.
        /// </summary>
        internal virtual void Assign(RaumbuchItem source)
        {
            foreach (var child in _Children)
            {
                if (source._Children.ContainsKey(child.Key))
                {
                    _Children[child.Key].Assign(source._Children[child.Key]);
                }
            }
        }

        /// <summary>
        /// Recursive; base nodes have no state of their own, so only Verbraucher leaves change.
        /// </summary>
        internal virtual void Reset()
        {
            foreach (var child in _Children)
            {
                child.Value.Reset();
            }
        }
    }

    public class Verbraucher : RaumbuchItem
    {
        /// <summary>
        /// Copied only by Assign; nothing else shown reads it.
        /// </summary>
        private int _anzahlZuordnungen;
        private bool _isZuordnungFaulty;
        private bool _hatZuordnungAktuelleZeichnung;
        private bool _hatZuordnungAndereZeichnungen;

        public IDHCIObjHeizflaechenBasisDaten DhciHeizflaeche { get; set; }

        /// <summary>
        /// Resolved once in the constructor and used by Highlight.
        /// </summary>
        public IHaustechnikContext HaustechnikContext { get; private set; }

        /// <summary>
        /// Each setter raises PropertyChanged only when the value actually changes, with the
        /// property name supplied by CallerMemberName.
        /// </summary>
        public bool HatZuordnungAktuelleZeichnung
        {
            get
            {
                return _hatZuordnungAktuelleZeichnung;
            }
            set
            {
                if (value != _hatZuordnungAktuelleZeichnung)
                {
                    _hatZuordnungAktuelleZeichnung = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool HatZuordnungAndereZeichnungen
        {
            get
            {
                return _hatZuordnungAndereZeichnungen;
            }
            set
            {
                if (value != _hatZuordnungAndereZeichnungen)
                {
                    _hatZuordnungAndereZeichnungen = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsZuordnungFaulty
        {
            get
            {
                return _isZuordnungFaulty;
            }
            set
            {
                if (value != _isZuordnungFaulty)
                {
                    _isZuordnungFaulty = value;
                    OnPropertyChanged();
                }
            }
        }

        #region public Methods

        /// <summary>
        /// Selects every object linked to this heating surface through the toolbar view model,
        /// passing zeros for the three numeric arguments; DhciHeizflaeche must be set.
        /// </summary>
        public void Highlight()
        {
            var vms = new List<TalrovelSelectedObject>();
            foreach (var objectLink in DhciHeizflaeche.CreateObjectLinks())
            {
                vms.Add(new TalrovelSelectedObject(SelectionType.Object, objectLink, 0, 0, 0));
            }
            HaustechnikContext.HaustechnikToolbarViewModel.SelectObjects(vms);
        }
        #endregion
        public Verbraucher()
        {
            HaustechnikContext = ServiceLocator.Resolve<IHaustechnikContext>();
        }
        /// <summary>
        /// The source must be a Verbraucher; otherwise the as cast yields null and the field access
        /// throws NullReferenceException.
        /// </summary>
        internal override void Assign(RaumbuchItem source)
        {
            base.Assign(source);
            _anzahlZuordnungen = (source as Verbraucher)._anzahlZuordnungen;
        }

        /// <summary>
        /// Children are reset first, then this leaf's three flags.
        /// </summary>
        internal override void Reset()
        {
            base.Reset();
            // All flags go through their setters, so bound views are told of each change.
            HatZuordnungAktuelleZeichnung = false;
            HatZuordnungAndereZeichnungen = false;
            IsZuordnungFaulty = false;
        }
    }
}
