namespace Torrimex.Navsuite.EventMediatorPublishableEvents
{
	/// <summary>
	/// Information on one satellite, the element of SimVarSatellites.Value.
	/// </summary>
	public class SatelliteInfo
	{
	}
}
