using System;
using SelfcareServer;
using Xunit;

namespace BririMex.Tests.Api
{
	// One server stand-in for the test run; the hosts in HTTPClient's URLs go to it.
	public class SelfcareServerFixture : IDisposable
	{
		public SelfcareServerFixture()
		{
			Server = new Server();
			int port = Server.Start();
			Environment.SetEnvironmentVariable("XPLAT_HTTP_HOSTS", $"selfcare.carrier.example=http://127.0.0.1:{port};www.carrier.example=http://127.0.0.1:{port}");
		}

		public Server Server { get; private set; }

		public void Dispose() => Server.Stop();
	}

	[CollectionDefinition("Selfcare")]
	public class SelfcareCollection : ICollectionFixture<SelfcareServerFixture>
	{
	}
}
