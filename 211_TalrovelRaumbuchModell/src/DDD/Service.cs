/*
 * Empty base class for domain services such as the location-code service.
 */
namespace Talrovel.Raumbuch.Modell.DDD;

public class Service
{
}
