using Android.Util;
using Android.Content;
using Android.Text;
using Android.Text.Style;

/// <summary>
/// Carries whether the text was ellipsized.
/// </summary>
public delegate void EllipsizeEvent (bool ellipsized);
