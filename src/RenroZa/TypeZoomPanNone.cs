/*
 * Three interaction modes with None as 0, so an unset field defaults to None.
 */
namespace RenroZa
{
    public enum TypeZoomPanNone
    {
        None = 0,
        Zoom = 1,
        Pan = 2
    }
}
