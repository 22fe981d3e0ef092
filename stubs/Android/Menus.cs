// Stand-in for Android's menus on the console device: PopupMenu shown as a window over the
// activity, filled by MenuInflater from the app's menu XML, and ContextThemeWrapper.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Emulator;

namespace Android.Views
{
    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
    }

    internal class Menu : IMenu
    {
        internal readonly List<IMenuItem> Items = new List<IMenuItem>();
        public int Size() => Items.Count;
        public IMenuItem GetItem(int index) => Items[index];
    }

    internal class MenuItem : IMenuItem
    {
        public int ItemId { get; set; }
        public string Title { get; set; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            // Titles are taken raw, so a "@string/..." reference is not resolved as Android would
            // resolve it. The cast also fails for any IMenu other than this stub's Menu.
            foreach (var item in Device.Current.MenuXml(menuRes).Descendants("item"))
                ((Menu)menu).Items.Add(new MenuItem { ItemId = Device.Current.IdOf(((string)item.Attribute(android + "id")).Split('/').Last()), Title = (string)item.Attribute(android + "title") });
        }
    }

    public class ContextThemeWrapper : Context
    {
        /// <summary>
        /// The theme resource is ignored.
        /// </summary>
        public ContextThemeWrapper(Context context, int themeResId) { BaseContext = context; }
        public Context BaseContext { get; }
        public override void StartActivity(Intent intent) => BaseContext.StartActivity(intent);
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class PopupMenu : Java.Lang.Object
    {
        public PopupMenu(Context context, View anchor) { Anchor = anchor; }
        public View Anchor { get; }
        public IMenu Menu { get; } = new Android.Views.Menu();
        public MenuInflater MenuInflater { get; } = new MenuInflater();
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        public void Show() => Device.Current.ShowMenu(this);
        public void Dismiss() => Device.Current.ShowMenu(null);

        internal void Click(int index)
        {
            Dismiss();
            MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(Menu.GetItem(index)));
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(IMenuItem item) { Item = item; }
            public IMenuItem Item { get; }
            public bool Handled { get; set; } = true;
        }
    }
}
