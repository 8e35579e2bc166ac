/*
 * A time window whose bounds default to the DateTime extremes, meaning open on that side;
 * IsDefined is true only when both bounds were moved.
 */
using System;

namespace ArchiveToXmlConverterConsole.Domain
{
	public class HistoryPeriod
	{
		public DateTime Start { get; set; } = DateTime.MinValue;
		public DateTime End { get; set; } = DateTime.MaxValue;
		public bool IsDefined()
		{
			return Start > DateTime.MinValue && End < DateTime.MaxValue;
		}
	}
}
