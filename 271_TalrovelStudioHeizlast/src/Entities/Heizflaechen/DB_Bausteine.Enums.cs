/*
 * Heating-surface type stored with explicit values 2 to 4; a default-initialized field holds 0,
 * which matches no member.
 */
using System;
using System.Xml.Serialization;

namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen
{
    #region HeizflaechenTyp: Enumeration für die Festlegung des Heizflächentyps
    [Serializable]
    public enum HeizflaechenTyp
    {
        Zweirohrheizkörper = 2,

        Einrohrheizkörper = 3,

        Flächenheizung = 4
    }
    #endregion
}
