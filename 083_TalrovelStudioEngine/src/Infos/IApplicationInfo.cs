/*
 * Exposes read-only identity data of the product, such as its version, icon and support contact.
 */
using System;
using System.Windows.Media;

namespace Talrovel.Studio.Engine.Infos
{
    public interface IApplicationInfo
    {
        string ProductName { get; }
        string CompanyName { get; }
        string Copyright { get; }
        Version Version { get; }
        ImageSource Icon { get;}
        string SupportMailAdress { get; }
    }
}
