/*
 * Sends HTTP GET requests to the Google geocoding and Places web services, parses the JSON replies
 * with System.Json, and turns them into Android Address objects or project Location objects. Four
 * private URL builders append query parameters to fixed endpoints and pass the result through Url,
 * which lets an environment variable redirect requests to another host. The public methods are
 * static and synchronous: each makes one blocking request and closes the response in a finally
 * block whatever the outcome. Autocomplete returns place references, and GetPlaceDetail turns a
 * reference into an address and coordinates.
 */
using System;
using Java.Net;
using Java.Util;
using System.Net;
using System.IO;
using Android.Locations;
using System.Json;
using System.Collections.Generic;
using System.Globalization;

namespace cz.evvilia.Evvilia
{
    /// <summary>
    /// Plně funkační pseudo Geocoder pro obejití nutnosti implementace Google Play Services
    /// V současné době rozluštěna funkcionalita pro definici adresy, název místa, Souřadnice
    /// </summary>
    public class Geocoder
    {
        private const string url = "http://maps.googleapis.com/maps/api/geocode/json?";
        private const string url_places = "https://maps.googleapis.com/maps/api/place/autocomplete/json?";
        private const string url_places_detail = "https://maps.googleapis.com/maps/api/place/details/json?";
        /// <summary>
        /// Appended as the key parameter to both Places URLs; GetPlacesAutocomplete replaces this
        /// exact text with *** before it logs a URL.
        /// </summary>
        private const string api_key = "YOUR_GOOGLE_PLACES_API_KEY";

        public Geocoder()
        {

        }

        /// <summary>
        /// GOOGLE_MAPS_API_URL, when set, replaces the scheme and host of the address.
        /// </summary>
        private static string Url(string address)
        {
            string host = System.Environment.GetEnvironmentVariable("GOOGLE_MAPS_API_URL");
            return string.IsNullOrEmpty(host) ? address : host.TrimEnd('/') + address.Substring(address.IndexOf('/', 8));
        }

        private static String GetGeocoderURL(string location)
        {
            // URLEncoder.Encode makes spaces and reserved characters in the free text valid inside
            // the query. The language parameter is the language code of the device's default Java
            // locale.
            return Url(url + "address=" + URLEncoder.Encode(location) + "&sensor=true&language=" + Java.Util.Locale.Default.Language);
        }

        private static String GetGeocoderURL(double latitude, double longitude)
        {
            // Invariant culture fixes the decimal point. Under a culture that uses a comma, 50.5
            // would print as "50,5" and run into the comma that separates latitude from longitude.
            return Url(url + "latlng=" + latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture) + "&sensor=true&language=" + Java.Util.Locale.Default.Language);
        }

        private static String GetGeocoderPlacesURL(string location)
        {
            // The free text is encoded as it is for geocoding; unlike the geocode URLs, this one
            // carries sensor=false and the API key.
            return Url(url_places + "input=" + URLEncoder.Encode(location) + "&sensor=false&language=" + Java.Util.Locale.Default.Language + "&key=" + api_key);
        }

        private static String GetGeocoderPlacesDetailURL(string reference)
        {
            // The reference comes from a prediction returned by GetPlacesAutocomplete and is
            // encoded because it is passed as a query value.
            return Url(url_places_detail + "reference=" + URLEncoder.Encode(reference) + "&sensor=false&key=" + api_key);
        }

        /// <summary>
        /// Získá adresu pomocí pozice souřadnic
        /// </summary>
        /// <param name="latitude">Zeměpisná šířka</param>
        /// <param name="longitude">Zeměpisná délka</param>
        /// <param name="limit">V současné době se nepoužívá, vždy se vrátí maximum záznamů</param>
        public static List<Address> GetFromLocation(double latitude, double longitude, Int32 limit)
        {
            WebResponse response = null;
            List<Address> addresses = new List<Address>();

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GetGeocoderURL(latitude, longitude));
                request.Method = "GET";

                // GetResponse blocks the calling thread until the server answers; connection
                // failures and HTTP error statuses throw and are handled by the catch below.
                response = request.GetResponse();

                if (response != null)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        // The whole body is parsed as one JSON object; a body that is not JSON
                        // throws and ends in the catch below.
                        JsonObject json_result = (JsonObject)JsonValue.Load(stream);

                        // Only "OK" is parsed. "ZERO_RESULTS" returns an empty list and any other
                        // status returns null, so a caller can tell no match from a service error.
                        if ((string)json_result["status"] == "OK")
                        {
                            JsonArray results = (JsonArray)json_result["results"];

                            foreach (JsonObject result in results)
                            {
                                // The line index restarts at 0 for each result because each result
                                // gets its own Address.
                                int i = 0;
                                Address address = new Address(Java.Util.Locale.Default);

                                foreach (String result_part in ((string)result["formatted_address"]).Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    address.SetAddressLine(i, result_part);
                                    ++i;
                                }

                                // The stored coordinates are the queried ones, not the result's
                                // own, so every returned address carries the same position.
                                address.Latitude = latitude;
                                address.Longitude = longitude;

                                addresses.Add(address);
                            }
                        }
                        else
                        {
                            if ((string)json_result["status"] == "ZERO_RESULTS")
                            {
                                return addresses;
                            }
                            else
                                return null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is only logged, and execution goes on to the final return. The
                // caller therefore gets the addresses collected before the failure, often an empty
                // list, rather than null.
                Console.WriteLine(e.Message);
            }
            finally
            {
                Console.WriteLine("Clean up");

                // The finally block also runs for the early returns above, so the response is
                // closed on every path that opened it.
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }

            return addresses;
        }

        /// <summary>
        /// Získá adresu pomocí názvu místa
        /// </summary>
        /// <param name="location">Název místa</param>
        /// <param name="limit">V současné době se nepoužívá, vždy se vrátí maximum záznamů</param>
        public static List<Address> GetFromLocationName(string location, Int32 limit)
        {
            WebResponse response = null;
            List<Address> addresses = new List<Address>();

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GetGeocoderURL(location));
                request.Method = "GET";

                response = request.GetResponse();

                if (response != null)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        JsonObject json_result = (JsonObject)JsonValue.Load(stream);

                        if ((string)json_result["status"] == "OK")
                        {
                            JsonArray results = (JsonArray)json_result["results"];

                            foreach (JsonObject result in results)
                            {
                                int i = 0;
                                Address address = new Address(Java.Util.Locale.Default);

                                foreach (String result_part in ((string)result["formatted_address"]).Split(new string[]{", "}, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    address.SetAddressLine(i, result_part);
                                    ++i;
                                }

                                // Unlike GetFromLocation, each address takes its position from the
                                // result's geometry.location object.
                                JsonObject geometry_object = (JsonObject)result["geometry"];
                                JsonObject location_object = (JsonObject)geometry_object["location"];

                                address.Latitude = (double)location_object["lat"];
                                address.Longitude = (double)location_object["lng"];
                                addresses.Add(address);
                            }
                        }
                        else
                        {
                            if ((string)json_result["status"] == "ZERO_RESULTS")
                            {
                                return addresses;
                            }
                            else
                                return null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // As in GetFromLocation, a failure is only logged and the list gathered so far is
                // returned.
                Console.WriteLine(e.Message);
            }
            finally
            {
                Console.WriteLine("Clean up");

                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }

            return addresses;
        }

        /// <summary>
        /// Získá seznam našeptávaných míst
        /// </summary>
        /// <param name="location">Použitý vstup</param>
        public static List<Location> GetPlacesAutocomplete(string location)
        {
            WebResponse response = null;
            List<Location> places = new List<Location>();

            try
            {
                // The URL is built twice: once for logging, with the API key replaced by ***, and
                // once for the request. Both calls produce the same text.
                Console.WriteLine("Url: " + GetGeocoderPlacesURL(location).Replace(api_key, "***"));
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GetGeocoderPlacesURL(location));
                request.Method = "GET";

                response = request.GetResponse();

                if (response != null)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        JsonObject json_result = (JsonObject)JsonValue.Load(stream);

                        if ((string)json_result["status"] == "OK")
                        {
                            // Autocomplete replies list their matches under "predictions". Each
                            // match gives a display description and a reference that
                            // GetPlaceDetail accepts.
                            JsonArray results = (JsonArray)json_result["predictions"];

                            foreach (JsonObject result in results)
                            {
                                Location place = new Location();
                                place.location = (string)result["description"];
                                place.reference = (string)result["reference"];
                                places.Add(place);
                            }
                        }
                        else
                        {
                            if ((string)json_result["status"] == "ZERO_RESULTS")
                            {
                                return places;
                            }
                            else
                            {
                                // The service's status and error message are written to the
                                // console before null signals the failure.
                                Console.WriteLine("Status: " + (string)json_result["status"]);
                                Console.WriteLine("Error: " + (string)json_result["error_message"]);
                                return null;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // A failed request is an error too, told apart from no matches by null.
                return null;
            }
            finally
            {
                Console.WriteLine("Clean up");

                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }

            return places;
        }

        /// <summary>
        /// Získá detail z referenčního kódu od Google
        /// </summary>
        /// <param name="reference">Reference vráceno funkcí GetPlacesAutocomplete()</param>
        public static Location GetPlaceDetail(string reference)
        {
            WebResponse response = null;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GetGeocoderPlacesDetailURL(reference));
                request.Method = "GET";

                response = request.GetResponse();

                if (response != null)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        JsonObject json_result = (JsonObject)JsonValue.Load(stream);
                        // The reply's status is not checked. The fields are read directly from the
                        // "result" object, and if any of them is absent or of another type, the
                        // exception is logged and null is returned.
                        json_result = (JsonObject)json_result["result"];

                        // Only the formatted address and the coordinates are filled in; the
                        // reference is not copied onto the returned object.
                        Location place = new Location();
                        place.location = (string)json_result["formatted_address"];
                        JsonObject geometry_object = (JsonObject)json_result["geometry"];
                        JsonObject location_object = (JsonObject)geometry_object["location"];
                        place.latitude = (double)location_object["lat"];
                        place.longitude = (double)location_object["lng"];

                        return place;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                Console.WriteLine("Clean up");

                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }

            // Reached only after a caught exception or a null response.
            return null;
        }
    }
}
