/*
 * Keeps a static map from an entity type to the editor that handles it, and runs that editor for a
 * set of entities. A registration stores either the editor type, which is created later through
 * its parameterless constructor, or a factory delegate. Edit looks up each entity's exact runtime
 * type, picks the editor that serves the most entities, and hands it the whole set along with
 * their shared drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Core.EntityModel.EntityEditor
{
    public static class EntityEditorRegistrations
    {
        public static void RegisterEditor<TCadEntity, TEditor>()
            where TCadEntity : CadEntity
            where TEditor : ICadEntityEditor, new()
        {
            // Dictionary.Add throws when the entity type is already registered, so each entity
            // type can have only one editor.
            _entityEditorRegistrations.Add(typeof(TCadEntity),
                new EditorInfos { Type = typeof(TEditor), Factory = null });
        }

        public static void RegisterEditor<TCadEntity, TEditor>(Func<ICadEntityEditor> editorFactory)
            where TCadEntity : CadEntity
            where TEditor : ICadEntityEditor
        {
            _entityEditorRegistrations.Add(typeof(TCadEntity),
                new EditorInfos { Type = typeof(TEditor), Factory = editorFactory });
        }

        #region internal infrastructure
        private class EditorInfos
        {
            public Type Type { get; set; }
            public Func<ICadEntityEditor> Factory { get; set; }
        }
        private static readonly IDictionary<Type, EditorInfos> _entityEditorRegistrations = new Dictionary<Type, EditorInfos>();

        /// <summary>
        /// Lookup uses the exact runtime type, so a subclass of a registered entity type finds
        /// nothing.
        /// </summary>
        private static EditorInfos GetEditor(Type type)
        {
            if (!_entityEditorRegistrations.ContainsKey(type))
                return null;

            return _entityEditorRegistrations[type];
        }

        public static bool HasEditor(Type type)
        {
            return GetEditor(type) != null;
        }

        public static bool Edit(IEnumerable<CadEntity> entities)
        {
            // The input is materialized once so that every enumeration below sees the same
            // entities.
            entities = entities.ToArray();

            if (entities.Any(e => e.Drawing == null))
                throw new InvalidOperationException("Eine Entity kann erst editiert werden, NACHDEM sie in der Zeichnung gespeichert wurde!");

            // All entities must belong to a single drawing; SingleOrDefault throws if they span several.
            var drawing = entities.Select(e => e.Drawing).Distinct().SingleOrDefault();

            // Entities without an editor form a null-keyed group, and that group can win: with two
            // unregistered entities and one registered, the key is null and Edit returns false.
            // Otherwise the winning editor receives all entities, not only its own group.
            var editorInfos = entities.GroupBy(entity => GetEditor(entity.GetType())) // .. holt für jede Entity deren registrierten Editor
                                      .OrderByDescending(editorGroup => editorGroup.Count()) // .. zählt, wie viele Entities mit welchen Editoren bearbeitet werden sollen
                                      .FirstOrDefault()?.Key; // .. und ermittelt welcher Editor bedient werden kann.

            if (editorInfos != null)
            {
                var editor = editorInfos.Factory == null ? Activator.CreateInstance(editorInfos.Type) as ICadEntityEditor : editorInfos.Factory();

                var postStateChanges = editor?.Edit(drawing, entities) ?? false;

                // Changes are written back here only for editors created from their type; entities
                // edited through a factory editor are not updated here.
                if (postStateChanges && editorInfos.Factory == null)
                {
                    foreach (var entity in entities)
                    {
                        // Änderungen zurückspeisern:
                        entity.UpdateDrawing(true);
                    }
                }

                return postStateChanges;
            }

            return false;
        }
        #endregion
    }
}
