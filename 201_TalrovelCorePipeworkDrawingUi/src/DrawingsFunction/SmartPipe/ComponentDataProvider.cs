/*
 * Answers the SmartPipe connection queries for one trade (GewerkId), which is fixed at
 * construction together with the connection options, a schema flag and the drawing's
 * HeizflaechenBasisEntity objects. Most answers come from component properties, read through
 * ComponentRepository.DefaultInstance and returned lowercased, or from switches over fixed
 * Einbauteil ids and CAD layer names. TryGetEinbauteilComponentId picks an Einbauteil id, and
 * GetEinbauteilAnschlüsse, GetEinbauteilRotation and GetOptionalAnschlussExtension give the
 * offsets, rotation and extension for that id. On the VL, RL, KVL and KRL layers the side is
 * derived from the HeizflaechenBasisEntity's connection points, so the Verbraucher id must be a
 * key of that dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.SmartPipe.Model.Provider;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe
{
   public class ComponentDataProvider : IComponentDataProvider
   {
      private const string PwLayer = "DEND_TW";
      private const string NpwLayer = "DEND_NPW";
      private const string PwwLayer = "DEND_TWW";
      private const string VlLayer = "DEND_VL";
      private const string RlLayer = "DEND_RL";
      private const string KVlLayer = "DEND_KVL";
      private const string KRlLayer = "DEND_KRL";
      private const string HzObjLayer = "DEND_OBJ_HZ";

      private const string IstBodengleichKey = "IstBodengleich";
      private const string VerbraucherVarianteKey = "VerbraucherVariante";
      private const string DirectionKey = "Direction";
      private const string HatWandarmaturKey = "HatWandarmatur";
      private const string StandardAnbindeArtKey = "StandardAnbindeArt";

      private const string BadewanneValue = "Badewanne";
      private const string WandscheibeValue = "Wandscheibe";
      private const string NoneValue = "none";

      private readonly BauteilAnbindungsOptionen _bauteilAnbindungsOptionen;
      private readonly GewerkId _gewerkId;
      /// <summary>
      /// The dictionary is keyed by OriginalSymbolId, but IsHeizfläche and
      /// GetAnschlussSeiteHeizkörper query it with the component ids passed in. Membership here
      /// therefore decides whether a component counts as a Heizfläche.
      /// </summary>
      private readonly Dictionary<string, HeizflaechenBasisEntity> _heizkörperEntitiesDict;
      private readonly bool _isSchema;

      public ComponentDataProvider(
         GewerkId gewerkId,
         BauteilAnbindungsOptionen bauteilAnbindungsOptionen,
         bool isSchema, IEnumerable<HeizflaechenBasisEntity> heizflaechenBasisEntities)
      {
         _gewerkId = gewerkId;
         _bauteilAnbindungsOptionen = bauteilAnbindungsOptionen;
         _isSchema = isSchema;

         _heizkörperEntitiesDict = new Dictionary<string, HeizflaechenBasisEntity>();
         foreach (var heizflaechenBasisEntity in heizflaechenBasisEntities)
         {
            // Only the first entity for each OriginalSymbolId is kept. Later duplicates are
            // skipped, so Add never throws ArgumentException.
            if (!_heizkörperEntitiesDict.ContainsKey(heizflaechenBasisEntity.OriginalSymbolId))
            {
               _heizkörperEntitiesDict.Add(heizflaechenBasisEntity.OriginalSymbolId, heizflaechenBasisEntity);
            }
         }
      }

      /// <summary>
      /// Only drainage can yield FirstHorizontal; every other trade, and any drainage component that
      /// is floor-level, a bathtub or has direction "none", gets FirstVertical.
      /// </summary>
      public AnbindeLeitungsTyp GetAnbindeLeitungsTyp(string componentId)
      {
         if (_gewerkId != GewerkId.AW)
         {
            return AnbindeLeitungsTyp.FirstVertical;
         }

         // Values come back lowercased, so bool.Parse sees "true" or "false". Any other non-empty
         // text makes it throw FormatException.
         var rawIstBodengleich = TryGetPropertyValue(componentId, IstBodengleichKey);
         if (!string.IsNullOrEmpty(rawIstBodengleich) && bool.Parse(rawIstBodengleich))
         {
            return AnbindeLeitungsTyp.FirstVertical;
         }

         var verbraucherVariante = TryGetPropertyValue(componentId, VerbraucherVarianteKey);
         if (!string.IsNullOrEmpty(verbraucherVariante) &&
             verbraucherVariante.Equals(BadewanneValue, StringComparison.InvariantCultureIgnoreCase))
         {
            return AnbindeLeitungsTyp.FirstVertical;
         }

         var direction = TryGetPropertyValue(componentId, DirectionKey);
         if (!string.IsNullOrEmpty(direction) && direction.Equals(NoneValue, StringComparison.InvariantCultureIgnoreCase))
         {
            return AnbindeLeitungsTyp.FirstVertical;
         }

         return AnbindeLeitungsTyp.FirstHorizontal;
      }

      /// <summary>
      /// Ids unknown to the repository, and components whose symbol flags contain "buildin", are
      /// not Verbraucher. Every other component found in the repository is.
      /// </summary>
      public bool IsVerbraucher(string componentId)
      {
         var component = ComponentRepository.DefaultInstance.TryGetComponent(new ComponentId(componentId));
         if (component == null)
         {
            return false;
         }

         if (component.Symbol.Flags.Contains("buildin"))
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Returns the connection offset vectors fixed for each supported Einbauteil id. The valve
      /// and return-fitting ids have only the first offset, with null as the second. Any id outside
      /// these cases throws NotImplementedException.
      /// </summary>
      public EinbauteilAnschlüsse GetEinbauteilAnschlüsse(string einbauteilComponentId, string layer)
      {
         switch (einbauteilComponentId)
         {
            case "DOPPELDOSE_KLEIN":
            case "THERMOTRENNER_PWC":
               return new EinbauteilAnschlüsse(
                  new Vector3d(-0.05, -0.05, 0),
                  new Vector3d(0.05, -0.05, 0));

            case "THERMOTRENNER_PWH":
               return new EinbauteilAnschlüsse(
                  new Vector3d(-0.05, 0.1, 0),
                  new Vector3d(0.05, 0.1, 0));

            case "THERMOSTATVENTIL_L":
            case "VVTHERMOSTATVENTIL_L":
            case "RUECKLAUFVERSCHRAUBUNG_STATISCH":
               return new EinbauteilAnschlüsse(
                  new Vector3d(-0.1, 0, 0),
                  null);

            case "THERMOSTATVENTIL_R":
            case "VVTHERMOSTATVENTIL_R":
               return new EinbauteilAnschlüsse(
                  new Vector3d(0.1, 0, 0),
                  null);

            default:
               throw new NotImplementedException();
         }
      }

      public string GetEinbauteilLayer(string einbauteilComponentId)
      {
         if (_gewerkId == GewerkId.HZ)
         {
            return HzObjLayer;
         }

         return null;
      }

      /// <summary>
      /// Rotation is fixed per Einbauteil id, except for the static return fitting, whose rotation
      /// follows the Verbraucher's connection side on the given layer. Unknown ids throw
      /// NotImplementedException.
      /// </summary>
      public EinbauteilRotation GetEinbauteilRotation(string einbauteilComponentId, string verbraucherComponentId, string layer)
      {
         switch (einbauteilComponentId)
         {
            case "DOPPELDOSE_KLEIN":
               return EinbauteilRotation.None;

            case "THERMOTRENNER_PWC":
               return EinbauteilRotation.Horizontal1;

            case "THERMOTRENNER_PWH":
               return EinbauteilRotation.Horizontal1;

            case "THERMOSTATVENTIL_L":
            case "THERMOSTATVENTIL_R":
            case "VVTHERMOSTATVENTIL_L":
            case "VVTHERMOSTATVENTIL_R":
               return EinbauteilRotation.Bottom;

            case "RUECKLAUFVERSCHRAUBUNG_STATISCH":
               // Links gives Bottom and Rechts gives Top. AnschlussSeite.None, which
               // GetAnschlussSeite returns for unlisted layers, ends in NotImplementedException.
               var anschlussSeite = GetAnschlussSeite(verbraucherComponentId, layer);
               if (anschlussSeite == AnschlussSeite.Links)
               {
                  return EinbauteilRotation.Bottom;
               }

               if (anschlussSeite == AnschlussSeite.Rechts)
               {
                  return EinbauteilRotation.Top;
               }

               throw new NotImplementedException();

            default:
               throw new NotImplementedException();
         }
      }

      /// <summary>
      /// Only trades TW and HZ can yield an id. Every other trade, and every case that leaves the
      /// inner switches through break, ends at the final return null.
      /// </summary>
      public string TryGetEinbauteilComponentId(string verbraucherComponentId, string layer)
      {
         switch (_gewerkId)
         {
            case GewerkId.TW:
               switch (_bauteilAnbindungsOptionen.SelectedAnbindeTypTrinkwasser)
               {
                  case SpAnbindeTypTrinkwasser.Thermotrenner:
                     // Under Thermotrenner a fitting is chosen only when HatWandarmatur is true.
                     // PwLayer or NpwLayer give THERMOTRENNER_PWC and PwwLayer gives
                     // THERMOTRENNER_PWH; any other layer breaks out to null.
                     var rawHatWandarmatur = TryGetPropertyValue(verbraucherComponentId, HatWandarmaturKey);
                     if (!string.IsNullOrEmpty(rawHatWandarmatur) && bool.Parse(rawHatWandarmatur))
                     {
                        if (layer == PwLayer || layer == NpwLayer)
                        {
                           return "THERMOTRENNER_PWC";
                        }

                        if (layer == PwwLayer)
                        {
                           return "THERMOTRENNER_PWH";
                        }
                     }
                     else
                     {
                        return null;
                     }
                     break;

                  case SpAnbindeTypTrinkwasser.Doppelwandscheibe:
                     // A Verbraucher whose StandardAnbindeArt is Wandscheibe gets
                     // DOPPELDOSE_KLEIN, whatever the layer.
                     var rawStandardAnbindeArt = TryGetPropertyValue(verbraucherComponentId, StandardAnbindeArtKey);
                     if (!string.IsNullOrEmpty(rawStandardAnbindeArt) &&
                         rawStandardAnbindeArt.Equals(WandscheibeValue, StringComparison.InvariantCultureIgnoreCase))
                     {
                        return "DOPPELDOSE_KLEIN";
                     }

                     return null;
               }
               break;

            case GewerkId.HZ:
               if (HasBuildInValve(verbraucherComponentId))
               {
                  return null;
               }

               // This check also ensures that the GetAnschlussSeite call below finds the entity,
               // since GetAnschlussSeiteHeizkörper throws for ids missing from the dictionary.
               if (!IsHeizfläche(verbraucherComponentId))
               {
                  return null;
               }

               if (layer == VlLayer || layer == KVlLayer)
               {
                  var anschlussSeite = GetAnschlussSeite(verbraucherComponentId, layer);
                  // The side picks the L or R variant, and IsVolumenstromRegulierventil picks the
                  // VV variant. For example, a Verbraucher connected on the left with the option
                  // set gets VVTHERMOSTATVENTIL_L.
                  if (_bauteilAnbindungsOptionen.IsVolumenstromRegulierventil)
                  {
                     if (anschlussSeite == AnschlussSeite.Links)
                     {
                        return "VVTHERMOSTATVENTIL_L";
                     }

                     if (anschlussSeite == AnschlussSeite.Rechts)
                     {
                        return "VVTHERMOSTATVENTIL_R";
                     }

                     throw new NotImplementedException();
                  }

                  if (anschlussSeite == AnschlussSeite.Links)
                  {
                     return "THERMOSTATVENTIL_L";
                  }

                  if (anschlussSeite == AnschlussSeite.Rechts)
                  {
                     return "THERMOSTATVENTIL_R";
                  }

                  throw new NotImplementedException();
               }
               else if (layer == RlLayer || layer == KRlLayer)
               {
                  // Its orientation comes from GetEinbauteilRotation, which works out the side
                  // again. Layers other than the flow and return ones fall through the break to
                  // null.
                  return "RUECKLAUFVERSCHRAUBUNG_STATISCH";
               }
               break;
         }

         return null;
      }

      /// <summary>
      /// Applies only to trade TW with Thermotrenner selected, using the same Wandscheibe test as
      /// the Doppelwandscheibe branch of TryGetEinbauteilComponentId. A Verbraucher without
      /// HatWandarmatur, which gets null there, can still receive DOPPELDOSE_KLEIN here.
      /// </summary>
      public string TryGetFallbackEinbauteilComponentId(string verbraucherComponentId, string layer)
      {
         if (_gewerkId != GewerkId.TW)
         {
            return null;
         }

         switch (_bauteilAnbindungsOptionen.SelectedAnbindeTypTrinkwasser)
         {
            case SpAnbindeTypTrinkwasser.Doppelwandscheibe:
               return null;

            case SpAnbindeTypTrinkwasser.Thermotrenner:
               var rawStandardAnbindeArt = TryGetPropertyValue(verbraucherComponentId, StandardAnbindeArtKey);
               if (!string.IsNullOrEmpty(rawStandardAnbindeArt) &&
                   rawStandardAnbindeArt.Equals(WandscheibeValue, StringComparison.InvariantCultureIgnoreCase))
               {
                  return "DOPPELDOSE_KLEIN";
               }

               return null;

            default:
               return null;
         }
      }

      /// <summary>
      /// PwLayer and NpwLayer always connect on the right and PwwLayer on the left, whatever the
      /// Verbraucher. The four flow and return layers are computed from the
      /// HeizflaechenBasisEntity. Any other layer, null included, matches no case and yields None.
      /// </summary>
      public AnschlussSeite GetAnschlussSeite(string verbraucherComponentId, string layer)
      {
         switch (layer)
         {
            case PwLayer:
            case NpwLayer:
               return AnschlussSeite.Rechts;

            case PwwLayer:
               return AnschlussSeite.Links;

            case VlLayer:
            case RlLayer:
            case KVlLayer:
            case KRlLayer:
               return GetAnschlussSeiteHeizkörper(verbraucherComponentId, layer);
         }

         return AnschlussSeite.None;
      }

      /// <summary>
      /// The switch matches thermostat valve ids. Under trade HZ the left variants give -0.10 and
      /// the right ones +0.10; any other id or trade gives null.
      /// </summary>
      public double? GetOptionalAnschlussExtension(string verbraucherComponentId)
      {
         if (_gewerkId != GewerkId.HZ)
         {
            return null;
         }

         switch (verbraucherComponentId)
         {
            case "THERMOSTATVENTIL_L":
            case "VVTHERMOSTATVENTIL_L":
               return -0.10;

            case "VVTHERMOSTATVENTIL_R":
            case "THERMOSTATVENTIL_R":
               return 0.10;

            default:
               return null;
         }
      }

      /// <summary>
      /// The checks run in order. Schema drawings always have a direction, and under HZ a
      /// non-Heizfläche has none. An unknown component or a missing Direction property counts as
      /// having one. Otherwise only "none", in any case, means no direction, so an empty value
      /// still counts as a direction.
      /// </summary>
      public bool HasAnbindungsDirection(string componentId)
      {
         if (_isSchema)
         {
            return true;
         }

         if (_gewerkId == GewerkId.HZ)
         {
            if (!IsHeizfläche(componentId))
            {
               return false;
            }
         }

         var component = ComponentRepository.DefaultInstance.TryGetComponent(new ComponentId(componentId));

         if (component == null)
         {
            return true;
         }

         var direction = TryGetPropertyValue(componentId, DirectionKey);

         if (direction == null)
         {
            return true;
         }

         return !direction.Equals(NoneValue, StringComparison.InvariantCultureIgnoreCase);
      }

      /// <summary>
      /// Finds the side by comparing the relative X of the connection on this layer with that of
      /// its partner layer (VL with RL, KVL with KRL). Ids missing from the dictionary and other
      /// layers end in NotImplementedException. First throws InvalidOperationException when either
      /// connection is absent.
      /// </summary>
      private AnschlussSeite GetAnschlussSeiteHeizkörper(string verbraucherComponentId, string layer)
      {
         if (_heizkörperEntitiesDict.TryGetValue(verbraucherComponentId, out var heizkörperBasisEntity))
         {
            string otherLayer;
            if (layer == RlLayer)
            {
               otherLayer = VlLayer;
            }
            else if (layer == VlLayer)
            {
               otherLayer = RlLayer;
            }
            else if (layer == KRlLayer)
            {
               otherLayer = KVlLayer;
            }
            else if (layer == KVlLayer)
            {
               otherLayer = KRlLayer;
            }
            else
            {
               throw new NotImplementedException();
            }

            var connection = heizkörperBasisEntity.Connections.First(c => c.LayerID == layer);
            var otherConnection = heizkörperBasisEntity.Connections.First(c => c.LayerID == otherLayer);

            // When the two X values are less than 0.01 apart, they cannot tell the sides apart.
            // The connection is then compared with the block's bounding-box centre, brought into
            // block coordinates by the inverse matrix. For example, connection X 0.50 and partner
            // X 0.505 land here; with a local centre X of 0.60 the result is Links.
            if (Math.Abs(connection.RelativerVerbindungsPunkt.X - otherConnection.RelativerVerbindungsPunkt.X) < 0.01)
            {
               // Any CAD object that is not a CadBlockReference, null included, throws
               // NullReferenceException.
               if (!(heizkörperBasisEntity.GetCadObject() is CadBlockReference cadObject))
               {
                  throw new NullReferenceException();
               }

               var p1 = cadObject.GetBoundingBox().CenterPoint;

               var p2 = p1.TransformBy(cadObject.Matrix.Inverse());

               if (connection.RelativerVerbindungsPunkt.X <= p2.X)
               {
                  return AnschlussSeite.Links;
               }
               return AnschlussSeite.Rechts;
            }

            // Otherwise the smaller X lies on the left: connection X 0.2 against partner X 0.8
            // gives Links, and the reverse gives Rechts.
            if (connection.RelativerVerbindungsPunkt.X < otherConnection.RelativerVerbindungsPunkt.X)
            {
               return AnschlussSeite.Links;
            }
            if (connection.RelativerVerbindungsPunkt.X > otherConnection.RelativerVerbindungsPunkt.X)
            {
               return AnschlussSeite.Rechts;
            }
         }
         throw new NotImplementedException();
      }

      private bool IsHeizfläche(string componentId)
      {
         return _heizkörperEntitiesDict.ContainsKey(componentId);
      }

      public bool HasBuildInValve(string componentId)
      {
         var component = ComponentRepository.DefaultInstance.TryGetComponent(new ComponentId(componentId));
         return component != null && component.Symbol.Flags.Contains("buildinvalve");
      }

      /// <summary>
      /// Each call queries the repository afresh. It returns null for an unknown component or a
      /// null property value; otherwise it returns the value lowercased with the current culture,
      /// which is why callers compare with lowercase or case-insensitive literals.
      /// </summary>
      private string TryGetPropertyValue(string componentId, string propertyKey)
      {
         var component = ComponentRepository.DefaultInstance.TryGetComponent(new ComponentId(componentId));
         if (component == null)
         {
            return null;
         }

         return component.ComponentData.GetPropertyValue(propertyKey)?.ToLower();
      }
   }
}
