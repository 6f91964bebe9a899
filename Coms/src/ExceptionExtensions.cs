using System;
using System.IO;

namespace Tools
{
    /// <summary>
    /// The kind of message a dialog shows; it picks the dialog's icon.
    /// </summary>
    public enum DialogType { Information, Warning, Error }

    public static class ExceptionExtensions
    {
        /// <summary>
        /// Writes the exception's type, message and stack trace to File, then those of each inner
        /// exception in turn. The folder must exist; an existing file is overwritten.
        /// </summary>
        public static void Log(this Exception Ex, FileInfo File)
        {
            using (StreamWriter Writer = File.CreateText())
            {
                Writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                for (Exception Current = Ex; Current != null; Current = Current.InnerException)
                {
                    if (Current != Ex)
                        Writer.WriteLine("--- Inner Exception ---");
                    Writer.WriteLine(Current.GetType().FullName);
                    Writer.WriteLine(Current.Message);
                    Writer.WriteLine(Current.StackTrace);
                }
            }
        }
    }
}
