/*
 * Exception type with no message, built with the default base constructor.
 */
using System;

namespace BririMex
{
	public class AuthenticationError : Exception
	{
		public AuthenticationError() : base() { }
	}
}
