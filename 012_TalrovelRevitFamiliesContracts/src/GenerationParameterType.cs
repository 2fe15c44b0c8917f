/*
 * The kinds of family parameter that the generation creates; RevitApiAbstraction maps each to its
 * Revit spec type and writes its value in that kind's form.
 */
namespace Talrovel.Revit.Families.Contracts
{
    public enum GenerationParameterType
    {
        Text,
        Length,
        Url,
        Integer,
        Number,

        /// <summary>
        /// The name the family generation (ParameterFactory) gives a text parameter.
        /// </summary>
        String = Text
    }
}
