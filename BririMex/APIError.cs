/*
 * Exception type that carries only a caller-supplied message.
 */
using System;

namespace BririMex
{
	public class APIError: Exception
	{
		public APIError(string message) : base (message) { }
	}
}
