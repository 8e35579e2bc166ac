namespace ArchiveViewer
{
	/// <summary>
	/// The well that an archive belongs to, as the station's Params record names it. Empty until
	/// a Params record is read.
	/// </summary>
	public class WellInfo
	{
		public string OilfieldNumber { get; set; } = string.Empty;
		public string ClusterNumber { get; set; } = string.Empty;
		public string WellNumber { get; set; } = string.Empty;
	}
}
