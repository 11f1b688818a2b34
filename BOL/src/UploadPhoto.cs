/*
 * Bundles an image path, a control id, Entention and an optional flag for removing the original
 * file.
 */
namespace BOL
{
    public class UploadPhoto
    {
        public string ImagePath { get; set; }
        public string ControlId { get; set; }
        public string Entention { get; set; }
        public bool? IsRemoveOrignalFile { get; set; }
    }
}
