/*
 * Screen positions for ads and a gender value, numbered implicitly from zero.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
