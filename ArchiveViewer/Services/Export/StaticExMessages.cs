namespace ArchiveViewer.Services.Export
{
	/// <summary>
	/// Messages of the command line checks, shown to the user as they are.
	/// </summary>
	public static class StaticExMessages
	{
		public const string MissedRequiredSourcePathArg = "Не указан обязательный параметр -src.";
		public const string InvalidSourcePathFormat = "Параметр -src должен быть путём к файлу архива или к существующему каталогу.";
		public const string OutputPathMustDefinedIfSourcePathIsFile = "Путь к файлу в -out указывается, только если -src - путь к файлу.";
		public const string ReportPathMustDefinedIfSourcePathIsFile = "Путь к файлу в -rept указывается, только если -src - путь к файлу.";
		public const string StartDateMustBeLessThanEndDate = "Дата -dt не должна быть позже даты -enddt.";
	}
}
