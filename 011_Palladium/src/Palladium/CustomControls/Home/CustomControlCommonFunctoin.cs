/*
 * Switches the calling thread's UI culture to en-US, fr-FR or af-ZA from a short, case-insensitive
 * code, so resources looked up afterwards on that thread use that language.
 */
using System;
using System.Globalization;
using System.Threading;
namespace Palladium.CustomControls.Home
{
    public static class CustomControlCommonFunctoin
    {
        public static void ChangeLangauage(string lang)
        {
            try
            {
                // Any other code leaves the culture as it was; a null lang throws inside the try
                // and the empty catch swallows it, so nothing changes then either.
                if (lang.ToLower() == "en")
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                }
                else if (lang.ToLower() == "fr")
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
                }
                else if (lang.ToLower() == "za")
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("af-ZA");
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
