/*
 * Three enums for selection state, selection kind and message severity, each numbered from zero.
 */
using System;

namespace Talrovel.Interface.Global
{
    public enum SelectionState
    {
        Selected,
        Highlighted,
    }

    public enum SelectionType
    {
        Object,
        Point,
    }

    public enum MsgTypes
    {
        Hint,
        Warning,
        Error,
    }
}
