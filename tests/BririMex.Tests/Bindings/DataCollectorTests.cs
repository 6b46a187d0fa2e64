/*
 * Checks the data collector binding: both collect overloads must report device data as JSON to a
 * C# callback, and a Java object must map to one C# wrapper while that wrapper lives. The static
 * constructor loads the native library once, before any test builds a client.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using Android.App;
using Android.Runtime;
using Com.Belvitia.Api;
using Java.Interop;
using Xunit;

namespace BririMex.Tests.Bindings
{
	public class DataCollectorTests
	{
		class Callback : Java.Lang.Object, IDataCollectorCallback
		{
			public readonly List<JsonElement> Results = new List<JsonElement>();

			public void OnResult(string? deviceData, Java.Lang.Exception? error) => Results.Add(JsonDocument.Parse(deviceData!).RootElement);
		}

		static DataCollectorTests() => JavaVM.Load("Belvitia");

		static BraintreeClient NewClient() => new BraintreeClient(Application.Context, "sandbox_key");

		[Fact]
		public void BothOverloadsHandDeviceDataToTheCallback()
		{
			var callback = new Callback();
			var dataCollector = new DataCollectorClass(NewClient());
			// The results are read straight after these calls, so both overloads must call back
			// before returning.
			dataCollector.CollectDeviceData(Application.Context, callback);
#pragma warning disable CS0618
			dataCollector.CollectDeviceData(Application.Context, "merchant-7", callback);
#pragma warning restore CS0618

			Assert.Equal(2, callback.Results.Count);
			Assert.Equal(480, callback.Results[0].GetProperty("density_dpi").GetInt32());
			// Only the merchant overload adds merchant_id, and each call gets its own
			// correlation_id.
			Assert.False(callback.Results[0].TryGetProperty("merchant_id", out _));
			Assert.Equal("merchant-7", callback.Results[1].GetProperty("merchant_id").GetString());
			Assert.NotEqual(callback.Results[0].GetProperty("correlation_id").GetString(), callback.Results[1].GetProperty("correlation_id").GetString());
		}

		[Fact]
		public void JavaDataCollectorIsWrappedAsDataCollectorClassOnce()
		{
			var java = JavaVM.NewObject("com/belvitia/api/DataCollector", "(Lcom/belvitia/api/BraintreeClient;)V", JavaVM.ObjectOf(NewClient()));
			var wrapped = Java.Lang.Object.GetObject<Java.Lang.Object>(JavaVM.NewRef(java), JniHandleOwnership.TransferLocalRef);

			Assert.IsType<DataCollectorClass>(wrapped);
			// Looking up the same Java object again returns the same wrapper, and the Java
			// collector cannot be cast to the callback interface. A C# callback's handle maps back
			// to the callback object itself.
			Assert.Same(wrapped, Java.Lang.Object.GetObject<DataCollectorClass>(JavaVM.NewRef(java), JniHandleOwnership.TransferLocalRef));
			Assert.Throws<InvalidCastException>(() => Java.Lang.Object.GetObject<IDataCollectorCallback>(wrapped.Handle, JniHandleOwnership.DoNotTransfer));
			var callback = new Callback();
			Assert.Same(callback, Java.Lang.Object.GetObject<IDataCollectorCallback>(callback.Handle, JniHandleOwnership.DoNotTransfer));
			wrapped.Dispose();
			// After Dispose the wrapper is dropped, so the next lookup builds a new one.
			Assert.NotSame(wrapped, Java.Lang.Object.GetObject<Java.Lang.Object>(JavaVM.NewRef(java), JniHandleOwnership.TransferLocalRef));
		}
	}
}
