/// <summary>
/// Latitude and longitude of an address, in degrees, as an IGeocoder returns them.
/// </summary>
public class Coordinates
{
    public double Latitude;
    public double Longitude;
}
