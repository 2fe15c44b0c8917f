/*
 * Draws the line where a floor's plane cuts a roof or dormer. GetUserInput selects the roof
 * entity, checks that the heating-load provider knows it, and stores the roof's own floor data and
 * a user-chosen floor frame in fields. ExecuteNonInteractive reads those fields, intersects the
 * floor plane with the roof plane, intersects the projected line with the roof outline edges, and
 * shifts the result by the offset between both floors' reference points before creating the
 * graphic. The options holding the floor-top flag are loaded when the command starts and saved
 * when it ends.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.LayerModel;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System.Runtime.Serialization;
using Teigha.Geometry;

using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.ExtensionMethods;
// ReSharper disable InconsistentNaming

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    // ReSharper disable once InconsistentNaming
    [CommandRegistration("IntersectionRoofLevel", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class CreateSchnittlinieDachEtageCommand : HeizlastCommand
    {
        private readonly IMessageBox _messageBox;
        /// <summary>
        /// _dach, _selectedEtage and _etageDach are filled by GetUserInput and read by
        /// ExecuteNonInteractive, so input must run first.
        /// </summary>
        private DachBaseEntity _dach;
        private EtagenEntity _selectedEtage;
        private EtagenEntity _etageDach;

        public CreateSchnittlinieDachEtageCommand(IMessageBox messageBox)
        {
            _messageBox = messageBox;
            IsAutoRepeatCommand = true;
        }

        /// <summary>
        /// Returns null if the base options are not of this type; OnStartingCommand assigns the
        /// loaded instance.
        /// </summary>
        public CreateSchnittlinieDachEtageOptionen CommandOptions => base.CommandOptions as CreateSchnittlinieDachEtageOptionen;

        public override void OnStartingCommand()
        {
            // Loads the persisted options so the flag from an earlier session is used again;
            // OnTerminatingCommand writes them back.
            base.CommandOptions = ApplicationDataRepository.LoadObject<CreateSchnittlinieDachEtageOptionen>();
            base.OnStartingCommand();
        }

        public override void OnTerminatingCommand()
        {
            ApplicationDataRepository.SaveObject(CommandOptions);
            base.OnTerminatingCommand();
        }

        public override bool GetUserInput()
        {
            using (var drawnBuilding = new DrawnBuilding(CadDocument.Drawing))
            {
                // Wähle Dach
                var cadEntityEditor = new CadEntityEditor(CadEditor, EntityRepository);
                // Only entities on the four roof and dormer layers can be picked, and cancelling
                // returns false.
                _dach =  cadEntityEditor.StartSelectEntity<DachBaseEntity>("Bitte wählen Sie das Dach/die Gaube, die die Etagenebene schneidet.",
                    HeizlastLayers.HL_DA.CadLayerID, HeizlastLayers.HL_GA.CadLayerID, HeizlastLayers.HL_PRDA.CadLayerID, HeizlastLayers.HL_PRGA.CadLayerID);

                if (_dach == null)
                {
                    return false;
                }

                // The cast yields null when the provider returns no component of this interface
                // for the handle, which is reported as a roof not yet captured.
                var dBasisBauteil = HeizlastGewerkViewModelAlt.HeizlastProvider.GetDhciBauteil(_dach.Handle) as Interface.DHCI.IDHCIObjDFBtl;
                if (dBasisBauteil == null) 
                {
                    throw new InvalidUserOperationException("Das Dach wurde noch nicht erfasst. Bitte den Befehl 'Raumgeometrie erfassen' ausführen."); 
                }

                try
                {
                    // Both GetEtagenDaten calls sit inside the try, so an
                    // InvalidOperationException from either one is reported as a roof without a
                    // floor frame.
                    _etageDach = drawnBuilding.GetEtagenDaten(dBasisBauteil.EtNr);
                    // Etagenrahmen
                    _selectedEtage =
                        cadEntityEditor.StartSelectEntity<EtagenEntity>("Bitte wählen Sie einen Etagenrahmen aus.", "DEND_METADATEN");

                    if (_selectedEtage == null)
                    {
                        return false;
                    }

                    // Replaces the picked frame entity with the drawn building's floor data for
                    // the same floor number.
                    _selectedEtage = drawnBuilding.GetEtagenDaten(_selectedEtage.FloorNr);

                    return true;
                }
                catch (System.InvalidOperationException)
                {
                    throw new InvalidUserOperationException("Das Dach ist keinem Etagenrahmen zugeordnet. Bitte Etagenrahmen hinzufügen.");
                }
            }
        }

        public override void ExecuteNonInteractive()
        {
            using (var drawnBuilding = new DrawnBuilding(CadEditor.Drawing))
            {
                var da = HeizlastGewerkViewModelAlt.BuildingData;

                // The plane's height depends on the options flag and on the reference floor number
                // and floor-top height from the building data.
                var etagenPlane = drawnBuilding.GetEtagenPlane(_selectedEtage.FloorNr, CommandOptions.BuildeSchnittlinieMitOberkanteFussboden,
                    da.BezugsGeschossnummer, da.BezugsHoeheFussbodenOberkante);
                var line = etagenPlane.IntersectWith(_dach.GetPlane());

                // A null line means the planes do not intersect, as with a roof of zero pitch, so
                // a message is shown and nothing is drawn.
                if (line == null)
                {
                    _messageBox.Show(
                        "Die Schnittlinie zwischen dem Dach und der Etagenebene konnte nicht bestimmt werden. Bitte wählen Sie ein Dach mit einer Neigung ungleich null aus.",
                        "Fehler", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Error);
                    return;
                }

                // Projects the 3D intersection line onto the XY plane so it can be intersected
                // with the outline edges.
                var line2d = new Line2d(line.PointOnLine.GetPointXY(), line.Direction.GetVectorXY());

                var isValid = false;

                Point2d? point2dA = null;
                Point2d? point2dB = null;

                var dach = _dach.GetCadObject() as CadPolyLine;

                var poly = dach.PolylineCurve3d;
                // Edge i runs from fit point i to fit point (i + 1) % n, so with n = 4 the edges
                // are 0-1, 1-2, 2-3 and 3-0, which closes the outline.
                for (var i = 0; i < poly.NumberOfFitPoints; i++)
                {
                    using (var linePoly2d = new Line2d(poly.FitPointAt(i).GetPointXY(), poly.FitPointAt((i + 1) % poly.NumberOfFitPoints).GetPointXY()))
                    {
                        var result = linePoly2d.IntersectWith(line2d);
                        if (result != null && result.Length > 0)
                        {
                            // The first hit fills point2dA and every later hit overwrites
                            // point2dB: with hits on edges 0, 2 and 3, A comes from edge 0 and B
                            // from edge 3. Only the first element of each result is used.
                            if (!point2dA.HasValue)
                            {
                                point2dA = result[0];
                            }
                            else
                            {
                                point2dB = result[0];
                            }
                            isValid = true;
                        }
                    }
                }

                // isValid stays false only when no edge produced an intersection.
                if (!isValid)
                {
                    throw new InvalidUserOperationException(
                        "Die bestimmte horizontale Schnittlinie liegt NICHT innerhalb des Dachs. Bitte wählen Sie ein anderes Dach bzw. eine andere Etage aus.");
                }

                var point2ds = new[]
                {
                    new Point3d(point2dA.Value.X, point2dA.Value.Y, 0),
                    new Point3d(point2dB.Value.X, point2dB.Value.Y, 0),
                };

                // The offset moves the points from the roof's floor to the selected floor: with
                // reference points (0, 0, 0) for the roof's floor and (20, 0, 0) for the selected
                // floor, every point moves 20 units along X.
                var delta = _selectedEtage.GetReferencePoint() - _etageDach.GetReferencePoint();
                for (var i = 0; i < point2ds.Length; i++)
                {
                    point2ds[i] += delta;
                }

                SchnittlinieDachEtageGraphic.Create(CadDocument.Drawing, point2ds);
            }
        }
    }


    /// <summary>
    ///     Kommando-spezifisch serialisierbare Optionen
    /// </summary>
    [DataContract]
    public class CreateSchnittlinieDachEtageOptionen : System.ComponentModel.INotifyPropertyChanged
    {
        private bool _BuildeSchnittlinieMitOberkanteFussboden;

        #region Properties

        /// <summary>
        ///     Flag, ob die Schnittlinie auf Höhe der Fußbodenoberkante gebildet wird
        /// </summary>
        [DataMember]
        public bool BuildeSchnittlinieMitOberkanteFussboden
        {
            get { return _BuildeSchnittlinieMitOberkanteFussboden; }
            // The event fires only when the value actually changes.
            set
            {
                if (value != _BuildeSchnittlinieMitOberkanteFussboden)
                {
                    _BuildeSchnittlinieMitOberkanteFussboden = value;
                    OnPropertyChanged("BuildeSchnittlinieMitOberkanteFussboden");
                }
            }
        }

        #endregion

        #region Event-Handling

        /// <summary>
        ///     Löst ein PropertyChanged Event aus wenn die
        ///     Eigenschaft nicht direkt als Setter aufgerufen
        ///     wird.
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local prevents a NullReferenceException if the last
            // handler is removed between the null check and the call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
