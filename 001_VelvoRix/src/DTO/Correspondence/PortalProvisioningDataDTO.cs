/*
 * Declares the shapes for employee correspondence documents. CorrespondenceTypeDTO describes a
 * type with its FileExtensions text and a nullable MaxSize. NewCorrespondenceDocumentDTO carries a
 * new upload with a string Data member, and UploadDocumentResultDTO pairs a SaveObjectResultDTO
 * with the resulting CorrespondenceDocumentDTO. SaveObjectResultDTO resolves from the enclosing
 * VelvoRix.DTO namespace without a using directive.
 */
namespace VelvoRix.DTO.Correspondence
{
    public class CorrespondenceDocumentDTO
    {
        public string EmployeeCorrespondence_RecordID { get; set; }
        public string EmployeeCorrespondence_Name { get; set; }
        public string CorrespondenceType_RecordID { get; set; }
        public string CorrespondenceType_Name { get; set; }
        public string Document_RecordID { get; set; }
        public string Document_CreatedOn { get; set; }
        public string Document_Name { get; set; }
        public string Document_Description { get; set; }
        public string Document_FileName { get; set; }
        /// <summary>
        /// Sizes are long here and in NewCorrespondenceDocumentDTO.FileSize, while
        /// CorrespondenceTypeDTO.MaxSize is an int?.
        /// </summary>
        public long Document_Size { get; set; }
        public string Document_Extension { get; set; }
        public string Document_MimeType { get; set; }
        public bool CanDelete { get; set; }
        public string Document_File { get; set; }
        public string Doc { get; set; }
    }
    public class CorrespondenceTypeDTO:BaseDTO
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        public string FileExtensions { get; set; }
        /// <summary>
        /// Nullable, so an unset MaxSize is null and stays distinct from 0.
        /// </summary>
        public int? MaxSize { get; set; }
    }
    public class NewCorrespondenceDocumentDTO
    {
        public string EmployeeCorrespondence_RecordID { get; set; }
        public string CorrespondenceType_RecordID { get; set; }
        public string FileName { get; set; }
        public long FileSize { get; set; }
        public string FileExt { get; set; }
        public string MIMEType { get; set; }
        public string Description { get; set; }
        public string Data { get; set; }
    }
    public class UploadDocumentResultDTO
    {
        public SaveObjectResultDTO SaveResultType { get; set; }
        public CorrespondenceDocumentDTO EmployeeCorrespondenceDocumentType { get; set; }
    }
}
