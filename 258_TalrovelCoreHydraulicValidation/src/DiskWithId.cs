/*
 * Copies a disk's centre and radius and adds the id that names it in overlap records.
 */
namespace Talrovel.Core.Hydraulic.Validation;

internal class DiskWithId : Disk
{
    public string ClientId { get; }
    
    public DiskWithId(Disk disk, string clientId) : base(disk.Center, disk.Radius)
    {
        ClientId = clientId;
    }
}
