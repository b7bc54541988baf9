// Stand-in for System.Device.Location.GeoCoordinate, which net10.0 lacks: a point on the earth and
// the great-circle distance between two points in metres.
using System;

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        /// <summary>The earth's mean radius in metres.</summary>
        private const double EarthRadius = 6371000d;

        private readonly double latitude;

        private readonly double longitude;

        public GeoCoordinate(double latitude, double longitude)
        {
            if (latitude < -90d || latitude > 90d)
            {
                throw new ArgumentOutOfRangeException(nameof(latitude));
            }
            if (longitude < -180d || longitude > 180d)
            {
                throw new ArgumentOutOfRangeException(nameof(longitude));
            }
            this.latitude = latitude;
            this.longitude = longitude;
        }

        /// <summary>The great-circle (haversine) distance to the other point, in metres.</summary>
        public double GetDistanceTo(GeoCoordinate other)
        {
            double lat1 = latitude * Math.PI / 180d, lat2 = other.latitude * Math.PI / 180d;
            double dLat = lat2 - lat1, dLon = (other.longitude - longitude) * Math.PI / 180d;
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * EarthRadius * Math.Asin(Math.Min(1d, Math.Sqrt(h)));
        }
    }
}
