// Calls each public member of the Callarix binding and prints what comes back; on this machine the SDK's
// Java side is the stand-in in stubs/CallarixSdk, reached through the JNI bridge of stubs/Mono.Android.
using System;
using IR.Callarix.Client;
using Org.Json;
using Sdk = ir.callarix.client;

var context = new Android.App.Application();
Callarix.Initialize(context);
// Sdk.Callarix is the Java-side class itself, so its properties show the state that each binding
// call left there.
Console.WriteLine($"Initialize(context): the SDK keeps that context: {Sdk.Callarix.InitializedWith == context}");
Callarix.EnableBannerAds();
Console.WriteLine($"EnableBannerAds(), then AreBannerAdsEnabled(): {Callarix.AreBannerAdsEnabled()}");
Callarix.DisableBannerAds();
Console.WriteLine($"DisableBannerAds(), then AreBannerAdsEnabled(): {Callarix.AreBannerAdsEnabled()}");
// Preparing first matters: showInterstitialAd returns without creating an activity unless an ad is
// prepared, and then Instance would be null and ContinueFinish below would throw
// NullReferenceException.
Callarix.PrepareInterstitialAd();
Console.WriteLine($"PrepareInterstitialAd(): prepared: {Sdk.Callarix.InterstitialPrepared}");
Callarix.ShowInterstitialAd(context);
var shown = CallarixActivity.Instance;
Console.WriteLine($"ShowInterstitialAd(context), then CallarixActivity.Instance: {shown?.GetType().Name ?? "null"}");
// Clears the current instance, because the shown activity is still the current one.
shown.ContinueFinish();
Console.WriteLine($"Instance.ContinueFinish(), then CallarixActivity.Instance: {CallarixActivity.Instance?.GetType().Name ?? "null"}");
var listener = new Listener();
// The listener overload also prepares a new ad.
Callarix.PrepareInterstitialAd(listener);
Console.WriteLine($"PrepareInterstitialAd(listener): the SDK keeps that listener: {Sdk.Callarix.InterstitialListener == listener}");
Callarix.ExecuteCommand(new JSONObject("{\"command\": \"refresh\"}"));
Console.WriteLine($"ExecuteCommand({{\"command\": \"refresh\"}}): the SDK's last command: {Sdk.Callarix.LastCommand}");
var created = new CallarixActivity();
Console.WriteLine($"new CallarixActivity(), then Instance is it: {CallarixActivity.Instance == created}");
Console.WriteLine($"new BuildConfig(): its Java object: {Android.Runtime.JNIEnv.GetJavaObject(new BuildConfig().Handle)}");

/// <summary>
/// Needs no members of its own: IInterstitialAdListener declares none, and Java.Lang.Object
/// supplies the IJavaObject side.
/// </summary>
class Listener : Java.Lang.Object, IInterstitialAdListener
{
}
