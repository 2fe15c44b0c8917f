/*
 * Bundles curve parameters, two short texts, a product image and a manufacturer logo; each
 * constructor argument is stored as given and read back through a get-only property.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;

using Talrovel.Material.CharacteristicCurves.Model;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

public class KennlinienParameter(
    IEnumerable<CurveParameters> curveParameters,
    string kurzText1,
    string kurzText2,
    BitmapImage productImage,
    BitmapImage manufacturerLogo)
{
    public IEnumerable<CurveParameters> CurveParameters { get; } = curveParameters;
    public string KurzText1 { get; } = kurzText1;
    public string KurzText2 { get; } = kurzText2;
    public BitmapImage ProductImage { get; } = productImage;
    public BitmapImage ManufacturerLogo { get; } = manufacturerLogo;
}
