/*
 * Appends timestamped text entries to a log directory, one file per hour, and never lets a logging
 * failure escape to the caller. AddMessage, AddSimpleMessage and AddHandledException each build an
 * entry in a StringBuilder and pass it to PutInDebugFile. After SetupdCrashHook has run, unhandled
 * exceptions reach AddFatalException through UnhandledExceptionHandler and are written the same
 * way.
 */
using NORVEVO.IxvaNex.File;
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace Modem_Register_test
{
	public static class Debug
	{
		/// <summary>
		/// Each call adds the handler again, so calling this twice writes every fatal exception
		/// twice.
		/// </summary>
		public static void SetupdCrashHook() => AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;

		#region Add Message to DebugBuffer
		/// <summary>
		/// The caller attributes fill memberName, sourceFilePath and sourceLineNumber at the call
		/// site, so callers pass only name and detail.
		/// </summary>
		public static void AddMessage(string name, string detail = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff") + "  Message: " + name);
				sb.AppendLine(sourceFilePath + " (" + sourceLineNumber.ToString() + ") member: " + memberName);
				sb.AppendLine("Detail: " + detail);
			}
			catch { sb.AppendLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff") + "  Failed to parse Message"); }
			PutInDebugFile(sb);
		}

		public static void AddSimpleMessage(string name, string detail = "")
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff") + " Simpl Msg: " + name + ":" + detail);
			}
			catch { sb.AppendLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff") + "  Failed to parse Simpl Msg:"); }
			PutInDebugFile(sb);
		}
		#endregion

		#region Add Exception to DebugBuffer
		/// <summary>
		/// If e is null, the timestamp and source lines are already appended when e.Message throws,
		/// so the entry ends with "Failed to parse Exception".
		/// </summary>
		public static void AddHandledException(Exception e, string info = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff") + "  Handled exception");
				sb.AppendLine(sourceFilePath + " (" + sourceLineNumber.ToString() + ") member: " + memberName);
				sb.AppendLine(e.Message);
				sb.AppendLine(e.Source);
				sb.AppendLine(e.StackTrace);
				// TargetSite is null for an exception that was never thrown.
				sb.AppendLine(e.TargetSite?.ToString());
				sb.AppendLine("Additional information: " + info);
			}
			catch
			{
				sb.AppendLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff") + "  Failed to parse Exception");
			}
			PutInDebugFile(sb);
		}

		private static void AddFatalException(Exception e)
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff") + "  Fatal exception");
				sb.AppendLine(e.Message);
				sb.AppendLine(e.Source);
				sb.AppendLine(e.StackTrace);
				sb.AppendLine(e.TargetSite?.ToString());
			}
			catch
			{
				sb.AppendLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff") + "  Failed to parse Fatal Exception");
			}
			PutInDebugFile(sb, true);
		}
		#endregion

		#region File Operations

		/// <summary>
		/// Computed once, the first time the class is used, and shared by every entry.
		/// </summary>
		private static string DebugFilePath { get; set; } = FileUtil.DefaultAppDataPath("ts");

		/// <summary>
		/// Every exception is swallowed, so a missing folder, a locked file or an invalid path
		/// loses the entry without affecting the caller.
		/// </summary>
		private static void PutInDebugFile(StringBuilder sb, bool flush = false)
		{
			try
			{
				// CreateDirectory does nothing if the folder already exists, so it is safe to call
				// for every entry.
				System.IO.Directory.CreateDirectory(DebugFilePath);
				// The file name keeps only the date and hour, so entries written at 14:05 and
				// 14:59 go to the same file and an entry at 15:00 starts a new one. The true
				// argument appends to an existing file.
				using (var fsw = new System.IO.StreamWriter(System.IO.Path.Combine(DebugFilePath, DateTime.Now.ToString("yyyyMMdd HH") + ".tsLog"), true))
				{
					fsw.WriteLine(sb.ToString());
					// Only AddFatalException asks for the flush, because the process may end right
					// after a fatal entry.
					if (flush)
					{
						try
						{
							fsw.Flush();
						}
						catch { }
					}
				}
			}
			catch { }
		}
		#endregion

		#region Event Handling

		private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
		{
			// The cast assumes the thrown object is an Exception.
			AddFatalException((Exception)args.ExceptionObject);
			System.Threading.Thread.Sleep(2);
		}
		#endregion
	}
}
