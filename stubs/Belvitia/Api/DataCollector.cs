// Stand-in for the payment SDK's Java class com.belvitia.api.DataCollector: device data for fraud
// checks, computed from the context it is given and handed to the callback's onResult.
using System;
using System.Collections.Generic;
using System.Text.Json;
using Android.Content;
using Java.Interop;

namespace Belvitia.Api
{
	[JavaClass("com/belvitia/api/DataCollector")]
	class DataCollector : JavaVMObject
	{
		const string OnResult = "onResult.(Ljava/lang/String;Ljava/lang/Exception;)V";

		public BraintreeClient BraintreeClient { get; private set; }

		[JavaMember("<init>.(Lcom/belvitia/api/BraintreeClient;)V")]
		void Init(JavaVMObject braintreeClient) => BraintreeClient = (BraintreeClient)braintreeClient;

		[JavaMember("collectDeviceData.(Landroid/content/Context;Lcom/belvitia/api/DataCollectorCallback;)V")]
		void CollectDeviceData(JavaVMObject context, JavaVMObject callback) => callback.Call(OnResult, DeviceData(context, null), null);

		[JavaMember("collectDeviceData.(Landroid/content/Context;Ljava/lang/String;Lcom/belvitia/api/DataCollectorCallback;)V")]
		void CollectDeviceData(JavaVMObject context, string merchantId, JavaVMObject callback) => callback.Call(OnResult, DeviceData(context, merchantId), null);

		/// <summary>
		/// A fresh correlation id, the context's class and its display; the merchant id when given.
		/// </summary>
		static string DeviceData(JavaVMObject context, string merchantId)
		{
			var metrics = ((Context)context.Peer).Resources.DisplayMetrics;
			var data = new Dictionary<string, object>
			{
				["correlation_id"] = Guid.NewGuid().ToString("N"),
				["context"] = context.ClassName.Replace('/', '.'),
				["density"] = metrics.Density,
				["density_dpi"] = metrics.DensityDpi,
			};
			if (merchantId != null)
				data["merchant_id"] = merchantId;
			return JsonSerializer.Serialize(data);
		}
	}
}
