using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Core.EntityModel
{
    public static class DrawingEntityRepositoryExtensions
    {
        private static readonly ConditionalWeakTable<IDrawing, CadEntityRepository> Repositories = new ConditionalWeakTable<IDrawing, CadEntityRepository>();

        /// <summary>
        /// The entity repository of the drawing: created on first use and kept as long as the drawing lives.
        /// </summary>
        public static ICadEntityRepository GetEntityRepository(this IDrawing drawing)
        {
            return Repositories.GetValue(drawing, CadEntityRepository.Create);
        }

        /// <summary>
        /// Erases every entity; the sequence is read to the end first, since erasing changes the drawing it comes from.
        /// </summary>
        public static void Erase<TEntity>(this IEnumerable<TEntity> entities) where TEntity : CadEntity
        {
            foreach (var entity in entities.ToList())
                entity.Erase();
        }
    }
}
