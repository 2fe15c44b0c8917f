/*
 * Draws each UPW component into a VectorDraw document and records which drawn figures belong to
 * which component. A "PipeSegment" with at least two connections becomes one line between its
 * first two connection positions. Any other component becomes one sphere (isometric) or filled
 * circle (2D) per connection, plus a text label with its symbol id at the average of its
 * connection positions. DrawComponents resets the shared fields (document, text style, both
 * dictionaries) before the private helpers run, so those helpers must only be called through it.
 * The two maps are handed back through the out parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Api.Upw;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.Upw.Ui.Services
{
    public class DrawComponentsService
    {
        public void DrawComponents(bool isIsometricView, IEnumerable<UpwComponent> upwComponents, vdDocument vectorDrawDocument,
            out Dictionary<string, string[]> componentIdToConnectionDict, out Dictionary<string, string> connectionToComponentIdDict)
        {
            // New dictionaries on every call, so maps returned by an earlier call are never
            // changed by a later drawing pass.
            _componentIdToConnectionDict = new Dictionary<string, string[]>();
            _connectionToComponentIdDict = new Dictionary<string, string>();
            _vectorDrawDocument = vectorDrawDocument;

            // Looks up the named text style and creates it only if it is missing, so repeated
            // calls on one document reuse a single style.
            _textstyle = _vectorDrawDocument.TextStyles.FindName(TextstyleName);
            if (_textstyle == null)
            {
                _textstyle = new vdTextstyle(_vectorDrawDocument, TextstyleName) { FontFile = TextstyleName };
                _vectorDrawDocument.TextStyles.AddItem(_textstyle);
            }

            foreach (UpwComponent component in upwComponents)
            {
                UpwConnection[] connections = component.Connections.ToArray();

                // A "PipeSegment" with fewer than two connections does not return here and is
                // drawn like any other component, with circles or spheres and a label.
                if (component.SymbolId == "PipeSegment" && connections.Length >= 2)
                {
                    // The continue skips CreateConnections, so a pipe gets no label and no
                    // connection markers.
                    CreatePipe(component);
                    continue;
                }

                CreateConnections(component, isIsometricView);
            }

            componentIdToConnectionDict = _componentIdToConnectionDict;
            connectionToComponentIdDict = _connectionToComponentIdDict;
        }

        /// <summary>
        /// create a normal pipe
        /// </summary>
        /// <returns></returns>
        private void CreatePipe(UpwComponent upwComponent)
        {
            // Only connections 0 and 1 are used; any further connections of a pipe are ignored.
            UpwConnection[] connections = upwComponent.Connections.ToArray();

            // line / pipe
            vdLine line = new vdLine(_vectorDrawDocument, CreateGPoint(connections[0].Position), CreateGPoint(connections[1].Position))
            {
                LineWeight = VdConstLineWeight.LW_60
            };
            _vectorDrawDocument.Model.Entities.AddItem(line); // add line to the document, to make the handle not null
            string lineHandle = line.Handle.ToStringValue();
            line.PenColor = new vdColor(GetMediumColor(upwComponent.Medium)); // set color form media medium
            // Dictionary.Add throws ArgumentException if two components share an Id, which aborts
            // the whole drawing pass.
            _connectionToComponentIdDict.Add(lineHandle, upwComponent.Id);
            _componentIdToConnectionDict.Add(upwComponent.Id, new [] { lineHandle });
        }

        /// <summary>
        /// Draw simple circles to create a new Symbol / Component
        /// </summary>
        private void CreateConnections(UpwComponent upwComponent, bool isIsometricView)
        {
            UpwConnection[] connections = upwComponent.Connections.ToArray();

            // Collects the handles of this component's spheres or circles so they can be stored
            // under the component id in one entry.
            List<string> newConnectionHandles = new List<string>();

            // check all connections and create a sphere (3d) or circle (2d) for each connection
            foreach (UpwConnection connection in connections)
            {
                gPoint coordinates = CreateGPoint(connection.Position);
                // The user-space point is used only for the sphere command; the 2D circle below is
                // built from the untransformed world coordinates.
                gPoint coordinatesUser = _vectorDrawDocument.World2UserMatrix.Transform(coordinates); // has to be converted, to be displayed at the right place
                vdFigure figure;
                // The colour is looked up by the connection's Id in the medium table, so an Id
                // that is not one of its keys yields the default gray.
                vdColor color = new vdColor(GetMediumColor(connection.Id));

                // isometric view
                if (isIsometricView)
                {
                    // create and save sphere
                    _vectorDrawDocument.CommandAction.CmdSphere(coordinatesUser, ConnectionPointRadius, 10, 10);
                    // CmdSphere returns no figure, so the newly created sphere is taken as the
                    // last entity of the action layout.
                    figure = _vectorDrawDocument.ActionLayout.Entities.Last;
                }
                // normal 2d view
                else
                {
                    // create and save circle
                    vdCircle circle = new vdCircle(_vectorDrawDocument, coordinates, ConnectionPointRadius)
                    {
                        HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid)
                        {
                            FillColor = color
                        },
                        ExtrusionVector = new Vector(0,1,0)
                    };
                    _vectorDrawDocument.Model.Entities.AddItem(circle); // add circle to the document, to make the handle not null
                    figure = circle;
                }

                // Each marker handle maps back to the component, so a click on any marker resolves
                // to its component.
                string handle = figure.Handle.ToStringValue();
                figure.PenColor = color;

                _connectionToComponentIdDict.Add(handle, upwComponent.Id);

                newConnectionHandles.Add(handle);
            }

            // add symbol id / name
            gPoint center = CalculateCenter(upwComponent);
            vdText text = new vdText(_vectorDrawDocument, upwComponent.SymbolId, center, TextHeight);
            if (_textstyle != null)
            {
                text.Style = _textstyle;
            }
            // isometric view
            if (isIsometricView)
            {
                text.Rotation = -Math.PI / 8; // rotate the text, to make it more readable
            }
            // normal 2d view
            else
            {
                // In 2D the label gets the opposite normal (0,-1,0) to the circles.
                text.ExtrusionVector = new Vector(0, -1, 0);
            }
            text.PenColor = TextColor;

            _vectorDrawDocument.Model.Entities.AddItem(text); // add text to the document, to make the handle not null

            string textHandle = text.Handle.ToStringValue();
            // The label handle is only in the handle-to-component map. It is left out of the
            // component's handle array written below.
            _connectionToComponentIdDict.Add(textHandle, upwComponent.Id);

            // Stored after the loop, so a component without connections still gets an entry with
            // an empty array.
            _componentIdToConnectionDict.Add(upwComponent.Id, newConnectionHandles.ToArray());
        }

        /// <summary>
        /// Calculate the center between all connections.
        /// All positions are added up and then divided by the total number to calculate the exact center position.
        /// </summary>
        private gPoint CalculateCenter(UpwComponent component)
        {
            // Example: connections at (0,0,0) and (2,4,6) give sums (2,4,6) and mult 0.5, so the
            // center is (1,2,3). With no connections the divisor is 1 and the center is the
            // origin.
            double x = 0;
            double y = 0;
            double z = 0;

            foreach (UpwConnection connection in component.Connections)
            {
                x += connection.Position.X;
                y += connection.Position.Y;
                z += connection.Position.Z;
            }

            double mult = 1.0 / Math.Max(1, component.Connections.Count()); // use the bigger number

            return new gPoint(mult * x, mult * y, mult * z);
        }

        /// <summary>
        /// Create a vdFigure position from a UpwPosition struct
        /// </summary>
        private gPoint CreateGPoint(UpwPosition position)
        {
            return new gPoint(position.X, position.Y, position.Z);
        }

        /// <summary>
        /// Unknown keys fall back to gray.
        /// </summary>
        private Color GetMediumColor(string medium)
        {
            return _mediumColorDict.TryGetValue(medium, out Color color) ? color : DefaultConnectorColor;
        }

        private Color GetMediumColor(UpwMedium medium)
        {
            // The enum value's name is the key. Unknown names fall back to MediumPurple, unlike
            // the gray fallback of the string overload.
            return _mediumColorDict.TryGetValue(medium.ToString(), out Color color) ? color : Color.MediumPurple;
        }

        private static readonly vdColor TextColor = new vdColor(Color.Black);
        private static readonly Color DefaultConnectorColor = Color.Gray;
        /// <summary>
        /// Keys are medium names. It is read both by enum name and by raw strings such as
        /// connection ids.
        /// </summary>
        private readonly Dictionary<string, Color> _mediumColorDict = new Dictionary<string, Color>
        {
            { "None", Color.Black },
            { "PWC", Color.FromArgb(102, 204, 0) },
            { "PWH", Color.Red },
            { "PWH_C", Color.Magenta },
            { "PWC_C", Color.FromArgb(0, 153, 76) },
            { "PWC_AB", Color.FromArgb(100, 149, 237) },
            { "SW", Color.FromArgb(127, 95, 63) },
            { "RW", Color.Blue },
            { "LT", Color.FromArgb(127, 191, 255) },
            { "AMW", Color.Magenta },
            { "NE", Color.Cyan },
            { "FT", Color.FromArgb(255, 127, 0) },
            { "VL", Color.Red },
            { "RL", Color.Blue }
        };

        /// <summary>
        /// One radius is shared by isometric spheres and 2D circles.
        /// </summary>
        private const double ConnectionPointRadius = 0.03;
        private const double TextHeight = 0.05;
        /// <summary>
        /// Maps a component id to the handles of its pipe line or of its connection markers, but
        /// not its label.
        /// </summary>
        private Dictionary<string, string[]> _componentIdToConnectionDict;
        /// <summary>
        /// Maps each drawn handle, including labels, to its component id.
        /// </summary>
        private Dictionary<string, string> _connectionToComponentIdDict;
        private vdDocument _vectorDrawDocument;
        private vdTextstyle _textstyle;
        /// <summary>
        /// Serves both as the style name and as the font file assigned to a newly created style.
        /// </summary>
        private const string TextstyleName = "ISOCPEUR";
    }
}
