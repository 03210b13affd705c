// Stand-in for Google Maps Android API v2: the map keeps its markers, camera and my-location switch as state for the
// device to show; SupportMapFragment is a fragment whose view (a MapView) holds the map.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Maps
{
	using View = Android.Views.View;

	[Register("com/google/android/gms/maps/GoogleMapOptions", DoNotGenerateAcw = true)]
	public sealed class GoogleMapOptions : Java.Lang.Object
	{
		public bool? ZoomControlsEnabled { get; private set; }

		public GoogleMapOptions InvokeZoomControlsEnabled(bool enabled)
		{
			ZoomControlsEnabled = enabled;
			return this;
		}
	}

	[Register("com/google/android/gms/maps/CameraUpdate", DoNotGenerateAcw = true)]
	public sealed class CameraUpdate : Java.Lang.Object
	{
		internal CameraPosition Position;
		internal LatLngBounds Bounds;
		internal int Width, Height, Padding;
	}

	[Register("com/google/android/gms/maps/CameraUpdateFactory", DoNotGenerateAcw = true)]
	public sealed class CameraUpdateFactory : Java.Lang.Object
	{
		public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom)
		{
			return new CameraUpdate { Position = new CameraPosition(latLng, zoom, 0, 0) };
		}

		public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int width, int height, int padding)
		{
			return new CameraUpdate { Bounds = bounds, Width = width, Height = height, Padding = padding };
		}
	}

	[Register("com/google/android/gms/maps/GoogleMap", DoNotGenerateAcw = true)]
	public sealed class GoogleMap : Java.Lang.Object
	{
		readonly List<Marker> markers = new List<Marker>();

		internal GoogleMap()
		{
			CameraPosition = new CameraPosition(new LatLng(0, 0), 2, 0, 0);
		}

		public bool MyLocationEnabled { get; set; }
		public CameraPosition CameraPosition { get; private set; }

		public float MaxZoomLevel
		{
			get { return 21f; }
		}

		/// <summary>The markers on the map (for the device).</summary>
		internal IReadOnlyList<Marker> Markers
		{
			get { lock (markers) return markers.ToList(); }
		}

		public Marker AddMarker(MarkerOptions options)
		{
			var marker = new Marker(this, options);
			lock (markers)
				markers.Add(marker);
			return marker;
		}

		internal void Remove(Marker marker)
		{
			lock (markers)
				markers.Remove(marker);
		}

		public void MoveCamera(CameraUpdate update)
		{
			CameraPosition = update.Bounds == null ? update.Position : new CameraPosition(update.Bounds.Center, Fit(update), 0, 0);
		}

		/// <summary>The camera moves at once (animation only changes looks).</summary>
		public void AnimateCamera(CameraUpdate update)
		{
			MoveCamera(update);
		}

		/// <summary>The largest zoom at which the bounds fit the area (256 px tiles, Mercator latitudes).</summary>
		static float Fit(CameraUpdate u)
		{
			Func<double, double> y = lat => Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360));
			double lngSpan = (u.Bounds.Northeast.Longitude - u.Bounds.Southwest.Longitude + 360) % 360;
			double latSpan = (y(u.Bounds.Northeast.Latitude) - y(u.Bounds.Southwest.Latitude)) * 180 / Math.PI;
			double w = Math.Max(1, u.Width - 2 * u.Padding), h = Math.Max(1, u.Height - 2 * u.Padding);
			double zoom = Math.Min(Math.Log(w * 360 / 256 / Math.Max(lngSpan, 1e-9), 2), Math.Log(h * 360 / 256 / Math.Max(latSpan, 1e-9), 2));
			return (float)Math.Max(0, Math.Min(21, zoom));
		}
	}

	/// <summary>The view of a map: a FrameLayout that holds the GoogleMap.</summary>
	[Register("com/google/android/gms/maps/MapView", DoNotGenerateAcw = true)]
	public class MapView : FrameLayout
	{
		public MapView(Context context, GoogleMapOptions options) : base(context)
		{
			Map = new GoogleMap();
		}

		public GoogleMap Map { get; private set; }
	}

	[Register("com/google/android/gms/maps/SupportMapFragment", DoNotGenerateAcw = true)]
	public class SupportMapFragment : Android.Support.V4.App.Fragment
	{
		GoogleMapOptions options;

		public SupportMapFragment()
		{
		}

		public static SupportMapFragment NewInstance(GoogleMapOptions options)
		{
			return new SupportMapFragment { options = options };
		}

		/// <summary>The map while the fragment has its view, else null.</summary>
		public GoogleMap Map
		{
			get { return View is MapView ? ((MapView)View).Map : null; }
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return new MapView(Activity, options);
		}
	}
}

namespace Android.Gms.Maps.Model
{
	using View = Android.Views.View;

	[Register("com/google/android/gms/maps/model/LatLng", DoNotGenerateAcw = true)]
	public sealed class LatLng : Java.Lang.Object
	{
		public LatLng(double latitude, double longitude)
		{
			Latitude = Math.Max(-90, Math.Min(90, latitude));
			Longitude = longitude >= -180 && longitude < 180 ? longitude : ((longitude - 180) % 360 + 360) % 360 - 180;
		}

		public double Latitude { get; private set; }
		public double Longitude { get; private set; }

		public override bool Equals(object obj)
		{
			var o = obj as LatLng;
			return o != null && o.Latitude == Latitude && o.Longitude == Longitude;
		}

		public override int GetHashCode()
		{
			return Latitude.GetHashCode() ^ Longitude.GetHashCode();
		}

		public override string ToString()
		{
			return "lat/lng: (" + Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	}

	[Register("com/google/android/gms/maps/model/LatLngBounds", DoNotGenerateAcw = true)]
	public sealed class LatLngBounds : Java.Lang.Object
	{
		public LatLngBounds(LatLng southwest, LatLng northeast)
		{
			Southwest = southwest;
			Northeast = northeast;
		}

		public LatLng Southwest { get; private set; }
		public LatLng Northeast { get; private set; }

		public LatLng Center
		{
			get { return new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2); }
		}

		[Register("com/google/android/gms/maps/model/LatLngBounds$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			double south = double.PositiveInfinity, north = double.NegativeInfinity, west = double.PositiveInfinity, east = double.NegativeInfinity;

			public Builder Include(LatLng point)
			{
				south = Math.Min(south, point.Latitude);
				north = Math.Max(north, point.Latitude);
				west = Math.Min(west, point.Longitude);
				east = Math.Max(east, point.Longitude);
				return this;
			}

			public LatLngBounds Build()
			{
				if (double.IsInfinity(south))
					throw new Java.Lang.IllegalStateException("no included points");
				return new LatLngBounds(new LatLng(south, west), new LatLng(north, east));
			}
		}
	}

	[Register("com/google/android/gms/maps/model/CameraPosition", DoNotGenerateAcw = true)]
	public sealed class CameraPosition : Java.Lang.Object
	{
		public CameraPosition(LatLng target, float zoom, float tilt, float bearing)
		{
			Target = target;
			Zoom = zoom;
			Tilt = tilt;
			Bearing = bearing;
		}

		public LatLng Target { get; private set; }
		public float Zoom { get; private set; }
		public float Tilt { get; private set; }
		public float Bearing { get; private set; }
	}

	[Register("com/google/android/gms/maps/model/BitmapDescriptor", DoNotGenerateAcw = true)]
	public sealed class BitmapDescriptor : Java.Lang.Object
	{
		internal int ResourceId;
	}

	[Register("com/google/android/gms/maps/model/BitmapDescriptorFactory", DoNotGenerateAcw = true)]
	public sealed class BitmapDescriptorFactory : Java.Lang.Object
	{
		public static BitmapDescriptor FromResource(int resourceId)
		{
			return new BitmapDescriptor { ResourceId = resourceId };
		}
	}

	[Register("com/google/android/gms/maps/model/MarkerOptions", DoNotGenerateAcw = true)]
	public sealed class MarkerOptions : Java.Lang.Object
	{
		public LatLng Position { get; private set; }
		public BitmapDescriptor Icon { get; private set; }

		public MarkerOptions SetPosition(LatLng latlng)
		{
			Position = latlng;
			return this;
		}

		public MarkerOptions InvokeIcon(BitmapDescriptor icon)
		{
			Icon = icon;
			return this;
		}
	}

	[Register("com/google/android/gms/maps/model/Marker", DoNotGenerateAcw = true)]
	public sealed class Marker : Java.Lang.Object
	{
		readonly GoogleMap map;

		internal Marker(GoogleMap map, MarkerOptions options)
		{
			this.map = map;
			Position = options.Position;
		}

		public LatLng Position { get; set; }

		public void Remove()
		{
			map.Remove(this);
		}
	}
}
