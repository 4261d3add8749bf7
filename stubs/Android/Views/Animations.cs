// Stand-in of the Android platform: Android.Views.Animations (an animation only takes its time: start, then end after its duration).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Views.Animations
{
    /// <summary>
    /// Animations here only take time; nothing on screen changes, unlike Android.
    /// </summary>
    public class Animation : Java.Lang.Object
    {
        public Animation(string name, long duration) { Name = name; Duration = duration; }
        public string Name { get; }
        public long Duration { get; }
        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        /// <summary>View.StartAnimation: AnimationStart now, AnimationEnd on the UI thread after Duration.</summary>
        internal void Run()
        {
            AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
            StandIn.Phone.PostDelayed(() => AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this)), Duration);
        }

        public class AnimationStartEventArgs : EventArgs
        {
            public AnimationStartEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }
        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }
    }

    public static class AnimationUtils
    {
        /// <summary>Reads &lt;ResourceDirectory&gt;/anim/&lt;name&gt;.xml for its longest android:duration (+ startOffset).</summary>
        public static Animation LoadAnimation(Context context, int id)
        {
            var name = context.Resources.GetResourceEntryName(id);
            var root = context.Resources.Xml("anim", id) ?? throw new FileNotFoundException("anim/" + name + ".xml not found in " + Android.Content.Res.Resources.ResourceDirectory);
            long Ms(XElement e, string a) => long.TryParse(LayoutInflater.Attr(e, a), out var v) ? v : 0;
            // Only the length is kept: the largest duration plus startOffset of any element, so
            // 300 and 200+150 give 350; Android builds the full animation.
            return new Animation(name, root.DescendantsAndSelf().Select(e => Ms(e, "duration") + Ms(e, "startOffset")).Max());
        }
    }
}
