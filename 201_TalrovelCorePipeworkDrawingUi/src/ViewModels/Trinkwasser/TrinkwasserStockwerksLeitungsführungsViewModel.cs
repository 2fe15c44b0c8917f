/*
 * Edits one floor-level drinking-water routing record in a tree-view options dialog. The Model
 * setter copies the record's connection heights, return heights, connection types and bent-pipe
 * flag into view-model properties. The indexer checks each height against the other three and
 * against fixed centimetre ranges, and Ok writes the edited values back to the record. Model must
 * be assigned before Ok runs, because Ok uses it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.UiServices;
using Talrovel.Common.Utilities;
using Talrovel.Common;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.Rbz.Configuration;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Trinkwasser
{
    /// <summary>
    /// View model for the floor-specific settings page, registered with the tree-view editor
    /// through the attribute's group, title, description and numeric arguments.
    /// </summary>
    [TreeViewEditorItem("Trinkwasser", @"Stockwerk", "Stockwerkspezifische RBZ-Trinkwasserkonfiguration bearbeiten", 300)]
    public class TrinkwasserStockwerksLeitungsführungsViewModel : RbzOptionsViewModel
    {
        /// <summary>
        /// Stays null until a non-null record is assigned, and it cannot be cleared afterwards
        /// because the setter ignores null.
        /// </summary>
        private StockwerksLeitungsführung _model;
        /// <summary>
        /// All four height fields start as null. Until Model is assigned, any two of them compare
        /// equal under ==, so the indexer reports the "identical values" errors for them.
        /// </summary>
        private int? _anbindeHöhePwh;
        private int? _rückführungsHöhePwc;
        private int? _rückführungsHöhePwh;
        private int? _anbindeHöhePwc;
        private bool _isGebogenesRohr;

        public StockwerksLeitungsführung Model
        {
            get { return _model; }
            set
            {
                // Assigning null keeps the previous record and every value already copied from it.
                if (value == null)
                {
                    return;
                }
                _model = value;
                // The connection types are set before the heights. Their auto-properties raise no
                // notification of their own, so the all-property notification from a height setter
                // that changes is what refreshes their bindings.
                SelectedAnbindetypPwc = _model.AnbindeTypPwc;
                SelectedAnbindetypPwh = _model.AnbindeTypPwh;
                // Convert.ToInt32 turns each stored height into whole centimetres before it passes
                // through the property setter, which applies the null-to-0 rule and notifies.
                AnbindeHöhePwc = Convert.ToInt32(_model.AnbindeHöhePwc);
                AnbindeHöhePwh = Convert.ToInt32(_model.AnbindeHöhePwh);
                RückführungsHöhePwc = Convert.ToInt32(_model.RückführungsHöhePwc);
                RückführungsHöhePwh = Convert.ToInt32(_model.RückführungsHöhePwh);
                IsGebogenesRohr = _model.IsGebogenesRohr;
            }
        }

        public int? AnbindeHöhePwc
        {
            get { return _anbindeHöhePwc; }
            set
            {
                // A null input, such as a cleared field, is stored as 0 and always notifies. A
                // non-null input is stored and notified only when it differs. The empty property
                // name tells bindings to re-read every property, which is needed because this
                // height's error text depends on the other three heights.
                if (value.HasValue)
                {
                    if (!Equals(_anbindeHöhePwc, value))
                    {
                        _anbindeHöhePwc = value;
                        OnPropertyChanged(string.Empty);
                    }
                }
                else
                {
                    _anbindeHöhePwc = 0;
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        public int? AnbindeHöhePwh
        {
            get { return _anbindeHöhePwh; }
            set
            {
                // Same null-to-0 and all-property notification rule as AnbindeHöhePwc.
                if (value.HasValue)
                {
                    if (!Equals(_anbindeHöhePwh, value))
                    {
                        _anbindeHöhePwh = value;
                        OnPropertyChanged(string.Empty);
                    }
                }
                else
                {
                    _anbindeHöhePwh = 0;
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        public int? RückführungsHöhePwc
        {
            get { return _rückführungsHöhePwc; }
            set
            {
                // Same null-to-0 and all-property notification rule as AnbindeHöhePwc.
                if (value.HasValue)
                {
                    if (!Equals(_rückführungsHöhePwc, value))
                    {
                        _rückführungsHöhePwc = value;
                        OnPropertyChanged(string.Empty);
                    }
                }
                else
                {
                    _rückführungsHöhePwc = 0;
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        public int? RückführungsHöhePwh
        {
            get { return _rückführungsHöhePwh; }
            set
            {
                // Same null-to-0 and all-property notification rule as AnbindeHöhePwc.
                if (value.HasValue)
                {
                    if (!Equals(_rückführungsHöhePwh, value))
                    {
                        _rückführungsHöhePwh = value;
                        OnPropertyChanged(string.Empty);
                    }
                }
                else
                {
                    _rückführungsHöhePwh = 0;
                    OnPropertyChanged(string.Empty);
                }
            }
        }


        public bool IsGebogenesRohr
        {
            get { return _isGebogenesRohr; }
            set
            {
                // Notifies only its own name, because no validation rule reads this flag.
                if (_isGebogenesRohr != value)
                {
                    _isGebogenesRohr = value;
                    OnPropertyChanged(nameof(IsGebogenesRohr));
                }
            }
        }

        /// <summary>
        /// Both lists come from the same call, so the PWC and PWH selectors always offer the same
        /// choices.
        /// </summary>
        public IEnumerable<AnbindeTyp> AvailableAnbindetypenPwc
        {
            get
            {
                return EnumHelper.GetValues<AnbindeTyp>();
            }
        }

        public IEnumerable<AnbindeTyp> AvailableAnbindetypenPwh
        {
            get
            {
                return EnumHelper.GetValues<AnbindeTyp>();
            }
        }

        public AnbindeTyp SelectedAnbindetypPwc { get; set; }

        public AnbindeTyp SelectedAnbindetypPwh { get; set; }

        /// <summary>
        /// Returns the error text for a bound property, where an empty string means valid. Each
        /// height is checked in a fixed order and the first failure wins: a clash with a height of
        /// the other group, then a clash with its partner in the same group, then its range. For
        /// example, if AnbindeHöhePwc and RückführungsHöhePwc are both 15, the "identical" message
        /// is returned even though 15 lies within 0–40.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                var anbindenEqualRucknahme = @"Die Werte für die Anbindehöhen und Rückführungshöhen dürfen nicht identisch sein.";
                var pwcPwhAnbindehöhenEqual = "Die Werte für die Anbindehöhe PWC und PWH dürfen nicht identisch sein.";
                var pwcPwhRückführungseHöhenEqual = "Die Werte für die Rückführungshöhe PWC und PWH dürfen nicht identisch sein.";
                switch (columnName)
                {
                    case nameof(AnbindeHöhePwc):
                        if (AnbindeHöhePwc == RückführungsHöhePwc || AnbindeHöhePwc == RückführungsHöhePwh)
                        {
                            return (anbindenEqualRucknahme);
                        }
                        if (AnbindeHöhePwh == AnbindeHöhePwc)
                        {
                            return (pwcPwhAnbindehöhenEqual);
                        }
                        // Inclusive range from 0 to 40 cm.
                        if (AnbindeHöhePwc < 0 || AnbindeHöhePwc > 40)
                        {
                            return @"Bitte geben Sie einen Wert zwischen 0 cm und 40 cm ein.";
                        }
                     break;
                    case nameof(AnbindeHöhePwh):
                        if (AnbindeHöhePwh == RückführungsHöhePwc || AnbindeHöhePwh == RückführungsHöhePwh)
                        {
                            return (anbindenEqualRucknahme);
                        }
                        if (AnbindeHöhePwh == AnbindeHöhePwc)
                        {
                            return (pwcPwhAnbindehöhenEqual);
                        }
                        // Accepts two inclusive bands. For example, 120 is valid, while 50 falls
                        // outside both bands and gets the message below.
                        if ((AnbindeHöhePwh >= 10 && AnbindeHöhePwh <= 30) || (AnbindeHöhePwh >= 110 && AnbindeHöhePwh <= 130))
                        {
                            return string.Empty;
                        }
                        return "Bitte geben Sie einen Wert zwischen 10 cm und 30 cm oder zwischen 110 cm und 130 cm ein.";
                    case nameof(RückführungsHöhePwc):

                        if (RückführungsHöhePwc == AnbindeHöhePwc || RückführungsHöhePwc == AnbindeHöhePwh)
                        {
                            return (anbindenEqualRucknahme);
                        }
                        if (RückführungsHöhePwc == RückführungsHöhePwh)
                        {
                            return (pwcPwhRückführungseHöhenEqual);
                        }
                        // Inclusive range from 0 to 20 cm.
                        if (RückführungsHöhePwc < 0 || RückführungsHöhePwc > 20)
                        {
                            return (@"Bitte geben Sie einen Wert zwischen 0 cm und 20 cm ein.");
                        }
                        break;
                    case nameof(RückführungsHöhePwh):
                        if (RückführungsHöhePwh == AnbindeHöhePwc || RückführungsHöhePwh == AnbindeHöhePwh)
                        {
                            return (anbindenEqualRucknahme);
                        }
                        // The same PWC/PWH comparison as in the RückführungsHöhePwc case, so both
                        // fields show this error together.
                        if (RückführungsHöhePwc == RückführungsHöhePwh)
                        {
                            return (pwcPwhRückführungseHöhenEqual);
                        }
                        // Inclusive range from 110 to 130 cm. For example, 105 is rejected.
                        if (RückführungsHöhePwh < 110 || RückführungsHöhePwh > 130)
                        {
                            return @"Bitte geben Sie einen Wert zwischen 110 cm und 130 cm ein.";
                        }
                        break;
                    // Any other property name is treated as valid.
                    default:
             return string.Empty;
                }
                return string.Empty;
        }
            }

        public override void Ok()
        {
            // base.Ok runs before the record is updated. A height is written only when it has a
            // value. Because the setters map null to 0, a height can be null here only if it was
            // never assigned after construction. The connection types and the flag are always
            // written.
            base.Ok();
            if (AnbindeHöhePwc.HasValue)
            {
                Model.AnbindeHöhePwc = AnbindeHöhePwc.Value;
            }
            if (AnbindeHöhePwh.HasValue)
            {
                Model.AnbindeHöhePwh = AnbindeHöhePwh.Value;
            }
            if (RückführungsHöhePwc.HasValue)
            {
                Model.RückführungsHöhePwc = RückführungsHöhePwc.Value;
            }
            if (RückführungsHöhePwh.HasValue)
            {
                Model.RückführungsHöhePwh = RückführungsHöhePwh.Value;
            }
            Model.AnbindeTypPwh = SelectedAnbindetypPwh;
            Model.AnbindeTypPwc = SelectedAnbindetypPwc;
            Model.IsGebogenesRohr = IsGebogenesRohr;
        }
    }
}
