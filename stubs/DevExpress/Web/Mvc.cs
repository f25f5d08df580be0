// Plain stand-in for the DevExpress MVC scheduler extension (a web control, not served here): its storages' field mappings, and no posted edits, since no scheduler control posts any.
using System.Collections;

namespace DevExpress.Web.Mvc
{
    public class MVCxAppointmentStorage
    {
        public AppointmentMappings Mappings { get; } = new AppointmentMappings();
    }

    public class MVCxResourceStorage
    {
        public ResourceMappings Mappings { get; } = new ResourceMappings();
    }

    /// <summary>Names the data fields that hold each appointment property.</summary>
    public class AppointmentMappings
    {
        public string AppointmentId { get; set; }
        public string Start { get; set; }
        public string End { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string AllDay { get; set; }
        public string Type { get; set; }
        public string RecurrenceInfo { get; set; }
        public string ReminderInfo { get; set; }
        public string Label { get; set; }
        public string Status { get; set; }
        public string ResourceId { get; set; }
    }

    public class ResourceMappings
    {
        public string ResourceId { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>Reads the appointments a scheduler control posted; without that control a request carries none.</summary>
    public static class SchedulerExtension
    {
        public static T[] GetAppointmentsToInsert<T>(string name, IEnumerable appointments, IEnumerable resources, MVCxAppointmentStorage appointmentStorage, MVCxResourceStorage resourceStorage)
        {
            return new T[0];
        }

        public static T[] GetAppointmentsToUpdate<T>(string name, IEnumerable appointments, IEnumerable resources, MVCxAppointmentStorage appointmentStorage, MVCxResourceStorage resourceStorage)
        {
            return new T[0];
        }

        public static T[] GetAppointmentsToRemove<T>(string name, IEnumerable appointments, IEnumerable resources, MVCxAppointmentStorage appointmentStorage, MVCxResourceStorage resourceStorage)
        {
            return new T[0];
        }
    }
}
