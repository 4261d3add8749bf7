// Stand-in of the Android platform: Android.Views input events, menus, window and display.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }
    [Flags] public enum WindowManagerFlags { Fullscreen = 1024, KeepScreenOn = 128, Secure = 8192 }
    public enum WindowFeatures { NoTitle = 1 }
    public enum Keycode { Back = 4, Menu = 82 }
    public enum KeyEventActions { Down = 0, Up = 1 }

    public class MotionEvent : Java.Lang.Object
    {
        /// <summary>
        /// The y coordinate is dropped and only GetX is kept, while Android's MotionEvent reports
        /// both.
        /// </summary>
        public MotionEvent(MotionEventActions action, float x, float y) { Action = action; x0 = x; }
        readonly float x0;
        public MotionEventActions Action { get; }
        public float GetX() => x0;
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        int GroupId { get; }
        string Title { get; }
        bool IsChecked { get; }
    }

    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem FindItem(int id);
        IReadOnlyList<IMenuItem> Items { get; }
    }

    /// <summary>An options or navigation menu; the Device lists Items and selects one by id.</summary>
    public class Menu : Java.Lang.Object, IMenu
    {
        readonly List<IMenuItem> items = new List<IMenuItem>();
        public IReadOnlyList<IMenuItem> Items => items;
        /// <summary>
        /// The order argument is ignored and items stay in insertion order, while Android sorts
        /// menu items by their order.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem { ItemId = itemId, GroupId = groupId, Title = title };
            items.Add(item);
            return item;
        }
        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);

        /// <summary>Reads &lt;ResourceDirectory&gt;/menu/&lt;name&gt;.xml (items, also inside groups).</summary>
        public void Inflate(Context context, int menuRes)
        {
            var res = context.Resources;
            var root = res.Xml("menu", menuRes) ?? throw new FileNotFoundException("menu/" + res.GetResourceEntryName(menuRes) + ".xml not found in " + Android.Content.Res.Resources.ResourceDirectory);
            foreach (var e in root.Descendants().Where(d => d.Name.LocalName == "item"))
            {
                var group = LayoutInflater.Attr(e.Parent, "id") is string g ? LayoutInflater.ResolveId(res, g) : 0;
                Add(group, LayoutInflater.ResolveId(res, LayoutInflater.Attr(e, "id")), 0, LayoutInflater.ResolveText(res, LayoutInflater.Attr(e, "title")));
            }
        }
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; set; }
        public int GroupId { get; set; }
        public string Title { get; set; }
        public bool IsChecked { get; set; }
    }

    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }
        public void AddFlags(WindowManagerFlags flags) { Flags |= flags; }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    /// <summary>What Context.GetSystemService(WindowService) hands out.</summary>
    public class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public class Display : Java.Lang.Object
    {
        public void GetSize(Point outSize) { outSize.X = View.ScreenWidth; outSize.Y = View.ScreenHeight; }
    }
}
