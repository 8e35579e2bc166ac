using ArchiveViewer.HistoryData;
using DataGridLowMemoryUse;
using System;
using System.Linq;
using System.Xml.Linq;

namespace ArchiveViewer.Services.Export.Xml
{
	/// <summary>
	/// Writes a history as UTF-8 XML: a History element with the well's numbers, and one Event
	/// element per event, its time in DateTime and its text as content, in archive order.
	/// </summary>
	public class XmlExporter : IHistoryToXmlExporter
	{
		public XmlExportResult ToXml(StationHistory history, DateTime start, DateTime end, string outputFilePath)
		{
			var wellInfo = history.GetWellInfo();
			var events = history.Events.Where(x => x.DateTime >= start && x.DateTime <= end).ToArray();

			new XDocument(
				new XElement("History",
					new XAttribute("Oilfield", wellInfo.OilfieldNumber),
					new XAttribute("Cluster", wellInfo.ClusterNumber),
					new XAttribute("Well", wellInfo.WellNumber),
					events.Select(x => new XElement("Event", new XAttribute("DateTime", x.DateTime), x.Text))))
				.Save(outputFilePath);

			return new XmlExportResult
			{
				ExtractResult = new XmlExtractResult
				{
					Records = events,
					XmlExtractContext = new XmlExtractContext { WellInfo = wellInfo }
				},
				OutputFilePath = outputFilePath
			};
		}

		public class XmlExportResult
		{
			public XmlExtractResult ExtractResult { get; set; }
			public string OutputFilePath { get; set; }
			/// <summary>
			/// Set by the caller once it has written a report; stays null otherwise.
			/// </summary>
			public string ReportFilePath { get; set; }
		}

		/// <summary>
		/// The records that were written and the well they belong to.
		/// </summary>
		public class XmlExtractResult
		{
			public ILightRecord[] Records { get; set; }
			public XmlExtractContext XmlExtractContext { get; set; }
		}

		public class XmlExtractContext
		{
			public WellInfo WellInfo { get; set; }
		}
	}
}
