/*
 * Collects the undeleted figures of a document's active layout and descends through block
 * references to gather block contents as well. Each request first resets the shared fields through
 * InitializeRequest. GetFigures then walks the entities recursively through AddFigures and returns
 * the flat list held in _figures, and the next request replaces these fields. A block's entities
 * are visited only the first time its name appears, and xref blocks are skipped together with
 * their reference. On request, each figure is also filed under the name of the block that holds
 * it, with top-level figures under the empty name.
 */
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung
{
    internal class BlockIterationsService : IBlockIterationsService
    {
        bool _addLockedLayer;
        bool _addToBlockZuordnungDict;
        string _currentBlockName;
        List<vdFigure> _currentFigureList;
        Dictionary<string, List<vdFigure>> _figureBlockZuordnung;
        List<vdFigure> _figures;
        /// <summary>
        /// Block names already descended into during the current request; later references to the
        /// same block add only the reference itself.
        /// </summary>
        HashSet<string> _processedBlockNames;

        #region IBlockIterationsService-Member

        public Dictionary<string, List<vdFigure>> GetAllFiguresMitBlockZuordnung(vdDocument vdDocument)
        {
            InitializeRequest(addLockedLayer: true);
            // Set after InitializeRequest, which resets this flag to false.
            _addToBlockZuordnungDict = true;

            GetFigures(vdDocument);
            return _figureBlockZuordnung;
        }

        public IEnumerable<vdFigure> GetAllFigures(vdDocument vdDocument)
        {
            InitializeRequest(addLockedLayer: true);
            return GetFigures(vdDocument);
        }

        public IEnumerable<vdFigure> GetAllFiguresOnUnlockedLayers(vdDocument vdDocument)
        {
            InitializeRequest(addLockedLayer: false);
            return GetFigures(vdDocument);
        }

        /// <summary>
        /// Marks the figure deleted instead of removing it from its collection; GetFigures filters
        /// on Deleted, so later requests no longer return it.
        /// </summary>
        public void RemoveFigure(vdFigure figure)
        {
            figure.Invalidate();
            figure.Deleted = true;
            figure.Update();
        }

        #endregion


        void AddFigures(IEnumerable<vdFigure> figures)
        {
            foreach (var figure in figures)
            {
                var insert = figure as vdInsert;
                if (insert == null)
                {
                    AddFigurToResultListOptional(figure);
                    continue;
                }

                // An xref reference is skipped entirely: neither its attributes, its block
                // contents nor the reference itself enter the results.
                if (insert.Block.IsXref) continue;

                AddBlockAttributesToResultList(insert);

                // The outer block name and list are saved and restored around the descent, so
                // after a nested block the reference itself is filed under the block that contains
                // it. Example: the top level holds two references to block A and a line; the
                // dictionary ends with the empty name mapped to both references and the line, and
                // A mapped to A's entities, added once.
                var outerBlockName = _currentBlockName;
                var outerFigureList = _currentFigureList;
                _currentBlockName = insert.Block.Name;
                if (!_processedBlockNames.Contains(_currentBlockName))
                {
                    _processedBlockNames.Add(_currentBlockName);

                    _currentFigureList = new List<vdFigure>();
                    _figureBlockZuordnung.Add(_currentBlockName, _currentFigureList);

                    AddFigures(insert.Block.Entities.OfType<vdFigure>().Where(item => !item.Deleted));
                }

                _currentBlockName = outerBlockName;
                _currentFigureList = outerFigureList;

                // The reference goes through AddFigurToResultList, not the optional form, so it is
                // returned even when its own layer is locked; only attributes and plain figures
                // are checked against the lock.
                AddFigurToResultList(insert);
            }
        }

        void AddBlockAttributesToResultList(vdInsert insert)
        {
            if (insert.Attributes == null)
                return;

            foreach (vdAttrib attrib in insert.Attributes)
                AddFigurToResultListOptional(attrib);
        }

        void InitializeRequest(bool addLockedLayer)
        {
            _addLockedLayer = addLockedLayer;
            _addToBlockZuordnungDict = false;
            _currentBlockName = string.Empty;
            _currentFigureList = new List<vdFigure>();
            _processedBlockNames = new HashSet<string>();
            // The empty block name is registered first so top-level figures have a list.
            // GetAllFigures and GetAllFiguresOnUnlockedLayers still create block entries, but
            // those lists stay empty because _addToBlockZuordnungDict is false.
            _figureBlockZuordnung = new Dictionary<string, List<vdFigure>> { { _currentBlockName, _currentFigureList } };
        }

        IEnumerable<vdFigure> GetFigures(vdDocument vdDocument)
        {
            _figures = new List<vdFigure>();

            var figures = vdDocument.ActiveLayOut.Entities.OfType<vdFigure>().Where(item => !item.Deleted);
            AddFigures(figures);

            return _figures;
        }

        void AddFigurToResultListOptional(vdFigure figur)
        {
            if (_addLockedLayer)
            {
                AddFigurToResultList(figur);
                return;
            }

            if (!figur.Layer.Lock)
                AddFigurToResultList(figur);
        }

        void AddFigurToResultList(vdFigure figur)
        {
            _figures.Add(figur);
            // _currentFigureList points to the list of the block being descended into, or to the
            // empty-name entry at top level.
            if (_addToBlockZuordnungDict) _currentFigureList.Add(figur);
        }
    }
}
