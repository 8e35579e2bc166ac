/*
 * Runs one conversion: logs that arguments are being handled, parses them, then passes the result
 * to the processor. Parsing and validation errors propagate before any archive is touched, and the
 * return value is the processor's array of successful exports.
 */
using ArchiveToXmlConverterConsole.Services.CommandProcessor;
using ArchiveViewer.Services.Export.Xml;
using System;

namespace ArchiveToXmlConverterConsole.Services
{
	public class ExecutorService
	{


		private Action<string> _logAction;
		public CommandLineParserService CmdLineParser { get; private set; }
		public CommandProcessorService CmdProcessor { get; private set; }

		public ExecutorService(CommandLineParserService cmdLineParser, CommandProcessorService cmdProcessor, Action<string> logAction = null)
		{
			CmdLineParser = cmdLineParser;
			CmdProcessor = cmdProcessor;
			_logAction = logAction;
		}

		public XmlExporter.XmlExportResult[] Execute(string[] args)
		{
			_logAction?.Invoke("Обработка параметров командной строки...");
			var parsedArgs = CmdLineParser.ParseCommandLine(args);
			return CmdProcessor.Process(parsedArgs);
		}
	}
}
