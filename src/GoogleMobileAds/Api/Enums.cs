using System;
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum for representing gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Enum representing an unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Enum representing gender male.
        /// </summary>
        Male,

        /// <summary>
        /// Enum representing gender female.
        /// </summary>
        Female
    };

    /// <summary>
    /// Enum for representing ad position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Enum representing the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Enum representing the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Enum representing the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Enum representing the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Enum representing the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Enum representing the bottom right of the screen.
        /// </summary>
        BottomRight,
    };
}
