using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace ALROREN.Common
{
  /// <summary>
  /// The trace file of a program for one project: &lt;applName&gt;_&lt;project&gt;.log in the given
  /// folder. Each line is written and flushed at once, optionally headed by the time. When the
  /// file holds maxLines lines it is moved aside as .1.log (the older ones move up to .2.log and
  /// so on, up to maxBackupFiles) and a new file is begun.
  /// </summary>
  public class LogFile
  {
    #region Fields

    private readonly object syncRoot = new object();
    private readonly string project;
    private readonly string filePath;
    private readonly bool enabled;
    private readonly int maxLines;
    private readonly int maxBackupFiles;
    private StreamWriter writer;
    private int lineCount;

    #endregion Fields

    #region Constructor

    /// <summary>
    /// Opens (or creates) the trace file in path, creating the folder when needed.
    /// </summary>
    /// <param name="applName">program name, first part of the file name</param>
    /// <param name="project">project name, second part of the file name</param>
    /// <param name="path">folder of the file</param>
    /// <param name="enabled">false: nothing is written</param>
    /// <param name="maxLines">lines per file before it is moved aside; 0: no limit</param>
    /// <param name="newFile">true: an existing file is moved aside first; false: lines are appended</param>
    /// <param name="maxBackupFiles">number of files that are kept aside</param>
    /// <param name="traceLevel">0: every trace is written (the traces carry no level)</param>
    public LogFile(string applName, string project, string path, bool enabled, int maxLines, bool newFile, int maxBackupFiles, int traceLevel)
    {
      this.project = project;
      this.enabled = enabled;
      this.maxLines = maxLines;
      this.maxBackupFiles = maxBackupFiles;

      // The caller may end the folder with a Windows separator; it is cut off on every system.
      string folder = path.TrimEnd('\\', '/');
      if (folder.Length > 0 && !Directory.Exists(folder))
      {
        Directory.CreateDirectory(folder);
      }
      this.filePath = Path.Combine(folder, string.Format("{0}_{1}.log", applName, project));

      if (!enabled)
      {
        return;
      }
      if (newFile && File.Exists(filePath))
      {
        shiftFiles();
      }
      lineCount = File.Exists(filePath) ? countLines(filePath) : 0;
      open();
    } // LogFile()

    #endregion Constructor

    #region Public methods

    public string Project
    {
      get { return project; }
    }

    /// <summary>
    /// Writes one line, headed by date and time when withTime is set.
    /// </summary>
    public void Trace(bool withTime, string text)
    {
      if (!enabled)
      {
        return;
      }
      lock (syncRoot)
      {
        if (writer == null)
        {
          return;
        }
        if (maxLines > 0 && lineCount >= maxLines)
        {
          writer.Close();
          shiftFiles();
          lineCount = 0;
          open();
        }
        string line = withTime
          ? string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.Now, text)
          : text;
        writer.WriteLine(line);
        writer.Flush();
        lineCount++;
      }
    } // Trace()

    /// <summary>
    /// Trace with a format string and its arguments.
    /// </summary>
    public void vTrace(bool withTime, string format, params object[] args)
    {
      Trace(withTime, string.Format(format, args));
    } // vTrace()

    public void Close()
    {
      lock (syncRoot)
      {
        if (writer != null)
        {
          writer.Close();
          writer = null;
        }
      }
    } // Close()

    #endregion Public methods

    #region Helper methods

    private void open()
    {
      FileStream stream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.Read);
      writer = new StreamWriter(stream, Encoding.UTF8);
    } // open()

    /// <summary>
    /// Moves the file to .1.log, .1.log to .2.log and so on; the oldest beyond maxBackupFiles goes.
    /// </summary>
    private void shiftFiles()
    {
      string basePath = filePath.Substring(0, filePath.Length - ".log".Length);
      if (maxBackupFiles <= 0)
      {
        File.Delete(filePath);
        return;
      }
      string oldest = string.Format("{0}.{1}.log", basePath, maxBackupFiles);
      if (File.Exists(oldest))
      {
        File.Delete(oldest);
      }
      for (int i = maxBackupFiles - 1; i >= 1; i--)
      {
        string from = string.Format("{0}.{1}.log", basePath, i);
        if (File.Exists(from))
        {
          File.Move(from, string.Format("{0}.{1}.log", basePath, i + 1));
        }
      }
      File.Move(filePath, string.Format("{0}.1.log", basePath));
    } // shiftFiles()

    private static int countLines(string path)
    {
      int n = 0;
      using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
      {
        while (reader.ReadLine() != null)
        {
          n++;
        }
      }
      return n;
    } // countLines()

    #endregion Helper methods
  } // LogFile class

} // namespace ALROREN.Common
