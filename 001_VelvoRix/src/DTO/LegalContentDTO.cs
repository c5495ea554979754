/*
 * Holds legal content text with a string version number and an instruction.
 */
namespace VelvoRix.DTO
{
    public class LegalContentDTO : TrackedDTO
    {

        #region Public Properties

        public string Content { get; set; }
        public string VersionNumber { get; set; }
        public string Instruction { get; set; }

        #endregion

    }
}
