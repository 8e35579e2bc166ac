/*
 * Maps an export mode to the XML exporter that serves it; a mode with no case throws
 * NotSupportedException.
 */
using ArchiveViewer.Services.Export.Xml;
using System;

namespace ArchiveViewer.Services.HistoryData
{
	public enum HistoryExportMode
	{
		/// <summary>
		/// The XML is built with System.Xml.Linq.
		/// </summary>
		Linq
	}

	public static class HistoryToXmlExporterFactory
	{
		public static IHistoryToXmlExporter CreateExporter(HistoryExportMode mode)
		{
			switch (mode)
			{
				case HistoryExportMode.Linq:
					return new XmlExporter();
				default:
					throw new NotSupportedException($"Нет экспорта для режима [{mode}].");
			}
		}
	}
}
