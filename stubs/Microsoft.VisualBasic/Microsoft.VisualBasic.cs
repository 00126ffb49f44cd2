// Stand-in for the Microsoft.VisualBasic runtime assembly, which Debian's Mono ships only as a reference assembly.
// It holds just the members that src/ calls, each doing what Visual Basic documents for it.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Microsoft.VisualBasic.MyServices;

namespace Microsoft.VisualBasic
{
	public enum CompareMethod
	{
		Binary = 0,
		Text = 1
	}

	public static class Constants
	{
		public const CompareMethod vbBinaryCompare = CompareMethod.Binary;
	}

	public static class Strings
	{
		internal const CompareOptions TextCompareOptions = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;

		public static string[] Split(string Expression, string Delimiter)
		{
			if (string.IsNullOrEmpty(Expression))
				return new string[] { "" };
			if (string.IsNullOrEmpty(Delimiter))
				return new string[] { Expression };
			return Expression.Split(new string[] { Delimiter }, StringSplitOptions.None);
		}

		public static int Asc(char String)
		{
			if (String < 128)
				return String;
			byte[] bytes = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetBytes(new char[] { String });
			if (bytes.Length == 1)
				return bytes[0];
			return (short)(bytes[0] << 8 | bytes[1]);
		}

		public static int InStr(string String1, string String2, CompareMethod Compare)
		{
			if (string.IsNullOrEmpty(String1))
				return 0;
			if (string.IsNullOrEmpty(String2))
				return 1;
			if (Compare == CompareMethod.Binary)
				return String1.IndexOf(String2, StringComparison.Ordinal) + 1;
			return CultureInfo.CurrentCulture.CompareInfo.IndexOf(String1, String2, TextCompareOptions) + 1;
		}

		public static string Left(string str, int Length)
		{
			if (Length < 0)
				throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", "Length");
			if (str == null)
				return "";
			return Length >= str.Length ? str : str.Substring(0, Length);
		}

		public static string Right(string str, int Length)
		{
			if (Length < 0)
				throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", "Length");
			if (str == null)
				return "";
			return Length >= str.Length ? str : str.Substring(str.Length - Length);
		}

		public static int Len(string Expression)
		{
			return Expression == null ? 0 : Expression.Length;
		}
	}

	public static class DateAndTime
	{
		public static DateTime Now {
			get { return DateTime.Now; }
		}
	}

	public static class FileSystem
	{
		public static void Kill(string PathName)
		{
			string folder = Path.GetDirectoryName(PathName);
			string[] files = Directory.GetFiles(folder == "" ? "." : folder, Path.GetFileName(PathName));
			if (files.Length == 0)
				throw new FileNotFoundException("No files found matching '" + PathName + "'.", PathName);
			foreach (string file in files)
				File.Delete(file);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class HideModuleNameAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class MyGroupCollectionAttribute : Attribute
	{
		/// <summary>
		/// All four arguments are ignored here, while the Visual Basic attribute keeps them in
		/// properties that can be read back.
		/// </summary>
		public MyGroupCollectionAttribute(string typeToCollect, string createInstanceMethodName, string disposeInstanceMethodName, string defaultInstanceAlias)
		{
		}
	}
}

namespace Microsoft.VisualBasic.CompilerServices
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class StandardModuleAttribute : Attribute
	{
	}

	public static class Conversions
	{
		/// <summary>
		/// Unlike Visual Basic, whose version first applies its own conversions for primitive
		/// target types such as Boolean or Integer, this stub only unboxes or casts, so a value of
		/// another type throws InvalidCastException.
		/// </summary>
		public static T ToGenericParameter<T>(object Value)
		{
			return Value == null ? default(T) : (T)Value;
		}
	}

	public static class Operators
	{
		public static int CompareString(string Left, string Right, bool TextCompare)
		{
			if (TextCompare)
				return Math.Sign(CultureInfo.CurrentCulture.CompareInfo.Compare(Left ?? "", Right ?? "", Strings.TextCompareOptions));
			return Math.Sign(string.CompareOrdinal(Left ?? "", Right ?? ""));
		}
	}
}

namespace Microsoft.VisualBasic.ApplicationServices
{
	public class ApplicationBase
	{
		private AssemblyInfo m_Info;

		public AssemblyInfo Info {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				if (m_Info == null)
					m_Info = new AssemblyInfo(Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly());
				return m_Info;
			}
		}
	}

	public class AssemblyInfo
	{
		private readonly Assembly m_Assembly;

		public AssemblyInfo(Assembly currentAssembly)
		{
			m_Assembly = currentAssembly;
		}

		public string ProductName {
			get {
				AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(m_Assembly, typeof(AssemblyProductAttribute));
				return product == null ? "" : product.Product;
			}
		}
	}

	public class User
	{
	}
}

namespace Microsoft.VisualBasic.Devices
{
	public class Computer
	{
		private readonly FileSystemProxy m_FileSystem = new FileSystemProxy();

		public FileSystemProxy FileSystem {
			get { return m_FileSystem; }
		}
	}
}

namespace Microsoft.VisualBasic.MyServices
{
	public class FileSystemProxy
	{
		public string ReadAllText(string file)
		{
			return File.ReadAllText(file, Encoding.UTF8);
		}
	}
}

namespace Microsoft.VisualBasic.MyServices.Internal
{
	public class ContextValue<T>
	{
		private readonly ThreadLocal<T> m_Value = new ThreadLocal<T>();

		public T Value {
			get { return m_Value.Value; }
			set { m_Value.Value = value; }
		}
	}
}
