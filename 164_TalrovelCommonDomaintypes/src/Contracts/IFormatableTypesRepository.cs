/*
 * The lookup of default formats that the studio engine registers (FormatableTypesRepository).
 */
using System;

namespace Talrovel.Common.Domaintypes.Contracts
{
    public interface IFormatableTypesRepository
    {
        FormatAngaben TryGetDefaultFormat(Type formatable);
    }
}
