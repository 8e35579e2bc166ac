using DataGridLowMemoryUse;
using System;

namespace ArchiveViewer.HistoryData.Records
{
	/// <summary>
	/// One event of the station: its time and its text.
	/// </summary>
	public class EventRecord : ILightRecord
	{
		public EventRecord(DateTime dateTime, string text)
		{
			DateTime = dateTime;
			Text = text;
		}

		public DateTime DateTime { get; }
		public string Text { get; }
	}
}
