using System.Collections.Generic;
using System.Drawing;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
// ReSharper disable SimplifyLinqExpressionUseAll
// ReSharper disable ReturnTypeCanBeEnumerable.Global

namespace Talrovel.Core.Upw.Ui
{
    public class AccentuationController
    {
        /// <summary>
        /// constructor
        /// </summary>
        public AccentuationController()
        {
            _accentuatedHandles = new Dictionary<string, AccentuationItem>();
        }

        /// <summary>
        /// Set the document if the user opens an other document or closes the current one
        /// </summary>
        /// <param name="document"></param>
        public void SetDocument(vdDocument document)
        {
            // remove accentuation if the current document is closed
            if(_document != null)
            {
                RemoveAllAccentuations();
            }

            _document = document;
        }

        /// <summary>
        /// Accentuates the figures and removes the accentuation from other figures.
        /// </summary>
        /// <param name="handlesToAccentuate"></param>
        public void Accentuate(IReadOnlyDictionary<string, AccentuationItem> handlesToAccentuate)
        {
            Dictionary<string, AccentuationItem> newAccentuatedHandles = new Dictionary<string, AccentuationItem>();

            foreach (KeyValuePair<string, AccentuationItem> handleToAccentuate in handlesToAccentuate)
            {
                string figureHandle = handleToAccentuate.Key;

                vdFigure figure = TryGetFigureFromHandle(figureHandle);
                if (figure is null)
                {
                    continue;
                }

                // handle is already accentuated
                if (_accentuatedHandles.TryGetValue(figureHandle, out AccentuationItem accentuatedHandles))
                {
                    // remove from old dictionary, no removing necessary
                    _accentuatedHandles.Remove(figureHandle);

                    // add new dictionary with valid accentuations
                    newAccentuatedHandles.Add(figureHandle, accentuatedHandles);
                }
                else
                {
                    AccentuationItem accentuationItem = new AccentuationItem(figure.PenColor.AsSystemColor(), figure.LineWeight);
                    // add new dictionary with valid accentuation
                    newAccentuatedHandles.Add(figureHandle, accentuationItem);
                }

                AccentuationItem accentuationToAdd = handleToAccentuate.Value;
                AddAccentuation(figure, accentuationToAdd);
            }

            // remove all old accentuation
            foreach (KeyValuePair<string, AccentuationItem> accentuatedHandle in _accentuatedHandles)
            {
                vdFigure figure = TryGetFigureFromHandle(accentuatedHandle.Key);
                if (figure is null)
                {
                    continue;
                }

                RemoveAccentuation(figure, accentuatedHandle.Value);
            }

            _accentuatedHandles = newAccentuatedHandles;
            _document.Redraw(true);
        }

        /// <summary>
        /// The handles can become invalid if the user changes the 3D view or the 3D -> 2D view.
        /// </summary>
        /// <param name="handle"></param>
        private vdFigure TryGetFigureFromHandle(string handle)
        {
            return _document.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;
        }

        /// <summary>
        /// The vdFigure will be accentuated.
        /// </summary>
        /// <param name="figure"></param>
        private void AddAccentuation(vdFigure figure, AccentuationItem accentuationItem)
        {
            figure.PenColor = new vdColor(accentuationItem.Color);
            figure.LineWeight = accentuationItem.LineWeight;
            figure.Update();
        }

        /// <summary>
        /// The accentuation of the vdFigure will be removed.
        /// </summary>
        /// <param name="figure"></param>
        private void RemoveAccentuation(vdFigure figure, AccentuationItem accentuationItem)
        {
            figure.PenColor = new vdColor(accentuationItem.Color);
            figure.LineWeight =  accentuationItem.LineWeight;
            figure.Update();
        }


        /// <summary>
        /// This method will destroy the accentuation during the selected component is changed.
        /// </summary>
        public void RemoveAllAccentuations()
        {
            foreach (KeyValuePair<string, AccentuationItem> accentuatedHandle in _accentuatedHandles)
            {
                string figureHandle = accentuatedHandle.Key;

                vdFigure figure = TryGetFigureFromHandle(figureHandle);
                if (figure is null)
                {
                    continue;
                }

                // restore the old figure with the saved value
                AccentuationItem oldAccentuationItem = accentuatedHandle.Value;
                RemoveAccentuation(figure, oldAccentuationItem);
            }

            _accentuatedHandles.Clear();
        }

        private vdDocument _document;

        /// <summary>
        /// a dictionary that saves the handle(key) from a vdFigure and the accentuationItem(value) with the old color, etc.
        /// </summary>
        private Dictionary<string, AccentuationItem> _accentuatedHandles;
    }

    public class AccentuationItem
    {
        public AccentuationItem(Color color, VectorDraw.Professional.Constants.VdConstLineWeight lineWeight)
        {
            Color = color;
            LineWeight = lineWeight;
        }

        public Color Color { get; }
        public VectorDraw.Professional.Constants.VdConstLineWeight LineWeight { get; }
    }
}
