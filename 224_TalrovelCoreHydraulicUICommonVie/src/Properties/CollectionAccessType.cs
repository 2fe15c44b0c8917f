using System;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Properties;

[Flags]
public enum CollectionAccessType
{
    /// <summary>
    ///     No information is provided
    /// </summary>
    None = 0x0,

    /// <summary>
    ///     Method only reads information from the collection
    /// </summary>
    Read = 0x1,

    /// <summary>
    ///     Method can modify content of the collection, but not the collection itself.
    ///     (Add/remove/clear is not allowed, but performed actions on content are not
    ///     checked by inspections)
    /// </summary>
    ModifyExistingContent = 0x2,

    /// <summary>
    ///     Method can change content of the collection in arbitrary manner
    /// </summary>
    UpdatedContent = 0x4 | ModifyExistingContent
}
