// Stand-in for MPXJ's Resource: the values read from a project file, by MPXJ's getter names; a value
// the file does not hold reads as null (false for flags).
namespace net.sf.mpxj
{
    public sealed class Resource : FieldContainer
    {
        private readonly CostRateTable[] m_costRateTables = new CostRateTable[5];

        public CostRateTable getCostRateTable(int index) { return m_costRateTables[index]; }
        internal void setCostRateTable(int index, CostRateTable table) { m_costRateTables[index] = table; }

        public java.util.UUID getGUID() { return getCurrentValue("GUID") as java.util.UUID; }
        public ResourceType getType() { return getCurrentValue("Type") as ResourceType; }
        public AccrueType getAccrueAt() { return getCurrentValue("AccrueAt") as AccrueType; }
        public BookingType getBookingType() { return getCurrentValue("BookingType") as BookingType; }
        public Rate getStandardRate() { return getCurrentValue("StandardRate") as Rate; }
        public Rate getOvertimeRate() { return getCurrentValue("OvertimeRate") as Rate; }

        public string getText(int index) { return text("Text" + index); }
        public java.lang.Number getNumber(int index) { return number("Number" + index); }
        public java.lang.Number getCost(int index) { return number("Cost" + index); }
        public bool getFlag(int index) { return flag("Flag" + index); }
        public java.util.Date getDate(int index) { return date("Date" + index); }
        public java.util.Date getStart(int index) { return date("Start" + index); }
        public java.util.Date getFinish(int index) { return date("Finish" + index); }
        public Duration getDuration(int index) { return duration("Duration" + index); }
        public java.lang.Number getBaselineCost(int index) { return number("Baseline" + index + "Cost"); }
        public Duration getBaselineWork(int index) { return duration("Baseline" + index + "Work"); }

        public string getOutlineCode1() { return text("OutlineCode1"); }
        public string getOutlineCode2() { return text("OutlineCode2"); }
        public string getOutlineCode3() { return text("OutlineCode3"); }
        public string getOutlineCode4() { return text("OutlineCode4"); }
        public string getOutlineCode5() { return text("OutlineCode5"); }
        public string getOutlineCode6() { return text("OutlineCode6"); }
        public string getOutlineCode7() { return text("OutlineCode7"); }
        public string getOutlineCode8() { return text("OutlineCode8"); }
        public string getOutlineCode9() { return text("OutlineCode9"); }
        public string getOutlineCode10() { return text("OutlineCode10"); }
        public java.lang.Number getACWP() { return number("ACWP"); }
        public java.lang.Number getActualCost() { return number("ActualCost"); }
        public java.lang.Number getActualOvertimeCost() { return number("ActualOvertimeCost"); }
        public java.lang.Number getBCWP() { return number("BCWP"); }
        public java.lang.Number getBCWS() { return number("BCWS"); }
        public java.lang.Number getBaselineCost() { return number("BaselineCost"); }
        public java.lang.Number getCV() { return number("CV"); }
        public java.lang.Number getCost() { return number("Cost"); }
        public java.lang.Number getCostPerUse() { return number("CostPerUse"); }
        public java.lang.Number getCostVariance() { return number("CostVariance"); }
        public java.lang.Number getMaxUnits() { return number("MaxUnits"); }
        public java.lang.Number getOvertimeCost() { return number("OvertimeCost"); }
        public java.lang.Number getPeakUnits() { return number("PeakUnits"); }
        public java.lang.Number getPercentWorkComplete() { return number("PercentWorkComplete"); }
        public java.lang.Number getRemainingCost() { return number("RemainingCost"); }
        public java.lang.Number getRemainingOvertimeCost() { return number("RemainingOvertimeCost"); }
        public java.lang.Number getSV() { return number("SV"); }
        public Duration getActualOvertimeWork() { return duration("ActualOvertimeWork"); }
        public Duration getActualWork() { return duration("ActualWork"); }
        public Duration getBaselineWork() { return duration("BaselineWork"); }
        public Duration getOvertimeWork() { return duration("OvertimeWork"); }
        public Duration getRegularWork() { return duration("RegularWork"); }
        public Duration getRemainingOvertimeWork() { return duration("RemainingOvertimeWork"); }
        public Duration getRemainingWork() { return duration("RemainingWork"); }
        public Duration getWork() { return duration("Work"); }
        public Duration getWorkVariance() { return duration("WorkVariance"); }
        public java.util.Date getAvailableFrom() { return date("AvailableFrom"); }
        public java.util.Date getAvailableTo() { return date("AvailableTo"); }
        public java.util.Date getCreationDate() { return date("CreationDate"); }
        public java.util.Date getFinish() { return date("Finish"); }
        public java.util.Date getStart() { return date("Start"); }
        public bool getBudget() { return flag("Budget"); }
        public bool getCanLevel() { return flag("CanLevel"); }
        public bool getEnterprise() { return flag("Enterprise"); }
        public bool getGeneric() { return flag("Generic"); }
        public bool getInactive() { return flag("Inactive"); }
        public bool getOverAllocated() { return flag("OverAllocated"); }
        public string getBaseCalendar() { return text("BaseCalendar"); }
        public string getCode() { return text("Code"); }
        public string getEmailAddress() { return text("EmailAddress"); }
        public string getGroup() { return text("Group"); }
        public string getHyperlinkAddress() { return text("HyperlinkAddress"); }
        public string getHyperlinkSubAddress() { return text("HyperlinkSubAddress"); }
        public string getInitials() { return text("Initials"); }
        public string getMaterialLabel() { return text("MaterialLabel"); }
        public string getName() { return text("Name"); }
        public string getNotes() { return text("Notes"); }
        public string getNtAccount() { return text("NtAccount"); }
        public java.lang.Integer getID() { return integer("ID"); }
        public java.lang.Integer getUniqueID() { return integer("UniqueID"); }
    }
}
