/*
 * Arrangement data carrying the wizard insertion options and an updating flag.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;

public class XRefWizardArrangementData : XRefArrangementData
{
    public XRefWizardOptions XRefWizardOptions { get; set; }
    public bool IsUpdating { get; set; }
}
