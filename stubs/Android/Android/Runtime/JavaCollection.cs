// Stand-in for Android.Runtime.JavaCollection<T>: a java.util.Collection of Java objects, seen from
// managed code as an ICollection<T>.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	public class JavaCollection<T> : Java.Lang.Object, ICollection<T>
	{
		/// <summary>
		/// Items live in a managed list copied at construction, not in a Java-side collection as in
		/// Xamarin.Android.
		/// </summary>
		readonly List<T> items;

		public JavaCollection(IEnumerable<T> items) => this.items = new List<T>(items);

		public static ICollection<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => GetObject<JavaCollection<T>>(handle, transfer);

		public static IntPtr ToLocalJniHandle(ICollection<T>? items) =>
			items == null ? IntPtr.Zero : JNIEnv.ToLocalJniHandle(items as JavaCollection<T> ?? new JavaCollection<T>(items));

		public int Count => items.Count;

		public bool IsReadOnly => false;

		public void Add(T item) => items.Add(item);

		public void Clear() => items.Clear();

		public bool Contains(T item) => items.Contains(item);

		public void CopyTo(T[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);

		public bool Remove(T item) => items.Remove(item);

		public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
