/*
 * Provides shared DevExpress scheduler storages that map appointment and resource members onto
 * data field names, plus a routine that asks the scheduler extension for appointments to insert,
 * update and remove. Both storages sit in static fields, so every request in the process shares
 * one instance of each once built. The extraction helpers all pass the same two storage
 * properties, so the mappings set here decide how posted appointments become
 * AppointmentDetailsEntity objects.
 */
using System;
using System.Collections;
using DevExpress.Web.Mvc;
using System.Net.Http;
using System.Web.Http;


namespace Palladium.WebAPI.Controllers.DashBoard
{
    public class DashboardControllerSchedulerSettings
    {
        static MVCxAppointmentStorage appointmentStorage;
        public static MVCxAppointmentStorage AppointmentStorage
        {
            get
            {
                // Built and configured only on the first read; later reads return the same object,
                // so any mapping change here applies to every caller.
                if (appointmentStorage == null)
                {
                    appointmentStorage = new MVCxAppointmentStorage();
                    appointmentStorage.Mappings.AppointmentId = "ActivityID";
                    appointmentStorage.Mappings.Start = "ActivityCreatedDate";
                    appointmentStorage.Mappings.End = "DueDate";
                    appointmentStorage.Mappings.Subject = "ActivityName";
                    appointmentStorage.Mappings.Description = "ActivityDescription";
                    appointmentStorage.Mappings.Location = "Location";
                    appointmentStorage.Mappings.AllDay = "AllDay";
                    // Type and Status both read from StatusGroup, so one field drives both
                    // appointment kind and status.
                    appointmentStorage.Mappings.Type = "StatusGroup";
                    appointmentStorage.Mappings.RecurrenceInfo = "";
                    appointmentStorage.Mappings.ReminderInfo = "";
                    appointmentStorage.Mappings.Label = "Label";
                    appointmentStorage.Mappings.Status = "StatusGroup";
                    // Links each appointment to the resource whose ResourceId, mapped below to
                    // strName, holds the same value.
                    appointmentStorage.Mappings.ResourceId = "ResourceId";
                }
                return appointmentStorage;
            }
        }

        static MVCxResourceStorage resourceStorage;
        public static MVCxResourceStorage ResourceStorage
        {
            get
            {
                if (resourceStorage == null)
                {
                    resourceStorage = new MVCxResourceStorage();
                    // Resources are keyed by strName and shown by strUserName.
                    resourceStorage.Mappings.ResourceId = "strName";
                    resourceStorage.Mappings.Caption = "strUserName";
                }
                return resourceStorage;
            }
        }

        public static void UpdateEditableDataObject(object appointmentContext, object resourceContext)
        {
            // Runs the three extractions in a fixed order: inserts, then updates, then removals.
            InsertAppointments(appointmentContext, resourceContext);
            UpdateAppointments(appointmentContext, resourceContext);
            DeleteAppointments(appointmentContext, resourceContext);
        }

        static void InsertAppointments(object appointmentContext, object resourceContext)
        {
            IEnumerable appointments = null;
            IEnumerable resources = null;
            // "Scheduler" names the scheduler extension whose posted changes are read.
            var values = SchedulerExtension.GetAppointmentsToInsert<Entities.CommonEntity.AppointmentDetailsEntity>("Scheduler", appointments, resources, AppointmentStorage, ResourceStorage);
        }

        static void UpdateAppointments(object appointmentContext, object resourceContext)
        {
            IEnumerable appointments = null;
            IEnumerable resources = null;
            var values = SchedulerExtension.GetAppointmentsToUpdate<Entities.CommonEntity.AppointmentDetailsEntity>("Scheduler", appointments, resources, AppointmentStorage, ResourceStorage);
        }

        static void DeleteAppointments(object appointmentContext, object resourceContext)
        {
            IEnumerable appointments = null;
            IEnumerable resources = null;
            var values = SchedulerExtension.GetAppointmentsToRemove<Entities.CommonEntity.AppointmentDetailsEntity>("Scheduler", appointments, resources, AppointmentStorage, ResourceStorage);
        }
    }
}
