using System.Collections.Generic;

namespace VelvoRix.DTO
{
    /// <summary>
    /// The employee's benefits: categories of line groups, each holding single lines or line sets.
    /// </summary>
    public class BenefitsMatrixDTO
    {
        public List<BenefitsMatrixCategoryDTO> Categories { get; set; }
    }

    public class BenefitsMatrixCategoryDTO
    {
        public List<LineGroupDTO> LineGroups { get; set; }
    }

    public class LineGroupDTO : BaseDTO
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public int DisplayOrder { get; set; }
        public List<LineOrLinesetDTO> LineOrLinesets { get; set; }
    }

    /// <summary>
    /// Holds either Line or LineSet.
    /// </summary>
    public class LineOrLinesetDTO
    {
        public int DisplayOrder { get; set; }
        public LineDTO Line { get; set; }
        public LineSetDTO LineSet { get; set; }
    }

    public class LineSetDTO
    {
        public List<LineDTO> Lines { get; set; }
    }
}
