/*
 * Kinds of heating surface, stored as int. No member has the value 0 or 1.
 */
using System;

namespace Talrovel.Core.EntityModel.Heating.Heizflaechen
{
    [Serializable]
    public enum HeizflaechenTyp : int
    {
        Zweirohrheizkörper = 2,
        Einrohrheizkörper = 3,
        Flächenheizung = 4,
    }
}
