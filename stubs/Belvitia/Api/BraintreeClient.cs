// Stand-in for the payment SDK's Java class com.belvitia.api.BraintreeClient: the context and the
// authorization (tokenization key or client token) that the SDK's clients are made with.
using Java.Interop;

namespace Belvitia.Api
{
	[JavaClass("com/belvitia/api/BraintreeClient")]
	class BraintreeClient : JavaVMObject
	{
		public JavaVMObject Context { get; private set; }

		public string Authorization { get; private set; }

		[JavaMember("<init>.(Landroid/content/Context;Ljava/lang/String;)V")]
		void Init(JavaVMObject context, string authorization)
		{
			Context = context;
			Authorization = authorization;
		}
	}
}
