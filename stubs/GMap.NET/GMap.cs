// Stand-in for the GMap.NET core types that CTU_Mapa uses (namespace GMap.NET).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GMap.NET
{
    public struct PointLatLng
    {
        private readonly bool g_bol_Asignado;

        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
            g_bol_Asignado = true;
        }

        /// <summary>
        /// In this stub, Lat and Lng can only be set through the constructor. GMap.NET lets both be
        /// assigned afterwards, and assigning them marks the point as not empty.
        /// </summary>
        public double Lat { get; }
        public double Lng { get; }
        public bool IsEmpty => !g_bol_Asignado;

        public override string ToString()
        {
            return "{Lat=" + Lat + ",Lng=" + Lng + "}";
        }
    }

    public enum AccessMode { ServerOnly, ServerAndCache, CacheOnly }

    public enum MouseWheelZoomType { MousePositionAndCenter, MousePositionWithoutCenter, ViewCenter }

    /// <summary>
    /// This stub has only three status codes; GMap.NET's enum has many more.
    /// </summary>
    public enum GeoCoderStatusCode { Unknow, G_GEO_SUCCESS, G_GEO_UNKNOWN_ADDRESS }

    public delegate void MapDrag();

    public delegate void MapZoomChanged();

    public class Singleton<T> where T : new()
    {
        public static T Instance { get; } = new T();
    }

    public class GMaps
    {
        public static GMaps Instance => Singleton<GMaps>.Instance;

        public AccessMode Mode { get; set; } = AccessMode.ServerAndCache;
    }

    public class Placemark
    {
        public string Address { get; set; }
        public string PostalCodeNumber { get; set; }
        public string LocalityName { get; set; }
        public string DistrictName { get; set; }
        public string AdministrativeAreaName { get; set; }
        public string CountryName { get; set; }

        /// <summary>Lugares conocidos (Lugares.txt, junto a la librería): nombre, posición y datos de la dirección.</summary>
        internal static List<Tuple<PointLatLng, Placemark>> Lugares()
        {
            string l_str_Fichero = Path.Combine(Path.GetDirectoryName(typeof(Placemark).Assembly.Location), "Lugares.txt");
            return File.ReadAllLines(l_str_Fichero).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t'))
                .Select(c => Tuple.Create(new PointLatLng(double.Parse(c[1], CultureInfo.InvariantCulture), double.Parse(c[2], CultureInfo.InvariantCulture)),
                    new Placemark { Address = c[0], PostalCodeNumber = c[3], LocalityName = c[4], DistrictName = c[5], AdministrativeAreaName = c[6], CountryName = c[7] }))
                .ToList();
        }
    }
}
