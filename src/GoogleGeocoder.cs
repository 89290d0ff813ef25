using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Xml;
using System.Xml.Linq;

/// <summary>
/// Asks Google's geocoding web service (JSON API) for the first place matching an address. The
/// service address and the API key are read from gsm.ini [GEOCODING] URL and KEY.
/// </summary>
public class GoogleGeocoder : IGeocoder
{
    public const string DEFAULT_URL = "https://maps.googleapis.com/maps/api/geocode/json";

    /// <summary>
    /// Returns null when the service finds nothing, refuses the request or cannot be reached; the
    /// reason goes to the trace.
    /// </summary>
    public Coordinates Geocode(string address)
    {
        string Url = YodaLib.CConfigYODA.GetValue("GEOCODING", "URL", DEFAULT_URL);
        string Key = YodaLib.CConfigYODA.GetValue("GEOCODING", "KEY", "");
        Url += "?address=" + Uri.EscapeDataString(address) + "&key=" + Uri.EscapeDataString(Key);
        try
        {
            byte[] Json;
            using (WebClient Client = new WebClient())
                Json = Client.DownloadData(Url);

            XElement Root;
            using (XmlDictionaryReader Reader = JsonReaderWriterFactory.CreateJsonReader(Json, XmlDictionaryReaderQuotas.Max))
                Root = XElement.Load(Reader);

            string Status = (string)Root.Element("status");
            XElement Location = Root.Element("results")?.Elements().FirstOrDefault()?.Element("geometry")?.Element("location");
            if (Status != "OK" || Location == null)
            {
                FendatraLib.CLog.Trace("Geocode " + address + ": " + Status);
                return null;
            }
            Coordinates Coord = new Coordinates();
            Coord.Latitude = double.Parse(Location.Element("lat").Value, CultureInfo.InvariantCulture);
            Coord.Longitude = double.Parse(Location.Element("lng").Value, CultureInfo.InvariantCulture);
            return Coord;
        }
        catch (Exception ex)
        {
            FendatraLib.CLog.Trace("Geocode " + address + ": " + ex.Message);
            return null;
        }
    }
}
