using ArchiveViewer.HistoryData;
using System;

namespace ArchiveViewer.Services.Export.Xml
{
	public interface IHistoryToXmlExporter
	{
		/// <summary>
		/// Writes the events from start to end, both included, to outputFilePath.
		/// </summary>
		XmlExporter.XmlExportResult ToXml(StationHistory history, DateTime start, DateTime end, string outputFilePath);
	}
}
