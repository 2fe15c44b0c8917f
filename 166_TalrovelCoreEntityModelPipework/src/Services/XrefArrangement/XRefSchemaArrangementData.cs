/*
 * Arrangement data for schemas, extended by a storey width.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;

public class XRefSchemaArrangementData : XRefArrangementData
{
    public double GeschossBreite { get; set; }
}
