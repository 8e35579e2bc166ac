using ArchiveViewer.HistoryData.Records;

namespace ArchiveViewer.HistoryData
{
	/// <summary>
	/// What one archive holds: the well it belongs to and its events in archive order.
	/// </summary>
	public class StationHistory
	{
		private readonly WellInfo _wellInfo;

		public StationHistory(WellInfo wellInfo, EventRecord[] events)
		{
			_wellInfo = wellInfo;
			Events = events;
		}

		public EventRecord[] Events { get; }

		public WellInfo GetWellInfo()
		{
			return _wellInfo;
		}
	}
}
