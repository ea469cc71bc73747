// Stand-in for the GoogleMapsApi package and Google's directions service, which are not available
// here. It holds only the members the business layer calls. Query reads each address as
// "latitude,longitude" in decimal degrees (invariant culture) and answers with one route of one leg
// whose Distance.Value is the great-circle distance in whole kilometres; an address it can't read
// gives a response with no routes.
using System;
using System.Collections.Generic;
using System.Globalization;
using GoogleMapsApi.Entities.Directions.Request;
using GoogleMapsApi.Entities.Directions.Response;

namespace GoogleMapsApi
{
    public static class GoogleMaps
    {
        public static class Directions
        {
            private const double EarthRadiusKm = 6371.0;

            public static DirectionsResponse Query(DirectionsRequest request)
            {
                DirectionsResponse response = new DirectionsResponse { Routes = new List<Route>() };
                double[] origin = ReadPoint(request.Origin);
                double[] destination = ReadPoint(request.Destination);
                if (origin == null || destination == null)
                    return response;

                double lat1 = origin[0] * Math.PI / 180, lat2 = destination[0] * Math.PI / 180;
                double dLat = lat2 - lat1, dLng = (destination[1] - origin[1]) * Math.PI / 180;
                double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                    + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
                double km = 2 * EarthRadiusKm * Math.Asin(Math.Sqrt(a));

                Leg leg = new Leg { Distance = new Distance { Value = (int)Math.Round(km) } };
                response.Routes = new List<Route> { new Route { Legs = new List<Leg> { leg } } };
                return response;
            }

            /// <summary>
            /// Reads "latitude,longitude"; null when the address is not in that form.
            /// </summary>
            private static double[] ReadPoint(string address)
            {
                string[] parts = (address ?? "").Split(',');
                double lat, lng;
                if (parts.Length != 2
                    || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                    || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lng))
                    return null;
                return new[] { lat, lng };
            }
        }
    }
}

namespace GoogleMapsApi.Entities.Directions.Request
{
    public enum TravelMode { Walking }

    public class DirectionsRequest
    {
        public TravelMode TravelMode { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
    }
}

namespace GoogleMapsApi.Entities.Directions.Response
{
    public class DirectionsResponse
    {
        public IEnumerable<Route> Routes { get; set; }
    }

    public class Route
    {
        public IEnumerable<Leg> Legs { get; set; }
    }

    public class Leg
    {
        public Distance Distance { get; set; }
    }

    public class Distance
    {
        public int Value { get; set; }
    }
}
