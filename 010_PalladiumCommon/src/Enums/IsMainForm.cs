/*
 * Tells the main form (0) from the dashboard form (1).
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum IsMainForm
    {
        [Description("MainForm")]
        MainForm = 0,

        [Description("DashboardForm")]
        DashboardForm = 1
    }
}
