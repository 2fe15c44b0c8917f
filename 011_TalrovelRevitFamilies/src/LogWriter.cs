/*
 * Appends each message as one line to a log file in the temp directory, opening and closing the
 * file per call. The format overload uses the current culture.
 */
using System;
using System.IO;
using Talrovel.Revit.Families.Contracts;

namespace Talrovel.Revit.Families
	{
	public class LogWriter : ILogWriter
		{
		public void LogMessage(string message)
			{
			using (StreamWriter w = File.AppendText(Path.Combine(Path.GetTempPath(), "Talrovel.Generation.log"))) {
					w.WriteLine(message);
				}
			}

		public void LogMessage(string format, params object[] args)
			{
			LogMessage(String.Format(format, args));
			}
		}
	}
