// Stand-in for Android.Widget and the support library's RecyclerView and CardView on the console
// device: each widget keeps its state (text, checked, value, adapter items, image) and raises the
// events a person's input raises; RecyclerView binds a row for every adapter item.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Emulator;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        /// <summary>
        /// This stub ignores the context and the duration and passes only the text to the device,
        /// while Android keeps the toast on screen for a short or a long time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() => Device.Current.ShowToast(text);
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    public class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs(text));
            }
        }
        public string Hint { get; set; }
        public Android.Graphics.Color CurrentTextColor { get; private set; }
        public void SetTextColor(Android.Graphics.Color color) => CurrentTextColor = color;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        /// <summary>
        /// This stub ignores the index, while Android moves the cursor there and throws when the
        /// index is past the end of the text.
        /// </summary>
        public void SetSelection(int index) { }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public IListAdapter Adapter { get; set; }
        public int Threshold { get; set; } = 2;
        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        /// <summary>The adapter's items that the typed text starts (a word of), as the drop-down lists them.</summary>
        internal List<string> Suggestions()
        {
            var shown = new List<string>();
            // This stub never reads Threshold, so any non-empty text lists matches, while Android
            // opens the drop-down only once the text is at least Threshold characters long.
            if (Adapter == null || Text.Length == 0) return shown;
            string prefix = Text.ToLowerInvariant();
            for (int i = 0; i < Adapter.Count; i++)
            {
                string item = Adapter.GetItem(i)?.ToString() ?? "";
                string lower = item.ToLowerInvariant();
                if (lower.StartsWith(prefix) || lower.Split(' ').Any(w => w.StartsWith(prefix))) shown.Add(item);
            }
            return shown;
        }

        internal void ChooseSuggestion(int n)
        {
            var item = Suggestions()[n];
            Text = item;
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, this, n, n));
        }
    }

    public class CompoundButton : Button
    {
        bool isChecked;
        public CompoundButton(Context context) : base(context) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public int ImageResource { get; private set; }
        public void SetImageResource(int resId) => ImageResource = resId;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
    }

    public class NumberPicker : LinearLayout
    {
        IOnValueChangeListener listener;
        public NumberPicker(Context context) : base(context) { }
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        /// <summary>
        /// This stub stores the value as given, while Android's setValue keeps it between MinValue
        /// and MaxValue, or wraps it when WrapSelectorWheel is set.
        /// </summary>
        public int Value { get; set; }
        public bool WrapSelectorWheel { get; set; }
        internal string[] DisplayedValues;
        public void SetDisplayedValues(string[] displayedValues) => DisplayedValues = displayedValues;
        public void SetOnValueChangedListener(IOnValueChangeListener onValueChangedListener) => listener = onValueChangedListener;

        /// <summary>What a person's scroll to a value does: set it and tell the listener.</summary>
        internal void Scroll(int newValue)
        {
            int old = Value;
            // This stub clamps even when WrapSelectorWheel is set, and it calls the listener even
            // when the value has not changed, while Android's wheel wraps past the ends and
            // reports only changes.
            Value = Math.Max(MinValue, Math.Min(MaxValue, newValue));
            listener?.OnValueChange(this, old, Value);
        }

        public interface IOnValueChangeListener
        {
            void OnValueChange(NumberPicker picker, int oldVal, int newVal);
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
    }

    public interface IListAdapter
    {
        int Count { get; }
        object GetItem(int position);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }
        object IListAdapter.GetItem(int position) => GetItemObject(position);
        internal abstract object GetItemObject(int position);
    }

    public class ArrayAdapter<T> : BaseAdapter
    {
        readonly List<T> items;
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) { items = objects == null ? new List<T>() : objects.ToList(); }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) { items = objects.ToList(); }
        public override int Count => items.Count;
        public T GetItem(int position) => items[position];
        internal override object GetItemObject(int position) => items[position];
        public void SetDropDownViewResource(int resource) { }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public IListAdapter Adapter { get; set; }
        public int SelectedItemPosition { get; private set; }
        public object SelectedItem => Adapter != null && SelectedItemPosition < Adapter.Count ? Adapter.GetItem(SelectedItemPosition) : null;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        /// <summary>
        /// This stub raises no ItemSelected, while Android's Spinner reports a new selection to its
        /// listener.
        /// </summary>
        public void SetSelection(int position) => SelectedItemPosition = position;

        /// <summary>What a person's choice in the list does: select the item and tell the listener.</summary>
        internal void Select(int position)
        {
            SelectedItemPosition = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public bool Refreshing { get; set; }
        public event EventHandler Refresh;
        public void SetColorSchemeColors(params Android.Graphics.Color[] colors) { }
        internal void PullToRefresh() { Refreshing = true; Refresh?.Invoke(this, EventArgs.Empty); }
    }
}

namespace Android.Support.V7.Widget
{
    public class CardView : Android.Widget.FrameLayout
    {
        public CardView(Context context) : base(context) { }
    }

    public class RecyclerView : ViewGroup
    {
        Adapter adapter;
        public RecyclerView(Context context) : base(context) { }
        public bool HasFixedSize { get; set; }
        public LayoutManager GetLayoutManager() => layoutManager;
        LayoutManager layoutManager;
        public void SetLayoutManager(LayoutManager layout) => layoutManager = layout;
        public void SetItemViewCacheSize(int size) { }
        public Adapter GetAdapter() => adapter;

        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null) this.adapter.Attached = null;
            this.adapter = adapter;
            if (adapter != null) adapter.Attached = this;
            Rebind();
        }

        /// <summary>Creates and binds one row for every adapter item, as the list shows them.</summary>
        internal void Rebind()
        {
            // Each rebuild creates a new holder and row for every item, whether or not a layout
            // manager is set, while Android's RecyclerView reuses holders, binds only the rows on
            // screen and lays out nothing until it has a layout manager.
            RemoveAllViews();
            if (adapter == null) return;
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.AdapterPosition = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal RecyclerView Attached;
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public void NotifyDataSetChanged() => Attached?.Rebind();
            public void NotifyItemChanged(int position) => Attached?.Rebind();
            public void NotifyItemRemoved(int position) => Attached?.Rebind();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; }
            public int AdapterPosition { get; internal set; }
            public int LayoutPosition => AdapterPosition;
        }

        public abstract class LayoutManager : Java.Lang.Object { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0, Vertical = 1;
        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { }
    }
}
