/*
 * Declares one parameterless callback, OnDeserialize, for implementing types to supply.
 */
namespace Talrovel.Core.PinkPersistence
{
    public interface IDeserializable
    {
        void OnDeserialize();
    }
}
