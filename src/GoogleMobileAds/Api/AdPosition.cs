using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Used to specify the ad's desired on screen position on the device.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Position at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Position at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Position at the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Position at the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Position at the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Position at the bottom right of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Position at the center of the screen.
        /// </summary>
        Center
    }
}
