using Talrovel.Core.CadApi.DrawingInfos;

using System.Runtime.Serialization;

namespace Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
/// <summary>
/// XRef installation options.
/// </summary>
[DataContract]
public class XRefWizardOptions
{
    /// <summary>
    /// Unit of the drawing in which the XRef block is inserted. If <see cref="InsUnit.Unitless"/> then no implicit scaling will be done.
    /// </summary>
    [DataMember] public InsUnit InsUnit { get; set; }
    /// <summary>
    /// Insert as XRef or referenced block.
    /// </summary>
    [DataMember] public bool InsertAsBlock { get; set; }
    /// <summary>
    /// An additional scale can be set via the installation wizard.
    /// </summary>
    [DataMember] public double? UserScaleValue { get; set; }
    /// <summary>
    /// Floor plans are usually rotated by 90°
    /// </summary>
    [DataMember] public InsertOrientation InsertOrientation { get; set; } = InsertOrientation.Horizontally;
}
