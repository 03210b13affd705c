// Stand-in for android.location.Location: a position fix, and its distance to another one on the WGS84
// ellipsoid (Vincenty's inverse formula, as Android computes it).
using System;
using Android.Runtime;

namespace Android.Locations
{
	[Register("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : Java.Lang.Object
	{
		float accuracy;

		public Location(string provider)
		{
			Provider = provider;
		}

		public string Provider { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public long Time { get; set; }
		public bool HasAccuracy { get; private set; }

		public float Accuracy
		{
			get { return accuracy; }
			set { accuracy = value; HasAccuracy = true; }
		}

		/// <summary>The distance in metres to dest.</summary>
		public float DistanceTo(Location dest)
		{
			return (float)Distance(Latitude, Longitude, dest.Latitude, dest.Longitude);
		}

		public static void DistanceBetween(double startLatitude, double startLongitude, double endLatitude, double endLongitude, float[] results)
		{
			if (results == null || results.Length < 1)
				throw new Java.Lang.IllegalArgumentException("results is null or has length < 1");
			results[0] = (float)Distance(startLatitude, startLongitude, endLatitude, endLongitude);
		}

		static double Distance(double lat1, double lon1, double lat2, double lon2)
		{
			const double a = 6378137.0, b = 6356752.3142, f = (a - b) / a;
			double aSqMinusBSqOverBSq = (a * a - b * b) / (b * b);
			double rad = Math.PI / 180.0;
			double L = (lon2 - lon1) * rad;
			double U1 = Math.Atan((1.0 - f) * Math.Tan(lat1 * rad));
			double U2 = Math.Atan((1.0 - f) * Math.Tan(lat2 * rad));
			double cosU1 = Math.Cos(U1), cosU2 = Math.Cos(U2), sinU1 = Math.Sin(U1), sinU2 = Math.Sin(U2);
			double cosU1cosU2 = cosU1 * cosU2, sinU1sinU2 = sinU1 * sinU2;
			double A = 0, sigma = 0, deltaSigma = 0, lambda = L;
			for (int iter = 0; iter < 20; iter++) {
				double lambdaOrig = lambda;
				double cosLambda = Math.Cos(lambda), sinLambda = Math.Sin(lambda);
				double t1 = cosU2 * sinLambda;
				double t2 = cosU1 * sinU2 - sinU1 * cosU2 * cosLambda;
				double sinSigma = Math.Sqrt(t1 * t1 + t2 * t2);
				double cosSigma = sinU1sinU2 + cosU1cosU2 * cosLambda;
				sigma = Math.Atan2(sinSigma, cosSigma);
				double sinAlpha = sinSigma == 0 ? 0.0 : cosU1cosU2 * sinLambda / sinSigma;
				double cosSqAlpha = 1.0 - sinAlpha * sinAlpha;
				double cos2SM = cosSqAlpha == 0 ? 0.0 : cosSigma - 2.0 * sinU1sinU2 / cosSqAlpha;
				double uSquared = cosSqAlpha * aSqMinusBSqOverBSq;
				A = 1 + (uSquared / 16384.0) * (4096.0 + uSquared * (-768 + uSquared * (320.0 - 175.0 * uSquared)));
				double B = (uSquared / 1024.0) * (256.0 + uSquared * (-128.0 + uSquared * (74.0 - 47.0 * uSquared)));
				double C = (f / 16.0) * cosSqAlpha * (4.0 + f * (4.0 - 3.0 * cosSqAlpha));
				double cos2SMSq = cos2SM * cos2SM;
				deltaSigma = B * sinSigma * (cos2SM + (B / 4.0) * (cosSigma * (-1.0 + 2.0 * cos2SMSq) - (B / 6.0) * cos2SM * (-3.0 + 4.0 * sinSigma * sinSigma) * (-3.0 + 4.0 * cos2SMSq)));
				lambda = L + (1.0 - C) * f * sinAlpha * (sigma + C * sinSigma * (cos2SM + C * cosSigma * (-1.0 + 2.0 * cos2SM * cos2SM)));
				if (Math.Abs((lambda - lambdaOrig) / lambda) < 1.0e-12)
					break;
			}
			return b * A * (sigma - deltaSigma);
		}
	}
}
