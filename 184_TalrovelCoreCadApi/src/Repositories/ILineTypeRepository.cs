using Talrovel.Core.CadApi.CadFormat;

namespace Talrovel.Core.CadApi.Repositories
{
    /// <summary>
    /// Provides access to the linetypes used in the CAD editor.
    /// </summary>
    public interface ILineTypeRepository
    {
        /// <summary>
        /// Activates the specified <paramref name="lineType"/>.
        /// </summary>
        /// <param name="lineType">The <see cref="CadLineType"/> to activate.</param>
        void ActivateLineType(CadLineType lineType);

        /// <summary>
        /// Determines whether the specified <paramref name="lineType"/> Exists in the <see cref="ILineTypeRepository"/>
        /// </summary>
        /// <param name="lineType">The <see cref="CadLineType"/> to check.</param>
        bool ExistsLineType(CadLineType lineType);

        /// <summary>
        /// Determines whether the specified <paramref name="lineTypeName"/> Exists in the <see cref="ILineTypeRepository"/>.
        /// </summary>
        /// <param name="lineTypeName">Name of the <see cref="CadLineType"/> to check.</param>
        bool ExistsLineType(string lineTypeName);
    }
}
