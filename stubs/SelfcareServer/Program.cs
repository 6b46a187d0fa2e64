// Stand-in for the self-care server process: serves seed.json's state on 127.0.0.1 until stopped (port from the command line or SELFCARE_PORT; none or 0 takes a free one).
using System;
using System.Threading;

int.TryParse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SELFCARE_PORT"), out int port);
port = new SelfcareServer.Server().Start(port);
Console.WriteLine($"Self-care server stand-in listening on http://127.0.0.1:{port} (Ctrl+C stops it)");
Console.WriteLine($"export XPLAT_HTTP_HOSTS=\"selfcare.carrier.example=http://127.0.0.1:{port};www.carrier.example=http://127.0.0.1:{port}\"");
Thread.Sleep(Timeout.Infinite);
