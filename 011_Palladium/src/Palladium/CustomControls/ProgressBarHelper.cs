/*
 * Keeps one shared progress dialog so callers can show it, set its title and status, and hide it
 * through static methods without holding a reference. Hiding leaves the window loaded, so the next
 * show reuses it.
 */
using Palladium.Common.Shared;

namespace Palladium.CustomControls
{
    public static class ProgressBarHelper
    {
        public static ProgressDialog progressDialog;

        static ProgressBarHelper()
        {
            progressDialog = new ProgressDialog();
        }

        public static void ShowProgressBar(string title = "", string status = "")
        {
            // A window is not loaded before its first Show, so this also replaces the instance
            // built by the static constructor.
            if (progressDialog == null || !progressDialog.IsLoaded)
            {
                progressDialog = new ProgressDialog();
            }

            progressDialog.Visibility = System.Windows.Visibility.Visible;
            SetProgressTitle(title);
            SetProgressStatus(status);
            progressDialog.Topmost = true;
            progressDialog.Show();
        }

        public static void SetProgressTitle(string title)
        {
            progressDialog.SetTitle(title);

        }

        public static void SetProgressStatus(string status)
        {
            progressDialog.SetStaus(status);
        }

        public static void CloseProgressBar()
        {
            progressDialog.CloseProgressBar();
        }

    }
}
