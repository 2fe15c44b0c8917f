using System.Linq;

namespace Talrovel.Core.Upw.Ui.CadView.Services;

/// <summary>
///     This class is used to manage the colorization of many services at once.
///     Colorization is implemented with priorities and based on handles (see also <see cref="UpwVDrawExtensions.ToVDrawHandle" />).
///     Many handles can be assigned to different priorities. For each handle one <see cref="int"/> is used as color.
///     To issue the calculation of the services with the correct colors call
///     <see cref="GetColorizationResult" />. This creates a <see cref="System.Collections.Generic.Dictionary{String,Int32}" />
///     with one entry for each handle. In the case of overlapping
///     priorities the colorization with the highest priority wins.
/// </summary>
public class ColorizationController
{
    private readonly System.Collections.Generic.Dictionary<int, System.Collections.Generic.Stack<ColorHandle>> _handlesToColorizeDict;

    public ColorizationController()
    {
        _handlesToColorizeDict = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Stack<ColorHandle>>();
    }

    public void ResetAllPriorities()
    {
        foreach (var prioAndHandle in _handlesToColorizeDict)
        {
            _handlesToColorizeDict[prioAndHandle.Key].Clear();
        }

        _handlesToColorizeDict.Clear();
    }

    public void ResetPriority(int priority)
    {
        if (!_handlesToColorizeDict.ContainsKey(priority))
        {
            return;
        }

        _handlesToColorizeDict[priority].Clear();
        _handlesToColorizeDict.Remove(priority);
    }

    public void SetColorization(System.Collections.Generic.IEnumerable<string> handlesToColorize, int rgbColorValue, int priority)
    {
        if (handlesToColorize == null)
        {
            ResetPriority(priority);
            return;
        }

        var stack = new System.Collections.Generic.Stack<ColorHandle>();
        foreach (var handle in handlesToColorize)
        {
            stack.Push(new ColorHandle(handle, rgbColorValue));
        }

        _handlesToColorizeDict[priority] = stack;
    }

    public System.Collections.Generic.Dictionary<string, int> GetColorizationResult()
    {
        var colorDictionary = new System.Collections.Generic.Dictionary<string, int>();
        var orderedKeys = _handlesToColorizeDict.Keys.OrderByDescending(k => k);

        foreach (var priority in orderedKeys)
        {
            foreach (var colorHandle in _handlesToColorizeDict[priority])
            {
                if (!colorDictionary.ContainsKey(colorHandle.Handle))
                {
                    colorDictionary.Add(colorHandle.Handle, colorHandle.Color);
                }
            }
        }

        return colorDictionary;
    }

    internal class ColorHandle
    {
        public ColorHandle(string handle, int color)
        {
            Handle = handle;
            Color = color;
        }

        public string Handle { get; }
        public int Color { get; }
    }
}
