namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;

using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;

/// <summary>
/// Basierend auf den Angaben im Kennlinien-DTO <see cref="IKennlinienDependencies"/>
/// müssen im Hydraulik-Projekt selbst Abhängigkeiten definiert werden, die auf diesem Typ aufbauen.
/// </summary>
public abstract class KennlinienDependencies(
    IMaterialRepository materialRepository,
    IManufacturerRepository manufacturerRepository)
    : IKennlinienDependencies
{
    /// <summary>
    /// Repositories given to the constructor, for use by project-specific factories built on this
    /// type.
    /// </summary>
    public IMaterialRepository MaterialRepository { get; } = materialRepository;
    public IManufacturerRepository ManufacturerRepository { get; } = manufacturerRepository;
}
