/*
 * Turns the raw argument array into XmlExportArgs by pairing keys with values, then checks that
 * the combination is allowed. Keys sit at even indexes, and each odd-indexed item is the value of
 * the key before it.
 */
using ArchiveViewer.Services.Export;
using ArchiveViewer.Services.Export.Xml;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ArchiveToXmlConverterConsole.Services
{
	public class CommandLineParserService
	{
		public XmlExportArgs ParseCommandLine(string[] args)
		{
			var parsedArgs = new List<LineArgBase>();


			LineArgBase currentArg = null;
			for (int i = 0; i < args.Length; i++)
			{
				// ключ
				if (i % 2 == 0)
				{
					currentArg = ArgFactory.CreateArg(args[i]);
					parsedArgs.Add(currentArg);
				}
				// значение
				else
				{
					// For "-src x -dt y", indexes 0 and 2 create args and 1 and 3 set their
					// values; with an odd-length array the last key gets no value.
					currentArg.SetValue(args[i]);
				}
			}

			// SingleOrDefault leaves a missing key as null and throws InvalidOperationException if
			// the same key type appears twice.
			var xmlArgs = new XmlExportArgs
			{
				SourcePath = parsedArgs.OfType<SourcePathArg>().SingleOrDefault(),
				StartDate = parsedArgs.OfType<StartDateArg>().SingleOrDefault(),
				EndDate = parsedArgs.OfType<EndDateArg>().SingleOrDefault(),
				OutputPath = parsedArgs.OfType<OutputPathArg>().SingleOrDefault(),
				ReportPath = parsedArgs.OfType<ReportPathArg>().SingleOrDefault()
			};

			ValidateArgs(xmlArgs);
			return xmlArgs;
		}

		public void ValidateArgs(XmlExportArgs parsedArgs)
		{
			if (parsedArgs.SourcePath == null)
			{
				throw new ArgumentException(StaticExMessages.MissedRequiredSourcePathArg);
			}


			if (!parsedArgs.SourcePath.IsFile() && !parsedArgs.SourcePath.IsFolder())
			{
				throw new ArgumentException(StaticExMessages.InvalidSourcePathFormat);
			}

			// A folder source writes one output per archive, so a single file path for the XML or
			// the report is rejected.
			if (parsedArgs.SourcePath.IsFolder())
			{
				if (parsedArgs.OutputPath != null && parsedArgs.OutputPath.IsFile())
				{
					throw new ArgumentException(StaticExMessages.OutputPathMustDefinedIfSourcePathIsFile);
				}

				if (parsedArgs.ReportPath != null && parsedArgs.ReportPath.IsFile())
				{
					throw new ArgumentException(StaticExMessages.ReportPathMustDefinedIfSourcePathIsFile);
				}
			}
		}
	}
}
