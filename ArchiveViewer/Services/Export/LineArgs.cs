using System.IO;

namespace ArchiveViewer.Services.Export
{
	/// <summary>
	/// One command line key and the value that follows it; the value stays null when the key is
	/// the last argument.
	/// </summary>
	public abstract class LineArgBase
	{
		protected LineArgBase(string key)
		{
			Key = key;
		}

		public string Key { get; }
		public string Value { get; private set; }

		public void SetValue(string value)
		{
			Value = value;
		}
	}

	public abstract class PathArg : LineArgBase
	{
		protected PathArg(string key) : base(key)
		{
		}

		/// <summary>
		/// A value with an extension, such as c:\Archives\archive.ojn, names a file, whether or
		/// not it exists yet.
		/// </summary>
		public bool IsFile()
		{
			return Path.HasExtension(Value);
		}

		public bool IsFolder()
		{
			return Directory.Exists(Value);
		}
	}

	public class SourcePathArg : PathArg
	{
		public SourcePathArg(string key) : base(key)
		{
		}
	}

	public class OutputPathArg : PathArg
	{
		public OutputPathArg(string key) : base(key)
		{
		}
	}

	public class ReportPathArg : PathArg
	{
		public ReportPathArg(string key) : base(key)
		{
		}
	}

	public abstract class DateArg : LineArgBase
	{
		/// <summary>
		/// The one format a date is given in, for example 2020.01.08_12-15-00.
		/// </summary>
		public const string ExpectedInputFormat = "yyyy.MM.dd_HH-mm-ss";

		protected DateArg(string key) : base(key)
		{
		}
	}

	public class StartDateArg : DateArg
	{
		public StartDateArg(string key) : base(key)
		{
		}
	}

	public class EndDateArg : DateArg
	{
		public EndDateArg(string key) : base(key)
		{
		}
	}
}
