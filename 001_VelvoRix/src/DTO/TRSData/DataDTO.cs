/*
 * Declares the nested data shapes for a total reward statement and its charts. TRSDataDTO holds
 * employee details and a list of TRSInstanceInfoDTO. Each instance holds line groups, each line
 * group holds components, each component holds data item groups, and each group holds data items
 * plus a table of header, data and footer rows. Instances also carry chart settings, a trend chart
 * and a DashboardDTO whose summary and comparison sections reuse DataSeryDTO, CategoryDTO and
 * DatasetDTO. None of the types has methods, so totals and ordering values are whatever the
 * producer stored.
 */
using System.Collections.Generic;

namespace VelvoRix.DTO.TRSData
{
    /// <summary>
    /// Recursive: each category may hold child categories of the same type, forming a tree that
    /// ends where Category is null or empty. Code that walks it must stop on null.
    /// </summary>
    public class CategoryDTO
    {
        public string label { get; set; }
        public List<CategoryDTO> Category { get; set; }
    }
    /// <summary>
    /// Every member is a string, including CurrencyDecimalDigits, so a digit count must be parsed
    /// before use and no value is validated here.
    /// </summary>
    public class CurrencyFormatDTO
    {
        public string CurrencyDecimalDigits { get; set; }
        public string CurrencyDecimalSeparator { get; set; }
        public string CurrencyGroupSeparator { get; set; }
        public string Format { get; set; }
    }
    public class DashboardDTO
    {
        public string DashboardTitle { get; set; }
        public string DashboardText { get; set; }
        public TRSSummaryDTO TRSSummary { get; set; }
        /// <summary>
        /// TRSPreviousYearComparision and TRSComparisionToProfileDTO have the same members but are
        /// distinct types, so data moves between them only by copying each member.
        /// </summary>
        public TRSPreviousYearComparision TRSPreviousYearComparision { get; set; }
        public TRSComparisionToProfileDTO TRSComparisionToProfile { get; set; }
    }
    /// <summary>
    /// Total is stored beside Data rather than computed, so nothing keeps it equal to the list's
    /// sum. For example, Data of 100 and 250 with a Total of 300 is accepted as is. Values are
    /// long, so fractional amounts cannot be held.
    /// </summary>
    public class DataSeryDTO
    {
        public long Total { get; set; }
        public List<long> Data { get; set; }
        public string RecordID { get; set; }
        public string Name { get; set; }
        public string LineGroupColor { get; set; }
    }
    /// <summary>
    /// A named series of label and value pairs. Nothing ties the labels in DatumDTO to the
    /// Categories of the comparison section that holds the dataset.
    /// </summary>
    public class DatasetDTO
    {
        public string SeriesName { get; set; }
        public List<DatumDTO> data { get; set; }
    }
    public class DatumDTO
    {
        public string label { get; set; }
        public long value { get; set; }
    }
    /// <summary>
    /// Total is a string here, unlike the long totals elsewhere in this file, so it holds text
    /// rather than a number that can be added.
    /// </summary>
    public class HeaderRowDTO
    {
        public string RecordID { get; set; }
        public string DataFormat { get; set; }
        public long DisplayOrder { get; set; }
        public bool ToBeDisplayed { get; set; }
        public bool DisplayDataItemTotal { get; set; }
        public string Text { get; set; }
        public string ToolTipText { get; set; }
        public bool IncludeInSummary { get; set; }
        public string Total { get; set; }
    }
    /// <summary>
    /// Has the same members as TRSLineGroupChartInfoDTO, but the two are separate types and cannot
    /// be assigned to each other. ChartSettings is a free string whose format is not defined here.
    /// </summary>
    public class TRSChartInfoDTO
    {
        public string ChartType { get; set; }
        public string ChartStyle { get; set; }
        public bool IsDefaultChartType { get; set; }
        public string ChartSettings { get; set; }
    }
    public class TRSComparisionToProfileDTO
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string DataEffectiveDate { get; set; }
        public List<CategoryDTO> Categories { get; set; }
        public List<DatasetDTO> dataset { get; set; }
    }
    /// <summary>
    /// ComponentTotal is a double, while the instance, line group and data item group totals are
    /// long. Adding it into one of those needs an explicit cast, which drops the fraction; for
    /// example, (long)1234.56 becomes 1234.
    /// </summary>
    public class TRSComponentInfoTypeDTO
    {
        public string RecordID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public long DisplayOrder { get; set; }
        public bool Tab { get; set; }
        public bool IsCollapsible { get; set; }
        /// <summary>
        /// ComponentDataOrder is an int while DisplayOrder is a long; they are separate ordering
        /// values and nothing here relates them.
        /// </summary>
        public int ComponentDataOrder { get; set; }
        public bool IsHiddenWhenNoValueSummary { get; set; }
        public bool IsHiddenWhenNoValueTab { get; set; }
        public string EmployerCostLabel { get; set; }
        public bool EmployerCostToBeDisplayed { get; set; }
        public long EmployerCostDisplayOrder { get; set; }
        public string EmployerCostFieldFormat { get; set; }
        public string EmployerCostToolTipText { get; set; }
        public string Link { get; set; }
        public string HeaderText { get; set; }
        public bool IncludeTotalInRewardDataGroup { get; set; }
        public string FooterText { get; set; }
        public double ComponentTotal { get; set; }
        public string TRSTemplateType_RecordID { get; set; }
        public string TemplateType { get; set; }
        public string EmployerCostFieldValue { get; set; }
        public string TRSDataItemDisplayFormat { get; set; }
        public string TableHeaderText { get; set; }
        public string TableHeaderText1 { get; set; }
        public string Line_RecordID { get; set; }
        public bool IsCollapsibleInPrint { get; set; }
        public string ComponentNameToolTipText { get; set; }
        public string TextIndicator { get; set; }
        public string AlternateText { get; set; }
        public bool DisplayTotal { get; set; }
        public string ChartColor { get; set; }
        /// <summary>
        /// Next level of the hierarchy, null until assigned.
        /// </summary>
        public List<TRSDataItemGroupInfoTypeDTO> TRSDataItemGroupInfoType { get; set; }
    }
    /// <summary>
    /// Root of the statement tree. DOB and DateOfHire are strings, so no date parsing or validation
    /// happens here, and ErrorMessage travels in the same object as the instance list.
    /// </summary>
    public class TRSDataDTO
    {
        public long EmployeeID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        public string DOB { get; set; }
        public string CitizenshipCountry { get; set; }
        public string WorkEmail { get; set; }
        public string DateOfHire { get; set; }
        public string JobLevel { get; set; }
        public string WorkCity { get; set; }
        public string WorkCountry { get; set; }
        public string WorkPostalCode { get; set; }
        public string PensionCode { get; set; }
        public string CurrencySymbol { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRSInstanceInfoDTO> TRSInstanceInfo { get; set; }
        public bool UseRequestedDate { get; set; }
    }
    public class RowDataDTO
    {
         public string Text { get; set; }
    }
    /// <summary>
    /// A data row is a list of cells, each holding only text. Nothing here makes the cell count
    /// match the number of HeaderRowDTO columns in the same table.
    /// </summary>
    public class DataRowDTO
    {
        public List<RowDataDTO> RowDatas { get; set; }
    }
    public class FooterRowDTO
    {
        public string Text { get; set; }
    }
    /// <summary>
    /// Holds both a list of data items and a table, either of which may be null. DataItemGroupTotal
    /// is stored, not computed from the items.
    /// </summary>
    public class TRSDataItemGroupInfoTypeDTO
    {
        public string RecordID { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public long DisplayOrder { get; set; }
        public bool ToBeDisplayed { get; set; }
        public long DataItemGroupTotal { get; set; }
        public List<TRSDataItemInfoTypeDTO> TRSDataItemInfoType { get; set; }
        public TRSDataItemTableDataDTO TRSDataItemTableData { get; set; }
    }
    public class TRSDataItemInfoTypeDTO
    {
        public string RecordID { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string DataFormat { get; set; }
        /// <summary>
        /// Value is a string stored alongside DataFormat, so no numeric value is held at this
        /// level.
        /// </summary>
        public string Value { get; set; }
        public long DisplayOrder { get; set; }
        public bool ToBeDisplayed { get; set; }
        public bool DisplayDataItemTotal { get; set; }
        public string ToolTipText { get; set; }
        public bool IncludeInRewardGroupChart { get; set; }
        public bool IncludeInSummary { get; set; }
    }
    public class TRSDataItemTableDataDTO
    {
        /// <summary>
        /// HeaderRow and FooterRow are lists like DataRows, so a table may hold several header and
        /// footer entries. Each list is null until assigned.
        /// </summary>
        public List<HeaderRowDTO> HeaderRow { get; set; }
        public List<DataRowDTO> DataRows { get; set; }
        public List<FooterRowDTO> FooterRow { get; set; }
    }
    public class TRSInstanceInfoDTO
    {
        public string RecordID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Effective, expiration and as-of dates are all strings, so no date checks happen here.
        /// </summary>
        public string RecordEffective { get; set; }
        public string RecordExpiration { get; set; }
        public bool DisplayTotalRewardPercentage { get; set; }
        public string Description { get; set; }
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string TitleText { get; set; }
        public string AdditionalText { get; set; }
        public string HeaderText_Sidebar { get; set; }
        public string IntroductionTextHeader { get; set; }
        public string IntroductionText { get; set; }
        public bool DisplayIntroductoryParagraph { get; set; }
        public bool IsExpired { get; set; }
        public long InstanceTotal { get; set; }
        public bool DisplayEmployeeChartStylePreference { get; set; }
        public bool DisplayEmployeeAsOfDateEntry { get; set; }
        public bool ApplyEmployeeElectionFilter { get; set; }
        public string EmployeeAsOfDate { get; set; }
        public string AsAtDateDateRule_RecordID { get; set; }
        public string AsAtDate { get; set; }
        public string SummaryAsOfDate { get; set; }
        public bool DisplayToolTipTextIcon { get; set; }
        public string ToolTipIconName { get; set; }
        public string CurrencySymbolDisplayPosition { get; set; }
        /// <summary>
        /// CurrencyFormatXML and CurrencyFormat are independent members; nothing here builds one
        /// from the other, so each must be set on its own.
        /// </summary>
        public string CurrencyFormatXML { get; set; }
        public CurrencyFormatDTO CurrencyFormat { get; set; }

        public List<TRSLineGroupInfoType> TRSLineGroupInfoType { get; set; }
        public List<TRSChartInfoDTO> TRSChartInfo { get; set; }
        public TRSTrendChartInfoDTO TRSTrendChartInfo { get; set; }
        public DashboardDTO TRSDashboard { get; set; }
    }
    public class TRSLineGroupChartInfoDTO
    {
        public string ChartType { get; set; }
        public string ChartStyle { get; set; }
        public bool IsDefaultChartType { get; set; }
        public string ChartSettings { get; set; }
    }
    /// <summary>
    /// The CurrencyFormatXML and CurrencyFormat pair recurs here, so an instance and its line
    /// groups can hold different values. LineGroupIdentifier and PrintLineGroupIdentifier are
    /// separate longs.
    /// </summary>
    public class TRSLineGroupInfoType
    {
        public string RecordID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public long LineGroupIdentifier { get; set; }
        public string Header { get; set; }
        public string Header1 { get; set; }
        public string Footer { get; set; }
        public string AdditionalText { get; set; }
        public string HeaderText_Sidebar { get; set; }
        public bool IsIncludedInTRS { get; set; }
        public bool IsHiddenWhenNoValueSummary { get; set; }
        public bool IsHiddenWhenNoValueTab { get; set; }
        public bool Tab { get; set; }
        public bool IsCollapsible { get; set; }
        public string PieChartColor { get; set; }
        public bool DisplayTotalOnTab { get; set; }
        public bool IsOtherBenefit { get; set; }
        public bool GroupComponentData { get; set; }
        public string PrintConfigName { get; set; }
        public string PrintConfigHeader { get; set; }
        public string TableHeaderColor { get; set; }
        public string TableFooterColor { get; set; }
        /// <summary>
        /// LineGroupTotal is also stored on TRSLineGroupTileSettingsDTO, and nothing keeps the two
        /// copies equal.
        /// </summary>
        public long LineGroupTotal { get; set; }
        public long PrintLineGroupIdentifier { get; set; }
        public bool IncludeInPrint { get; set; }
        public string PageBreak { get; set; }
        public string AsAtDateDateRule_RecordID { get; set; }
        public string AsAtDate { get; set; }
        public string DataGroupNameTooltipText { get; set; }
        public string BodyText { get; set; }
        public string PrintConfigFooterText { get; set; }
        public string PrintConfigBodyText { get; set; }
        public string CurrencySymbolDisplayPosition { get; set; }
        public string CurrencyFormatXML { get; set; }
        public CurrencyFormatDTO CurrencyFormat { get; set; }

        public TRSLineGroupTileSettingsDTO TRSLineGroupTileSettings { get; set; }
        public List<TRSComponentInfoTypeDTO> TRSComponentInfoType { get; set; }
    }
    /// <summary>
    /// Carries its own DataSeries and chart info, separate from the instance-level TRSChartInfo
    /// list and TRSTrendChartInfo.
    /// </summary>
    public class TRSLineGroupTileSettingsDTO
    {
        public long TileOrder { get; set; }
        public bool DisplayonTab { get; set; }
        public bool DisplayChartOnDashboard { get; set; }
        public TRSLineGroupChartInfoDTO TRSLineGroupChartInfo { get; set; }
        public List<DataSeryDTO> DataSeries { get; set; }
        public string DataKeyType { get; set; }
        public string Title { get; set; }
        public string TileHeaderText { get; set; }
        public string TileFooterText { get; set; }
        public string DataItemLabel_Pre { get; set; }
        public string DataItemLabel_Post { get; set; }
        public long LineGroupTotal { get; set; }
    }
    public class TRSPreviousYearComparision
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string DataEffectiveDate { get; set; }
        public List<CategoryDTO> Categories { get; set; }
        public List<DatasetDTO> dataset { get; set; }
    }
    /// <summary>
    /// Each series in DataSeries has its own Total, and nothing here sums them into SummaryTotal.
    /// </summary>
    public class TRSSummaryDTO
    {
        public TRSChartInfoDTO TRSChartInfo { get; set; }
        public List<DataSeryDTO> DataSeries { get; set; }
        public long SummaryTotal { get; set; }
    }
    /// <summary>
    /// Categories here is a flat list of strings, unlike the CategoryDTO trees used by the
    /// comparison sections. Nothing ties the length of each series' Data list to the number of
    /// categories.
    /// </summary>
    public class TRSTrendChartInfoDTO
    {
        public string Title { get; set; }
        public List<string> Categories { get; set; }
        public bool IsDateRangeChanged { get; set; }
        public List<DataSeryDTO> DataSeries { get; set; }
        public string Text { get; set; }
        public string ChartSettings { get; set; }
    }
}
