/*
 * An immutable id and string value pair, set once in the constructor.
 */
namespace Talrovel.Messages.Contracts
{
    public class SolutionParameter
    {
        public string Id { get; }

        public string Value { get; }

        public SolutionParameter(string id, string value)
        {
            this.Id = id;
            this.Value = value;
        }
    }
}
