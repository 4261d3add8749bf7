/*
 * Feeds a list view from a list of items and builds an alphabetic section index over it, so the
 * view can show letter headers and jump to letters. The caller's list is the unfiltered source,
 * while a separate copy holds the items currently shown. UpdateRegister rebuilds the cached texts,
 * source positions and letter index from that copy. The nested filter matches items by their
 * section text on a worker thread and returns indices into the source list, which PublishResults
 * copies into the shown list. Both notify methods rebuild the index first, so every change to the
 * shown list must be followed by one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

using Telvenor.Core.Logging;

namespace labGate_mobile.Android.Register
{
    public class AlphaRegisterListAdapter<T> : BaseAdapter, ISectionIndexer, IFilterable
    {
        private ILogger Logger = LoggingFactory.GetLogger(typeof(AlphaRegisterListAdapter<T>));
        /// <summary>
        /// Maps the first character of an item's section text to the position of the first shown
        /// item with that character; the keys are case-sensitive, so "a" and "A" become separate
        /// sections.
        /// </summary>
        private Dictionary<string, int> alphaIndex = new Dictionary<string, int>();

        private RegisterFilter filter;

        protected RegisterGroupItemAccess<T> ItemAccess;
        /// <summary>
        /// Unfiltered source list; filter results are indices into it.
        /// </summary>
        protected IList<T> mOrgObjectList;
        /// <summary>
        /// Items currently shown; itemTextList and positions run parallel to it after
        /// UpdateRegister.
        /// </summary>
        protected IList<T> mObjectList;

        private string[] itemTextList;
        private string[] sections;
        /// <summary>
        /// Index of each shown item in the source list, used as its row id.
        /// </summary>
        private long[] positions;
        /// <summary>
        /// Java string copies of sections, returned by GetSections.
        /// </summary>
        private Java.Lang.Object[] sectionsObject;

        private Context Context;
        /// <summary>
        /// The context must be an Activity, because GetView casts it to get a layout inflater. The
        /// shown list starts as a full copy, so before any filtering positions[i] equals i.
        /// </summary>
        public AlphaRegisterListAdapter(Context context, RegisterGroupItemAccess<T> itemAccess, IList<T> objects)
        {
            Context = context;
            this.mOrgObjectList = objects;
            this.mObjectList = new List<T>(mOrgObjectList);
            ItemAccess = itemAccess;
            UpdateRegister();
        }

        /// <summary>
        /// Walks the shown items once, caching each item's text and source position. For section
        /// text of at least one character, it also records the first position of that starting
        /// character. Items with empty section text get no section of their own. Example: shown
        /// section texts "Abel", "Adam", "Berg" give A→0 and B→2.
        /// </summary>
        private void UpdateRegister()
        {
            Logger.Debug("Start - UpdateRegister ...");
            itemTextList = new string[mObjectList.Count];
            positions = new long[mObjectList.Count];
            alphaIndex.Clear();
            int i = 0;
            foreach (var item in mObjectList)
            {
                // IndexOf finds the first equal element, so equal items share the position of the
                // first one.
                positions[i] = mOrgObjectList.IndexOf(item);

                string currentItem = ItemAccess.GetItemText(item);
                itemTextList[i] = currentItem;

                string currentSection = ItemAccess.GetSectionText(item);
                if (currentSection.Length >= 1)
                {
                    string currentAlpha = currentSection.Substring(0, 1);
                    if (!alphaIndex.ContainsKey(currentAlpha))
                    {
                        alphaIndex.Add(currentAlpha, i);
                    }
                }
                ++i;
            }
            // The section arrays follow the dictionary's key order, and GetSectionForPosition
            // scans them in that order.
            sections = new string[alphaIndex.Count];
            alphaIndex.Keys.CopyTo(sections, 0);
            sectionsObject = new Java.Lang.Object[sections.Length];
            for (int j = 0; j < sections.Length; ++j)
            {
                sectionsObject[j] = new Java.Lang.String(sections[j]);
            }
            Logger.Debug(string.Format("Ende - UpdateRegister itemTextList.Length={0}", itemTextList.Length));
        } 

        public override int Count
        {
            get { return mObjectList.Count; }
        }

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public Filter Filter
        {
            get
            {
                if (filter == null)
                {
                    filter = new RegisterFilter(this);
                }
                return filter;
            }
        }
        public override Java.Lang.Object GetItem(int position)
        {
            return new Java.Lang.String(itemTextList[position]);
        }

        /// <summary>
        /// Returns the source-list index, so an item keeps its id while the list is filtered.
        /// </summary>
        public override long GetItemId(int position)
        {
            return positions[position];
        }

        /// <summary>
        /// Translates a section index into the shown position of that section's first item.
        /// </summary>
        public int GetPositionForSection(int sectionIndex)
        {
            return alphaIndex[sections[sectionIndex]];
        }

        /// <summary>
        /// Scans sections in array order and keeps the last one that starts at or before position,
        /// stopping at the first that starts later. Returns 0 if none qualifies. Example: starts
        /// A→0, B→3, C→7 and position 5 give 1.
        /// </summary>
        public int GetSectionForPosition(int position)
        {
            int result = 0;
            for (int i = 0; i < sections.Length; ++i)
            {
                if (GetPositionForSection(i) > position)
                {
                    break;
                }
                result = i;
            }
            return result;
        }

        public Java.Lang.Object[] GetSections()
        {
            return sectionsObject;
        }

        /// <summary>
        /// Inflates a fresh row on each call, using the two-line layout when the item access
        /// supplies detail text. A letter header is added at position 0 and wherever the section
        /// letter differs from the previous row's; otherwise the header container is hidden.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            LayoutInflater inflater = ((Activity)Context).LayoutInflater;
            View rowView = null;
            if (ItemAccess.HasDetailText == false)
            {
                rowView = inflater.Inflate(Resource.Layout.groupListItem1, null);
            }
            else
            {
                rowView = inflater.Inflate(Resource.Layout.groupListItem2, null);
            }
            int section = GetSectionForPosition(position);
            string rowText = itemTextList[position];
            string rowSection = sections[section];
            LinearLayout textSection = (LinearLayout)rowView.FindViewById(Resource.Id.textSection);
            string rowAlpha = rowSection.ToUpper().Substring(0, 1);

            if (position == 0)
            {
                SetSection(textSection, rowSection);
            }
            else
            {
                int lastSection = GetSectionForPosition(position - 1);
                string lastRowAlpha = sections[lastSection].Substring(0, 1);
                if (!rowAlpha.Equals(lastRowAlpha))
                    SetSection(textSection, rowSection);
                else
                    textSection.Visibility = ViewStates.Gone;
            }
            TextView itemTextView = (TextView)rowView.FindViewById(Resource.Id.textRow);

            itemTextView.Text = rowText;
            if (ItemAccess.HasDetailText)
            {
                TextView itemDetailTextView = (TextView)rowView.FindViewById(Resource.Id.textRowDetail);

                // Detail text is read from the item itself, not from the cached texts.
                rowText = ItemAccess.GetItemDetailText(mObjectList[position]);
                itemDetailTextView.Text = rowText;
            }
            return rowView;
        }

        /// <summary>
        /// Adds a full-width label holding the upper-cased first character of label to the header
        /// container.
        /// </summary>
        private void SetSection(LinearLayout header, string label)
        {
            TextView textView = new TextView(Context);
            textView.Text = label.Substring(0, 1).ToUpper();
            textView.Gravity = GravityFlags.CenterVertical;
            textView.TextSize = 20;
            textView.LayoutParameters = new ViewGroup.LayoutParams(
            ViewGroup.LayoutParams.MatchParent,
            ViewGroup.LayoutParams.WrapContent);
            header.AddView(textView);
        }

        /// <summary>
        /// Rebuilds the cached arrays before the base class tells views to re-read, so Count and
        /// GetView match the shown list.
        /// </summary>
        public override void NotifyDataSetChanged()
        {
            UpdateRegister();
            base.NotifyDataSetChanged();
        }

        /// <summary>
        /// Does the same rebuild for invalidation; the filter calls this when nothing matched,
        /// which leaves the arrays empty.
        /// </summary>
        public override void NotifyDataSetInvalidated()
        {
            UpdateRegister();
            base.NotifyDataSetInvalidated();
        }

        /// <summary>
        /// Filters against the source list and hands its results to PublishResults as boxed
        /// indices.
        /// </summary>
        private class RegisterFilter : Filter
        {
            private AlphaRegisterListAdapter<T> Parent;
            private ILogger Logger = LoggingFactory.GetLogger(typeof(AlphaRegisterListAdapter<T>.RegisterFilter));

            /// <summary>
            /// Guards the source-list rebuild and the full-index copy below; there is one lock per
            /// filter instance.
            /// </summary>
            private object mLock = new object();
            public RegisterFilter(AlphaRegisterListAdapter<T> parent)
            {
                this.Parent = parent;
            }

            /// <summary>
            /// A null or empty constraint returns every source index. Otherwise the constraint is
            /// lower-cased, and an item matches when its lower-cased section text contains it
            /// anywhere, not only at the start; for example, "ER" matches "Berger". Results are
            /// Java Integers in a Java ArrayList because FilterResults.Values holds Java objects.
            /// </summary>
            protected override Filter.FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                Logger.Debug("Start - PerformFiltering ...");

                FilterResults result = new FilterResults();
                // Rebuilds a source list from the shown items if none is set.
                if (this.Parent.mOrgObjectList == null)
                {
                    lock (mLock)
                    {
                        this.Parent.mOrgObjectList = new List<T>(Parent.mObjectList);
                    }
                }
                if (constraint == null || constraint.Length() == 0)
                {
                    Java.Util.ArrayList list;
                    lock (mLock)
                    {
                        list = new Java.Util.ArrayList();
                        for (int i = 0; i < Parent.mOrgObjectList.Count; ++i)
                        {
                            list.Add(new Java.Lang.Integer(i));
                        }
                    }
                    result.Values = list;
                    result.Count = list.Size();
                }
                else
                {
                    string prefixString = constraint.ToString().ToLower();

                    Java.Util.ArrayList newValues = new Java.Util.ArrayList();
                    for (int i = 0; i < Parent.mOrgObjectList.Count; ++i)
                    {
                        T item = Parent.mOrgObjectList[i];
                        string itemName = Parent.ItemAccess.GetSectionText(item);
                        itemName = itemName.ToLower();
                        if (itemName.Contains(prefixString))
                        {
                            newValues.Add(new Java.Lang.Integer(i));
                        }
                        else
                        {
                            string[] words = itemName.Split(' ');
                            foreach (string word in words)
                            {
                                if (word.Contains(prefixString))
                                {
                                    newValues.Add(new Java.Lang.Integer(i));
                                    break;
                                }
                            }
                        }
                    }
                    result.Values = newValues;
                    result.Count = newValues.Size();
                }
                Logger.Debug(string.Format("Ende - PerformFiltering Result-Count: {0}", result.Count));
                return result;
            }
            /// <summary>
            /// Replaces the shown items with the source items at the returned indices, in result
            /// order. A non-empty result triggers NotifyDataSetChanged. An empty result leaves the
            /// shown list empty and calls NotifyDataSetInvalidated. Both rebuild the index.
            /// </summary>
            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                Logger.Debug("Start - PublishResults ...");

                Java.Util.ArrayList list = (Java.Util.ArrayList)results.Values;

                this.Parent.mObjectList.Clear();
                if (results.Count > 0)
                {
                    for (int i = 0; i < list.Size(); ++i)
                    {
                        int index = ((Java.Lang.Integer)list.Get(i)).IntValue();
                        this.Parent.mObjectList.Add(this.Parent.mOrgObjectList[index]);
                    }
                    Parent.NotifyDataSetChanged();
                }
                else
                {
                    Parent.NotifyDataSetInvalidated();
                }
                Logger.Debug("Ende - PublishResults.");
            }
        }
    }
}
