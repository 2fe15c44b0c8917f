/*
 * Writes a network, or each of its loops, to an XML document made of node, pipe and
 * characterisicLine elements, and reads such a document back into a Network. Extraction samples
 * the network's head-loss function for each pipe at flows from -10000 l/h up to, but not
 * including, 10000 l/h in 20 l/h steps. That gives 1000 data points per pipe. Loading turns those
 * samples into data series and builds a Network whose head-loss function evaluates a series inside
 * its sampled range and extends its end segments linearly outside it. Nodes are created before
 * pipes, and loops are computed last from the finished network.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Common.HardyCross.Persistence
{
  public static class HardyCrossPersistor
  {
    #region Extract

    /// <summary>
    /// Liest das Netzwerk ein und speichert es in einem proprietären XML-Format,
    /// wobei pro Datei jeweils ein Rundlauf gespeichert wird.
    /// </summary>
    public static void ExtractLoops(Network hardyCrossNetwork, string directory)
    {
      // Each loop gets its own file. Any "|" in a loop id is replaced by "_" in the file name, so
      // loop "A|B" is written to A_B.xml in the directory. A file with the same name is
      // overwritten by Save.
      foreach (var loop in hardyCrossNetwork.Loops)
      {
        var filename = Path.Combine(directory, loop.Id.Replace("|", "_") + ".xml");

        var doc = new XmlDocument();
        // Every node, pipe and line element is appended as a child of this empty network root, in
        // that order.
        doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><network/>");

        // Only the loop's own nodes are written, in loop order.
        foreach (var node in loop.OrderedNodes)
        {
          var xmlNode = doc.CreateElement("node");

          var attrNodeId = doc.CreateAttribute("id");
          attrNodeId.Value = node.Id;
          xmlNode.Attributes.Append(attrNodeId);

          // VolFlow eines Knoten muss extern sichergestellt werden!
          var externalFlow = node.ExternalVolumeFlow;
          // Flows of pipes that are not part of this loop are folded into the node's external
          // flow, so the written node balance accounts for pipes this file leaves out. A pipe that
          // starts at this node subtracts its flow, and any other such pipe adds it. Example: an
          // external flow of 100 l/h and one outside pipe leaving this node with 30 l/h gives 70
          // l/h.
          foreach (var pipe in node.Pipes.Where(p => !loop.Pipes.Contains(p)))
          {
            // This compares node references, so a pipe that starts at another node counts as
            // entering this one.
            if (pipe.StartNode == node)
              externalFlow -= pipe.Volumenstrom;
            else
              externalFlow += pipe.Volumenstrom;
          }

          var attrExternalVolFlow = doc.CreateAttribute("externalVolumeFlow");
          // The invariant culture keeps a decimal point regardless of the machine locale, which
          // matches the invariant parse in LoadNetwork.
          attrExternalVolFlow.Value = externalFlow.InLtrProH.ToString(CultureInfo.InvariantCulture);
          xmlNode.Attributes.Append(attrExternalVolFlow);

          doc.DocumentElement.AppendChild(xmlNode);
        }

        // Only the loop's pipes are written. Their start and end ids are what LoadNetwork uses to
        // connect each pipe to nodes.
        foreach (var pipe in loop.Pipes)
        {
          var xmlPipe = doc.CreateElement("pipe");

          var attrPipeId = doc.CreateAttribute("id");
          attrPipeId.Value = pipe.Id;
          xmlPipe.Attributes.Append(attrPipeId);

          var attrPipeStart = doc.CreateAttribute("start");
          attrPipeStart.Value = pipe.StartNode.Id;
          xmlPipe.Attributes.Append(attrPipeStart);

          var attrPipeEnd = doc.CreateAttribute("end");
          attrPipeEnd.Value = pipe.EndNode.Id;
          xmlPipe.Attributes.Append(attrPipeEnd);

          doc.DocumentElement.AppendChild(xmlPipe);
        }

        // One line per pipe, carrying the pipe's id, which LoadNetwork uses as the lookup key.
        // LoadNetwork selects the element name characterisicLine as written here, so the two must
        // change together.
        foreach (var pipe in loop.Pipes)
        {
          var xmlLine = doc.CreateElement("characterisicLine");

          var attrId = doc.CreateAttribute("id");
          attrId.Value = pipe.Id;
          xmlLine.Attributes.Append(attrId);

          // The flow runs from -10000 to 9980 l/h in 20 l/h steps, giving 1000 points. The upper
          // bound of 10000 itself is never sampled.
          for (var v = Volumenstrom.FromLtrProH(-10000); v < Volumenstrom.FromLtrProH(10000); v += Volumenstrom.FromLtrProH(20))
          {
            var xmlValue = doc.CreateElement("dataPoint");

            // The head-loss function takes a map from pipe to flow. A one-entry map asks for this
            // pipe at flow v, and First takes the first entry of the result.
            var valueDict = new Dictionary<Pipe, Volumenstrom> { { pipe, v } };
            var currentPressureLoss = hardyCrossNetwork.CalculateHeadLossFunc(valueDict).First().Value;

            var attrFlow = doc.CreateAttribute("v");
            attrFlow.Value = v.InLtrProH.ToString(CultureInfo.InvariantCulture);
            xmlValue.Attributes.Append(attrFlow);

            var attrLoss = doc.CreateAttribute("p");
            attrLoss.Value = currentPressureLoss.InHPa.ToString(CultureInfo.InvariantCulture);
            xmlValue.Attributes.Append(attrLoss);

            xmlLine.AppendChild(xmlValue);
          }

          doc.DocumentElement.AppendChild(xmlLine);
        }

        // The whole document for this loop is written at once after all elements are built.
        doc.Save(filename);
      }
    }

    /// <summary>
    /// Liest das Netzwerk ein und speichert es in einem proprietären XML-Format, wobei
    /// die verschiedenen Aspekte in Sektoren aufgeteilt sind. Die Aufteilung ist intuitiv,
    /// aber nicht sinnvoll für das Lesen.
    /// </summary>
    /// <param name="hardyCrossNetwork"></param>
    /// <param name="filename"></param>
    public static void ExtractNetwork(Network hardyCrossNetwork, string filename)
    {
      // Same layout as the per-loop export, but it covers every node and pipe, and each node's
      // external flow is written unadjusted.
      var doc = new XmlDocument();
      doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><network/>");

      foreach (var node in hardyCrossNetwork.Nodes)
      {
        var xmlNode = doc.CreateElement("node");

        var attrNodeId = doc.CreateAttribute("id");
        attrNodeId.Value = node.Id;
        xmlNode.Attributes.Append(attrNodeId);

        var attrExternalVolFlow = doc.CreateAttribute("externalVolumeFlow");
        attrExternalVolFlow.Value = node.ExternalVolumeFlow.InLtrProH.ToString(CultureInfo.InvariantCulture);
        xmlNode.Attributes.Append(attrExternalVolFlow);

        doc.DocumentElement.AppendChild(xmlNode);
      }

      foreach (var pipe in hardyCrossNetwork.Pipes)
      {
        var xmlPipe = doc.CreateElement("pipe");

        var attrPipeId = doc.CreateAttribute("id");
        attrPipeId.Value = pipe.Id;
        xmlPipe.Attributes.Append(attrPipeId);

        var attrPipeStart = doc.CreateAttribute("start");
        attrPipeStart.Value = pipe.StartNode.Id;
        xmlPipe.Attributes.Append(attrPipeStart);

        var attrPipeEnd = doc.CreateAttribute("end");
        attrPipeEnd.Value = pipe.EndNode.Id;
        xmlPipe.Attributes.Append(attrPipeEnd);

        doc.DocumentElement.AppendChild(xmlPipe);
      }

      foreach (var pipe in hardyCrossNetwork.Pipes)
      {
        var xmlLine = doc.CreateElement("characterisicLine");

        var attrId = doc.CreateAttribute("id");
        attrId.Value = pipe.Id;
        xmlLine.Attributes.Append(attrId);

        // Same sampling grid as the per-loop export: 1000 points from -10000 to 9980 l/h.
        for (var v = Volumenstrom.FromLtrProH(-10000); v < Volumenstrom.FromLtrProH(10000); v += Volumenstrom.FromLtrProH(20))
        {
          var xmlValue = doc.CreateElement("dataPoint");

          var valueDict = new Dictionary<Pipe, Volumenstrom> {{pipe, v}};
          var currentPressureLoss = hardyCrossNetwork.CalculateHeadLossFunc(valueDict).First().Value;

          var attrFlow = doc.CreateAttribute("v");
          attrFlow.Value = v.InLtrProH.ToString(CultureInfo.InvariantCulture);
          xmlValue.Attributes.Append(attrFlow);

          var attrLoss = doc.CreateAttribute("p");
          attrLoss.Value = currentPressureLoss.InHPa.ToString(CultureInfo.InvariantCulture);
          xmlValue.Attributes.Append(attrLoss);

          xmlLine.AppendChild(xmlValue);
        }

        doc.DocumentElement.AppendChild(xmlLine);
      }

      doc.Save(filename);
    }

    #endregion

    #region Load

    /// <summary>
    /// Lädt ein einfaches XML-Netzwerk.
    /// </summary>
    /// <param name="filename"></param>
    /// <returns></returns>
    public static Network LoadNetwork(string filename)
    {
      // With no resolver, external resources such as DTDs referenced by the file are not fetched
      // while loading.
      var doc = new XmlDocument { XmlResolver = null };
      doc.Load(filename);

      var cLines = new Dictionary<string, DatenReihe>();
      // The lines are read first because the head-loss function built below looks them up by pipe
      // id.
      foreach (var line in doc.DocumentElement.SelectNodes("characterisicLine").Cast<XmlElement>())
      {
        var dr = new DatenReihe();
        // Points are added in file order. The extrapolation below takes the first two and last two
        // stored pairs as the low and high ends, which matches the ascending order the export
        // methods write.
        foreach (var item in line.SelectNodes("dataPoint").Cast<XmlElement>())
        {
          dr.Add(new WertePaar(
            double.Parse(item.Attributes["v"].Value, CultureInfo.InvariantCulture), 
            double.Parse(item.Attributes["p"].Value, CultureInfo.InvariantCulture)));
        }

        // A second line with the same id makes Dictionary.Add throw.
        cLines.Add(line.Attributes["id"].Value, dr);
      }


      // This function is called with a map from pipe to flow and returns a pressure loss for each
      // pipe. A pipe with no line in the file makes the dictionary indexer throw
      // KeyNotFoundException.
      var network = new Network(p =>
      {
        var result = new Dictionary<Pipe, DruckVerlust>();
        foreach (var p2 in p)
        {
          var cLine = cLines[p2.Key.Id];
          double v;
          
          // Above XMax, the straight line through the last two points is extended, which needs at
          // least two points. Example: points (9960, 50) and (9980, 52) give a slope of 0.1 hPa
          // per l/h, so 10000 l/h yields (10000-9980)*0.1+52 = 54 hPa.
          if (p2.Value.InLtrProH > cLine.XMax)
          {
            //Linear nach außen fortsetzen
            var parr = cLine.WertePaare.ToArray();
            var v1 = parr[parr.Length - 2];
            var v2 = parr[parr.Length - 1];

            var m = (v2.Y - v1.Y) / (v2.X - v1.X);
            v = (p2.Value.InLtrProH - v2.X) * m + v2.Y;
          }
          else if (p2.Value.InLtrProH < cLine.XMin)
          {
            //Linear nach außen fortsetzen
            var parr = cLine.WertePaare.ToArray();
            // Below XMin, the same is done from the first two points, extended outward from the
            // first point.
            var v1 = parr[1];
            var v2 = parr[0];

            var m = (v2.Y - v1.Y) / (v2.X - v1.X);
            v = (p2.Value.InLtrProH - v2.X) * m + v2.Y;
          }
          else
          {
            //im normalen Bereich auswerten!
            v = cLine.ErzeugendeFunktion(p2.Value.InLtrProH);
          }
          // The value is in hPa, the same unit the export writes into the p attribute.
          result.Add(p2.Key, DruckVerlust.FromHPa(v));
        }

        return result;
      });

      // Each node gets its id and its external flow in l/h from the attributes.
      foreach (var node in doc.DocumentElement.SelectNodes("node").Cast<XmlElement>())
      {
        var n = network.CreateNode(node.Attributes["id"].Value);
        n.ExternalVolumeFlow = Volumenstrom.FromLtrProH(double.Parse(node.Attributes["externalVolumeFlow"].Value, CultureInfo.InvariantCulture));
      }

      foreach (var pipe in doc.DocumentElement.SelectNodes("pipe").Cast<XmlElement>())
      {
        // Each pipe is created from its start node id, end node id and its own id.
        var p = network.CreatePipe(pipe.Attributes["start"].Value, pipe.Attributes["end"].Value, pipe.Attributes["id"].Value);
      }

      // The XML holds no loop elements, so loops are worked out from the network that was just
      // built.
      network.Loops = network.GetLoops();

      return network;
    }

    #endregion
  }
}
