/*
 * Exposes the selected ProductInformationSource, an enum of three values whose Description
 * attributes hold their display texts.
 */
using System.ComponentModel;

namespace Talrovel.Core.Material.Contracts
{
    public interface IProductInformationSourceRepository
    {
        ProductInformationSource ProductInformationSource { get; }
    }

    public enum ProductInformationSource
    {
        [Description("Automatisch")]
        Automatic,
        [Description("Online")]
        Online,
        [Description("Offline")]
        Offline
    }
}
