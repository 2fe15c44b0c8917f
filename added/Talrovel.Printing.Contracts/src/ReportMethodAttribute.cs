using System;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Markiert eine Methode eines Report-Models, die das Layout als Funktion aufrufen kann.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ReportMethodAttribute : Attribute
    {
    }
}
