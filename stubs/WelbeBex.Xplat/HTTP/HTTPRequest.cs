// Stand-in for WelbeBex.Xplat.HTTP's request: real HTTP over System.Net.Http; hosts named in XPLAT_HTTP_HOSTS go to the address mapped there.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace WelbeBex.Xplat.HTTP
{
	public enum HTTPMethod
	{
		GET,
		POST
	}

	public class Body
	{
		public Body(byte[] bytes, string contentType)
		{
			Bytes = bytes;
			ContentType = contentType;
		}

		public byte[] Bytes { get; private set; }
		public string ContentType { get; private set; }
	}

	public class HTTPRequest
	{
		static readonly HttpClient client = new HttpClient();
		readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();

		public HTTPRequest(HTTPMethod method, Uri url)
		{
			Method = method;
			URL = url;
		}

		public HTTPMethod Method { get; private set; }
		public Uri URL { get; private set; }
		public Func<Body> BodySerializer { get; set; }

		public HTTPRequest WithHeader(string name, string value)
		{
			headers.Add(new KeyValuePair<string, string>(name, value));
			return this;
		}

		public HTTPRequest WithBody(Func<Body> bodySerializer)
		{
			BodySerializer = bodySerializer;
			return this;
		}

		public static string EncodeQueryStringValue(string value, bool spaceAsPlus)
		{
			string encoded = Uri.EscapeDataString(value ?? "");
			return spaceAsPlus ? encoded.Replace("%20", "+") : encoded;
		}

		// Network failures come back as Error codes as the platform layer gives them: -1001 timed out, -1 otherwise.
		public async Task<HTTPResult<T>> ExecuteAsync<T>() where T : IHTTPResponseBodyType, new()
		{
			var result = new HTTPResult<T>(this);
			try
			{
				using var message = new HttpRequestMessage(new HttpMethod(Method.ToString()), MapHost(URL));
				foreach (var header in headers)
				{
					message.Headers.TryAddWithoutValidation(header.Key, header.Value);
				}
				Body body = BodySerializer?.Invoke();
				if (body != null)
				{
					message.Content = new ByteArrayContent(body.Bytes);
					message.Content.Headers.TryAddWithoutValidation("Content-Type", body.ContentType);
				}
				using var response = await client.SendAsync(message);
				result.Response = new HTTPResponse((int)response.StatusCode, response.ReasonPhrase, await response.Content.ReadAsByteArrayAsync());
			}
			catch (TaskCanceledException ex)
			{
				result.Error = new HTTPError(-1001, ex.Message);
			}
			catch (HttpRequestException ex)
			{
				result.Error = new HTTPError(-1, ex.Message);
			}

			if (result.Error == null && result.Response.StatusCode >= 400)
			{
				result.Error = new HTTPError(result.Response.StatusCode, $"HTTP {result.Response.StatusCode} {result.Response.StatusMessage}");
			}
			else if (result.Error == null)
			{
				result.Body = new T();
				result.Body.Deserialize(result.Response.Body);
			}
			return result;
		}

		static Uri MapHost(Uri url)
		{
			foreach (string entry in (Environment.GetEnvironmentVariable("XPLAT_HTTP_HOSTS") ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] pair = entry.Split('=', 2);
				if (pair.Length == 2 && pair[0].Trim().Equals(url.Host, StringComparison.OrdinalIgnoreCase))
				{
					return new Uri(new Uri(pair[1].Trim()), url.PathAndQuery);
				}
			}
			return url;
		}
	}
}
