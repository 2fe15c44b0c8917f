/*
 * Keeps the tap-point characteristics of a single consumer, either as a stored object or through a
 * callback that supplies them on each read. While an object is stored, this class subscribes to
 * its PropertyChanged and relays each change as its own notification, so listeners on the
 * characteristics also see edits to the nested tap point. Once a callback is set, any attempt to
 * replace the stored object throws. Marking a user-defined product clears the tap point's flow and
 * minimum flow pressure.
 */
using System;
using System.ComponentModel;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    public class EinzelVerbraucherMerkmale : VerbraucherMerkmale
    {
        #region InitializedMember
        /// <summary>
        /// Stored tap point, read only while _zapfStellenMerkmaleFunc is null.
        /// </summary>
        private ZapfStellenMerkmale _zapfStellenMerkmale = null;
        /// <summary>
        /// When set, this callback overrides the stored object for reads and makes
        /// SetzeZapfStellenMerkmale throw.
        /// </summary>
        private Func<ZapfStellenMerkmale> _zapfStellenMerkmaleFunc = null;
        #endregion

        #region ConstructorLogic
        public EinzelVerbraucherMerkmale()
        {
            // Goes through SetzeZapfStellenMerkmale rather than the field so the new object is
            // subscribed to from the start.
            SetzeZapfStellenMerkmale(new ZapfStellenMerkmale());
        }
        #endregion

        #region UserValueProperties
        [UserValueProperty()]
        public virtual ZapfStellenMerkmale ZapfStelle
        {
            get
            {
                if (_zapfStellenMerkmaleFunc == null)
                    return _zapfStellenMerkmale;
                else
                    return _zapfStellenMerkmaleFunc();
            }
            set
            {
                SetzeZapfStellenMerkmale(value);
            }
        }
        #endregion

        #region ZapfStellenMerkmaleFuncLogic
        /// <summary>
        /// Passing null sends reads back to the stored object; the callback's result is never
        /// subscribed to, so changes inside it raise no notification here.
        /// </summary>
        public void SetZapfStellenMerkmaleFunc(Func<ZapfStellenMerkmale> callback)
        {
            _zapfStellenMerkmaleFunc = callback;
        }
        #endregion

        #region ConstructorLogic
        public void SetzeZapfStellenMerkmale(ZapfStellenMerkmale neuerWert)
        {
            // The check comes first, so with a callback set nothing is changed at all; the
            // ZapfStelle setter throws the same way.
            if (_zapfStellenMerkmaleFunc != null)
                throw new InvalidOperationException("Interner Fehler: Es ist eine Func für die Anschlussmerkmale angegeben. Merkmale dürfen nicht verändert werden.");

            // Unsubscribing from the old object stops it from raising this instance's notification
            // after it has been replaced.
            if (_zapfStellenMerkmale != null)
                _zapfStellenMerkmale.PropertyChanged -= OnMerkmalePropertyChanged;

            _zapfStellenMerkmale = neuerWert;

            // Null is accepted; ZapfStelle then returns null while no callback is set.
            if (_zapfStellenMerkmale != null)
                _zapfStellenMerkmale.PropertyChanged += OnMerkmalePropertyChanged;
        }
        #endregion

        #region EventHandling
        protected void OnMerkmalePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Every nested change is reported under the fixed name "OnMerkmalePropertyChanged",
            // not under the nested property's own name.
            OnPropertyChanged("OnMerkmalePropertyChanged");
        }
        #endregion

        //Setzt die Volumenstromabhängigen Produktdaten auf Null um benutzerdefinierten Produkten
        //Einbaumöglichkeiten zu geben, beim Einrichten in die Anlage
        public override void SetzeBenutzerDefiniertesProdukt(string produktfolgeId, DatanormLink datanormLink)
        {
            base.SetzeBenutzerDefiniertesProdukt(produktfolgeId, datanormLink);
            // Goes through ZapfStelle, so with a callback set the values are cleared on whatever
            // object the callback returns.
            ZapfStelle.MindestFließDruck = null;
            ZapfStelle.Volumenstrom = null;
        }
    }
}
