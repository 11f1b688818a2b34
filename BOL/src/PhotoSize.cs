/*
 * Describes one photo size: an ePhotoSize value plus Height, Weight and Percentage as floats.
 */
namespace BOL
{
    public class PhotoSize
    {
        public ePhotoSize ePhotoSize { get; set; }
        public float Height { get; set; }
        public float Weight { get; set; }
        public float Percentage { get; set; }
   }
}
