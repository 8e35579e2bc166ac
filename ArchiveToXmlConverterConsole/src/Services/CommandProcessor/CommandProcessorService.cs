/*
 * Exports every archive selected by the parsed arguments to XML and may write a short report for
 * each one. Process resolves the file list and builds one ProcessContext, holding the period and
 * the XML and report path builders, which all files share. It also reuses a single exporter.
 * ProcessFile then reads each archive, derives its output paths from the source path and well
 * info, and exports the records inside the period. A failure on one file is logged and that file
 * is left out of the results, while an empty file list or invalid arguments throw.
 */
using ArchiveToXmlConverterConsole.Domain;
using ArchiveViewer;
using ArchiveViewer.HistoryData;
using ArchiveViewer.HistoryData.Records;
using ArchiveViewer.Services;
using ArchiveViewer.Services.Export;
using ArchiveViewer.Services.Export.Xml;
using ArchiveViewer.Services.FileProcessors.History;
using ArchiveViewer.Services.HistoryData;
using DataGridLowMemoryUse;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ArchiveToXmlConverterConsole.Services.CommandProcessor
{
	public class CommandProcessorService
	{

		/// <summary>
		/// Optional; Log does nothing when no callback was given.
		/// </summary>
		private Action<string> _logAction;

		public CommandProcessorService(Action<string> logAction = null)
		{
			_logAction = logAction;
		}

		private void Log(string msg)
		{
			_logAction?.Invoke(msg);
		}

		public XmlExporter.XmlExportResult[] Process(XmlExportArgs parsedArgs)
		{
			var results = new List<XmlExporter.XmlExportResult>();
			var files = GetFiles(parsedArgs.SourcePath);
			if (files.Length == 0)
			{
				// Thrown when a folder holds no .ojn files; the caller's handler logs it.
				throw new Exception("Нет архивов для обработки.");
			}

			Log($"Найдено [{files.Length}] архивов.");


			// Built once before the loop, so invalid period or output arguments fail before any
			// archive is opened.
			var processCtx = CreateProcessContext(parsedArgs);
			var exporter = HistoryToXmlExporterFactory.CreateExporter(HistoryExportMode.Linq);

			for (int i = 0; i < files.Length; i++)
			{
				var file = files[i];
				Log($"Обработка [{i + 1}/{files.Length}] [{file}]...");
				try
				{
					var exportResult = ProcessFile(file, exporter, processCtx);
					if (exportResult.ExtractResult.Records.Length > 0)
					{
						Log($"\tЭкспортировано [{exportResult.ExtractResult.Records.Length}] записей в [{exportResult.OutputFilePath}]");
						Log($"\tОтчёт [{exportResult.ReportFilePath}]\r\n");
					}
					else
					{
						Log("\tЭкспортировано [0] записей\r\n");
					}

					results.Add(exportResult);
				}
				catch (Exception ex)
				{
					Log("\tОшибка при экспорте: " + ex.Message);
				}
			}

			return results.ToArray();
		}

		private ProcessContext CreateProcessContext(XmlExportArgs parsedArgs)
		{
			HistoryPeriod histPeriod = GetPeriod(parsedArgs);
			OutputPathBuilder xmlPathBuilder = GetXmlPathBuilder(parsedArgs);
			OutputPathBuilder reportPathBuilder = GetReportPathBuilder(parsedArgs);

			return new ProcessContext
			{
				Period = histPeriod,
				XmlPathBuilder = xmlPathBuilder,
				ReportPathBuilder = reportPathBuilder,
			};
		}

		public XmlExporter.XmlExportResult ProcessFile(string srcFilePath, IHistoryToXmlExporter exporter, ProcessContext pCtx)
		{
			XmlExporter.XmlExportResult xmlExportResult = null;
			// Shared read, write and delete access lets other processes keep the archive open or
			// change it while it is being read.
			using (var fstream = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete))
			{

				var history = ReadHistory(fstream);
				WellInfo wInfo = history.GetWellInfo();

				string outputFilePath = pCtx.XmlPathBuilder.BuildPath(srcFilePath, wInfo);

				xmlExportResult = exporter.ToXml(history, pCtx.Period.Start, pCtx.Period.End, outputFilePath);

				// A report is written only when at least one record was exported and the report
				// builder gave a non-empty path; otherwise ReportFilePath keeps whatever the
				// exporter set.
				if (xmlExportResult.ExtractResult.Records.Length > 0)
				{
					string reportFilePath = pCtx.ReportPathBuilder.BuildPath(srcFilePath, wInfo);
					if (!string.IsNullOrEmpty(reportFilePath))
					{
						WriteReport(reportFilePath, xmlExportResult.ExtractResult.XmlExtractContext.WellInfo, xmlExportResult.ExtractResult.Records.Last());
						xmlExportResult.ReportFilePath = reportFilePath;
					}
				}
			}

			return xmlExportResult;
		}

		private const string ReportDateFormat = "yyyy.MM.dd_HH-mm-ss";
		/// <summary>
		/// Overwrites the file with four lines: the last exported record's time in
		/// ReportDateFormat, then the well, cluster and oilfield numbers.
		/// </summary>
		private void WriteReport(string reportPath, WellInfo wInfo, ILightRecord lastHistoryRecord)
		{
			if (string.IsNullOrEmpty(reportPath)) return;

			using (var fstream = new FileStream(reportPath, FileMode.Create, FileAccess.Write, FileShare.Write))
			{
				using (var sw = new StreamWriter(fstream))
				{
					sw.WriteLine(lastHistoryRecord.DateTime.ToString(ReportDateFormat));
					sw.WriteLine(wInfo.WellNumber);
					sw.WriteLine(wInfo.ClusterNumber);
					sw.WriteLine(wInfo.OilfieldNumber);
				}
			}
		}

		/// <summary>
		/// Without -rept, the report path follows the source, with one builder for a file source
		/// and another for a folder source. An explicit -rept must be a file path, otherwise the
		/// exception built for its key is thrown.
		/// </summary>
		private OutputPathBuilder GetReportPathBuilder(XmlExportArgs args)
		{
			if (args.ReportPath == null)
			{
				if (args.SourcePath.IsFile())
				{
					return new SourceFileLikeReport(args.SourcePath.Value);
				}
				else
				{
					return new DynamicReportOutput(args.SourcePath.Value);
				}
			}
			else
			{
				if (args.ReportPath.IsFile())
				{
					return new StaticReportOutput(args.ReportPath.Value);
				}
			}

			throw Excepions.ArgumentMustBePathToFile(args.ReportPath.Key);

		}

		/// <summary>
		/// Mirrors GetReportPathBuilder for -out: defaults come from -src, and an explicit value
		/// that is not a file path throws.
		/// </summary>
		public OutputPathBuilder GetXmlPathBuilder(XmlExportArgs args)
		{
			if (args.OutputPath == null)
			{
				if (args.SourcePath.IsFile())
				{
					return new SourceFileLikeXml(args.SourcePath.Value);
				}
				else
				{
					return new DynamicXmlOutput(args.SourcePath.Value);
				}
			}
			else
			{
				if (args.OutputPath.IsFile())
				{
					return new StaticXmlOutput(args.OutputPath.Value);
				}
			}

			throw Excepions.ArgumentMustBePathToFile(args.OutputPath.Key);
		}

		public StationHistory ReadHistory(FileStream ojnFileStream)
		{
			return OjnFileReader.Read(ojnFileStream);
		}

		/// <summary>
		/// A file source yields just that path; a folder yields its *.ojn files from the top
		/// directory only.
		/// </summary>
		public string[] GetFiles(SourcePathArg src)
		{
			if (!src.IsFolder())
			{
				return new[] { src.Value };
			}

			return Directory.GetFiles(src.Value, "*.ojn");
		}

		/// <summary>
		/// A missing or unparsable bound stays at its DateTime extreme, so a single bound gives a
		/// half-open period. The order check runs only when both bounds were set: a start after the
		/// end throws, while equal bounds pass.
		/// </summary>
		public HistoryPeriod GetPeriod(XmlExportArgs parsedArgs)
		{
			HistoryPeriod histPeriod = new HistoryPeriod();

			var startDt = GetDateArgValue(parsedArgs.StartDate);
			var endDt = GetDateArgValue(parsedArgs.EndDate);

			// проверяем парсинг параметров периода
			if (startDt.HasValue)
			{
				histPeriod.Start = startDt.Value;
			}

			if (endDt.HasValue)
			{
				histPeriod.End = endDt.Value;
			}

			// проверяем корректность параметров периода
			if (histPeriod.IsDefined() && histPeriod.Start > histPeriod.End)
			{
				throw new ArgumentException(StaticExMessages.StartDateMustBeLessThanEndDate);
			}

			return histPeriod;
		}

		private DateTime? GetDateArgValue(DateArg dateArg)
		{
			if (dateArg != null)
			{
				// Parsing takes only the documented input format. Text that does not parse is
				// silently ignored and the bound stays open.
				if (DateTime.TryParseExact(dateArg.Value, DateArg.ExpectedInputFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dateVal))
				{
					return dateVal;
				}
			}

			return null;
		}
	}

	/// <summary>
	/// Per-run settings shared by every file in one Process call.
	/// </summary>
	public class ProcessContext
	{
		public HistoryPeriod Period { get; set; }
		public OutputPathBuilder XmlPathBuilder { get; set; }
		public OutputPathBuilder ReportPathBuilder { get; set; }
	}
}
