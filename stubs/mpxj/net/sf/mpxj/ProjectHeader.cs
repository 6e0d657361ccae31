// Stand-in for MPXJ's ProjectHeader: the project-wide dates, durations and calendar settings.
namespace net.sf.mpxj
{
    public sealed class ProjectHeader : FieldContainer
    {
        public java.util.Date getStartDate() { return date("StartDate"); }
        public java.util.Date getFinishDate() { return date("FinishDate"); }
        public java.util.Date getStatusDate() { return date("StatusDate"); }
        public java.util.Date getLastSaved() { return date("LastSaved"); }
        public Duration getDuration() { return duration("Duration"); }
        public Duration getBaselineDuration() { return duration("BaselineDuration"); }
        public java.lang.Number getMinutesPerDay() { return number("MinutesPerDay"); }
        public string getName() { return text("Name"); }
        public java.util.UUID getGUID() { return getCurrentValue("GUID") as java.util.UUID; }
        public java.lang.Integer getMppFileType() { return integer("MppFileType"); }
        public string getManager() { return text("Manager"); }
        public string getCompany() { return text("Company"); }
        public string getAuthor() { return text("Author"); }
        public string getCategory() { return text("Category"); }
        public bool getNewTasksAreManual() { return flag("NewTasksAreManual"); }
    }
}
