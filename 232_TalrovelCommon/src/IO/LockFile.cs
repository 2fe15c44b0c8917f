using System;
using System.IO;

namespace Talrovel.Common.IO
{
  /// <summary>
  /// Marks a file as opened: while the object lives, "&lt;file&gt;.lock" beside it holds the user and
  /// machine that opened it; <see cref="DeleteLockFile"/> removes the mark again.
  /// </summary>
  public class LockFile
  {
    public const string Extension = ".lock";

    public LockFile(string fileName)
    {
      this.FileName = fileName + LockFile.Extension;
      File.WriteAllText(this.FileName, Environment.UserName + "@" + Environment.MachineName);
    }

    public string FileName { get; }

    public void DeleteLockFile()
    {
      if (File.Exists(this.FileName))
        File.Delete(this.FileName);
    }
  }
}
