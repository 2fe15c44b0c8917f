/*
 * Generic, mutable name-value pair; both properties are freely settable and unchecked.
 */
namespace Talrovel.Studio.CadApi
{
    public class DocumentVariable<T> 
    {
        public string Name { get; set; }

        public T Value { get; set; } 
    }
}
