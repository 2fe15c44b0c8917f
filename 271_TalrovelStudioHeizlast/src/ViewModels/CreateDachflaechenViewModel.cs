/*
 * Root view model of the roof creation dialog. It holds the tilt-axis and three-point tab view
 * models, the selected tab and whether the three-point tab is shown, and it lets the user pick
 * heights from the drawing. A height pick runs a point selection through the application service
 * and waits for the result. It then writes the result into the matching tab view model and lets
 * that tab update its coordinates. CreateDachBauteilCommand configures an instance, shows it as a
 * dialog and reads the tab index and tab results afterwards.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Talrovel.Studio.Heizlast.Services;
using Talrovel.Studio.Heizlast.Utils.Dispatching;
using Talrovel.Studio.Heizlast.Properties;
using Talrovel.Studio.Engine.ViewModels;
using System.Windows.Media;
using System.Windows;
using Timer = System.Timers.Timer;
using System.Windows.Threading;
using Talrovel.Studio.Heizlast.EntityEditoren.BauelementPlatzhalter;
using Talrovel.Studio.Heizlast.Logic.Konstruktionen;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Views;
using Talrovel.Studio.Heizlast.Views.Gebäudeeditor;
using Talrovel.Studio.Heizlast.View.Gebäudeeditor.CreateBauteil;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.AcadSafe;
using Talrovel.Studio.CadApi.Autocad;
using Teigha.Geometry;
using AcadGeometry3d = Teigha.Geometry;
using Talrovel.Util.Patterns.MVVM;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    [Serializable]
    public partial class CreateDachflaechenViewModel : DialogViewModel
    {
        #region SetHoeheAbgegriffenerPunktCommand {get;}
        /// <summary>
        /// Dieser Command dient dazu, die Höhe des abgegriffenen Punktes zu setzen.
        /// </summary>
        [XmlIgnore]
        public DelegateCommand SetHoeheAbgegriffenerPunktCommand
        {
            // Set privately, so only this class assigns the command; XmlIgnore keeps it out of XML
            // serialization.
            get;
            private set;
        }
        #endregion

        #region SetHoeheKippachseCommand {get;}
        /// <summary>
        /// Dieser Command dient dazu, die Höhe der Kippachse zu setzen.
        /// </summary>
        [XmlIgnore]
        public DelegateCommand SetHoeheKippachseCommand
        {
            // Same arrangement as the other command: set privately and excluded from XML.
            get;
            private set;
        }
        #endregion

        #region SetHoeheAbgegriffenerPunkt()
        private void SetHoeheAbgegriffenerPunkt()
        {
            // The pick runs through the application service; reading Result below blocks until the
            // user has picked a point.
            var pnt = ApplicationModel.Instance.ExecuteServiceAsync(
                new Func<Point3d>(
                    () => CadApiHelper.GetPickPoint(BasePointSelection.Editor)));

            var res = this.AnhandDreierPunkte;

            // The three-point tab keeps the full point, not just its height, before recomputing
            // its coordinates.
            res.HoeheAbgegriffenerPunkt = pnt.Result;
            res.UpdateXYCoordinates();
        }
        #endregion

        #region SetHoeheKippachse()
        private void SetHoeheKippachse()
        {
            var pnt = ApplicationModel.Instance.ExecuteServiceAsync(
                new Func<Point3d>(
                    () => CadApiHelper.GetPickPoint(BasePointSelection.Editor)));

            var res = this.AnhandKippachse;

            // For the tilt axis, only the Z value of the picked point is stored.
            res.HoeheKippachse = pnt.Result.Z;
            res.UpdateXYCoordinates();
        }
        #endregion

        #region AnhandKippachse {get;set;}
        public CreateDachAnhandKippachseViewModel AnhandKippachse
        {
            get { return this._AnhandKippachse; }
            set
            {
                // Notifies only on an actual change; unlike the flags below, the tab view models
                // are not marked XmlIgnore.
                if (this._AnhandKippachse != value)
                {
                    this._AnhandKippachse = value;
                    this.NotifyPropertyChanged(() => this.AnhandKippachse);
                }
            }
        }
        #endregion

        #region AnhandDreierPunkte {get;set;}
        public CreateDachAnhandDreierPunkteViewModel AnhandDreierPunkte
        {
            get { return this._AnhandDreierPunkte; }
            set
            {
                if (this._AnhandDreierPunkte != value)
                {
                    this._AnhandDreierPunkte = value;
                    this.NotifyPropertyChanged(() => this.AnhandDreierPunkte);
                }
            }
        }
        #endregion

        #region SelectedTabIndex {get;set;}
        /// <summary>
        /// Index 0 is the tilt-axis tab, as CreateDachBauteilCommand reads it; the index is
        /// excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int SelectedTabIndex
        {
            get { return this._SelectedTabIndex; }
            set
            {
                if (this._SelectedTabIndex != value)
                {
                    this._SelectedTabIndex = value;
                    this.NotifyPropertyChanged(() => this.SelectedTabIndex);
                }
            }
        }
        #endregion

        #region ShowDreipunkte {get; set; }
        /// <summary>
        /// Controls whether the three-point tab is offered; it notifies only on change.
        /// </summary>
        [XmlIgnore]
        public bool ShowDreipunkte
        {
            get { return this._ShowDreipunkte; }
            set
            {
                if (this._ShowDreipunkte != value)
                {
                    this._ShowDreipunkte = value;
                    this.NotifyPropertyChanged(() => this.ShowDreipunkte);
                }
            }
        }
        #endregion
    }
}
