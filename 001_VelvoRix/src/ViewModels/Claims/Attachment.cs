using System.Windows.Input;

namespace VelvoRix.ViewModels.Claims
{
    /// <summary>
    /// Attachment
    /// </summary>
    public class Attachment
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the extension.
        /// </summary>
        /// <value>
        /// The extension.
        /// </value>
        public string Extension { get; set; }
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public byte[] Data { get; set; }
        /// <summary>
        /// Gets or sets the remove attachment command.
        /// </summary>
        /// <value>
        /// The remove attachment command.
        /// </value>
        public ICommand RemoveAttachmentCommand { get; set; }

        /// <summary>
        /// Gets or sets the claim identifier.
        /// </summary>
        /// <value>
        /// The claim identifier.
        /// </value>
        public string ClaimId { get; set; }

        /// <summary>
        /// Gets or sets the entity record identifier.
        /// </summary>
        /// <value>
        /// The entity record identifier.
        /// </value>
        public string Entity_RecordID { get; set; }
        /// <summary>
        /// Gets or sets the type of the entity.
        /// </summary>
        /// <value>
        /// The type of the entity.
        /// </value>
        public string Entity_Type { get; set; }
        /// <summary>
        /// Gets or sets the document record identifier.
        /// </summary>
        /// <value>
        /// The document record identifier.
        /// </value>
        public string Document_RecordID { get; set; }
        /// <summary>
        /// Gets or sets the type of the document mime.
        /// </summary>
        /// <value>
        /// The type of the document mime.
        /// </value>
        public string Document_MIMEType { get; set; }
        /// <summary>
        /// Gets or sets the name of the document file.
        /// </summary>
        /// <value>
        /// The name of the document file.
        /// </value>
        public string Document_File_Name { get; set; }
        /// <summary>
        /// Gets or sets the document file ext.
        /// </summary>
        /// <value>
        /// The document file ext.
        /// </value>
        public string Document_File_Ext { get; set; }
        /// <summary>
        /// Gets or sets the length of the document file.
        /// </summary>
        /// <value>
        /// The length of the document file.
        /// </value>
        public string Document_File_Length { get; set; }
        /// <summary>
        /// Gets or sets the document file.
        /// </summary>
        /// <value>
        /// The document file.
        /// </value>
        public string Document_File { get; set; }
        /// <summary>
        /// Gets or sets the claim document type record identifier.
        /// </summary>
        /// <value>
        /// The claim document type record identifier.
        /// </value>
        public string ClaimDocumentType_RecordID { get; set; }
        /// <summary>
        /// Gets or sets the name of the claim document type.
        /// </summary>
        /// <value>
        /// The name of the claim document type.
        /// </value>
        public string ClaimDocumentType_Name { get; set; }
        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        public string CreatedBy { get; set; }
        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>
        /// The created on.
        /// </value>
        public string CreatedOn { get; set; }
        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>
        /// The modified by.
        /// </value>
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>
        /// The modified on.
        /// </value>
        public string ModifiedOn { get; set; }
        /// <summary>
        /// Gets or sets the parent record identifier.
        /// </summary>
        /// <value>
        /// The parent record identifier.
        /// </value>
        public string Parent_RecordID { get; set; }
        /// <summary>
        /// Gets or sets the record identifier.
        /// </summary>
        /// <value>
        /// The record identifier.
        /// </value>
        public string RecordID { get; set; }
    }
}
