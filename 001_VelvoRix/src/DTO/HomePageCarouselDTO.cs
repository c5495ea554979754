/*
 * Defines two carousel shapes: HomePageCarouselDTO with content, images, node data, five caption
 * fields and a button, and CarouselUIItem with three headings, a button, URLs and a video flag. No
 * conversion between them appears here.
 */
namespace VelvoRix.DTO
{
    public class HomePageCarouselDTO
    {
        public string ID { get; set; }

        public string Content { get; set; }

        /// <summary>
        /// MobileContent is a separate field from Content; nothing here picks between them.
        /// </summary>
        public string MobileContent { get; set; }

        public string Image { get; set; }

        public string ThumbnailImage { get; set; }

        public int NodeID { get; set; }

        public string Url { get; set; }

        public string Online2CarouselItemID { get; set; }

        public bool IsExternalEditorSlide { get; set; }

        public string DocumentName { get; set; }

        public string DocumentNamePath { get; set; }

        /// <summary>
        /// Five caption fields here, against three headings in CarouselUIItem.
        /// </summary>
        public string CaptionField1 { get; set; }

        public string CaptionField2 { get; set; }

        public string CaptionField3 { get; set; }

        public string CaptionField4 { get; set; }

        public string CaptionField5 { get; set; }

        public string ButtonLabel { get; set; }

        public string ButtonPath { get; set; }

        public int VideoSource { get; set; }

        public string DocumentMenuCaption { get; set; }

        public int NodeOrder { get; set; }
    }

    public class CarouselUIItem
    {
        /// <summary>
        /// Typed VideoLibrary.VideoSource, while the VideoSource property below is a plain int, as
        /// in HomePageCarouselDTO.
        /// </summary>
        public VideoLibrary.VideoSource CarouselVideoUrl { get; set; }

        public string CarouselUrl { get; set; }

        public string Heading1 { get; set; }

        public string Heading2 { get; set; }

        public string Heading3 { get; set; }

        public string ButtonText { get; set; }

        public int VideoSource { get; set; }

        public string ButtonUrl { get; set; }

        public bool IsVideo { get; set; }
    }
}
