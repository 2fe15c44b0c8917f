/*
 * Holds mutable rainwater settings on top of ServiceRuleOptions. These are a default
 * runoff-coefficient id and return periods for site, normal and emergency drainage, each with a
 * matching rain intensity. It also holds flags for emergency protection, a fixed intensity and a
 * safety margin, plus the highest permitted ponding height. The constructor sets the defaults. The
 * plain setters assign without checking. Two properties keep nullable backing fields whose getters
 * fall back to the same defaults, so they always read a value.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;

namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
    [Serializable]
    public class RegenwasserOptionen: ServiceRuleOptions
    {
        public RegenwasserOptionen()
        {
            // The site gets the 2-year return period, the normal case the 5-year one and emergency
            // drainage the 100-year one.
            RegenhäufigkeitGrundstück = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.Regenhäufigkeit.Regenhäufigkeit2Jahre;
            Regenhäufigkeit = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.Regenhäufigkeit.Regenhäufigkeit5Jahre;
            RegenhäufigkeitNotentwässerung = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.Regenhäufigkeit.Regenhäufigkeit100Jahre;
            // Only this intensity is set explicitly. RegenspendeGrundstück and
            // RegenspendeNotentwässerung keep their field default of 0 as well.
            Regenspende = 0;
            // Both assignments go through the setters, so after construction the nullable fields
            // hold values and the getter fallbacks are not used.
            MaximalZulässigeStauhöhe = Länge.FromMilliMeter(100);
            IstSicherheitsZuschlag = true;
        }

        /// <summary>
        /// No default is assigned, so this reads null until a caller sets it.
        /// </summary>
        private string _defaultAbflussbeiwertId;
        public string DefaultAbflussbeiwertId
        {
            get
            {
                return _defaultAbflussbeiwertId;
            }
            set
            {
                _defaultAbflussbeiwertId = value;
            }
        }

        private Regenhäufigkeit _regenhäufigkeitGrundstück;
        public Regenhäufigkeit RegenhäufigkeitGrundstück
        {
            get
            {
                return _regenhäufigkeitGrundstück;
            }
            set
            {
                _regenhäufigkeitGrundstück = value;
            }
        }

        private Regenhäufigkeit _regenhäufigkeit;
        public Regenhäufigkeit Regenhäufigkeit
        {
            get
            {
                return _regenhäufigkeit;
            }
            set
            {
                _regenhäufigkeit = value;
            }
        }

        private Regenhäufigkeit _regenhäufigkeitNotentwässerung;
        public Regenhäufigkeit RegenhäufigkeitNotentwässerung
        {
            get
            {
                return _regenhäufigkeitNotentwässerung;
            }
            set
            {
                _regenhäufigkeitNotentwässerung = value;
            }
        }

        /// <summary>
        /// The site intensity pairs with RegenhäufigkeitGrundstück in the same way that Regenspende
        /// pairs with Regenhäufigkeit.
        /// </summary>
        private double _regenspendeGrundstück;
        public double RegenspendeGrundstück
        {
            get
            {
                return _regenspendeGrundstück;
            }
            set
            {
                _regenspendeGrundstück = value;
            }
        }

        private double _regenspende;
        public double Regenspende
        {
            get
            {
                return _regenspende;
            }
            set
            {
                _regenspende = value;
            }
        }

        private double _regenspendeNotentwässerung;
        public double RegenspendeNotentwässerung
        {
            get
            {
                return _regenspendeNotentwässerung;
            }
            set
            {
                _regenspendeNotentwässerung = value;
            }
        }

        private bool _istNotentwässerungsSchutz;
        public bool IstNotentwässerungsSchutz
        {
            get
            {
                return _istNotentwässerungsSchutz;
            }
            set
            {
                _istNotentwässerungsSchutz = value;
            }
        }

        private bool _istFestgelegteRegenspende;
        public bool IstFestgelegteRegenspende
        {
            get
            {
                return _istFestgelegteRegenspende;
            }
            set
            {
                _istFestgelegteRegenspende = value;
            }
        }

        private Länge? _maxZulStauhöhe;
        public Länge MaximalZulässigeStauhöhe
        {
            // Whenever the field is null, the getter returns 100 mm, the same value the
            // constructor sets.
            get { return _maxZulStauhöhe ?? Länge.FromMilliMeter(100); }
            set { _maxZulStauhöhe = value; }
        }
        private bool? _istSicherheitsZuschlag;
        public bool IstSicherheitsZuschlag
        {
            // A null field reads as true, which matches the constructor default.
            get { return _istSicherheitsZuschlag ?? true; }
            set { _istSicherheitsZuschlag = value; }
        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
