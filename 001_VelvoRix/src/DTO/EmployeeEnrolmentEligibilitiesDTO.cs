/*
 * Reports three enrolment event slots, joiner, current and renewal, each as an availability flag
 * plus an EmployeeEventType describing the event and its window.
 */
using System;

namespace VelvoRix.DTO
{
    public class EmployeeEnrolmentEligibilitiesDTO
    {
        public bool JoinerEventAvailable { get; set; }
        public bool CurrentEventAvailable { get; set; }
        public bool RenewalEventAvailable { get; set; }
        public EmployeeEventType JoinerEvent { get; set; }
        public EmployeeEventType CurrentEvent { get; set; }
        public EmployeeEventType RenewalEvent { get; set; }
    }

    public class EmployeeEventType
    {
        public string RecordID { get; set; }

        public string Event_RecordID { get; set; }

        public string DisplayName { get; set; }

        public string DefaultEventDisplayName { get; set; }

        /// <summary>
        /// These are non-nullable DateTime values, so an unset date reads as default(DateTime)
        /// rather than null.
        /// </summary>
        public DateTime EventEffectiveDate { get; set; }

        public DateTime WindowBeginDate { get; set; }

        public DateTime WindowEndDate { get; set; }

        public int LookupEventType_RecordID { get; set; }

        public bool ShowSummaryOfBenefits { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Stored as given; nothing here computes it from WindowEndDate.
        /// </summary>
        public int DaysLeftToEnrol { get; set; }
    }
}
