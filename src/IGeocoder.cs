/*
 * Declares one operation that maps an address string to a Coordinates value.
 */
using System;

public interface IGeocoder
{
    Coordinates Geocode(String address);
}
