// Stand-in for WelbeBex.Xplat.HTTP's result types: the request, the raw response, an error with its code, and the parsed body.
using System;

namespace WelbeBex.Xplat.HTTP
{
	public interface IHTTPResponseBodyType
	{
		void Deserialize(byte[] bytes);
	}

	public class HTTPResponse
	{
		public HTTPResponse(int statusCode, string statusMessage, byte[] body)
		{
			StatusCode = statusCode;
			StatusMessage = statusMessage;
			Body = body;
		}

		public int StatusCode { get; private set; }
		public string StatusMessage { get; private set; }
		public byte[] Body { get; private set; }
	}

	public class HTTPError : Exception
	{
		public HTTPError(int code, string message) : base(message)
		{
			Code = code;
		}

		public int Code { get; private set; }
	}

	public class HTTPResult<T>
	{
		public HTTPResult(HTTPRequest request)
		{
			Request = request;
		}

		public HTTPRequest Request { get; private set; }
		// With no reply at all (network error) the response stays null.
		public HTTPResponse Response { get; internal set; }
		public HTTPError Error { get; internal set; }
		public T Body { get; internal set; }
	}
}
