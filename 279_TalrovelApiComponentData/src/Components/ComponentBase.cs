/*
 * Base of every attributed component, holding its DatanormLink and its Anschluss array. Both are
 * kept as passed, by reference.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Api.ComponentData.Components;

public abstract class ComponentBase
{
    protected ComponentBase(DatanormLink datanormLink, Anschluss[] anschlüsse)
    {
        DatanormLink = datanormLink;
        Anschlüsse = anschlüsse;
    }

    public DatanormLink DatanormLink { get; }

    public Anschluss[] Anschlüsse { get; }
}
