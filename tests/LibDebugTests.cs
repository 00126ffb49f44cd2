/*
 * Checks how LibDebug behaves against real files: each test builds a LibDebug in a fresh temp
 * directory, writes through its listeners or DebugPrint, then reads Data.log, Trace.log or the
 * mail folder back. The constructor records the current directory and how many Debug.Listeners
 * exist. Dispose closes and removes every listener added after that count, returns to the old
 * directory and deletes the temp one. Tests call CloseListeners before deleting a log, so no
 * listener still holds that file open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace DebugAssistant.Tests
{
	// Debug.Listeners and the current directory belong to the whole process: the tests stay in this one class,
	// which xunit runs one test at a time, each in a fresh temp directory.
	public class LibDebugTests : IDisposable
	{
		private static readonly string NL = Environment.NewLine;
		private readonly string _OldDirectory = Environment.CurrentDirectory;
		/// <summary>
		/// Listeners at this index or above were added during this test, so removing from here
		/// leaves the earlier ones in place.
		/// </summary>
		private readonly int _OldListeners = Debug.Listeners.Count;

		public LibDebugTests()
		{
			Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		}

		public void Dispose()
		{
			CloseListeners();
			string folder = Environment.CurrentDirectory;
			Environment.CurrentDirectory = _OldDirectory;
			Directory.Delete(folder, true);
		}

		private void CloseListeners()
		{
			// Removing at the same index each time works because every RemoveAt shifts the next
			// listener down; with 1 old listener and 2 added, index 1 is removed twice. Close
			// comes first so the log file is released.
			while (Debug.Listeners.Count > _OldListeners) {
				Debug.Listeners[_OldListeners].Close();
				Debug.Listeners.RemoveAt(_OldListeners);
			}
		}

		private static string Log(string name)
		{
			// A missing log reads as empty, so tests can assert that nothing was written without
			// checking that the file exists.
			return File.Exists(name) ? File.ReadAllText(name) : "";
		}

		[Fact]
		public void SessionStartRegistersListenersAndDropsStaleLogs()
		{
			File.WriteAllText("Data.log", "stale data");
			File.WriteAllText("Trace.log", "stale trace");
			LibDebug lib = new LibDebug();
			Assert.Equal("Data", Debug.Listeners[lib.DataListener.Index].Name);
			Assert.Equal("Trace", Debug.Listeners[lib.TraceListener.Index].Name);
			Assert.DoesNotContain("stale", Log("Data.log") + Log("Trace.log"));
		}

		[Fact]
		public void LastSessionsLogsAreMailedWithOrWithoutATraceLog()
		{
			File.WriteAllText("Data.log", "old data");
			File.WriteAllText("Trace.log", "old trace");
			new LibDebug();
			// Assert.Single fails unless exactly one .eml file exists, so the old logs went out as
			// one mail.
			string mail = File.ReadAllText(Assert.Single(Directory.GetFiles("mail", "*.eml")));
			Assert.Contains("old trace", mail);
			Assert.Contains("old data", mail);
			Assert.Matches("Subject: .*DebugAssistant", mail);
			// System.Net.Mail writes "X-Priority: 1" for MailPriority.High.
			Assert.Contains("X-Priority: 1", mail);

			// The first instance's listeners still hold the logs open, so they are closed before
			// Trace.log is deleted and Data.log is rewritten.
			CloseListeners();
			File.Delete("Trace.log");
			File.WriteAllText("Data.log", "only data");
			new LibDebug();
			// A second file in the mail folder shows that a data log alone is still mailed.
			Assert.Equal(2, Directory.GetFiles("mail").Length);
		}

		[Fact]
		public void ListenerWriteLineStampsAndWritesItsOwnLogAtOnce()
		{
			LibDebug lib = new LibDebug();
			lib.DataListener.WriteLine("data {0}", 1);
			lib.TraceListener.WriteLine("trace {0}", 2);
			foreach (string[] log in new[] { new[] { "Data.log", "data 1" }, new[] { "Trace.log", "trace 2" } }) {
				string text = Log(log[0]);
				// A time stamp's colons have no space after them, so the first ": " marks where
				// the stamp ends; DateTime.Parse throws, failing the test, if that prefix is not a
				// date.
				int stamp = text.IndexOf(": ");
				DateTime.Parse(text.Substring(0, stamp));
				Assert.Equal(": " + log[1] + NL, text.Substring(stamp));
			}
		}

		[Fact]
		public void DebugPrintByNameWritesThatListenerAtOnce()
		{
			new LibDebug();
			LibDebug.DebugPrint("Trace", "by name");
			// An unknown name must neither throw nor reach either log, as the empty Data.log check
			// below confirms.
			LibDebug.DebugPrint("NoSuchListener", "lost");
			Assert.Equal("by name" + NL, Log("Trace.log"));
			Assert.Equal("", Log("Data.log"));
		}

		[Fact]
		public void DebugPrintByIndexWritesThatListenerAtOnce()
		{
			LibDebug lib = new LibDebug();
			LibDebug.DebugPrint(lib.DataListener.Index, "by index");
			// -1 and Listeners.Count lie just outside the valid index range, and neither may write
			// anywhere.
			LibDebug.DebugPrint(-1, "lost");
			LibDebug.DebugPrint(Debug.Listeners.Count, "lost");
			Assert.Equal("by index" + NL, Log("Data.log"));
			Assert.Equal("", Log("Trace.log"));
		}

		[Fact]
		public void ToStringShowsTraceThenDataEachWhereItExists()
		{
			LibDebug lib = new LibDebug();
			LibDebug.DebugPrint(lib.DataListener.Index, "data");
			LibDebug.DebugPrint(lib.TraceListener.Index, "trace");
			// Trace comes before data, each as file name, contents and a blank line.
			Assert.Equal("Trace.log" + NL + "trace" + NL + NL + "Data.log" + NL + "data" + NL + NL, lib.ToString());

			CloseListeners();
			File.Delete("Trace.log");
			// With Trace.log deleted, only the data section remains.
			Assert.Equal("Data.log" + NL + "data" + NL + NL, lib.ToString());
		}

		[Fact]
		public void ToLogBytesPacksEachLog()
		{
			LibDebug lib = new LibDebug();
			LibDebug.DebugPrint(lib.DataListener.Index, "data");
			LibDebug.DebugPrint(lib.TraceListener.Index, "trace");
			using (GZipStream zip = new GZipStream(new MemoryStream(lib.ToLogBytes()), CompressionMode.Decompress)) {
				// The bytes are a gzip stream holding a serialized list of (file name, contents)
				// pairs, with Data.log before Trace.log.
				List<Tuple<string, string>> logs = (List<Tuple<string, string>>)new BinaryFormatter().Deserialize(zip);
				Assert.Equal(new[] { Tuple.Create("Data.log", "data" + NL), Tuple.Create("Trace.log", "trace" + NL) }, logs);
			}
		}
	}
}
