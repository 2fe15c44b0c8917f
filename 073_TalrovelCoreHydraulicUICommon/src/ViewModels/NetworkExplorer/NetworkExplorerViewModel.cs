/*
 * Presents a pipe network's parts, external nodes, sections and flow paths as selectable lists,
 * and keeps those lists in step with a selection made elsewhere in the view. Each typed Selected…
 * setter forwards to SelectedObject, which calls ShowObject to turn the choice into a set of parts
 * handed to the SetSelectedBauteile callback. In the other direction, UpdateSelectedBauteile and
 * UpdateSelectedTeilstrecken map an outside selection onto whichever list TabTreeItemsType names.
 * The shared IgnoreSelectionChanged flag stops each direction from echoing back into the other.
 * Two commands export the section model as generated C# source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer
{
    public abstract class NetworkExplorerViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Read only by the two export commands, which take AlleTeilstrecken from it.
        /// </summary>
        readonly TeilstreckenModell _teilstreckenModell;

        /// <summary>
        /// Set to true when the constructor gets no design result. GesamtFließwege is filled only
        /// in that case.
        /// </summary>
        public bool IstKeineAuslegungVerfügbar { get; set; }

        public ICommand CreateNetworkSourceCodeCommand { get; set; }
        public ICommand CreateTeilstreckenSourceCodeCommand { get; set; }

        /// <summary>
        /// Set by the view and called with the parts to highlight. While it is unset,
        /// SetSelectedBauteileOnce does nothing.
        /// </summary>
        public Action<IEnumerable<IRohrnetzBauteil>> SetSelectedBauteile { private get; set; }

        public IRohrnetzBauteil[] Bauteile { get; }

        object _selectedObject;
        IRohrnetzBauteil _selectedBauteil;

        /// <summary>
        /// As with the other Selected… properties, assigning the same instance does nothing, so no
        /// change event is raised and nothing is shown again. A new value raises PropertyChanged
        /// and is then passed on to SelectedObject.
        /// </summary>
        public IRohrnetzBauteil SelectedBauteil
        {
            get => _selectedBauteil;
            set
            {
                if (_selectedBauteil == value)
                    return;

                _selectedBauteil = value;
                OnPropertyChanged();
                OnSelectedItemChanged(value);
            }
        }

        public NetworkNode[] Nodes { get; }

        NetworkNode _selectedNode;

        public NetworkNode SelectedNode
        {
            get => _selectedNode;
            set
            {
                if (_selectedNode == value)
                    return;

                _selectedNode = value;
                OnPropertyChanged();
                OnSelectedItemChanged(value);
            }
        }

        public IAusgelegterFließweg[] Fließwege { get; }

        private IAusgelegterFließweg _selectedFließweg;

        public IAusgelegterFließweg SelectedFließweg
        {
            get => _selectedFließweg;
            set
            {
                if (_selectedFließweg == value)
                    return;

                _selectedFließweg = value;
                OnPropertyChanged();
                OnSelectedItemChanged(value);
            }
        }

        public IFließweg[] GesamtFließwege { get; }

        private IFließweg _selectedGesamtFließweg;

        public IFließweg SelectedGesamtFließweg
        {
            get => _selectedGesamtFließweg;
            set
            {
                if (_selectedGesamtFließweg == value)
                    return;

                _selectedGesamtFließweg = value;
                OnPropertyChanged();
                OnSelectedItemChanged(value);
            }
        }

        /// <summary>
        /// Null is ignored, so clearing a typed selection leaves the last shown object and its
        /// highlighted parts in place. Only a different non-null object triggers ShowObject.
        /// </summary>
        public object SelectedObject
        {
            get => _selectedObject;
            set
            {
                if (value != null && _selectedObject != value)
                {
                    _selectedObject = value;
                    OnPropertyChanged();
                    ShowObject(_selectedObject);
                }
            }
        }

        public void OnSelectedItemChanged(object selectedObject)
        {
            SelectedObject = selectedObject;
        }

        public Teilstrecke[] Teilstrecken { get; }

        private Teilstrecke _selectedTeilstrecke;

        public Teilstrecke SelectedTeilstrecke
        {
            get => _selectedTeilstrecke;
            set
            {
                if (_selectedTeilstrecke == value)
                    return;

                _selectedTeilstrecke = value;
                OnPropertyChanged();
                OnSelectedItemChanged(value);
            }
        }

        /// <summary>
        /// Either argument may be null. Without a section model, Teilstrecken, Bauteile and Nodes
        /// stay null. Without a design result, Fließwege stays null and the section model's paths
        /// are offered as GesamtFließwege instead.
        /// </summary>
        protected NetworkExplorerViewModel(TeilstreckenModell teilstreckenModell, IAuslegungsErgebnis auslegungsErgebnis)
        {
            _teilstreckenModell = teilstreckenModell;
            IFließweg[] gesamtFließwege = null;
            if (teilstreckenModell != null)
            {
                var teilstrecken = teilstreckenModell.AlleTeilstrecken.ToArray();
                Teilstrecken = teilstrecken;

                gesamtFließwege = teilstreckenModell.GesamtFließwege.ToArray();

                // A part shared by several sections is listed once. For example, sections holding
                // {A,B} and {B,C} yield A, B and C, sorted by ObjectId.
                Bauteile = teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().OrderBy(o => o.ObjectId).ToArray();
                // Lists only nodes at external connections that have a node assigned, without
                // duplicates and sorted by their text form.
                Nodes = Bauteile.SelectMany(b => b.Anschlüsse).Where(a => null != a.Node && a.IstExternerAnschluss).Select(a => a.Node).Distinct().OrderBy(n => n.ToString()).ToArray();
            }

            if (auslegungsErgebnis != null)
            {
                Fließwege = auslegungsErgebnis.Fließwege.ToArray();
            }
            else
            {
                IstKeineAuslegungVerfügbar = true;
                GesamtFließwege = gesamtFließwege;
            }

            CreateNetworkSourceCodeCommand = new DelegateCommand(SaveNetwork);
            CreateTeilstreckenSourceCodeCommand = new DelegateCommand(SaveTeilstrecken);
        }

        private void SaveNetwork()
        {
            NetworkSourceCodeCreator.Execute(_teilstreckenModell.AlleTeilstrecken);
        }

        private void SaveTeilstrecken()
        {
            var creator = new TeilstreckenSourceCodeCreator();
            creator.Execute(_teilstreckenModell.AlleTeilstrecken);
        }

        /// <summary>
        /// Returns true when a branch handled the object, and false when selection is being ignored
        /// or no type matched. The checks run in this order and the first match wins, so an object
        /// implementing several of these interfaces is shown as the earliest one.
        /// </summary>
        protected virtual bool ShowObject(object selectedObject)
        {
            if (IgnoreSelectionChanged)
                return false;

            if (selectedObject is NetworkNode networkNode)
            {
                ShowNetworkNode(networkNode);
                return true;
            }

            if (selectedObject is IGesamtFließweg gesamtFließweg)
            {
                ShowGesamtFließweg(gesamtFließweg);
                return true;
            }

            if (selectedObject is IAusgelegterFließweg ausgelegterFließweg)
            {
                ShowAusgelegterFließweg(ausgelegterFließweg);
                return true;
            }

            if (selectedObject is Teilstrecke teilstreckeObject)
            {
                ShowTeilstrecke(teilstreckeObject);
                return true;
            }

            if (selectedObject is IRohrnetzBauteil rohrnetzBauteil)
            {
                ShowRohrnetzBauteil(rohrnetzBauteil);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing if the selected part already has a connection at this node. Otherwise it
        /// highlights the main part of the node's first attached installed part, or nothing when
        /// the node has none.
        /// </summary>
        private void ShowNetworkNode(NetworkNode networkNode)
        {
            if (null == networkNode)
                return;

            if (SelectedBauteil == null || !SelectedBauteil.Anschlüsse.Select(a => a.Node).Contains(networkNode))
            {
                var hauptbauteil = networkNode.AngeschlosseneEinbauteile.FirstOrDefault()?.HauptBauteil;
                ShowRohrnetzBauteil(hauptbauteil);
            }
        }

        /// <summary>
        /// Holds the flag for the whole call, so properties changed here reach ShowObject but
        /// return early and the view's own selection stays as it is. Only the first part counts,
        /// and a null or empty sequence passes null.
        /// </summary>
        public void UpdateSelectedBauteile(IEnumerable<IRohrnetzBauteil> selectedBauteile)
        {
            if (IgnoreSelectionChanged)
                return;

            try
            {
                IgnoreSelectionChanged = true;
                OnChangeOfSelectedBauteil(selectedBauteile?.FirstOrDefault());
            }
            finally
            {
                IgnoreSelectionChanged = false;
            }
        }

        public void UpdateSelectedTeilstrecken(IEnumerable<Teilstrecke> selectedTeilstrecken)
        {
            if (IgnoreSelectionChanged)
                return;

            try
            {
                IgnoreSelectionChanged = true;
                OnChangeOfSelectedTeilstrecke(selectedTeilstrecken?.FirstOrDefault());
            }
            finally
            {
                IgnoreSelectionChanged = false;
            }
        }

        /// <summary>
        /// Parts with a null or empty ObjectId are not pushed to the view.
        /// </summary>
        private void ShowRohrnetzBauteil(IRohrnetzBauteil rohrnetzBauteil)
        {
            if (string.IsNullOrEmpty(rohrnetzBauteil?.ObjectId))
                return;

            SetSelectedBauteileOnce(new[] {rohrnetzBauteil,});
        }

        private void ShowTeilstrecke(Teilstrecke teilstrecke)
        {
            if (null == teilstrecke)
                return;

            var bauteile = teilstrecke.Bauteile.ToArray();
            SetSelectedBauteileOnce(bauteile);
        }

        private void ShowGesamtFließweg(IGesamtFließweg fließweg)
        {
            if (null == fließweg)
                return;

            SetSelectedBauteileOnce(fließweg.Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().ToArray());
        }

        private void ShowAusgelegterFließweg(IAusgelegterFließweg fließweg)
        {
            if (null == fließweg)
                return;

            SetSelectedBauteileOnce(fließweg.Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().ToArray());
        }

        /// <summary>
        /// Element type of the list currently shown, which decides which Selected… property an
        /// outside selection lands on. IsAssignableFrom returns false for null, so while this is
        /// unset a part selection falls through to the section lookup and a section selection maps
        /// to nothing.
        /// </summary>
        public Type TabTreeItemsType { get; set; }

        protected virtual void OnChangeOfSelectedBauteil(IRohrnetzBauteil selectedBauteil)
        {
            if (typeof(IRohrnetzBauteil).IsAssignableFrom(TabTreeItemsType))
            {
                SelectedBauteil = selectedBauteil;
                return;
            }

            if (typeof(NetworkNode).IsAssignableFrom(TabTreeItemsType))
            {
                // Keeps the current node if one of its attached installed parts has this part as
                // its main part. Otherwise it selects the node of the part's first connection, or
                // null when no part is given.
                if (this.SelectedNode == null || !SelectedNode.AngeschlosseneEinbauteile.Select(eb => eb.HauptBauteil).Contains(selectedBauteil))
                {
                    var networkNode = selectedBauteil?.Anschlüsse.First().Node;
                    SelectedNode = networkNode;
                }
                return;
            }

            // For any other tab type, the part is resolved to the first section that contains it
            // and handled as a section selection. This is skipped when the current section already
            // contains the part.
            if (this.SelectedTeilstrecke == null || !SelectedTeilstrecke.Bauteile.Contains(selectedBauteil))
            {
                var teilstrecke = Teilstrecken.FirstOrDefault(ts => ts.Bauteile.Contains(selectedBauteil));
                OnChangeOfSelectedTeilstrecke(teilstrecke);
            }
        }

        /// <summary>
        /// Returns false only when the tab type is none of the three section-based lists.
        /// </summary>
        protected virtual bool OnChangeOfSelectedTeilstrecke(Teilstrecke selectedTeilstrecke)
        { 
            if (typeof(Teilstrecke).IsAssignableFrom(TabTreeItemsType))
            {
                SelectedTeilstrecke = selectedTeilstrecke;
                return true;
            }

            if (typeof(IGesamtFließweg).IsAssignableFrom(TabTreeItemsType))
            {
                // Keeps the current whole path if it already contains the section. Otherwise it
                // picks the first path that does, or null.
                if (SelectedGesamtFließweg == null || !SelectedGesamtFließweg.Teilstrecken.Contains(selectedTeilstrecke))
                    SelectedGesamtFließweg = GesamtFließwege.FirstOrDefault(fw => fw.Teilstrecken.Contains(selectedTeilstrecke));

                return true;
            }

            if (typeof(IAusgelegterFließweg).IsAssignableFrom(TabTreeItemsType))
            {
                if (this.SelectedFließweg == null || !SelectedFließweg.Teilstrecken.Contains(selectedTeilstrecke))
                    this.SelectedFließweg = this.Fließwege?.FirstOrDefault(fw => fw.Teilstrecken.Contains(selectedTeilstrecke));

                // Falls back to the whole paths when no designed path was found. Without a design
                // result, Fließwege is null, so SelectedFließweg ends up null and the first whole
                // path containing the section is chosen. With a design result, GesamtFließwege is
                // null and the fallback yields null.
                if (this.SelectedFließweg == null && (SelectedGesamtFließweg == null || !SelectedGesamtFließweg.Teilstrecken.Contains(selectedTeilstrecke)))
                    SelectedGesamtFließweg = GesamtFließwege?.FirstOrDefault(fw => fw.Teilstrecken.Contains(selectedTeilstrecke));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns while a selection is already being processed. A view that reports the new
        /// selection back through UpdateSelectedBauteile during the callback is therefore ignored
        /// instead of recursing.
        /// </summary>
        protected void SetSelectedBauteileOnce(IEnumerable<IRohrnetzBauteil> bauteile)
        {
            if (IgnoreSelectionChanged || SetSelectedBauteile == null)
                return;

            try
            {
                IgnoreSelectionChanged = true;
                SetSelectedBauteile?.Invoke(bauteile);
            }
            finally
            {
                IgnoreSelectionChanged = false;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Re-entrancy guard shared by both selection directions. Every setter of it restores false
        /// in a finally block, so an exception in a callback does not leave selection handling
        /// switched off.
        /// </summary>
        protected bool IgnoreSelectionChanged;
    }
}
