/*
 * Collects the documents that pass a predicate while a visitable structure calls Visit on each
 * node. Objects that are not a DocumentBase reach the predicate as null, so the filter has to
 * handle null. Matches accumulate in Result across all visits.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Patterns;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class ProjectVisitor : IVisitor
    {
        public System.Predicate<DocumentModel.DocumentBase> FilterFunc { get; set; }

        public ProjectVisitor(System.Predicate<DocumentModel.DocumentBase> filterFunc)
        {
            FilterFunc = filterFunc;
            Result = new List<DocumentBase>();
        }

        public List<DocumentBase> Result { get; set; }

        #region IVisitor Members

        public void Visit(IVisitable visitedObject)
        {
            var document = visitedObject as DocumentBase;

            if (FilterFunc(document))
            {
                Result.Add(document);
            }
        }

        #endregion
    }
}
