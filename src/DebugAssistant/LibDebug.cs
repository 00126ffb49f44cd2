using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Mail;
using System.Network.Communication.Email;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using DebugAssistant.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace DebugAssistant
{
	[StandardModule()]
	sealed class Helper
{



		public static byte[] Serialize<T>(ref T obj)
		{
			{
				BinaryFormatter formatter = new BinaryFormatter();
				MemoryStream memoryStream = new MemoryStream();
				formatter.Serialize(memoryStream, obj);
				memoryStream.Close();
				return memoryStream.ToArray();
			}
		}

		public static T Deserialize<T>(byte[] data)
		{
			T returnValue = default(T);
			{
				MemoryStream memoryStream = new MemoryStream(data);
				BinaryFormatter formatter = new BinaryFormatter();
				returnValue = Conversions.ToGenericParameter<T>(formatter.Deserialize(memoryStream));

				memoryStream.Close();
				return returnValue;
			}
		}
		public static T Deserialize<T>(Stream my_stream)
		{
			T returnValue = default(T);
			BinaryFormatter formatter = new BinaryFormatter();
			returnValue = Conversions.ToGenericParameter<T>(formatter.Deserialize(my_stream));
			my_stream.Close();
			return returnValue;
		}

		public static string BytesToString(byte[] data)
		{
			return BitConverter.ToString(data);
		}
		public static byte[] StringToBytes(string data)
		{
			string[] hex = Strings.Split(data, "-");
			List<byte> ret = new List<byte>();
			if (data.Length == 0)
				return ret.ToArray();
			foreach (string s in hex)
			{
				byte bt = 0;

				for (int i = 0; i <= s.Length - 1; i += 1)
				{
					int digit = 0;
					byte code = checked((byte)(Strings.Asc(s[i])));
					if (code >= 48 & code <= 57)
					{
						digit = code - 48;
					}
					else
					{
						digit = code - 65 + 10;
					}
					bt = checked((byte)Math.Round(bt + digit * Math.Pow(16, s.Length - i - 1)));
				}
				ret.Add(bt);
			}
			return ret.ToArray();

		}

		public static string GetRight(string Source, string Filter)
		{

			if (Strings.InStr(Source, Filter, Microsoft.VisualBasic.Constants.vbBinaryCompare) == 0)
				return "";
			return Strings.Right(Source, Strings.Len(Source) - Strings.InStr(Source, Filter, Microsoft.VisualBasic.Constants.vbBinaryCompare) - Filter.Length + 1);

		}
		public static string GetLeft(string Source, string Filter)
		{

			if (Strings.InStr(Source, Filter, Microsoft.VisualBasic.Constants.vbBinaryCompare) == 0)
				return "";
			return Strings.Left(Source, Strings.InStr(Source, Filter, Microsoft.VisualBasic.Constants.vbBinaryCompare) - 1);

		}
		public static string UnQuote(string s)
		{
			while (s.Length > 0 && s[0] == '"')
				s = s.Substring(1);
			while (s.Length > 0 && s[s.Length - 1] == '"')
				s = s.Substring(0, s.Length - 1);

			return s;
		}

	}
	public class Listener
	{
		private int _Index;
		public int Index {
			get { return _Index; }
			set { _Index = value; }
		}

		public Listener()
		{
			Index = 0;
		}

		public Listener(int indx)
		{
			Index = indx;
		}

		public static explicit operator Listener(int inx)
		{
			return new Listener(inx);
		}
		public void WriteLine(string fmt, params object[] arg)
		{
			LibDebug.DebugPrint(Index, DateAndTime.Now.ToString() + ": " + string.Format(fmt, arg));
		}
	}

	public class LibDebug
	{
		public static Email AuthorMail {
			get { return _AuthorMail; }
			set { _AuthorMail = value; }
		}
		private static Email _AuthorMail;
		static LibDebug()
		{
			AuthorMail = new Email();

		}
		private Listener _DataListener;
		private Listener _TraceListener;
		public Listener DataListener {
			get { return _DataListener; }
			set { _DataListener = value; }
		}
		public Listener TraceListener {
			get { return _TraceListener; }
			set { _TraceListener = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public LibDebug()
		{
			DataListener = (Listener)0;
			TraceListener = (Listener)0;

			bool sent = true;
			if (File.Exists("Data.log") | File.Exists("Trace.log"))
				sent = this.SendMailToAuthor(AuthorMail);
			if (sent & File.Exists("Data.log"))
				FileSystem.Kill("Data.log");
			if (sent & File.Exists("Trace.log"))
				FileSystem.Kill("Trace.log");
			DataListener = (Listener)Debug.Listeners.Add(new TextWriterTraceListener("Data.log", "Data"));
			TraceListener = (Listener)Debug.Listeners.Add(new TextWriterTraceListener("Trace.log", "Trace"));

		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public bool SendMailToAuthor(Email m)
		{
			if (File.Exists("Data.log") | File.Exists("Trace.log")) {
				m.Subject = DateAndTime.Now.ToString() + MyProject.Application.Info.ProductName;
				m.Body = this.ToString();
				return m.Send(MailPriority.High);
			}
			return true;
		}
		public override string ToString()
		{
			StringBuilder b = new StringBuilder();
			if (File.Exists("Trace.log")) {
				string s = MyProject.Computer.FileSystem.ReadAllText("Trace.log");
				b.AppendLine("Trace.log");
				b.AppendLine(s);
			}
			if (File.Exists("Data.log")) {
				string s = MyProject.Computer.FileSystem.ReadAllText("Data.log");
				b.AppendLine("Data.log");
				b.AppendLine(s);
			}
			return b.ToString();
		}

		public byte[] ToLogBytes()
		{
			{
				List<Tuple<string, string>> logs = new List<Tuple<string, string>>();
				byte[] data = null;
				if (File.Exists("Data.log")) {
					string s = MyProject.Computer.FileSystem.ReadAllText("Data.log");
					logs.Add(new Tuple<string, string>("Data.log", s));
				}
				if (File.Exists("Trace.log")) {
					string s = MyProject.Computer.FileSystem.ReadAllText("Trace.log");
					logs.Add(new Tuple<string, string>("Trace.log", s));
				}
				using (var ms = new MemoryStream()) {
					using (var zip = new GZipStream(ms, CompressionMode.Compress, true)) {
						var bytes = Helper.Serialize(ref logs);
						zip.Write(bytes, 0, bytes.Length);
						zip.Close();
					}
					data = ms.ToArray();
					ms.Close();
				}
				return data;
			}
		}

		public static void DebugPrint(string Name, object Obj)
		{

			for (int i = 0; i <= (Debug.Listeners.Count - 1); i++) {
				if (Operators.CompareString(Debug.Listeners[i].Name, Name, false) == 0) {
					lock (Debug.Listeners[i]) {
						Debug.Listeners[i].WriteLine(Obj);
						Debug.Listeners[i].Flush();
					}
					break;
				}
			}
		}

		public static void DebugPrint(int i, object Obj)
		{

			if (i >= 0 & i < Debug.Listeners.Count) {
				lock (Debug.Listeners[i]) {
					Debug.Listeners[i].WriteLine(Obj);
					Debug.Listeners[i].Flush();
				}
			}
		}
	}

}
