/*
 * Creates the core and wires its services: the executor receives the same parser and processor
 * instances stored on the core, and the optional log callback goes to both the processor and the
 * executor.
 */
using ArchiveToXmlConverterConsole.Services;
using ArchiveToXmlConverterConsole.Services.CommandProcessor;
using System;


namespace ArchiveToXmlConverterConsole.Core
{
	public class ArchiveToXmlConverterCoreBuilder
	{
		public ArchiveToXmlConverterCore Build(Action<string> logAction = null)
		{
			var initObj = new ArchiveToXmlConverterCore();
			initObj.CommandLineParserService = new CommandLineParserService();
			initObj.CommandProcessorService = new CommandProcessorService(logAction);
			initObj.ExecutorService = new ExecutorService(initObj.CommandLineParserService, initObj.CommandProcessorService, logAction);

			return initObj;
		}
	}
}
