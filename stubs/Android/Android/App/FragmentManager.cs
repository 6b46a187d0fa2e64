// Stand-in for android.app.FragmentManager and FragmentTransaction: the fragments an activity holds.
using System;
using System.Collections.Generic;

namespace Android.App
{
	public class FragmentManager : Java.Lang.Object
	{
		readonly Activity activity;

		public List<Fragment> Fragments { get; } = new List<Fragment>();

		internal FragmentManager(Activity activity)
		{
			this.activity = activity;
		}

		public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

		internal void Add(Fragment fragment, string tag)
		{
			fragment.Activity = activity;
			fragment.FragmentManager = this;
			fragment.Tag = tag;
			Fragments.Add(fragment);
			fragment.OnCreate(null);
		}

		internal void Remove(Fragment fragment)
		{
			Fragments.Remove(fragment);
			fragment.FragmentManager = null;
		}
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<Action> operations = new List<Action>();

		internal FragmentTransaction(FragmentManager manager)
		{
			this.manager = manager;
		}

		public FragmentTransaction Add(Fragment fragment, string tag)
		{
			operations.Add(() => manager.Add(fragment, tag));
			return this;
		}

		public FragmentTransaction Remove(Fragment fragment)
		{
			operations.Add(() => manager.Remove(fragment));
			return this;
		}

		public int Commit()
		{
			// Operations run at once and 0 is returned, unlike Android, which runs a commit later
			// and returns a back-stack id or a negative number.
			operations.ForEach(operation => operation());
			operations.Clear();
			return 0;
		}

		public int CommitAllowingStateLoss() => Commit();
	}
}
