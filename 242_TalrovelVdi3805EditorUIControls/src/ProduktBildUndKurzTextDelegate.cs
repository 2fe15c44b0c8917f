/*
 * Asynchronous callback that takes a batch of records and returns picture and short-text details
 * for them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Talrovel.Vdi3805.Editor.UI.Controls.Model;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Editor.UI.Controls
{
    public delegate Task<IEnumerable<ProduktBildUndKurzText>> GetProductDetailsDelegate(
        IEnumerable<Vdi3805Record> records
    );
}
