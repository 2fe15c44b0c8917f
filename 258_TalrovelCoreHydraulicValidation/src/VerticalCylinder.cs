/*
 * Vertical pipe modelled as a plan-view disk extended over a height range, labelled with ClientId,
 * which the validator fills with the pipe segment's handle.
 */
namespace Talrovel.Core.Hydraulic.Validation;

public class VerticalCylinder
{
    public Disk Disk { get; }
    public Interval ZInterval { get; }
    public string ClientId { get; }

    public VerticalCylinder(Disk disk, Interval zInterval, string clientId)
    {
        Disk = disk;
        ZInterval = zInterval;
        ClientId = clientId;
    }
}
