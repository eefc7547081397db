// Stand-in for the store app (package com.farsitel.bazaar) on the stand-in device: not rebuilt. It opens
// its pages for the app's bazaar:// intents.
using Android.App;
using Android.Content;
using StandIn;

namespace StandIn.Store
{
    public class Store : InstalledApp
    {
        public const string PackageName = "com.farsitel.bazaar";
        public override string Package => PackageName;

        public override (Result, Intent) Open(Intent intent)
        {
            if (intent.Data?.Scheme == "bazaar") return (Result.Ok, null);
            throw new ActivityNotFoundException("No Activity found to handle " + intent);
        }
    }
}
