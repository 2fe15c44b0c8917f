using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Talrovel.Common.Graphics;

/// <summary>
/// An image that is a resource of the owner's assembly ("pack://application:,,,/Assembly;component/path"),
/// loaded on first access to <see cref="Image"/>; null when the resource cannot be loaded.
/// </summary>
public class LazyLoadedImage
{
  private readonly string _assemblyName;
  private readonly string _path;
  private ImageSource _image;

  public LazyLoadedImage(object owner, string path)
  {
    _assemblyName = owner.GetType().Assembly.GetName().Name;
    _path = path;
  }

  public Uri Uri => new Uri("pack://application:,,,/" + _assemblyName + ";component/" + _path.TrimStart('/'));

  public ImageSource Image
  {
    get
    {
      if (_image == null)
      {
        try
        {
          _image = new BitmapImage(Uri);
        }
        catch (Exception)
        {
          return null;
        }
      }
      return _image;
    }
  }
}
