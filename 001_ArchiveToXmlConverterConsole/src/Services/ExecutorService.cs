using ArchiveToXmlConverterConsole.Services.CommandProcessor;
using ArchiveViewer.Services.Export.Xml;
using System;

namespace ArchiveToXmlConverterConsole.Services
{
	/// <summary>
	/// Entry point for a run: parse the command line, then process the parsed arguments.
	/// </summary>
	public class ExecutorService
	{


		private Action<string> _logAction;
		public CommandLineParserService _cmdLineParser { get; private set; }
		public CommandProcessorService _cmdProcessor { get; private set; }

		public ExecutorService(CommandLineParserService cmdLineParser, CommandProcessorService cmdProcessor, Action<string> logAction = null)
		{
			_cmdLineParser = cmdLineParser;
			_cmdProcessor = cmdProcessor;
			_logAction = logAction;
		}

		/// <summary>
		/// Parse errors propagate to the caller as exceptions; processing does not begin until
		/// parsing succeeds.
		/// </summary>
		public XmlExporter.XmlExportResult[] Execute(string[] args)
		{
			_logAction?.Invoke("Обработка параметров командной строки...");
			var parsedArgs = _cmdLineParser.ParseCommandLine(args);
			return _cmdProcessor.Process(parsedArgs);
		}
	}
}
