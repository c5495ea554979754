namespace VelvoRix.DTO
{
    /// <summary>
    /// A file sent with a claim; Data is the file content in base64.
    /// </summary>
    public class AttachmentsDTO
    {
        public string FileName { get; set; }
        public string FileExtension { get; set; }
        public string ContentType { get; set; }
        public string Data { get; set; }
    }
}
