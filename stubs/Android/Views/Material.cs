// Stand-in of the Android platform: AndroidX DrawerLayout and GravityCompat, Material NavigationView (+ marker types of the Material namespaces the code imports).
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.Core.View
{
    public static class GravityCompat
    {
        public const int Start = 8388611;
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    /// <summary>Content plus a drawer (the NavigationView child); OpenDrawer/CloseDrawer(s) set IsDrawerOpen.</summary>
    public class DrawerLayout : FrameLayout
    {
        /// <summary>
        /// The gravity argument is ignored and one flag serves the whole layout; Android's
        /// DrawerLayout looks up the drawer child at that gravity and slides it open or shut with
        /// an animation.
        /// </summary>
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        bool open;
        public bool IsDrawerOpen(int gravity) => open;
        public void OpenDrawer(int gravity) { open = true; }
        public void CloseDrawer(int gravity) { open = false; }
        public void CloseDrawers() { open = false; }
        public override string DescribeState() => WithEnabled("drawer " + (open ? "open" : "closed"));
    }
}

namespace Google.Android.Material.Navigation
{
    /// <summary>A drawer menu: header views as children, Menu items from menu XML; SelectItem raises NavigationItemSelected.</summary>
    public class NavigationView : FrameLayout
    {
        public NavigationView(Context context) : base(context) { }
        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public global::Android.Views.Menu Menu { get; } = new global::Android.Views.Menu();
        public int CheckedItemId { get; private set; }
        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public void InflateMenu(int resId) { Menu.Inflate(Context, resId); }
        public void AddHeaderView(View view) { AddView(view); }
        public void SetCheckedItem(int id) { CheckedItemId = id; }

        /// <summary>The Device picks the menu item with this id.</summary>
        public bool SelectItem(int itemId)
        {
            var item = Menu.FindItem(itemId) ?? throw new ArgumentException("no menu item " + itemId);
            var e = new NavigationItemSelectedEventArgs(true, item);
            NavigationItemSelected?.Invoke(this, e);
            if (e.Handled) CheckedItemId = itemId;
            return e.Handled;
        }
        public override string DescribeState() => "menu: " + string.Join(", ", System.Linq.Enumerable.Select(Menu.Items, i => i.Title));

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem) { Handled = handled; MenuItem = menuItem; }
            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }
        }
    }
}

namespace Google.Android.Material.AppBar { public class AppBarLayout : LinearLayout { public AppBarLayout(Context context) : base(context) { } } }
namespace Google.Android.Material.BottomNavigation { public class BottomNavigationView : FrameLayout { public BottomNavigationView(Context context) : base(context) { } } }
namespace Google.Android.Material.Tabs { public class TabLayout : HorizontalScrollView { public TabLayout(Context context) : base(context) { } } }
