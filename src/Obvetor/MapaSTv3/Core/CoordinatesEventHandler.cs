namespace Obvetor.MapaSTv3.Core
{
	/// <summary>
	/// Event handler for <see cref="CoordinatesEventArgs"/>
	/// </summary>
	/// <param name="sender">Event source</param>
	/// <param name="args">Event arguments</param>
	public delegate void CoordinatesEventHandler(object sender, CoordinatesEventArgs args);
}
