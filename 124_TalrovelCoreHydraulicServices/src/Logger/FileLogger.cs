/*
 * Writes formatted lines to a UTF-8 text file, putting four spaces in front of each line for every
 * indent level. The constructor picks the folder in this order: the logFolder argument, then the
 * StudioLogFileDir environment variable, then the temp path. It creates the folder if it is
 * missing and overwrites any existing file. It then tries to give the current Windows user Modify
 * rights on the file and keeps going if that is refused. Indent and Unindent change the level, and
 * Dispose closes the writer.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;

namespace Talrovel.Core.Hydraulic.Services.Logger
{
    public class FileLogger : ILogger
    {
        public FileLogger(string logFileName, string? logFolder)
        {
            string folder = logFolder ?? Environment.GetEnvironmentVariable("StudioLogFileDir");
            // An empty argument also ends up here: logFolder "" gives folder "", so the file goes
            // to the temp path.
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.GetTempPath();
            }
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string logFilePath = Path.Combine(folder, logFileName);
            // The false argument turns off appending, so each new logger replaces the earlier
            // file's contents.
            this._streamWriter = new StreamWriter(logFilePath, false, Encoding.UTF8);
            FileSecurity accessControl = File.GetAccessControl(logFilePath);
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            accessControl.AddAccessRule(new FileSystemAccessRule(current.Name, FileSystemRights.Modify, AccessControlType.Allow));
            // If the rights cannot be set, the logger still works, because the writer was already
            // opened under the process's own access.
            try
            {
                File.SetAccessControl(logFilePath, accessControl);
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private int IndentCounter
        {
            get
            {
                return this._indentCounter;
            }
            set
            {
                this._indentCounter = value;
                this._indentString = new StringBuilder();
                // The prefix is rebuilt on every change: a level of 2 gives eight spaces, and a
                // negative level skips the loop and gives no prefix.
                for (int i = 0; i < this._indentCounter; i++)
                {
                    this._indentString.Append("    ");
                }
            }
        }

        public void WriteLine(string format, params object[] arguments)
        {
            // string.Format throws FormatException when the format refers to more arguments than
            // were passed.
            string text = string.Format(format, arguments);
            this._streamWriter.WriteLine(((this._indentString != null) ? this._indentString.ToString() : null) + text);
        }

        public void Dispose()
        {
            if (this._streamWriter == null)
            {
                return;
            }
            this._streamWriter.Dispose();
        }

        public void Indent()
        {
            this.IndentCounter++;
        }

        public void Unindent()
        {
            this.IndentCounter--;
        }

        private readonly StreamWriter _streamWriter;

        private int _indentCounter;

        private StringBuilder _indentString = new StringBuilder();
    }
}
