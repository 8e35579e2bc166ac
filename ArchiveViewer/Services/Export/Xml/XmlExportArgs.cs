namespace ArchiveViewer.Services.Export.Xml
{
	/// <summary>
	/// The parsed command line; a key that was not given stays null.
	/// </summary>
	public class XmlExportArgs
	{
		public SourcePathArg SourcePath { get; set; }
		public StartDateArg StartDate { get; set; }
		public EndDateArg EndDate { get; set; }
		public OutputPathArg OutputPath { get; set; }
		public ReportPathArg ReportPath { get; set; }
	}
}
