/*
 * A single shared logger that collects log lines in memory and writes them to a text file on the
 * user's desktop, named desktoplogger.txt unless SetFileName changes it. Log only buffers text
 * while the logger is active and IsLogDisabled is false. AppendLogFile writes the buffer under a
 * timestamp header and then empties it. CreateLogFile switches the logger on, truncates the file
 * and flushes. Until SetActive(true) or CreateLogFile is called, Log, AppendLogFile, ShowLogFile
 * and ClearLogger return without doing anything.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Talrovel.Core.Hydraulic.Services.Logger
{
    public class DesktopLogger
    {
        private DesktopLogger()
        {
            this.SetFileName("desktoplogger.txt");
            this._logLines = new List<string>();
        }

        public static DesktopLogger Instance
        {
            get
            {
                return DesktopLogger._instance ?? (DesktopLogger._instance = new DesktopLogger());
            }
        }

        public void SetActive(bool isActive)
        {
            this._isActive = isActive;
        }

        /// <summary>
        /// Only Log checks this flag, so buffered lines can still be flushed, shown or cleared
        /// while it is set.
        /// </summary>
        public bool IsLogDisabled { get; set; }

        public void SetFileName(string fileName)
        {
            this._filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), fileName);
        }

        public void Log(string logText)
        {
            if (!this._isActive)
            {
                return;
            }
            if (this.IsLogDisabled)
            {
                return;
            }
            this._logLines.Add(logText);
        }

        public void CreateLogFile()
        {
            this._isActive = true;
            // The file is truncated before flushing, so afterwards it holds only the lines that
            // were buffered when this was called.
            this.ClearFile();
            this.AppendLogFile();
        }

        public void AppendLogFile()
        {
            if (!this._isActive)
            {
                return;
            }
            using (StreamWriter streamWriter = File.AppendText(this._filePath))
            {
                string text = string.Format("{0} {1}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
                // The header is written only when the long date and time text differs from the
                // previous flush, so two flushes within the same second share one header.
                if (text != this._lastTimeString)
                {
                    streamWriter.WriteLine(text + " :");
                }
                this._lastTimeString = text;
                foreach (string value in this._logLines)
                {
                    streamWriter.WriteLine(value);
                }
            }
            // The buffer is emptied only after the writer has been disposed, so a write that
            // throws leaves the lines buffered for a later flush.
            this._logLines.Clear();
        }

        public void ShowLogFile()
        {
            if (!this._isActive)
            {
                return;
            }
            Process.Start("notepad.exe", this._filePath);
        }

        public void ClearFile()
        {
            // Unlike ClearLogger, this runs whether or not the logger is active.
            File.WriteAllText(this._filePath, "");
        }

        public void ClearLogger()
        {
            if (!this._isActive)
            {
                return;
            }
            this.ClearFile();
            this._logLines.Clear();
        }

        private static DesktopLogger _instance;

        private readonly List<string> _logLines;

        private string _filePath;

        private string _lastTimeString;

        private bool _isActive;
    }
}
