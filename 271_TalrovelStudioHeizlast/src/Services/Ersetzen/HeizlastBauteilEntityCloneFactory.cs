/*
 * Turns a Heizlast component into another BauteilTyp by rewriting the object type in its CAD
 * object's XData and deserializing a new entity from that data. GetObjectType finds the target
 * entity class id by instantiating each registered HeizlastBauteilEntity type and matching
 * GetBauteilTyp. CanCreate allows changes within one BauteilTypGruppe and, additionally, between
 * Dach and Decke.
 */
using System;
using System.Linq;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast.Entities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Teigha.Geometry;
using WindowsPoint3D = System.Windows.Media.Media3D.Point3D;

namespace Talrovel.Studio.Heizlast.Services.Ersetzen
{
    internal class HeizlastBauteilEntityCloneFactory
    {
        /// <summary>
        /// SingleOrDefault yields null when no registered type matches and throws when two match.
        /// Each registered type needs a parameterless constructor for Activator.CreateInstance.
        /// </summary>
        private string GetObjectType(HeizlastBauteilEntity toCloneEntity, BauteilTyp bauteilTyp)
        {
            return toCloneEntity.Drawing.GetEntityRepository().
                       GetEntityRegistrations<HeizlastBauteilEntity>().
                       Select(item => new
                       {
                           item,
                           entity = Activator.CreateInstance(item.EntityType)
                       }).
                       Select(a => new
                       {
                           a.item,
                           heizlastEntity = a.entity as HeizlastBauteilEntity
                       }).
                       Where(a => a.heizlastEntity != null && a.heizlastEntity.GetBauteilTyp() == bauteilTyp).
                       Select(a => a.item.EntityClassId).
                       SingleOrDefault();
        }

        internal bool CanCreate(HeizlastBauteilEntity toCloneEntity, BauteilTyp target)
        {
            // Example: Dach to Decke passes, and so does Decke to Dach; any other pair of
            // different groups returns false.
            if (toCloneEntity.Type.GetBauteilTypGruppe() != target.GetBauteilTypGruppe())
            {
                if (toCloneEntity.Type.GetBauteilTypGruppe() == BauteilTypGruppe.Dach && target.GetBauteilTypGruppe() == BauteilTypGruppe.Decke)
                {
                    // ok
                }
                else
                {
                    if (toCloneEntity.Type.GetBauteilTypGruppe() == BauteilTypGruppe.Decke && target.GetBauteilTypGruppe() == BauteilTypGruppe.Dach)
                    {
                        // ok
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        internal HeizlastBauteilEntity Create(HeizlastBauteilEntity toCloneEntity, BauteilTyp targetType)
        {
            var toChange = toCloneEntity.Drawing.CadObjects.GetCadObject(toCloneEntity.Handle);
            var oldType = toChange.XData.ObjectType;
            // The old type string is kept so that each occurrence of it in the XData string can be
            // replaced with the new class id before the data is written back.
            toChange.XData.ObjectType = this.GetObjectType(toCloneEntity, targetType);
            var xdata = toChange.XData.GetBinaryDataAsString();
            xdata = xdata.Replace(oldType, toChange.XData.ObjectType);
            toChange.XData.SetBinaryData(xdata);

            // The handle is cleared before deserializing; the layer and Type are then taken from
            // the new entity's own defaults.
            toChange.Handle = null;
            HeizlastBauteilEntity newEntity =
                CadEntity.Deserialize(toCloneEntity.Drawing.GetEntityRepository().GetEntityRegistration(toChange.XData.ObjectType).EntityType,
                                           toChange,
                                           toCloneEntity.Drawing) as HeizlastBauteilEntity;
            toChange.LayerID = newEntity.GetDefaultLayer();
            newEntity.Type = newEntity.GetBauteilTyp().Value;
            // When the result is a DachBaseEntity built from a HorizontalesBauteilEntity, the
            // source corner points are copied into Points as WPF Point3D values, keeping Z.
            var dachBaseEntity = newEntity as DachBaseEntity;
            if (dachBaseEntity != null)
            {
                var horizontalesBauteil = toCloneEntity as HorizontalesBauteilEntity;
                if (horizontalesBauteil != null)
                {
                    dachBaseEntity.Points =
                        horizontalesBauteil.GetBauteilEckPunkte().Select(p => new WindowsPoint3D(p.X, p.Y, p.Z)).ToArray();
                }
            }

            return newEntity;
        }
    }
}
