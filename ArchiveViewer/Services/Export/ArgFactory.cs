using System;

namespace ArchiveViewer.Services.Export
{
	public static class ArgFactory
	{
		/// <summary>
		/// Keys are the ones the usage text lists, written exactly so; any other key throws.
		/// </summary>
		public static LineArgBase CreateArg(string key)
		{
			switch (key)
			{
				case "-src":
					return new SourcePathArg(key);
				case "-dt":
					return new StartDateArg(key);
				case "-enddt":
					return new EndDateArg(key);
				case "-out":
					return new OutputPathArg(key);
				case "-rept":
					return new ReportPathArg(key);
				default:
					throw new ArgumentException($"Неизвестный параметр: {key}");
			}
		}
	}
}
