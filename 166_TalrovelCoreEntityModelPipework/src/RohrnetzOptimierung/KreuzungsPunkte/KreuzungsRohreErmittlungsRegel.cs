/*
 * Finds crossing points in a pipe network by keying pipe connections by the text of their
 * position, so all connections that share a position land on one KreuzungsPunkt.
 * ErmittleKreuzungsPunkteAb4Rohre groups pipes by layer, keys each pipe's first two connections
 * with the full coordinate text and keeps points with four or more segments.
 * ErmittleKreuzungsPunkteMit2Rohren keys every connection of every pipe segment with coordinates
 * rounded to five decimals across all layers, keeps points with exactly two segments and drops any
 * position where another network entity also has a connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;

public class KreuzungsRohreErmittlungsRegel
{
    #region private Methoden

    private List<KreuzungsPunkt>
        ErmittleLayerSpezischeKreuzungsPunkte(RohrsegmentEntity[] zuPrüfendeRohre,
            Func<KeyValuePair<string, KreuzungsPunkt>, bool> predicate)
    {
        // Pipes are grouped by the layer of their CAD object, so pipes on different layers never
        // share a crossing point here.
        IGrouping<string, RohrsegmentEntity>[] pipesToInspect = zuPrüfendeRohre.GroupBy(pipe => pipe.GetCadObject().LayerID)
            .Select(groups => groups)
            .ToArray();
        List<KreuzungsPunkt> kreuzungsPunkte = new List<KreuzungsPunkt>();
        foreach (IGrouping<string, RohrsegmentEntity> group in pipesToInspect)
        {
            // A fresh dictionary per layer keeps identical positions on different layers apart.
            Dictionary<string, KreuzungsPunkt> rohreAnVerbindungsPunkt = new Dictionary<string, KreuzungsPunkt>();
            foreach (RohrsegmentEntity pipe in group)
            {
                // Only Connections[0] and Connections[1] are read, so a pipe must have at least
                // two connections; any further ones are ignored.
                AddKreuzungsPunkt(rohreAnVerbindungsPunkt, pipe.Connections[0],
                    pipe, group.Key);
                AddKreuzungsPunkt(rohreAnVerbindungsPunkt, pipe.Connections[1],
                    pipe, group.Key);
            }

            // The predicate decides which positions count as crossings, judged by how many
            // segments were registered there.
            foreach (KeyValuePair<string, KreuzungsPunkt> kv in rohreAnVerbindungsPunkt
                         .Where(predicate))
            {
                kreuzungsPunkte.Add(kv.Value);
            }
        }

        return kreuzungsPunkte;
    }


    private List<KreuzungsPunkt>
        ErmittleNichtLayerSpezischeKreuzungsPunkte(RohrnetzBaseEntity[] baseEntities,
            Func<KeyValuePair<string, KreuzungsPunkt>, bool> predicate)
    {
        Dictionary<string, KreuzungsPunkt> rohreAnVerbindungsPunkt =
            new Dictionary<string, KreuzungsPunkt>();
        List<KreuzungsPunkt> kreuzungsPunkte = new List<KreuzungsPunkt>();

        // Holds positions occupied by connections of non-pipe network entities, keyed in the same
        // rounded format as the pipe connections so that the two can be compared.
        HashSet<string>
            rohrnetzSchnittpunkte =
                new HashSet<string>();
        foreach (RohrnetzBaseEntity baseEntity in baseEntities)
        {
            if (baseEntity is RohrsegmentEntity rohrsegmentEntity)
            {
                foreach (CadEntityConnection connection in baseEntity.Connections)
                {
                    // Here the layer comes from the connection itself rather than from a grouping.
                    AddKreuzungsRohrsegmentKreuzungsPunkt(rohreAnVerbindungsPunkt, connection,
                        rohrsegmentEntity, connection.LayerID);
                }
            }
            else if (baseEntity is RohrnetzEntity)
            {
                foreach (CadEntityConnection connection in baseEntity.Connections)
                {
                    string positionString = GetPositionString(connection.VerbindungsPunkt);
                    rohrnetzSchnittpunkte.Add(positionString);
                }
            }
        }

        foreach (KeyValuePair<string, KreuzungsPunkt> kv in rohreAnVerbindungsPunkt
                     .Where(predicate))
        {
            string position = kv.Key;
            // A position that also belongs to a network entity is treated as an existing junction
            // and is not reported.
            if (rohrnetzSchnittpunkte.Contains(position))
            {
                continue;
            }


            KreuzungsPunkt kreuzungsPunkt = kv.Value;
            kreuzungsPunkte.Add(kreuzungsPunkt);
        }


        return kreuzungsPunkte;
    }

    private void AddKreuzungsRohrsegmentKreuzungsPunkt(IDictionary<string, KreuzungsPunkt>
            rohreAnVerbindungsPunkt,
        CadEntityConnection connection,
        RohrsegmentEntity rohrsegmentEntity, string layer)
    {
        Point3d verbindungsPunkt = connection.VerbindungsPunkt;
        string positionString =
            GetPositionString(
                verbindungsPunkt);
        if (rohreAnVerbindungsPunkt.ContainsKey(positionString))
        {
            rohreAnVerbindungsPunkt[positionString]
                .AddRohrSegmentEntity(rohrsegmentEntity, connection);
        }
        else
        {
            // The first connection seen at a position creates the point and fixes its layer; later
            // connections there are only added to it.
            rohreAnVerbindungsPunkt[positionString] = new KreuzungsPunkt(verbindungsPunkt, layer);
            rohreAnVerbindungsPunkt[positionString]
                .AddRohrSegmentEntity(rohrsegmentEntity, connection);
        }
    }

    private string GetPositionString(Point3d position)
    {
        // Rounds each coordinate to five decimals, so 1.234567 and 1.234571 both give "1.23457"
        // and share a key; the separator follows the current culture.
        return $"{position.X:F5};{position.Y:F5};{position.Z:F5}";
    }

    private void HandleRohnrnetzEntityKreuzungsPunkt(IDictionary<string,
            KreuzungsPunkt> rohreAnVerbindungsPunkt,
        CadEntityConnection
            connection)
    {
        Point3d verbindungsPunkt = connection.VerbindungsPunkt;
        string positionString =
            $"{verbindungsPunkt.X};{verbindungsPunkt.Y};{verbindungsPunkt.Z}";
        if (rohreAnVerbindungsPunkt.ContainsKey(positionString))
        {
            rohreAnVerbindungsPunkt[positionString].HasRohrnetzEntityOnKreuzungsPunkt = true;
        }
    }

    #endregion

    #region public Methoden

    /// <summary>
    /// Four or more segments at one position on one layer make a crossing.
    /// </summary>
    public List<KreuzungsPunkt> ErmittleKreuzungsPunkteAb4Rohre(RohrsegmentEntity[] zuPrüfendeRohre)
    {
        return ErmittleLayerSpezischeKreuzungsPunkte(zuPrüfendeRohre,
            kv => kv.Value.KreuzungsRohrSegmentEntities.Count >= 4);
    }

    /// <summary>
    /// Exactly two segments at a position with no network entity on it qualify; one or three do
    /// not.
    /// </summary>
    public List<KreuzungsPunkt>
        ErmittleKreuzungsPunkteMit2Rohren(RohrnetzBaseEntity[] baseEntities)
    {
        return ErmittleNichtLayerSpezischeKreuzungsPunkte(baseEntities,
            kv => kv.Value.KreuzungsRohrSegmentEntities.Count == 2);
    }

    #endregion

    private void AddKreuzungsPunkt(IDictionary<string, KreuzungsPunkt> rohreAnVerbindungsPunkt,
        CadEntityConnection connection,
        RohrsegmentEntity rohrsegmentEntity, string layer)
    {
        Point3d verbindungsPunkt = connection.VerbindungsPunkt;
        // The key uses the full coordinate text, so two positions match only if their coordinates
        // format identically, with no rounding.
        string key =
            $"{verbindungsPunkt.X};{verbindungsPunkt.Y};{verbindungsPunkt.Z}";
        if (rohreAnVerbindungsPunkt
            .ContainsKey(key))
        {
            rohreAnVerbindungsPunkt[key]
                .AddRohrSegmentEntity(rohrsegmentEntity, connection);
        }
        else
        {
            rohreAnVerbindungsPunkt[key] = new KreuzungsPunkt(verbindungsPunkt, layer);
            rohreAnVerbindungsPunkt[key]
                .AddRohrSegmentEntity(rohrsegmentEntity, connection);
        }
    }
}
