using System;
using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile
{
    /// <summary>Klasse für ein Messarmatur Einbauteil.</summary>
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
    [ComponentKind(componentTrade.HWSA, componentKind.testingFitting)]
    public class Messarmatur : EinbauteilMitBerechnetemZetaWert<MessarmaturMerkmale>, IBauteilMitRegelungsMerkmalen
    {
        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Messarmatur };

        #region IBauteilMitRegelungsMerkmalen Members

        public RegelungsMerkmale GetRegelungsMerkmale()
        {
            // The component's features serve directly as its control features, so control settings
            // live in MessarmaturMerkmale.
            return Merkmale;
        }

        #endregion
    }

    /// <summary>
    /// Merkmale des Einbauteiles <see cref="Messarmatur"/>.
    /// </summary>
    [Serializable]
    public class MessarmaturMerkmale : RegelungsMerkmale
    {
        #region Setting of Properties
        [UserValueProperty]
        public override string PickerDataTypeId { get; set; } = "Regelung_Messarmatur";

        #endregion

        public MessarmaturMerkmale() : base()
        {
            // A new measuring valve defaults to the "Slave" control type with no control added;
            // user values override these defaults.
            RegelungsTypDefault = "Slave";
            IsRegelungHinzugefügtDefault = false;
        }

        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            // The keys "MessarmaturRegelung" and "IstRegelungHinzugefuegt" are read by name
            // elsewhere, so renaming them changes lookups.
            yield return new KeyValuePair<string, string>("MessarmaturRegelung", RegelungsTyp);
            yield return new KeyValuePair<string, string>("IstRegelungHinzugefuegt", IsRegelungHinzugefügt.ToString());
        }
    }

    /// <summary>
    /// Abstrakt. Merkmale die für alle regelungsfähigen Bauteile gelten.
    /// </summary>
    /// <remarks>Da diese auf dem UserInterface später noch gehandelt werden müssen, sind diese hier public.</remarks>
    [Serializable]
    public abstract class RegelungsMerkmale : BauteilMerkmale
    {
        #region Private Fields
        private string _regelungsTyp;

        private string _regelungsTypDefault;

        private bool? _isRegelungHinzugefügt;
        #endregion

        /// <summary>
        /// Wird s.g. PickerDataTypeId genannt und ist von verschiedenen Regelelementen belegt.
        /// Die Bauteile Messarmatur, ... haben diese alle wie z.B. "Regelung_Messarmatur" oder 
        /// "Regelung_Strangventil", "Regelung_SyringaValve" "Regelung_Pumpe".
        /// Jedoch wurde nur der 'Regelung_Messarmatur' in dem Fach "UserValues des Bauteiles"
        /// verwendet. Vorher konnten wenn ein RegelungsBauteil ausgewählt wurde nur von Rohrnetzbauteile gewählt werden.
        /// Dies wurde nun darauf geändert, dass alle RegelungsBauteile eine MessarmaturPickerDataTypeId bekommen und somit
        /// im "Bauteil Library Picker" durchsucht werden können, da alle Bauteile unter der gleichen Id in der 
        /// Collection betrachtet werden. Und da in der UserValues des Bauteiles immer die des Messarmaturtyps angezeigt werden
        /// musste hier im HandelnMaschine eine Spezialisierung vorgenommen werden.
        /// </summary>
        [UserValueProperty]
        public abstract string PickerDataTypeId { get; set; }

        [UserValueProperty]
        public bool? IsRegelungHinzugefügt
        {
            // Never returns null: an unset value falls back to the default.
            get { return _isRegelungHinzugefügt ?? IsRegelungHinzugefügtDefault; }
            set
            {
                _isRegelungHinzugefügt = value;
                // Setting null restores the default yet still raises the change event.
                OnPropertyChanged("IsRegelungHinzugefügt");
            }
        }

        [UserValueProperty]
        public bool IsRegelungHinzugefügtDefault { get; set; }


        [UserValueProperty]
        public string RegelungsTyp
        {
            // Null means no user choice; the default is shown until one is set.
            get { return _regelungsTyp ?? _regelungsTypDefault; }
            set
            {
                _regelungsTyp = value;
                OnPropertyChanged("RegelungsTyp");
            }
        }

        [UserValueProperty]
        public string RegelungsTypDefault
        {
            get => _regelungsTypDefault;
            // Changing the default raises no change event, even where RegelungsTyp then reads the
            // new default.
            set => _regelungsTypDefault = value;
        }
    }
}
