// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI.dll), which is commercial and served by no registry here.
// Only the types and members that the pages and their markup use, built on System.Web's own controls and
// rendering plain HTML; see README.md ("Stand-ins").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadLabel : Label { }

    public class RadTextBox : TextBox { }

    public class RadDateInput : RadTextBox { }

    public class RadButton : Button { }

    /// <summary>
    /// Check box whose Checked is nullable, as Telerik's.
    /// </summary>
    public class RadCheckBox : CheckBox
    {
        public new bool? Checked
        {
            get { return base.Checked; }
            set { base.Checked = value == true; }
        }
    }

    /// <summary>
    /// Date picker: a text input in dd/MM/yyyy that SelectedDate reads and writes.
    /// </summary>
    public class RadDatePicker : WebControl, INamingContainer
    {
        public const string DateFormat = "dd/MM/yyyy";

        public RadDateInput DateInput { get; private set; }

        public RadDatePicker()
        {
            DateInput = new RadDateInput { ID = "dateInput" };
            Controls.Add(DateInput);
        }

        public DateTime? SelectedDate
        {
            get
            {
                DateTime Date;
                return DateTime.TryParseExact(DateInput.Text.Trim(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out Date) ? Date : (DateTime?)null;
            }
            set { DateInput.Text = value.HasValue ? value.Value.ToString(DateFormat, CultureInfo.InvariantCulture) : ""; }
        }
    }

    /// <summary>
    /// Panel whose ResponseScripts (and alerts) reach the browser as a script block after the panel's content.
    /// </summary>
    public class RadAjaxPanel : Panel
    {
        public List<string> ResponseScripts { get; private set; }

        public RadAjaxPanel()
        {
            ResponseScripts = new List<string>();
        }

        public void Alert(string Message)
        {
            ResponseScripts.Add("alert(" + HttpUtility.JavaScriptStringEncode(Message, true) + ");");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            base.RenderContents(writer);
            if (ResponseScripts.Count == 0) return;
            writer.Write("<script type=\"text/javascript\">\n");
            foreach (string Script in ResponseScripts) writer.Write(Script.Replace("</", "<\\/") + "\n");
            writer.Write("</script>");
        }
    }

    // Layout-only Telerik controls that the pages declare; they render nothing of their own.
    public class RadAjaxLoadingPanel : Control { }

    public class RadStyleSheetManager : Control { }

    public class RadCodeBlock : Control { }

    public class RadWindowManager : Control { }
}
