/*
 * Holds the parser, processor and executor services that the builder wires together, plus a flag
 * that makes Program wait for Enter before exiting.
 */
using ArchiveToXmlConverterConsole.Services;
using ArchiveToXmlConverterConsole.Services.CommandProcessor;

namespace ArchiveToXmlConverterConsole.Core
{
	public class ArchiveToXmlConverterCore
	{
		public CommandLineParserService CommandLineParserService { get; set; }
		public CommandProcessorService CommandProcessorService { get; set; }
		public ExecutorService ExecutorService { get; set; }
		public bool IsDebug { get; set; }
	}
}
