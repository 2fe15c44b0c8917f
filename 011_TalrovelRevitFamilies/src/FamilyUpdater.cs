/*
 * The service that brings generated families up to date; the Unity set-up registers it.
 */
using Talrovel.Revit.Families.Contracts.Interfaces;

namespace Talrovel.Revit.Families
{
    public class FamilyUpdater : Service, IFamilyUpdater
    {
    }
}
