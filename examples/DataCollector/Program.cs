/*
 * Builds a client from the app context and a tokenization key, wraps it in a data collector and
 * requests device data twice, each time with a callback that prints its label and the result.
 */
using System;
using Com.Belvitia.Api;

// Collects device data with both overloads; the Java side computes it and calls back this class.
Java.Interop.JavaVM.Load("Belvitia");
var context = Android.App.Application.Context;
var client = new BraintreeClient(context, "sandbox_example_tokenization_key");
var dataCollector = new DataCollectorClass(client);
dataCollector.CollectDeviceData(context, new PrintingCallback("device data"));
#pragma warning disable CS0618
dataCollector.CollectDeviceData(context, "example-merchant", new PrintingCallback("device data (merchant id)"));
#pragma warning restore CS0618

class PrintingCallback : Java.Lang.Object, IDataCollectorCallback
{
	readonly string label;

	public PrintingCallback(string label) => this.label = label;

	/// <summary>
	/// Prints the device data, or the error's message when there is no data; if both are null, only
	/// the label is printed.
	/// </summary>
	public void OnResult(string? deviceData, Java.Lang.Exception? error) => Console.WriteLine($"{label}: {deviceData ?? error?.Message}");
}
