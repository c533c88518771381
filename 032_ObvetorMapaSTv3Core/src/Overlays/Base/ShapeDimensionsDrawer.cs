namespace Obvetor.MapaSTv3.Core.Overlays.Base
{
    /// <summary>
    /// Settings of the dimension labels (lengths, areas) that the interaction overlay puts on the
    /// shape being drawn: whether they are shown and in which units.
    /// </summary>
    public class ShapeDimensionsDrawer
    {
        public bool IsActive { get; set; }

        public GeographyUnitEx GeographyUnit { get; set; }

        public DistanceUnitEx DistanceUnit { get; set; }

        public AreaUnitEx AreaUnit { get; set; }
    }
}
