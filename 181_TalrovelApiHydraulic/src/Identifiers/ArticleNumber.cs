/*
 * Wraps a string as an article number so it is not mixed up with other string identifiers.
 */
using System;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Identifiers;

[Serializable]
public sealed class ArticleNumber : StrongType<string>
{
    public ArticleNumber(string value) : base(value)
    {
    }
}
