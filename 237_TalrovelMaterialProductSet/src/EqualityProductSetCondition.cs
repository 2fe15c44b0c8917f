/*
 * Holds one equality condition's field name, filled from the XML fieldName attribute.
 */
namespace Talrovel.Material.ProductSet;

public class EqualityProductSetCondition
{
    public string Field { get; set; }
}
