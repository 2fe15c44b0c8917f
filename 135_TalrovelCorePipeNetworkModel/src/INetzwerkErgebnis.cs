/*
 * A result that a calculation stores on the whole pipe network (IMutablePipeNetwork.AddErgebnis),
 * held one per type and read back with IPipeNetwork.GetErgebnis.
 */
namespace Talrovel.Core.PipeNetwork.Model
{
    public interface INetzwerkErgebnis
    {
    }
}
