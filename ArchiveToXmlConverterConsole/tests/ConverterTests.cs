/*
 * Runs the converter end to end on archives written byte by byte into a new temporary folder for
 * each test, then checks the XML, the report and the log that result. WriteArchive builds each
 * archive in the record layout OjnFileReader reads. Execute passes command line arguments to the
 * built core. AssertExport compares the output with the fixed Events table by index. The error
 * cases compare the thrown message with the one each wrong argument is expected to give.
 */
using ArchiveToXmlConverterConsole.Core;
using ArchiveViewer.Services.Export;
using ArchiveViewer.Services.Export.Xml;
using MelroTor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ArchiveToXmlConverterConsole.Tests
{
	/// <summary>
	/// xUnit creates one instance per test and calls Dispose after it, so each test gets its own
	/// _dir and _log, and the folder is removed with everything written into it.
	/// </summary>
	public class ConverterTests : IDisposable
	{
		private static readonly DateTime Start = new DateTime(2020, 1, 8, 12, 15, 0);
		private static readonly DateTime Stop = new DateTime(2020, 1, 9, 18, 15, 0);
		/// <summary>
		/// Tests name events by their index in this archive order. The times are Start minus 6
		/// hours, Start, Stop (30 hours after Start) and Stop plus 7 hours, so a Start to Stop
		/// period keeps indexes 1 and 2.
		/// </summary>
		private static readonly (DateTime, string)[] Events =
		{
			(Start.AddHours(-6), "Пуск"),
			(Start, "Останов по защите"),
			(Stop, "Пуск"),
			(Stop.AddHours(7), "Останов")
		};

		private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		private readonly List<string> _log = new List<string>();

		public void Dispose() => Directory.Delete(_dir, true);

		private string InDir(string name) => Path.Combine(_dir, name);

		/// <summary>
		/// An archive as a station writes it: Params, a record the converter skips, then the
		/// events; a damaged one is cut off inside its last record.
		/// </summary>
		private string WriteArchive(string name, string well, bool damaged = false)
		{
			var file = new MemoryStream();
			var writer = new BinaryWriter(file);
			// Frames a record as OjnFileReader reads it: the id and the body length as
			// little-endian UInt16, then the body. The body goes to its own stream first so that
			// its length is known before it is written.
			void Record(BinaryRecordId id, Action<BinaryWriter> writeBody)
			{
				var body = new MemoryStream();
				writeBody(new BinaryWriter(body));
				writer.Write((ushort)id);
				writer.Write((ushort)body.Length);
				writer.Write(body.ToArray());
			}

			Record(BinaryRecordId.Params, x => { x.WriteDravonixString("12"); x.WriteDravonixString("3"); x.WriteDravonixString(well); });
			// An id the reader has no case for, so the reader skips its body.
			Record(BinaryRecordId.Datetime, x => x.Write(123456u));
			foreach (var (time, text) in Events)
			{
				// Whole seconds since the same origin the reader adds them to, so the times read
				// back exactly.
				Record(BinaryRecordId.Event, x => { x.Write((uint)(time - new DateTime(1970, 1, 1)).TotalSeconds); x.WriteDravonixString(text); });
			}

			var path = InDir(name);
			// A damaged archive loses its last 3 bytes, which fall inside the final Event body.
			// The reader then finds a body shorter than its stated length and throws.
			File.WriteAllBytes(path, file.ToArray().Take((int)file.Length - (damaged ? 3 : 0)).ToArray());
			return path;
		}

		private XmlExporter.XmlExportResult[] Execute(params string[] args)
		{
			// _log.Add receives the lines the core logs, and the folder test searches _log for the
			// error line.
			return new ArchiveToXmlConverterCoreBuilder().Build(_log.Add).ExecutorService.Execute(args);
		}

		private static void AssertExport(string xmlPath, string reportPath, string well, params int[] events)
		{
			var history = XDocument.Load(xmlPath).Root;
			Assert.Equal(new[] { "12", "3", well }, new[] { "Oilfield", "Cluster", "Well" }.Select(x => history.Attribute(x).Value));
			// XAttribute writes a DateTime of whole seconds with no kind as yyyy-MM-ddTHH:mm:ss,
			// the same format the expected side uses.
			Assert.Equal(events.Select(i => Events[i].Item1.ToString("yyyy-MM-ddTHH:mm:ss") + " " + Events[i].Item2),
				history.Elements("Event").Select(x => x.Attribute("DateTime").Value + " " + x.Value));
			// The report is expected to have four lines: the time of the last kept event, then the
			// well, cluster and oilfield numbers.
			Assert.Equal(new[] { Events[events.Last()].Item1.ToString("yyyy.MM.dd_HH-mm-ss"), well, "3", "12" }, File.ReadAllLines(reportPath));
		}

		[Fact]
		public void Archive_IsWrittenBesideItself_AsXmlAndReport()
		{
			var src = WriteArchive("archive.ojn", "105");

			var results = Execute("-src", src);

			// With no -out or -rept, archive.ojn gives archive.xml and archive.txt beside it.
			Assert.Equal(InDir("archive.xml"), results.Single().OutputFilePath);
			AssertExport(InDir("archive.xml"), InDir("archive.txt"), "105", 0, 1, 2, 3);
		}

		[Fact]
		public void Archive_IsWrittenToTheGivenOutAndReportPaths()
		{
			var src = WriteArchive("archive.ojn", "105");

			Execute("-src", src, "-out", InDir("result.xml"), "-rept", InDir("report.log"));

			AssertExport(InDir("result.xml"), InDir("report.log"), "105", 0, 1, 2, 3);
			Assert.False(File.Exists(InDir("archive.xml")));
		}

		[Fact]
		public void Folder_HasEachArchiveNamedByItsWell_AndADamagedOneLoggedAndSkipped()
		{
			WriteArchive("a.ojn", "105");
			WriteArchive("b.ojn", "7");
			WriteArchive("bad.ojn", "1", damaged: true);
			File.WriteAllText(InDir("notes.txt"), "не архив");

			// Each output is expected to be named oilfield_cluster_well_file: Params 12, 3, 105
			// and a.ojn give 12_3_105_a.xml. bad.ojn fails and leaves no output, and notes.txt
			// gives no result, so two results come back.
			var results = Execute("-src", _dir);

			Assert.Equal(2, results.Length);
			AssertExport(InDir("12_3_105_a.xml"), InDir("12_3_105_a.txt"), "105", 0, 1, 2, 3);
			AssertExport(InDir("12_3_7_b.xml"), InDir("12_3_7_b.txt"), "7", 0, 1, 2, 3);
			Assert.Contains(_log, x => x.StartsWith("\tОшибка при экспорте: Архив повреждён"));
			Assert.Empty(Directory.GetFiles(_dir, "*_bad.*"));
		}

		[Fact]
		public void Period_KeepsTheEventsFromStartToEnd_BothIncluded()
		{
			var src = WriteArchive("archive.ojn", "105");

			Execute("-src", src, "-dt", Start.ToString(DateArg.ExpectedInputFormat), "-enddt", Stop.ToString(DateArg.ExpectedInputFormat));

			AssertExport(InDir("archive.xml"), InDir("archive.txt"), "105", 1, 2);
		}

		[Theory]
		[InlineData(StaticExMessages.MissedRequiredSourcePathArg, "-dt", "2020.01.08_12-15-00")]
		[InlineData(StaticExMessages.InvalidSourcePathFormat, "-src", "{dir}/missing")]
		[InlineData(StaticExMessages.OutputPathMustDefinedIfSourcePathIsFile, "-src", "{dir}", "-out", "{dir}/result.xml")]
		[InlineData(StaticExMessages.ReportPathMustDefinedIfSourcePathIsFile, "-src", "{dir}", "-rept", "{dir}/report.txt")]
		[InlineData("Параметр -out должен быть путём к файлу.", "-src", "{dir}/archive.ojn", "-out", "{dir}")]
		[InlineData(StaticExMessages.StartDateMustBeLessThanEndDate, "-src", "{dir}/archive.ojn", "-dt", "2020.01.09_00-00-00", "-enddt", "2020.01.08_00-00-00")]
		[InlineData("Неизвестный параметр: -from", "-src", "{dir}/archive.ojn", "-from", "2020.01.08_00-00-00")]
		[InlineData("Нет архивов для обработки.", "-src", "{dir}")]
		public void WrongArguments_AreAnsweredWithTheirMessage(string message, params string[] args)
		{
			// {dir} becomes this test's folder. {dir}/missing has no extension and is no folder.
			// {dir}/archive.ojn counts as a file by its extension alone, though it is never
			// written here. The empty {dir} holds no archives.
			var ex = Assert.ThrowsAny<Exception>(() => Execute(args.Select(x => x.Replace("{dir}", _dir)).ToArray()));

			Assert.Equal(message, ex.Message);
		}

		[Fact]
		public void Program_WithNoArguments_PrintsTheUsage_AndLogsItByThe24HourClock()
		{
			var console = Console.Out;
			var output = new StringWriter();
			// The hour is read before and after the run, so the log line still matches if the
			// clock passes into a new hour during the run.
			var hours = new[] { DateTime.Now.ToString("HH"), null };
			try
			{
				Console.SetOut(output);
				typeof(ArchiveToXmlConverterCoreBuilder).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
			}
			finally
			{
				Console.SetOut(console);
			}
			hours[1] = DateTime.Now.ToString("HH");

			Assert.StartsWith("Не указаны параметры запуска!", output.ToString());
			Assert.Contains("-src\t - ", output.ToString());
			var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", DateTime.Now.ToString("dd-MM-yyyy") + "_log.txt");
			// The day's log file also keeps lines from earlier runs, so only its last 40 lines are
			// searched for this run's line.
			var lastLines = File.ReadAllLines(log).Reverse().Take(40).ToArray();
			Assert.Contains(lastLines, x => hours.Any(h => x.StartsWith($"[{h}:")) && x.EndsWith("] Не указаны параметры запуска!"));
		}
	}
}
