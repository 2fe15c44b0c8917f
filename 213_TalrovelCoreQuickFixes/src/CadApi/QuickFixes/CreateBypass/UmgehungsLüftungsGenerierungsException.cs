/*
 * Carries a reason text in ExceptionGrund; the base Message is not set from it and keeps its
 * default.
 */
using System;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes.CreateBypass;

public class UmgehungsLüftungsGenerierungsException : Exception
{
    public UmgehungsLüftungsGenerierungsException(string exceptionGrund)
    {
        ExceptionGrund = exceptionGrund;
    }

    public string ExceptionGrund { get; }
}
