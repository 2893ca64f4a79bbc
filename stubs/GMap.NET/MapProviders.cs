// Stand-in for the GMap.NET map providers (namespace GMap.NET.MapProviders). No tiles are
// fetched; the Google provider answers reverse geocoding from the known places.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
        public abstract string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class GoogleMapProvider : GMapProvider
    {
        public override string Name => "GoogleMap";

        /// <summary>El lugar conocido más cercano, si está a menos de 0,01 grados.</summary>
        public GeoCoderStatusCode GetPlacemarks(PointLatLng location, out List<Placemark> placemarkList)
        {
            // Keeps at most the one nearest place, by summed latitude and longitude difference,
            // among those within 0.01 degrees on both axes; the library's provider asks Google's
            // service and can return several placemarks.
            placemarkList = Placemark.Lugares()
                .Where(p => Math.Abs(p.Item1.Lat - location.Lat) < 0.01 && Math.Abs(p.Item1.Lng - location.Lng) < 0.01)
                .OrderBy(p => Math.Abs(p.Item1.Lat - location.Lat) + Math.Abs(p.Item1.Lng - location.Lng))
                .Select(p => p.Item2).Take(1).ToList();
            return placemarkList.Count > 0 ? GeoCoderStatusCode.G_GEO_SUCCESS : GeoCoderStatusCode.G_GEO_UNKNOWN_ADDRESS;
        }
    }

    public class BingMapProvider : GMapProvider
    {
        public override string Name => "BingMap";
    }

    public class BingSatelliteMapProvider : GMapProvider
    {
        public override string Name => "BingSatelliteMap";
    }

    public class BingHybridMapProvider : GMapProvider
    {
        public override string Name => "BingHybridMap";
    }

    public static class GMapProviders
    {
        public static readonly GoogleMapProvider GoogleMap = new GoogleMapProvider();
        public static readonly BingMapProvider BingMap = new BingMapProvider();
        public static readonly BingSatelliteMapProvider BingSatelliteMap = new BingSatelliteMapProvider();
        public static readonly BingHybridMapProvider BingHybridMap = new BingHybridMapProvider();
    }
}
