// Stand-in for Google Play services' common API and Google Cloud Messaging: Play services are present, and
// GCM registration gives an id that the stand-in makes (stable for the device folder).
using System;
using System.IO;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Common
{
	[Register("com/google/android/gms/common/ConnectionResult", DoNotGenerateAcw = true)]
	public sealed class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;
		public const int ServiceMissing = 1;

		public ConnectionResult(int statusCode)
		{
			ErrorCode = statusCode;
		}

		public int ErrorCode { get; private set; }

		public bool IsSuccess
		{
			get { return ErrorCode == Success; }
		}
	}

	[Register("com/google/android/gms/common/GooglePlayServicesUtil", DoNotGenerateAcw = true)]
	public sealed class GooglePlayServicesUtil : Java.Lang.Object
	{
		public static int IsGooglePlayServicesAvailable(Context context)
		{
			return ConnectionResult.Success;
		}
	}

	[Register("com/google/android/gms/common/GooglePlayServicesClient$ConnectionCallbacks", "", "Android.Gms.Common.IGooglePlayServicesClientConnectionCallbacksInvoker")]
	public interface IGooglePlayServicesClientConnectionCallbacks : IJavaObject
	{
		void OnConnected(Bundle connectionHint);
		void OnDisconnected();
	}

	[Register("com/google/android/gms/common/GooglePlayServicesClient$OnConnectionFailedListener", "", "Android.Gms.Common.IGooglePlayServicesClientOnConnectionFailedListenerInvoker")]
	public interface IGooglePlayServicesClientOnConnectionFailedListener : IJavaObject
	{
		void OnConnectionFailed(ConnectionResult result);
	}
}

namespace Android.Gms.Gcm
{
	[Register("com/google/android/gms/gcm/GoogleCloudMessaging", DoNotGenerateAcw = true)]
	public class GoogleCloudMessaging : Java.Lang.Object
	{
		static readonly GoogleCloudMessaging instance = new GoogleCloudMessaging();

		GoogleCloudMessaging()
		{
		}

		public static GoogleCloudMessaging GetInstance(Context context)
		{
			return instance;
		}

		/// <summary>The device's registration id: "reg-" and a GUID, made once and kept in the device folder.</summary>
		public string Register(params string[] senderIds)
		{
			string file = Path.Combine(StandIn.Device.Root, "gcm-registration-id");
			lock (instance) {
				if (!File.Exists(file)) {
					Directory.CreateDirectory(StandIn.Device.Root);
					File.WriteAllText(file, "reg-" + Guid.NewGuid().ToString("N"));
				}
				return File.ReadAllText(file);
			}
		}

		public void Unregister()
		{
			File.Delete(Path.Combine(StandIn.Device.Root, "gcm-registration-id"));
		}
	}
}
