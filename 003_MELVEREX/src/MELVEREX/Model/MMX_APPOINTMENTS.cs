/*
 * Entity Framework entity keyed by ID by convention for an appointment row. It holds start and end
 * times, an all-day flag, short subject and location text, resource links, and reminder and
 * recurrence data kept as plain strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_APPOINTMENTS
    {
        public int ID { get; set; }

        public int? Type { get; set; }

        /// <summary>
        /// smalldatetime runs from 1900-01-01 to 2079-06-06 and rounds to the minute, so
        /// 10:29:29.998 is stored as 10:29 and 10:29:30 as 10:30. Dates outside that range fail on
        /// save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? StartDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime? EndDate { get; set; }

        public bool? AllDay { get; set; }

        [StringLength(50)]
        public string Subject { get; set; }

        [StringLength(50)]
        public string Location { get; set; }

        public string Description { get; set; }

        public int? Status { get; set; }

        public int? Label { get; set; }

        public int? ResourceID { get; set; }

        /// <summary>
        /// ResourceIDs is unbounded text stored alongside the single int ResourceID, and nothing
        /// here keeps the two in step.
        /// </summary>
        public string ResourceIDs { get; set; }

        public string ReminderInfo { get; set; }

        public string RecurrenceInfo { get; set; }

        public string CustomField1 { get; set; }


        public string JsonData { get; set; }
    }
}
