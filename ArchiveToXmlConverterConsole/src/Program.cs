/*
 * Console entry point: sets the Russian culture, builds the core with a logger that writes each
 * message to the console and to a daily log file, then runs the executor on the arguments. With no
 * arguments it prints usage text instead. Any exception from parsing or processing is caught here
 * and only its message is logged. The archive count reported is of archives that exported without
 * error, because the processor drops files that fail.
 */
using ArchiveToXmlConverterConsole.Core;
using ArchiveToXmlConverterConsole.Services;
using ArchiveToXmlConverterConsole.Services.CommandProcessor;
using ArchiveViewer.Services.Export;
using System;
using System.Globalization;
using System.IO;

namespace ArchiveToXmlConverterConsole
{
	class Program
	{
		private static ArchiveToXmlConverterCore _core;

		static void Main(string[] args)
		{

			SetDefaultCulture();

			// LogMessage is handed to the services so their progress goes to the same console and
			// file.
			_core = new ArchiveToXmlConverterCoreBuilder().Build(LogMessage);

			if (args.Length == 0)
			{
				LogMessage("Не указаны параметры запуска!\r\n");
				LogMessage(GetUsageDetails());
			}
			else
			{
				try
				{
					LogMessage("Запуск...");

					var results = _core.ExecutorService.Execute(args);
					if (results.Length > 0)
					{
						LogMessage($"Обработано [{results.Length}] архивов.");
					}

					LogMessage("Готово.");
				}
				catch (Exception ex)
				{
					LogMessage("Ошибка обработки:");
					LogMessage(ex.Message);
				}
			}

			Console.WriteLine();
			// When IsDebug is true, wait for Enter so the console window stays open after the run.
			if (_core.IsDebug)
			{
				Console.ReadLine();
			}
		}

		private static void LogMessage(string msg)
		{
			Console.WriteLine(msg);
			LogMessageToFile(msg);
		}

		private static string CurrentFolder => AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// Appends one timestamped line to a file under a Logs folder in the application directory,
		/// creating the folder on first use; the day in the file name means a new file starts each
		/// calendar day.
		/// </summary>
		private static void LogMessageToFile(string msg)
		{
			var logFolderPath = Path.Combine(CurrentFolder, "Logs");

			if (!Directory.Exists(logFolderPath))
			{
				Directory.CreateDirectory(logFolderPath);
			}

			string filePath = Path.Combine(logFolderPath, DateTime.Now.ToString("dd-MM-yyyy") + "_log.txt");
			File.AppendAllText(filePath, (DateTime.Now.ToString("[HH:mm:ss]") + " " + msg + Environment.NewLine));
		}

		private static string GetUsageDetails()
		{
			// Sample end time for the usage examples; the start is one day and six hours (30
			// hours) earlier. Both are rendered with DateArg.ExpectedInputFormat so the examples
			// match what the parser accepts.
			var endDateTime = new DateTime(2020, 1, 9, 18, 15, 0);
			var startDateTime = endDateTime.AddDays(-1).AddHours(-6);

			var srcFolder = @"c:\Archives";

			var srcFile = @"c:\Archives\archive.ojn";
			var outputFile = @"c:\ExportResults\result.xml";


			return "Для запуска, вызвать с параметрами:\r\n" +
"-src\t - заключённый в кавычки путь к файлу архива событий или путь к каталогу с файлами архивов событий станции управления. Если это путь к каталогу, не должен оканчиваться \\.\r\n" +
"[-dt]\t - дата в формате [ГГГГ.ММ.ДД_ЧЧ-ММ-СС], начиная с которой экспортировать данные.\r\n" +
"[-enddt] - дата в формате [ГГГГ.ММ.ДД_ЧЧ-ММ-СС] до которой экспортировать данные.\r\n" +
"[-out]\t - заключённый в кавычки путь к файлу, куда будет сохранён xml файл. Не указывается, если -src - путь к каталогу.\r\n" +
"[-rept]\t - заключённый в кавычки путь к файлу, куда будет сохранён отчёт о выгрузке. Не указывается, если -src - путь к каталогу.\r\n" +
"\r\n" +
"Примеры:\r\n" +
"ArchiveToXmlConverterConsole.exe -src \"" + srcFolder + "\" \r\n" +
"Обработает файлы архивов в папке " + srcFolder + ". Результаты обработки появятся в этой же папке.\r\n" +
"\r\n" +
"ArchiveToXmlConverterConsole.exe -src " + "\"" + srcFolder + "\" -dt " + startDateTime.ToString(DateArg.ExpectedInputFormat) + " -enddt " + endDateTime.ToString(DateArg.ExpectedInputFormat) + " \r\n" +
"Обработает данные в период с [" + startDateTime.ToString(DateArg.ExpectedInputFormat) + "] по [" + endDateTime.ToString(DateArg.ExpectedInputFormat) + "] из файлов архивов в папке " + srcFolder + ". Результаты обработки появятся в этой же папке.\r\n" +
"\r\n" +
"ArchiveToXmlConverterConsole.exe -src \"" + srcFile + "\" -out \"" + outputFile + "\" \r\n" +
"Обработает файл архива " + srcFile + ". Результат обработки запишется в файл " + outputFile + ".\r\n";

		}
		private static void SetDefaultCulture()
		{
			// Sets the default thread culture to ru-RU; the argument dates are parsed with the
			// invariant culture regardless.
			var culture = new CultureInfo("ru-RU");
			CultureInfo.DefaultThreadCurrentCulture = culture;
			CultureInfo.DefaultThreadCurrentUICulture = culture;
		}
	}
}
