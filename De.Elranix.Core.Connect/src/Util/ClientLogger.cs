/*
 * Writes timestamped, leveled log lines tagged with a logger name. The static constructor reads
 * the level and log file from ClientConfig once, so all instances share one writer and one
 * threshold. Each Info, Trace or Debug call goes through WriteLine, which filters, formats and
 * writes the line.
 */
using System;
using System.IO;

namespace De.Elranix.Core.Connect.Util
{
  public class ClientLogger
  {
    private string name;
    static TextWriter fileWriter;
    static LoggerLevel level;

    static ClientLogger()
    {
      level = ClientConfig.LogLevel;
      if (level != LoggerLevel.Off)
      {
        string file = ClientConfig.LogFile;
        // A null or empty file name, or CONSOLE in any letter case, leaves fileWriter null, so
        // output goes to the console.
        if (file != null && file.Length > 0 && !file.ToUpper().Equals("CONSOLE"))
        {
          try
          {
            // The false argument means an existing log file is overwritten rather than appended
            // to.
            fileWriter = new StreamWriter(file, false);
          }
          catch (Exception e)
          {
            // If the file cannot be opened, the error is printed and logging falls back to the
            // console.
            fileWriter = null;
            Console.WriteLine(e.Message);
            Console.WriteLine(e.StackTrace);
          }
        }
      }
      else
      {
        fileWriter = null;
      }
    }

    public ClientLogger(string name)
    {
      this.name = name;
    }

    public void Info(string message)
    {
      Info(message, null);
    }

    public void Info(string message, Exception e)
    {
      WriteLine(LoggerLevel.Info, message, e);
    }

    public void Trace(string message)
    {
      Trace(message, null);
    }

    public void Trace(string message, Exception e)
    {
      WriteLine(LoggerLevel.Trace, message, e);
    }

    public void Debug(string message)
    {
      Debug(message, null);
    }

    public void Debug(string message, Exception e)
    {
      WriteLine(LoggerLevel.Debug, message, e);
    }

    private void WriteLine(LoggerLevel messageLevel, string message, Exception e)
    {
      bool write;
      // Levels are cumulative. With Trace configured, Info and Trace messages are written but
      // Debug is dropped, while Off or any other value writes nothing.
      switch (level)
      {
        case LoggerLevel.Info:
          {
            write = messageLevel == LoggerLevel.Info;
            break;
          }
        case LoggerLevel.Trace:
          {
            write = messageLevel != LoggerLevel.Debug;
            break;
          }
        case LoggerLevel.Debug:
          {
            write = true;
            break;
          }
        default:
          {
            write = false;
            break;
          }
      }
      if (write)
      {
        // INFO is padded to five characters so it lines up with TRACE and DEBUG.
        string type = "INFO ";
        switch (messageLevel)
        {
          case LoggerLevel.Trace:
            {
              type = "TRACE";
              break;
            }
          case LoggerLevel.Debug:
            {
              type = "DEBUG";
              break;
            }
        }
        TextWriter writer;
        if (fileWriter != null)
        {
          writer = fileWriter;
        }
        else
        {
          writer = Console.Out;
        }
        writer.WriteLine("{0}|{1}|{2}: {3}", DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss.fff"), type, this.name, message);
        if (e != null)
        {
          writer.WriteLine(e.Message);
          writer.WriteLine(e.StackTrace);
        }
        // Flushing after each message puts it in the file without closing the writer.
        writer.Flush();
      }
    }
  }
}
