// Stand-in of the Android platform: Android.Widget adapters, ListView and filtering.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Adapters, list views and filters here work all at once and on the calling thread: a list
    /// view builds a view for every item, and filtering runs synchronously.
    /// </summary>
    public interface IListAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        bool AreAllItemsEnabled();
        bool IsEnabled(int position);
    }

    public interface ISectionIndexer : Android.Runtime.IJavaObject
    {
        int GetPositionForSection(int sectionIndex);
        int GetSectionForPosition(int position);
        Java.Lang.Object[] GetSections();
    }

    public interface IFilterable : Android.Runtime.IJavaObject
    {
        Filter Filter { get; }
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        protected BaseAdapter() { }
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;

        /// <summary>The list views showing this adapter refill themselves.</summary>
        internal event Action Changed;
        public virtual void NotifyDataSetChanged() { Changed?.Invoke(); }
        public virtual void NotifyDataSetInvalidated() { Changed?.Invoke(); }
    }

    public class ArrayAdapter<T> : BaseAdapter
    {
        readonly Context context;
        readonly int resource, textViewResourceId;
        readonly IList<T> objects;

        public ArrayAdapter(Context context, int resource, IList<T> objects) : this(context, resource, 0, objects) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects)
        {
            this.context = context; this.resource = resource; this.textViewResourceId = textViewResourceId; this.objects = objects;
        }

        public override int Count => objects.Count;
        public override Java.Lang.Object GetItem(int position) => objects[position]?.ToString();
        public override long GetItemId(int position) => position;
        /// <summary>Inflates the row layout and puts the item's text into its text view.</summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            var text = textViewResourceId == 0 ? (TextView)view : view.FindViewById<TextView>(textViewResourceId);
            text.Text = objects[position]?.ToString();
            return view;
        }
    }

    public abstract class Filter : Java.Lang.Object
    {
        protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);
        protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

        public void InvokeFilter(string constraint)
        {
            // Filtering and publishing both run synchronously on the caller's thread, while
            // Android's filter runs PerformFiltering on a worker thread and publishes the results
            // later.
            var c = constraint == null ? null : new Java.Lang.String(constraint);
            PublishResults(c, PerformFiltering(c));
        }

        public class FilterResults : Java.Lang.Object
        {
            public int Count { get; set; }
            public Java.Lang.Object Values { get; set; }
        }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>The Device taps row position: raises ItemClick (false for a disabled row).</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            // Unlike Android, whose PerformItemClick ignores IsEnabled and returns whether a
            // listener exists, this returns false for a disabled row without raising ItemClick.
            if (Adapter != null && !Adapter.IsEnabled(position)) return false;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        IListAdapter adapter;
        /// <summary>Setting the adapter (and each NotifyDataSetChanged) asks it for every row view and holds them as children.</summary>
        public IListAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old) old.Changed -= Refill;
                adapter = value;
                if (adapter is BaseAdapter b) b.Changed += Refill;
                Refill();
            }
        }
        void Refill()
        {
            RemoveAllViews();
            // Every row is built with a null convertView, whereas Android's ListView creates only
            // the rows on screen and recycles them.
            for (int i = 0; adapter != null && i < adapter.Count; i++) AddView(adapter.GetView(i, null, this));
        }
        protected internal override bool StacksVertically => true;
        public override string DescribeState() => WithEnabled(ChildCount + " items");

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
