/*
 * Describes one selectable entry for an export batch column: a shift and leave type, whether the
 * normal or overtime multiplier applies, a rate, a selection flag and an optional display name.
 * The constructor stores these values and maps the item type onto ExportBatchColumnShiftTypeID.
 * DisplayName builds a label from the shift when no name was given.
 */
using IXLEVEX;

namespace TelraNia
{
    public class ExportBatchColumnShiftItem
    {
        public enum ItemType
        {
            None = 0,
            Standard = 1,
            BiostarCompany = 2,
            BiostarEmployee = 3,
            PaidLeave = 4,
            UnpaidLeave = 5,
            ShortTime = 6,
            BonusTimeOnly = 7,
            Total = 8,
            // The names the shift selection uses for the same types.
            SelectOneNone = None,
            Shift = Standard,
            CompanyFile = BiostarCompany,
            EmployeeFile = BiostarEmployee,
            LeaveType = PaidLeave,
            UnPaidLeaveType = UnpaidLeave,
            /// <summary>
            /// Each alias shares its target's value, so a Bonus item is BonusTimeOnly in every
            /// comparison and gets ExportBatchColumnShiftTypeID 8 from the constructor.
            /// </summary>
            Bonus = BonusTimeOnly
        }


        CShift m_Shift;
        CLeaveType m_LeaveType;
        bool m_Selected;
        bool m_isNormalRate = true;
        decimal m_CurrentRage;

        string m_DisplayName = "";

        /// <summary>
        /// Setting CurrentItemType after construction does not change ExportBatchColumnShiftTypeID,
        /// which the constructor derives once.
        /// </summary>
        public ItemType CurrentItemType { get; set; }
        public int ExportBatchColumnShiftTypeID { get; set; }

        public ExportBatchColumnShiftItem(CShift shift, CLeaveType leavetype, bool isnormalRate, decimal rate, string displayName = "", ItemType type = ItemType.Standard)
        {
            Shift = shift;
            LeaveType = leavetype;
            IsNormalRate = isnormalRate;
            CurrentRate = rate;
            m_DisplayName = displayName;
            CurrentItemType = type;

            // The IDs do not all equal the enum values: PaidLeave (4) gives 10, UnpaidLeave (5)
            // gives 11, ShortTime (6) gives 7, BonusTimeOnly (7) gives 8 and Total (8) gives 9. A
            // value such as (ItemType)12 matches no case and leaves the ID at its default of 0.
            switch (type)
            {
                case ItemType.None:
                    ExportBatchColumnShiftTypeID = 0;
                    break;
                case ItemType.Standard:
                    ExportBatchColumnShiftTypeID = 1;
                    break;
                case ItemType.BiostarCompany:
                    ExportBatchColumnShiftTypeID = 2;
                    break;
                case ItemType.BiostarEmployee:
                    ExportBatchColumnShiftTypeID = 3;
                    break;
                case ItemType.PaidLeave:
                    ExportBatchColumnShiftTypeID = 10;
                    break;
                case ItemType.UnpaidLeave:
                    ExportBatchColumnShiftTypeID = 11;
                    break;
                case ItemType.ShortTime:
                    ExportBatchColumnShiftTypeID = 7;
                    break;
                case ItemType.BonusTimeOnly:
                    ExportBatchColumnShiftTypeID = 8;
                    break;
                case ItemType.Total:
                    ExportBatchColumnShiftTypeID = 9;
                    break;
                default:
                    break;
            }
        }

        public CShift Shift
        {
            get { return m_Shift; }
            set { m_Shift = value; }
        }
        
        public CLeaveType LeaveType
        {
            get { return m_LeaveType; }
            set { m_LeaveType = value; }
        }

        public string DisplayName
        {
            get
            {
                // An explicit name wins. Otherwise a null shift gives "Select One", and a shift
                // gives its multiplier to two decimals, its Name and its Description; for example,
                // a normal multiplier of 1.5 reads "1.50 - Name - Description". LeaveType is never
                // used for the label.
                if (!string.IsNullOrEmpty(m_DisplayName))
                    return m_DisplayName;

                if (Shift == null)
                    return "Select One";
                // IsNormalRate picks SalaryMultiplier; otherwise SalaryMultiplier_Overtime is
                // shown.
                if (IsNormalRate)
                    return Shift.SalaryMultiplier.ToString("f2") + " - " + Shift.Name + " - " + Shift.Description;
                else
                    return Shift.SalaryMultiplier_Overtime.ToString("f2") + " - " + Shift.Name + " - " + Shift.Description;
            }
        }

        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        public bool IsNormalRate
        {
            get { return m_isNormalRate; }
            set { m_isNormalRate = value; }
        }

        public decimal CurrentRate
        {
            get { return m_CurrentRage; }
            set { m_CurrentRage = value; }
        }
    }
}
