/*
 * Plain data holder with ten auto-properties, all strings and with no logic, so Id and TedadTrue
 * also stay text and any numeric use needs parsing by the caller.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace AzmonEstekhdami_teltavan.com
{
    class clsSoalatAzmon
    {
        public string Id { get; set; }
        public string qMatn { get; set; }
        public string G1 { get; set; }
        public string G2 { get; set; }
        public string G3 { get; set; }
        public string G4 { get; set; }

        public string Javab { get; set; }
        public string Pasokhtashrihi { get; set; }
        public string qBakhsh { get; set; }
        public string TedadTrue { get; set; }
    }
}
