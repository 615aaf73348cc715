// Stand-in for Telerik's RadComboBox (see Controls.cs): a <select> that takes the posted value, keeps Text and
// SelectedValue without items, and lists the items its ItemsRequested handler gives when it renders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// A select box that keeps the posted value in SelectedValue and Text in view state, and before
    /// rendering fills an empty item list by raising ItemsRequested with a Context built from the
    /// AllowFilter attribute and the ClientFields siblings. Telerik's RadComboBox raises
    /// ItemsRequested on a client load-on-demand request, not during PreRender.
    /// RaisePostDataChangedEvent does nothing here, so no selection-changed event fires as
    /// Telerik's SelectedIndexChanged does.
    /// </summary>
    public class RadComboBoxItem
    {
        public string Text { get; set; }
        public string Value { get; set; }

        public RadComboBoxItem(string Text, string Value)
        {
            this.Text = Text;
            this.Value = Value;
        }
    }

    public class RadComboBoxItemCollection : List<RadComboBoxItem> { }

    public class RadComboBoxItemsRequestedEventArgs : EventArgs
    {
        public Dictionary<string, object> Context { get; private set; }
        public int NumberOfItems { get; private set; }
        public string Text { get; private set; }
        public bool EndOfItems { get; set; }

        public RadComboBoxItemsRequestedEventArgs(Dictionary<string, object> Context, int NumberOfItems, string Text)
        {
            this.Context = Context;
            this.NumberOfItems = NumberOfItems;
            this.Text = Text;
        }
    }

    public delegate void RadComboBoxItemsRequestedEventHandler(object sender, RadComboBoxItemsRequestedEventArgs e);

    public class RadComboBox : WebControl, IPostBackDataHandler
    {
        public RadComboBoxItemCollection Items { get; private set; }
        public bool AutoPostBack { get; set; }

        /// <summary>
        /// IDs of sibling controls whose values go to ItemsRequested in Context["ClientFields"], keyed by ID.
        /// </summary>
        public string ClientFields { get; set; }

        public event RadComboBoxItemsRequestedEventHandler ItemsRequested;

        public RadComboBox() : base(HtmlTextWriterTag.Select)
        {
            Items = new RadComboBoxItemCollection();
        }

        public string SelectedValue
        {
            get { return (string)ViewState["SelectedValue"] ?? ""; }
            set { ViewState["SelectedValue"] = value; }
        }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public int SelectedIndex
        {
            get { return Items.FindIndex(i => i.Value == SelectedValue); }
            set
            {
                SelectedValue = value < 0 ? "" : Items[value].Value;
                Text = value < 0 ? "" : Items[value].Text;
            }
        }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            string Posted = postCollection[postDataKey];
            if (Posted == null || Posted == SelectedValue) return false;
            SelectedValue = Posted;
            Text = "";
            return true;
        }

        public void RaisePostDataChangedEvent() { }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (ItemsRequested != null && Items.Count == 0)
            {
                Dictionary<string, object> Context = new Dictionary<string, object>();
                if (Attributes["AllowFilter"] != null) Context["AllowFilter"] = Attributes["AllowFilter"];
                if (!string.IsNullOrEmpty(ClientFields))
                    Context["ClientFields"] = ClientFields.Split(',').Select(f => f.Trim()).ToDictionary(f => f, f => (object)ValueOf(NamingContainer.FindControl(f)));
                RadComboBoxItemsRequestedEventArgs Args = new RadComboBoxItemsRequestedEventArgs(Context, Items.Count, "");
                ItemsRequested(this, Args);
            }
            RadComboBoxItem Selected = Items.FirstOrDefault(i => i.Value == SelectedValue);
            if (Selected != null) Text = Selected.Text;
            if (AutoPostBack) Attributes["onchange"] = Page.ClientScript.GetPostBackEventReference(this, "");
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderOption(writer, "", "");
            if (SelectedValue != "" && !Items.Any(i => i.Value == SelectedValue)) RenderOption(writer, SelectedValue, Text);
            foreach (RadComboBoxItem Item in Items) RenderOption(writer, Item.Value, Item.Text);
        }

        private void RenderOption(HtmlTextWriter writer, string Value, string Text)
        {
            writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(Value) + "\"" + (Value == SelectedValue ? " selected=\"selected\"" : "") + ">" + HttpUtility.HtmlEncode(Text) + "</option>");
        }

        private static string ValueOf(Control Control)
        {
            if (Control is RadComboBox) return ((RadComboBox)Control).SelectedValue;
            return Control is ITextControl ? ((ITextControl)Control).Text : "";
        }
    }
}
