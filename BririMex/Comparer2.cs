/*
 * Wraps a comparison delegate as a Comparer so it can be used wherever a Comparer is expected.
 */
using System;
using System.Collections.Generic;

namespace BririMex
{
    
	public class Comparer2<T> : Comparer<T>
	{
		readonly Comparison<T> _compareFunction;

		public Comparer2(Comparison<T> comparison)
		{
			// A null delegate is rejected here so it cannot fail later inside Compare.
			if (comparison == null)
				throw new ArgumentNullException ("comparison");

			_compareFunction = comparison;
		}

		public override int Compare(T arg1, T arg2)
		{
			return _compareFunction (arg1, arg2);
		}
	}
}
