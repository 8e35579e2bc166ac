using ArchiveViewer.HistoryData;
using ArchiveViewer.HistoryData.Records;
using MelroTor;
using System;
using System.Collections.Generic;
using System.IO;

namespace ArchiveViewer.Services.FileProcessors.History
{
	/// <summary>
	/// Reads an .ojn archive: little-endian records to the end of the file, each an id
	/// (BinaryRecordId, UInt16), a body length (UInt16) and the body. Params names the well,
	/// Event adds an event; the bodies of all other records are skipped.
	/// </summary>
	public static class OjnFileReader
	{
		// Event times are seconds since this moment, in station time with no zone.
		private static readonly DateTime EventTimeOrigin = new DateTime(1970, 1, 1);

		public static StationHistory Read(Stream ojnStream)
		{
			var reader = new BinaryReader(ojnStream);
			var wellInfo = new WellInfo();
			var events = new List<EventRecord>();

			while (ojnStream.Position < ojnStream.Length)
			{
				var id = (BinaryRecordId)reader.ReadUInt16();
				var length = reader.ReadUInt16();
				var body = reader.ReadBytes(length);
				if (body.Length < length)
				{
					throw new EndOfStreamException($"Архив повреждён: запись [{id}] обрывается в конце файла.");
				}

				// Each body is read on its own, so a bad string inside it cannot shift the records
				// that follow.
				var bodyReader = new BinaryReader(new MemoryStream(body));
				switch (id)
				{
					case BinaryRecordId.Params:
						wellInfo.OilfieldNumber = bodyReader.ReadDravonixString();
						wellInfo.ClusterNumber = bodyReader.ReadDravonixString();
						wellInfo.WellNumber = bodyReader.ReadDravonixString();
						break;
					case BinaryRecordId.Event:
						var time = EventTimeOrigin.AddSeconds(bodyReader.ReadUInt32());
						events.Add(new EventRecord(time, bodyReader.ReadDravonixString()));
						break;
				}
			}

			return new StationHistory(wellInfo, events.ToArray());
		}
	}
}
