/*
 * Department row of node, code and name; PASTELACCOUNT is an Object, so any value or null fits.
 */
using System;

namespace Palladium.Entities.ControlPanel
{
    public class GAAPDepartments
    {
        public string NODE { get; set; }
        public int DEPARTMENTCODE { get; set; }
        public string DEPARTMENTNAME { get; set; }
        public Object PASTELACCOUNT { get; set; }
    }
}
