/*
 * Adds Tresor settings to the single-consumer Merkmale: three nullable values of type
 * Installation, Housing and Electrical, plus a DatanormLink. Each setter compares the new value
 * with the stored one and notifies only on a real change, so assigning the same value again raises
 * nothing.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Physics;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Tresore;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore
{
    [Serializable]
    public class TresorMerkmale : EinzelVerbraucherMerkmale
    {
        private Installation? _einbausituation;

        public Installation? Einbausituation
        {
            get { return _einbausituation; }
            set
            {
                // Lifted == on nullables treats two nulls as equal, and null as different from any
                // set value, so clearing a set value still notifies.
                if (value == _einbausituation)
                {
                    return;
                }

                _einbausituation = value;
                OnPropertyChanged();
            }
        }

        private Housing? _gehäuse;

        public Housing? Gehäuse
        {
            get { return _gehäuse; }
            set
            {
                if (value == _gehäuse)
                {
                    return;
                }

                _gehäuse = value;
                OnPropertyChanged();
            }
        }

        private Electrical? _elektro;
        public Electrical? Elektro
        {
            get { return _elektro; }
            set
            {
                if (value == _elektro)
                {
                    return;
                }

                _elektro = value;
                OnPropertyChanged();
            }
        }

        private DatanormLink _entnahmeArmaturLink;
        public DatanormLink EntnahmeArmaturLink
        {
            get { return _entnahmeArmaturLink; }
            set
            {
                // Static object.Equals treats two nulls or the same reference as equal; otherwise
                // the value's own Equals decides.
                if (Equals(value, _entnahmeArmaturLink))
                {
                    return;
                }

                _entnahmeArmaturLink = value;
                OnPropertyChanged();
            }
        }
    }
}
