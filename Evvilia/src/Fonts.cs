/*
 * Holds the asset path of the OpenSans Light font file as a constant.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Content;
using Android.Widget;

namespace cz.evvilia.Evvilia
{
    public class Fonts
    {
        public const string Normal = "Fonts/OpenSans-Light.ttf";
    }
}
