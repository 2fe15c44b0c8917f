/*
 * Pairs a lazily created UI control with a validity check. The factory runs on the first Control
 * access and its result is reused after that, while IsValid calls its function again on each read.
 */
using System;
using System.Windows;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  public class DpniControlInformation
  {
    private readonly Func<bool> _isValidFunction;
    private Lazy<UIElement> _lazyControl;

    public UIElement Control
    {
      get
      {
        return this._lazyControl.Value;
      }
    }

    public bool IsValid
    {
      get
      {
        return this._isValidFunction();
      }
    }

    public DpniControlInformation(Func<UIElement> controlFactory, Func<bool> isValidFunction)
    {
      this._isValidFunction = isValidFunction;
      this._lazyControl = new Lazy<UIElement>(controlFactory);
    }
  }
}
