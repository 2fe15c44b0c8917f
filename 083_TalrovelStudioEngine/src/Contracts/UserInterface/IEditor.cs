/*
 * Contract for editing one object of type T. Because T is contravariant, an editor for a base type
 * also accepts derived types.
 */
namespace Talrovel.Studio.Engine.Contracts.UserInterface
{
    public interface IEditor<in T>
    {
        bool? Edit(T objectToEdit);
        void SubmitChanges();
    }
}
