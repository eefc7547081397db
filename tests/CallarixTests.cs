/*
 * Checks that each static call of the managed Callarix binding reaches the matching Java-side SDK
 * class, by reading back what that class recorded after the call: the context, the listener, the
 * shown flag and the last command. The second test follows CallarixActivity.Instance through
 * construction and ContinueFinish, for the class itself and for a managed subclass. It also checks
 * that each wrapper's Handle resolves, through JNIEnv, to a Java object of the expected SDK type.
 */
using System;
using Android.Runtime;
using IR.Callarix.Client;
using Org.Json;
using Xunit;
using Sdk = ir.callarix.client;

namespace Tests
{
    public class CallarixTests
    {
        class Listener : Java.Lang.Object, IInterstitialAdListener { }

        class OwnAd : CallarixActivity { }

        [Fact]
        public void EachCallarixCallReachesTheSdk()
        {
            var context = new Android.App.Application();
            Callarix.Initialize(context);
            Assert.Same(context, Sdk.Callarix.InitializedWith);

            Callarix.EnableBannerAds();
            Assert.True(Callarix.AreBannerAdsEnabled());
            Callarix.DisableBannerAds();
            Assert.False(Callarix.AreBannerAdsEnabled());

            var listener = new Listener();
            Callarix.PrepareInterstitialAd(listener);
            Assert.Same(listener, Sdk.Callarix.InterstitialListener);
            Callarix.PrepareInterstitialAd();
            Callarix.ShowInterstitialAd(context);
            Assert.True(Sdk.Callarix.InterstitialShown);
            // After ShowInterstitialAd, Instance holds an activity whose handle resolves to the
            // SDK's own activity class.
            Assert.IsType<Sdk.CallarixActivity>(JNIEnv.GetJavaObject(CallarixActivity.Instance.Handle));

            Callarix.ExecuteCommand(new JSONObject("{\"command\": \"refresh\"}"));
            Assert.Equal("refresh", Sdk.Callarix.LastCommand.GetString("command"));
            // A JSON array parses but is not an object, so the constructor throws JSONException.
            Assert.Throws<JSONException>(() => new JSONObject("[1]"));
        }

        [Fact]
        public void CallarixActivityAndBuildConfigCreateTheirJavaObjects()
        {
            var activity = new CallarixActivity();
            Assert.Same(activity, CallarixActivity.Instance);
            activity.ContinueFinish();
            Assert.Null(CallarixActivity.Instance);
            Assert.True(((Sdk.CallarixActivity)JNIEnv.GetJavaObject(activity.Handle)).Finished);

            // A managed subclass reaches the Java method non-virtually.
            var own = new OwnAd();
            Assert.Same(own, CallarixActivity.Instance);
            own.ContinueFinish();
            Assert.Null(CallarixActivity.Instance);

            Assert.IsType<Sdk.BuildConfig>(JNIEnv.GetJavaObject(new BuildConfig().Handle));
        }
    }
}
