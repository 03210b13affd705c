// Stand-in for the support library's FragmentManager and FragmentTransaction: transactions (add, replace, remove, back
// stack) are committed to the UI looper and carried out in order; a fragment's view goes into the container view of
// that id (in the activity's content, or the parent fragment's view for a child manager); popping reverses a transaction.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
	using View = Android.Views.View;

	[Register("android/support/v4/app/FragmentManager", DoNotGenerateAcw = true)]
	public class FragmentManager : Java.Lang.Object
	{
		public const int PopBackStackInclusive = 1;

		[Register("android/support/v4/app/FragmentManager$BackStackEntry", "", "Android.Support.V4.App.FragmentManager/IBackStackEntryInvoker")]
		public interface IBackStackEntry : IJavaObject
		{
			int Id { get; }
			string Name { get; }
		}

		readonly FragmentActivity activity;
		readonly Fragment parent;
		readonly List<Fragment> added = new List<Fragment>();
		/// <summary>Fragments the manager knows: the added ones and those kept by back stack entries.</summary>
		readonly List<Fragment> active = new List<Fragment>();
		readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();
		readonly List<Action> pending = new List<Action>();
		int hostState, nextIndex;

		internal FragmentManager(FragmentActivity activity)
		{
			this.activity = activity;
		}

		internal FragmentManager(Fragment parent)
		{
			this.parent = parent;
			hostState = parent.State;
		}

		public event EventHandler BackStackChanged;

		FragmentActivity Activity
		{
			get { return parent != null ? parent.Activity : activity; }
		}

		/// <summary>Where container ids are looked up: the parent fragment's view or the activity's content view.</summary>
		View Root
		{
			get { return parent != null ? parent.View : activity.ContentView; }
		}

		public FragmentTransaction BeginTransaction()
		{
			return new FragmentTransaction(this);
		}

		/// <summary>The fragment in that container (the last added), else a back-stacked one that was there.</summary>
		public Fragment FindFragmentById(int id)
		{
			lock (pending)
				return added.LastOrDefault(f => f.Id == id) ?? active.LastOrDefault(f => f.Id == id);
		}

		public Fragment FindFragmentByTag(string tag)
		{
			lock (pending)
				return tag == null ? null : added.LastOrDefault(f => f.Tag == tag) ?? active.LastOrDefault(f => f.Tag == tag);
		}

		public int BackStackEntryCount
		{
			get { lock (pending) return backStack.Count; }
		}

		public IBackStackEntry GetBackStackEntryAt(int index)
		{
			lock (pending)
				return backStack[index];
		}

		internal bool IsAdded(Fragment f)
		{
			lock (pending)
				return added.Contains(f);
		}

		/// <summary>Pops the top back stack entry (later, on the UI looper).</summary>
		public void PopBackStack()
		{
			Enqueue(() => Pop(null, 0));
		}

		/// <summary>Pops the entries above the one named (with PopBackStackInclusive, that one too).</summary>
		public void PopBackStack(string name, int flags)
		{
			Enqueue(() => Pop(name, flags));
		}

		public bool PopBackStackImmediate()
		{
			ExecutePendingTransactions();
			return Pop(null, 0);
		}

		/// <summary>Runs the committed transactions and pops now; returns whether there were any.</summary>
		public bool ExecutePendingTransactions()
		{
			bool any = false;
			while (true) {
				Action[] now;
				lock (pending) {
					now = pending.ToArray();
					pending.Clear();
				}
				if (now.Length == 0)
					return any;
				any = true;
				foreach (Action a in now)
					a();
			}
		}

		internal void Enqueue(Action action)
		{
			lock (pending)
				pending.Add(action);
			Looper.Post(() => ExecutePendingTransactions());
		}

		internal int Commit(FragmentTransaction t)
		{
			int index = -1;
			if (t.BackStack)
				lock (pending)
					index = nextIndex++;
			t.Index = index;
			Enqueue(() => Run(t));
			return index;
		}

		void Run(FragmentTransaction t)
		{
			foreach (FragmentTransaction.Op op in t.Ops) {
				if (op.Command == FragmentTransaction.Op.Replace)
					foreach (Fragment old in added.Where(f => f.Id == op.ContainerId && f != op.Fragment).ToList()) {
						op.Removed.Add(old);
						Remove(old, t.BackStack);
					}
				if (op.Command == FragmentTransaction.Op.Remove)
					Remove(op.Fragment, t.BackStack);
				else {
					op.Fragment.Id = op.ContainerId;
					if (op.Tag != null)
						op.Fragment.Tag = op.Tag;
					Add(op.Fragment);
				}
			}
			if (t.BackStack) {
				lock (pending)
					backStack.Add(t);
				Changed();
			}
		}

		bool Pop(string name, int flags)
		{
			int index;
			lock (pending) {
				if (name == null)
					index = (flags & PopBackStackInclusive) != 0 ? 0 : backStack.Count - 1;
				else {
					index = backStack.FindLastIndex(t => t.Name == name);
					if (index < 0)
						return false;
					if ((flags & PopBackStackInclusive) == 0)
						index++;
				}
				if (index < 0 || index >= backStack.Count)
					return false;
			}
			var back = new List<Fragment>();
			while (true) {
				FragmentTransaction t;
				lock (pending) {
					if (backStack.Count <= index)
						break;
					t = backStack[backStack.Count - 1];
					backStack.RemoveAt(backStack.Count - 1);
				}
				foreach (FragmentTransaction.Op op in Enumerable.Reverse(t.Ops)) {
					if (op.Command == FragmentTransaction.Op.Remove)
						back.Add(Add(op.Fragment, false));
					else
						Remove(op.Fragment, false);
					foreach (Fragment old in op.Removed)
						back.Add(Add(old, false));
					op.Removed.Clear();
				}
			}
			// As on Android, the fragments put back take their state once the whole pop is done, so one put back and
			// taken out again within it (a screen between) never makes its view.
			foreach (Fragment f in back.Where(IsAdded))
				MoveToState(f, hostState);
			Changed();
			return true;
		}

		void Changed()
		{
			if (BackStackChanged != null)
				BackStackChanged(this, EventArgs.Empty);
		}

		Fragment Add(Fragment f, bool move = true)
		{
			lock (pending) {
				if (added.Contains(f))
					throw new Java.Lang.IllegalStateException("Fragment already added: " + f);
				if (!active.Contains(f))
					active.Add(f);
				added.Add(f);
			}
			f.FragmentManager = this;
			if (move)
				MoveToState(f, hostState);
			return f;
		}

		/// <summary>Takes the fragment out: kept for the back stack it only loses its view, else it is destroyed.</summary>
		void Remove(Fragment f, bool keep)
		{
			lock (pending)
				added.Remove(f);
			MoveToState(f, keep ? Math.Min(hostState, 1) : 0);
			if (!keep)
				lock (pending)
					active.Remove(f);
		}

		/// <summary>The host (activity or parent fragment) moved to the state; so do the fragments.</summary>
		internal void Dispatch(int state)
		{
			hostState = state;
			Fragment[] all;
			lock (pending)
				all = active.ToArray();
			foreach (Fragment f in all)
				MoveToState(f, IsAdded(f) ? state : Math.Min(state, 1));
		}

		void MoveToState(Fragment f, int target)
		{
			if (f.State < 1 && target >= 1) {
				f.Activity = Activity;
				f.ParentFragment = parent;
				f.OnAttach(f.Activity);
				f.OnCreate(null);
				f.State = 1;
			}
			if (f.State < 2 && target >= 2) {
				ViewGroup container = null;
				if (f.Id != 0) {
					container = Root == null ? null : Root.FindViewById(f.Id) as ViewGroup;
					if (container == null)
						throw new Java.Lang.IllegalArgumentException("No view found for id 0x" + f.Id.ToString("x") + " for fragment " + f);
				}
				f.View = f.OnCreateView(LayoutInflater.From(f.Activity), container, null);
				if (f.View != null) {
					if (container != null)
						container.AddView(f.View);
					f.OnViewCreated(f.View, null);
				}
				f.OnActivityCreated(null);
				if (f.View != null && f.SavedViewState != null)
					ViewState(f.View, f.SavedViewState, false);
				f.SavedViewState = null;
				f.OnViewStateRestored(null);
				f.State = 2;
				if (f.Child != null)
					f.Child.Dispatch(2);
			}
			if (f.State < 3 && target >= 3) {
				if (f.Child != null)
					f.Child.ExecutePendingTransactions();
				f.OnStart();
				f.State = 3;
				if (f.Child != null)
					f.Child.Dispatch(3);
			}
			if (f.State < 4 && target >= 4) {
				f.OnResume();
				f.State = 4;
				if (f.Child != null)
					f.Child.Dispatch(4);
			}
			if (f.State > 3 && target <= 3) {
				if (f.Child != null)
					f.Child.Dispatch(3);
				f.OnPause();
				f.State = 3;
			}
			if (f.State > 2 && target <= 2) {
				if (f.Child != null)
					f.Child.Dispatch(2);
				f.OnStop();
				f.State = 2;
			}
			if (f.State > 1 && target <= 1) {
				if (f.Child != null)
					f.Child.Dispatch(1);
				if (f.View != null && f.SavedViewState == null)
					ViewState(f.View, f.SavedViewState = new Dictionary<int, string>(), true);
				f.OnDestroyView();
				if (f.View != null && f.View.Parent is ViewGroup)
					((ViewGroup)f.View.Parent).RemoveView(f.View);
				f.View = null;
				f.State = 1;
			}
			if (f.State > 0 && target <= 0) {
				if (f.Child != null)
					f.Child.Dispatch(0);
				f.OnDestroy();
				f.OnDetach();
				f.Activity = null;
				f.ParentFragment = null;
				f.State = 0;
			}
		}

		/// <summary>Saves (or restores) what the view hierarchy keeps while a back-stacked fragment has no view: the
		/// text of each edit box with an id (list rows keep nothing).</summary>
		static void ViewState(View view, Dictionary<int, string> state, bool save)
		{
			var edit = view as Android.Widget.EditText;
			if (edit != null && view.Id > 0) {
				if (save)
					state[view.Id] = edit.Text;
				else if (state.ContainsKey(view.Id))
					edit.Text = state[view.Id];
			}
			var group = view as ViewGroup;
			if (group != null && !(view is Android.Widget.AdapterView))
				for (int i = 0; i < group.ChildCount; i++)
					ViewState(group.GetChildAt(i), state, save);
		}
	}

	[Register("android/support/v4/app/FragmentTransaction", DoNotGenerateAcw = true)]
	public class FragmentTransaction : Java.Lang.Object, FragmentManager.IBackStackEntry
	{
		internal sealed class Op
		{
			internal const int Add = 1, Replace = 2, Remove = 3;
			internal int Command, ContainerId;
			internal Fragment Fragment;
			internal string Tag;
			internal readonly List<Fragment> Removed = new List<Fragment>();
		}

		readonly FragmentManager manager;
		internal readonly List<Op> Ops = new List<Op>();
		internal bool BackStack;
		bool committed;

		internal FragmentTransaction(FragmentManager manager)
		{
			this.manager = manager;
		}

		internal int Index;
		internal string Name;

		int FragmentManager.IBackStackEntry.Id
		{
			get { return Index; }
		}

		string FragmentManager.IBackStackEntry.Name
		{
			get { return Name; }
		}

		FragmentTransaction Do(int command, int containerId, Fragment fragment, string tag)
		{
			Ops.Add(new Op { Command = command, ContainerId = containerId, Fragment = fragment, Tag = tag });
			return this;
		}

		public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { return Do(Op.Add, containerViewId, fragment, tag); }
		public FragmentTransaction Add(int containerViewId, Fragment fragment) { return Do(Op.Add, containerViewId, fragment, null); }
		public FragmentTransaction Add(Fragment fragment, string tag) { return Do(Op.Add, 0, fragment, tag); }
		public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { return Do(Op.Replace, containerViewId, fragment, tag); }
		public FragmentTransaction Replace(int containerViewId, Fragment fragment) { return Do(Op.Replace, containerViewId, fragment, null); }
		public FragmentTransaction Remove(Fragment fragment) { return Do(Op.Remove, fragment.Id, fragment, null); }

		public FragmentTransaction AddToBackStack(string name)
		{
			BackStack = true;
			Name = name;
			return this;
		}

		/// <summary>Animations only change looks.</summary>
		public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit)
		{
			return this;
		}

		public FragmentTransaction SetCustomAnimations(int enter, int exit)
		{
			return this;
		}

		/// <summary>Schedules the transaction on the UI looper; returns its back stack id (or -1).</summary>
		public int Commit()
		{
			if (committed)
				throw new Java.Lang.IllegalStateException("commit already called");
			committed = true;
			return manager.Commit(this);
		}

		public int CommitAllowingStateLoss()
		{
			return Commit();
		}
	}
}
