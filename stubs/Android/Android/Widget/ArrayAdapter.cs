// Stand-in for android.widget.ArrayAdapter<T>: one TextView per item, showing the item's text.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public interface ISpinnerAdapter
	{
		int Count { get; }
		View GetView(int position, View convertView, ViewGroup parent);
		View GetDropDownView(int position, View convertView, ViewGroup parent);
	}

	public class ArrayAdapter<T> : Java.Lang.Object, ISpinnerAdapter
	{
		readonly Context context;
		readonly T[] objects;

		public ArrayAdapter(Context context, int textViewResourceId, T[] objects)
		{
			this.context = context;
			this.objects = objects;
		}

		public int Count => objects.Length;

		public T GetItem(int position) => objects[position];

		public virtual View GetView(int position, View convertView, ViewGroup parent) => CreateViewFromResource(position, convertView);

		public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => CreateViewFromResource(position, convertView);

		/// <summary>
		/// textViewResourceId is ignored, so each row is a plain TextView rather than one inflated
		/// from that layout.
		/// </summary>
		View CreateViewFromResource(int position, View convertView)
		{
			var view = convertView as TextView ?? new TextView(context);
			view.Text = GetItem(position)?.ToString();
			return view;
		}
	}
}
