/*
 * Contract for a view that has a single parameterless Show method.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;

public interface IShowDachflächenToolView
{
    void Show();
}
