/*
 * Declares TryGetProductsHandler, a delegate that takes an ArticleLink and returns a sequence of
 * IProdukt.
 */
using System.Collections.Generic;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Studio.InternalTools.Validation;

public delegate IEnumerable<IProdukt> TryGetProductsHandler(ArticleLink articleLink);
