/*
 * Adapts a generic dictionary enumerator to the non-generic IDictionaryEnumerator interface,
 * forwarding each move and reset to the wrapped enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BririMex
{
	public class DictionaryEnumerator<TKey, TValue> : IDictionaryEnumerator, IDisposable
	{
		readonly IEnumerator<KeyValuePair<TKey, TValue>> impl;

		public void Dispose()
		{
			impl.Dispose();
		}

		public DictionaryEnumerator(IDictionary<TKey, TValue> value)
		{
			impl = value.GetEnumerator();
		}

		public void Reset() => impl.Reset();

		public bool MoveNext() => impl.MoveNext();

		/// <summary>
		/// Builds a new DictionaryEntry from the current pair on each read; Current returns this
		/// same boxed entry.
		/// </summary>
		public DictionaryEntry Entry
		{
			get
			{
				var current = impl.Current;
				return new DictionaryEntry(current.Key, current.Value);
			}
		}

		public object Key => impl.Current.Key;
		public object Value => impl.Current.Value;
		public object Current => Entry;
	}
}
