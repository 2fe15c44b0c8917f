/*
 * Adapts VDI 3805 Blatt 45 basic sanitary object data to ISanitärObjekt. Name and description both
 * come from the product description. The object type is read from the index of the grandparent
 * record and named through its description attribute. The waste water connection is built once,
 * cached, and reported as the only geometry connection.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt45;

using System.Collections.Generic;
using System.Linq;
using Common.Domaintypes;
using Common.Domaintypes.Hydraulik;
using Common.Utilities;
using ProductCategories;
using Anschlüsse;
using Talrovel.Common;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.SanitärObjekte;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt45;
using Talrovel.VDI3805.Blatt45.Records;
using Talrovel.VDI3805.Records;

public class SanitärObjektAdapter : ProduktAdapter<SanitärobjekteGrunddaten>, ISanitärObjekt
{
    private GeometrieAnschlussDatenAdapter? _abwasserAnschluss;

    public SanitärObjektAdapter(DatanormLink datanormLink, SanitärobjekteGrunddaten bauteildaten) : base(datanormLink, bauteildaten)
    {
    }

    public override string Produktname => Bauteildaten.Produktbeschreibung!;
    public override string Beschreibung => Bauteildaten.Produktbeschreibung!;

    public override ProductCategory ProductCategory => ProductCategory.SanitaryObjects;
    public string SanitärObjektTyp
    {
        get
        {
            // The grandparent record's index is cast to the enum; a missing grandparent or index
            // throws.
            var typ = (SanitärObjektTyp)Bauteildaten.ParentRecord.ParentRecord!.Index!.Value;
            // Yields null when the enum value carries no description attribute.
            return typ.TryGetAttribute<VDI3805.Tools.EnumDescriptionAttribute>()?.GetName();
        }
    }

    public Volumenstrom Du
    {
        get
        {
            // A missing value raises MissingDataException naming the product instead of yielding
            // zero.
            if (!Bauteildaten.MaxAblaufleistung.HasValue)
            {
                throw new MissingDataException(Beschreibung, "Ablaufleistung fehlt.");
            }

            return Volumenstrom.FromLtrProSek(Bauteildaten.MaxAblaufleistung.Value);
        }
    }

    /// <summary>
    /// First throws when no connection has function "A"; the adapter is created on first access and
    /// reused afterwards.
    /// </summary>
    public GeometrieAnschlussDatenAdapter AbwasserAnschluss => _abwasserAnschluss ??= new GeometrieAnschlussDatenAdapter(GetAnschlüsse().First(a => a.Anschlussfunktion == "A"));

    IGeometrieAnschlussDaten ISanitärObjekt.AbwasserAnschluss => AbwasserAnschluss;

    protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
    {
        return new[] { AbwasserAnschluss };
    }
}
