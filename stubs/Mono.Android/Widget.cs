// Stand-in for Mono.Android's views and widgets (Android.Views, Android.Widget), with Android.Graphics,
// Android.Text, Android.Net.Uri, Org.Json and the framework's resource ids: the members that the app calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Views.Animations;
using StandIn;

namespace Android
{
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }

        public static class Id
        {
            public const int TabContent = 16908305;
            public const int TabHost = 16908306;
            public const int Tabs = 16908307;
            public const int Text1 = 16908308;
        }
    }
}

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public ViewGroup Parent { get; internal set; }
        public Drawable Background { get; private set; }
        public Animation Animation { get; private set; }
        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);
        internal virtual View Find(int id) => Id == id ? this : null;
        public void SetBackgroundDrawable(Drawable d) => Background = d;
        /// <summary>
        /// This stub only stores the animation, where Android also starts playing it; nothing here
        /// ever runs or ends it.
        /// </summary>
        public void StartAnimation(Animation animation) => Animation = animation;
        /// <summary>
        /// An empty body in this stub; on Android it frees the view's cached drawing bitmap.
        /// </summary>
        public void DestroyDrawingCache() { }
        /// <summary>The layout pass: what Android does after a view's state changed.</summary>
        internal virtual void Layout() { }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new();
        public ViewGroup(Context context) : base(context) { }
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => children[index];

        /// <summary>
        /// Android throws IllegalStateException when the child already has a parent; this stub adds
        /// it anyway, so one view can sit in two groups.
        /// </summary>
        public void AddView(View child)
        {
            children.Add(child);
            child.Parent = this;
        }

        /// <summary>
        /// Unlike Android, the removed children keep their Parent here.
        /// </summary>
        public void RemoveAllViews() => children.Clear();
        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);

        internal override void Layout()
        {
            foreach (var child in children.ToList()) child.Layout();
        }
    }

    public sealed class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Device.Inflate(context, resource);
            if (root != null && attachToRoot) root.AddView(view);
            return view;
        }
    }
}

namespace Android.Views.Animations
{
    public sealed class Animation : Java.Lang.Object
    {
        public string Name { get; internal set; }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id) => new Animation { Name = Device.ResourceFile("anim", "Animation", id) };
    }
}

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum ToastLength { Short = 0, Long = 1 }

    public sealed class Toast : Java.Lang.Object
    {
        string text;
        /// <summary>
        /// The duration is ignored and nothing is drawn; Show only adds the text to Device.Toasts.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        public void Show() => Device.Toasts.Add(text);
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public Orientation Orientation { get; set; }
    }

    public class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }
    public class ScrollView : FrameLayout { public ScrollView(Context context) : base(context) { } }
    public class TableLayout : LinearLayout { public TableLayout(Context context) : base(context) { } }
    public class TableRow : LinearLayout { public TableRow(Context context) : base(context) { } }
    public class TabWidget : LinearLayout { public TabWidget(Context context) : base(context) { } }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public string Text { get; set; } = "";
        public Color CurrentTextColor { get; private set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

        string link;

        public Java.Lang.ICharSequence TextFormatted
        {
            // This stub returns plain text, so the link and any other spans given to the setter
            // are lost; Android gives the spanned text back.
            get => new Java.Lang.String(Text);
            set { Text = value?.ToString(); link = (value as Android.Text.Html.Spanned)?.Url; }
        }

        /// <summary>With LinkMovementMethod, a tap on a link opens its URL, as on Android.</summary>
        public override bool PerformClick()
        {
            // On Android a tap reaches a link through LinkMovementMethod's touch handling, and
            // PerformClick only runs click listeners; this stub opens the link from PerformClick
            // instead.
            if (link == null || MovementMethod is not Android.Text.Method.LinkMovementMethod) return base.PerformClick();
            Context.StartActivity(new Intent(Intent.ActionView).SetData(Android.Net.Uri.Parse(link)));
            return true;
        }

        public void SetTextColor(Color color) => CurrentTextColor = color;
    }

    public class Button : TextView { public Button(Context context) : base(context) { } }

    public class RadioButton : Button
    {
        public RadioButton(Context context) : base(context) { }
        public bool Checked { get; internal set; }

        public override bool PerformClick()
        {
            if (!Checked && Parent is RadioGroup group) group.Check(Id);
            return base.PerformClick();
        }
    }

    public class RadioGroup : LinearLayout
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
            public int CheckedId { get; }
        }

        public RadioGroup(Context context) : base(context) { }
        public int CheckedRadioButtonId { get; private set; } = -1;
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public void Check(int id)
        {
            if (id == CheckedRadioButtonId) return;
            for (int i = 0; i < ChildCount; i++)
                if (GetChildAt(i) is RadioButton b) b.Checked = b.Id == id;
            CheckedRadioButtonId = id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
        }

        public void ClearCheck() => Check(-1);
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object ?? new Java.Lang.String(this[position]?.ToString());
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly IList items;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context;
            resource = textViewResourceId;
            items = objects;
        }

        /// <summary>
        /// An empty body in this stub: the layout is dropped, where Android uses it for the items
        /// of the open list.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }
        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => items[position] as Java.Lang.Object ?? new Java.Lang.String(items[position]?.ToString());
        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = GetItem(position).ToString();
            return view;
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        BaseAdapter adapter;
        protected bool Dirty;
        protected AdapterView(Context context) : base(context) { }

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                Dirty = true;
                OnAdapterSet();
                if (value != null) value.Changed += () => Dirty = true;
            }
        }

        /// <summary>
        /// Android returns null when there is no adapter or the position is negative; this stub
        /// calls the adapter anyway.
        /// </summary>
        public Java.Lang.Object GetItemAtPosition(int position) => adapter.GetItem(position);
        internal virtual void OnAdapterSet() { }
    }

    /// <summary>Shows the selected item; reports a new selection through ItemSelected at the layout pass.</summary>
    public class Spinner : AdapterView
    {
        int reported = -1;
        public Spinner(Context context) : base(context) { }
        public int SelectedItemPosition { get; private set; }
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>A new adapter selects its first item, reported anew.</summary>
        internal override void OnAdapterSet()
        {
            SelectedItemPosition = 0;
            reported = -1;
        }

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            Dirty = true;
        }

        internal override void Layout()
        {
            if (!Dirty || Adapter == null || Adapter.Count == 0) return;
            Dirty = false;
            if (SelectedItemPosition >= Adapter.Count) SelectedItemPosition = 0;
            RemoveAllViews();
            var view = Adapter.GetView(SelectedItemPosition, null, this);
            AddView(view);
            if (reported == SelectedItemPosition) return;
            reported = SelectedItemPosition;
            // Android passes the adapter's GetItemId as the id; this stub passes the position.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, reported, reported));
        }
    }

    /// <summary>Asks its adapter for its rows at the layout pass after the adapter or its data changed.</summary>
    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }

        internal override void Layout()
        {
            if (Dirty && Visibility == ViewStates.Visible && Adapter != null)
            {
                Dirty = false;
                RemoveAllViews();
                // Each row is built anew with a null convertView, where Android hands recycled
                // rows back to GetView and builds only the rows on screen.
                for (int i = 0; i < Adapter.Count; i++) AddView(Adapter.GetView(i, null, this));
            }
            base.Layout();
        }
    }

    public class TabHost : FrameLayout
    {
        public sealed class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag) { Tag = tag; }
            public string Tag { get; }
            internal string Label;
            internal Intent Content;
            internal Android.App.Activity Activity;
            public TabSpec SetIndicator(string label, Drawable icon) { Label = label; return this; }
            public TabSpec SetContent(Intent intent) { Content = intent; return this; }
        }

        readonly List<TabSpec> tabs = new();
        int current = -1;
        public TabHost(Context context) : base(context) { }
        public TabSpec NewTabSpec(string tag) => new TabSpec(tag);

        public void AddTab(TabSpec spec)
        {
            var indicator = new TextView(Context) { Text = spec.Label };
            int index = tabs.Count;
            indicator.Click += (s, e) => CurrentTab = index;
            FindViewById<TabWidget>(Android.Resource.Id.Tabs).AddView(indicator);
            tabs.Add(spec);
            if (current == -1) CurrentTab = 0;
        }

        /// <summary>Starts the tab's activity the first time, and shows its content in tabcontent.</summary>
        public int CurrentTab
        {
            get => current;
            set
            {
                if (value < 0 || value >= tabs.Count || value == current) return;
                current = value;
                var spec = tabs[value];
                spec.Activity ??= Device.StartEmbedded(spec.Content);
                var content = FindViewById<FrameLayout>(Android.Resource.Id.TabContent);
                content.RemoveAllViews();
                content.AddView(spec.Activity.ContentView);
            }
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            // Android also accepts color names and throws IllegalArgumentException on bad input;
            // this stub reads hex only, with or without '#', and lets Convert's exceptions
            // through.
            uint v = Convert.ToUInt32(hex, 16);
            if (hex.Length == 6) v |= 0xFF000000;
            return new Color { A = (byte)(v >> 24), R = (byte)(v >> 16), G = (byte)(v >> 8), B = (byte)v };
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public string Name { get; internal set; }
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    public static class Html
    {
        internal sealed class Spanned : Java.Lang.Object, ISpanned
        {
            internal string Text;
            /// <summary>The href of the text's link, if it has one.</summary>
            internal string Url;
            public override string ToString() => Text;
        }

        public static ISpanned FromHtml(string source)
        {
            // Android keeps tags as spans and turns tags such as br into line breaks; this stub
            // strips every tag and keeps only the first link's href.
            var href = System.Text.RegularExpressions.Regex.Match(source, "<a\\s[^>]*href=\"([^\"]*)\"");
            return new Spanned
            {
                Text = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(source, "<[^>]*>", "")),
                Url = href.Success ? System.Net.WebUtility.HtmlDecode(href.Groups[1].Value) : null,
            };
        }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : Android.Runtime.IJavaObject { }

    public sealed class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        string text;
        public static Uri Parse(string uriString) => new Uri { text = uriString };
        public string Scheme => text.Contains(':') ? text.Substring(0, text.IndexOf(':')) : null;
        public override string ToString() => text;
    }
}

namespace Org.Json
{
    public class JSONException : Java.Lang.Throwable { public JSONException(string message) : base(message) { } }

    /// <summary>A JSON object; System.Text.Json does the parsing.</summary>
    public class JSONObject : Java.Lang.Object
    {
        readonly System.Text.Json.Nodes.JsonObject json;

        public JSONObject(string json)
        {
            try { this.json = System.Text.Json.Nodes.JsonNode.Parse(json) as System.Text.Json.Nodes.JsonObject; }
            catch (System.Text.Json.JsonException e) { throw new JSONException(e.Message); }
            if (this.json == null) throw new JSONException("not a JSON object: " + json);
        }

        public string GetString(string name) => json[name]?.ToString() ?? throw new JSONException("No value for " + name);
        public override string ToString() => json.ToJsonString();
    }
}

// Namespaces that the app's files name in using directives without calling anything in them.
namespace Android.Database { internal static class Namespace { } }
namespace Android.Util { internal static class Namespace { } }
namespace Android.Views.InputMethods { internal static class Namespace { } }
namespace Java.Security { internal static class Namespace { } }
