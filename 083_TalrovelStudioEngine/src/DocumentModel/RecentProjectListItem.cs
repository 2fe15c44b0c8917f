/*
 * Represents one recent project by its file path and fills in its data lazily. The cover sheet
 * (ProjektDeckblatt) is either passed in or read from disk on first use. Number, name, preview
 * image and short path are derived from the cover sheet or from the path. Items compare equal by
 * path, which lets the owning list find and remove them. The preview falls back from an embedded
 * base64 image to ProjectImageProvider and then to a faded bundled image, while the last-change
 * date is read from the file system on every access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.StartPage.Model;
using Talrovel.Studio.Engine.Properties;
using System.Runtime.Versioning;

namespace Talrovel.Studio.Engine.DocumentModel
{
  public class RecentProjectListItem : INotifyPropertyChanged, IRecentProjectListItem
  {
    /// <summary>
    /// True only when no cover sheet was supplied; the first read of ProjektDeckblatt clears it, so
    /// loading is attempted at most once.
    /// </summary>
    private bool _istErsterAufruf;

    private ProjektDeckblatt _projektDeckblatt;

    private ImageSource _noPreviewImage;

    private ImageSource _previewImage;

    /// <summary>
    /// Drops to 0.2 as a side effect of the first PreviewImage read when no preview exists; any
    /// earlier read still returns 1.0.
    /// </summary>
    public double Opacity { get; private set; } = 1.0;

    public RecentProjectListItem(string projektDateiPfad) : this(projektDateiPfad, null)
    {
    }

    public RecentProjectListItem(string projektDateiPfad, ProjektDeckblatt projektDeckblatt)
    {
      _projektDeckblatt = projektDeckblatt;

      ProjektDateiPfad = projektDateiPfad;
      _istErsterAufruf = _projektDeckblatt == null;
    }

    public string KurzerProjektPfad
    {
      get
      {
        // Example: for C:\Daten\Projekte\Kunde\Halle\plan the folder is
        // C:\Daten\Projekte\Kunde\Halle. The last case-insensitive match of \Projekte\ starts at
        // its backslash, so index + 1 gives Projekte\Kunde\Halle. Without that segment the full
        // folder is returned, and a null folder from a root path falls back to the file path.
        string directoryName = Path.GetDirectoryName(ProjektDateiPfad) ?? ProjektDateiPfad;
        const string kriteriumPfad = @"\Projekte\";
        var index = directoryName.LastIndexOf(kriteriumPfad, StringComparison.InvariantCultureIgnoreCase);
        if (index >= 0)
          return directoryName.Substring(index + 1);

        return directoryName;
      }
    }

    public string ProjektBezeichnung
    {
      get { return ProjektDeckblatt?.ProjektBezeichnung; }
    }

    public string ProjektDateiPfad { get; }

    public string ProjektNummer
    {
      get { return ProjektDeckblatt?.ProjektNummer; }
    }

    public string ProjektNummerUndName
    {
      get
      {
        // Example: number 4711 and name Halle give "4711 - Halle"; only one part gives that part
        // alone, and neither gives an empty string.
        string projektBezeichnung = string.Empty;
        if (!string.IsNullOrEmpty(ProjektNummer))
        {
          projektBezeichnung += ProjektNummer;
        }

        if (!string.IsNullOrEmpty(ProjektBezeichnung))
        {
          if (!string.IsNullOrEmpty(projektBezeichnung))
          {
            projektBezeichnung += " - ";
          }

          projektBezeichnung += ProjektBezeichnung;
        }

        return projektBezeichnung;
      }
    }

    private ProjektDeckblatt ProjektDeckblatt
    {
      get
      {
        // A missing file leaves the cover sheet null permanently, because the flag is already
        // cleared and no retry happens.
        if (_istErsterAufruf)
        {
          _istErsterAufruf = false;
          if (File.Exists(ProjektDateiPfad))
          {
            _projektDeckblatt = Project.LadeProjektDeckblatt(ProjektDateiPfad);
          }
        }

        return _projektDeckblatt;
      }
    }

    #region Overrides of Object

    public override bool Equals(object obj)
    {
      if (!(obj is RecentProjectListItem other))
      {
        return false;
      }

      // Ordinal, case-sensitive comparison; GetHashCode uses the same path, so the two stay
      // consistent.
      return ProjektDateiPfad == other.ProjektDateiPfad;
    }

    public override int GetHashCode()
    {
      return ProjektDateiPfad.GetHashCode();
    }

    public override string ToString()
    {
      return Path.GetFileName(ProjektDateiPfad) ?? ProjektDateiPfad;
    }

    #endregion

    private ImageSource NoPreviewImage
    {
      get
      {
        if (_noPreviewImage == null)
        {
          // Created once per item and not shared between items.
          var talrovelImageUri =
            new Uri("pack://application:,,,/Talrovel.Studio.StartPage.plugin;component/Images/TalrovelLogo.png");
          _noPreviewImage = new BitmapImage(talrovelImageUri);
        }

        return _noPreviewImage;
      }
    }

    public static ImageSource CreateImageSource(byte[] bytes)
    {
      using (var memoryStream = new MemoryStream(bytes))
      {
        var imageSource = new BitmapImage();
        imageSource.BeginInit();
        // OnLoad decodes the whole image during EndInit, so the stream may be disposed when the
        // using block ends. Freeze makes the bitmap immutable and usable from other threads.
        imageSource.CacheOption = BitmapCacheOption.OnLoad;
        imageSource.StreamSource = memoryStream;
        imageSource.EndInit();
        imageSource.Freeze();

        return imageSource;
      }
    }

    public ImageSource PreviewImage
    {
      get
      {
        // Computed once and cached, so later changes to the cover sheet or to the image source are
        // not picked up.
        if (_previewImage == null)
        {
          ImageSource imageSource;
          if (ProjektDeckblatt?.ProjectImageBase64 != null)
          {
            byte[] imageAsByteArray = Convert.FromBase64String(ProjektDeckblatt.ProjectImageBase64);
            imageSource = CreateImageSource(imageAsByteArray);
          }
          else
          {
            imageSource = ProjectImageProvider.GetProjectImage(ProjektDateiPfad);
            if (imageSource == null)
            {
              imageSource = NoPreviewImage;
              Opacity = 0.2;
            }
          }

          _previewImage = imageSource;
        }
        return _previewImage;
      }
    }

    private DateTime? GetLastModified()
    {
      // A ProjectDeckblatt.xml beside the project file serves as a second source of change time.
      var deckblattPath = Path.Combine(Path.GetDirectoryName(ProjektDateiPfad), "ProjectDeckblatt.xml");
      var deckblattLastModified =
        File.Exists(deckblattPath)
        ? System.IO.File.GetLastWriteTime(deckblattPath)
        : (DateTime?)null;

      var projectLastModified =
        System.IO.File.Exists(ProjektDateiPfad)
        ? System.IO.File.GetLastWriteTime(ProjektDateiPfad)
        : (DateTime?)null;

      var deckblattTicks = deckblattLastModified?.Ticks;
      var projectTicks = projectLastModified?.Ticks;

      // The cover sheet time wins only when both files exist and it is later. Example: cover sheet
      // 10:05 and project 10:00 give 10:05. If only the cover sheet exists, the result is null
      // because the project time is returned.
      if (deckblattTicks > projectTicks && deckblattTicks != null && projectTicks != null)
        return deckblattLastModified;
      else
        return projectLastModified;
    }

    /// <summary>
    /// The resource text is wrapped in single quotes so it is output literally instead of being
    /// parsed as format characters; a missing project file shows "-".
    /// </summary>
    public string LastModified => (GetLastModified()?.ToString("dd.MM.yyyy - HH:mm '" + Resources.RecentProjectListItem_Uhr + "'")) ?? "-";

    #region INotifyPropertyChanged
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Assigns the value and raises PropertyChanged only when it differs by the default equality
    /// comparer, and returns whether it changed.
    /// </summary>
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
      if (EqualityComparer<T>.Default.Equals(field, value))
      {
        return false;
      }

      field = value;
      OnPropertyChanged(propertyName);
      return true;
    }
    #endregion INotifyPropertyChanged
  }
}
