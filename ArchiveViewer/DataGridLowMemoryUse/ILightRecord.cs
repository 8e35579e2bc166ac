using System;

namespace DataGridLowMemoryUse
{
	/// <summary>
	/// A history record reduced to the time it happened.
	/// </summary>
	public interface ILightRecord
	{
		DateTime DateTime { get; }
	}
}
