// Stand-in for the commercial Telerik.Web.UI controls, which cannot be had here.
// Only the types and members that SelraVel's code and markup use, each built on the nearest
// System.Web control, so that System.Web does the binding, view state, postback and rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Charting;
using Telerik.Web.UI.Upload;

namespace Telerik.Web.UI
{
    public class RadTextBox : TextBox { }

    public class RadDatePicker : TextBox
    {
        public DateTime? SelectedDate
        {
            get
            {
                DateTime date;
                // Plain text parsed with the invariant culture, with no calendar as in Telerik's
                // picker; unparsable text gives null.
                return DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
            }
            set { Text = value.HasValue ? value.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : ""; }
        }
    }

    /// <summary>Five stars as radio buttons; Rate is raised when the chosen star changes.</summary>
    public class RadRating : RadioButtonList
    {
        public RadRating()
        {
            RepeatDirection = RepeatDirection.Horizontal;
            RepeatLayout = RepeatLayout.Flow;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            for (int star = 1; star <= 5; star++)
                Items.Add(star.ToString());
        }

        public double Value
        {
            get
            {
                double value;
                return double.TryParse(SelectedValue, out value) ? value : 0;
            }
            set
            {
                ClearSelection();
                ListItem star = Items.FindByValue(Math.Round(value).ToString());
                if (star != null)
                    star.Selected = true;
            }
        }

        public event EventHandler Rate
        {
            add { SelectedIndexChanged += value; }
            remove { SelectedIndexChanged -= value; }
        }
    }

    /// <summary>
    /// Lists its items as a Repeater does; unlike Telerik's RadRotator, nothing rotates or scrolls.
    /// </summary>
    public class RadRotator : Repeater { }

    public class RadRotatorItem : Panel { }

    /// <summary>
    /// A plain panel, so its contents post back with the whole page instead of Telerik's AJAX
    /// update.
    /// </summary>
    public class RadAjaxPanel : Panel { }

    public class RadAjaxManagerProxy : Control { }

    public class RadAjaxLoadingPanel : Control { }

    /// <summary>
    /// Renders nothing and registers no scripts, unlike Telerik's RadScriptManager, which is a
    /// ScriptManager.
    /// </summary>
    public class RadScriptManager : Control { }

    /// <summary>Tabs as a horizontal menu; clicking one shows the page view of the same index.</summary>
    public class RadTabStrip : Menu
    {
        public RadTabStrip()
        {
            Orientation = Orientation.Horizontal;
            StaticMenuItemStyle.HorizontalPadding = Unit.Pixel(8);
        }

        public string MultiPageID { get; set; }

        protected override void OnMenuItemClick(MenuEventArgs e)
        {
            base.OnMenuItemClick(e);
            ((MultiView)NamingContainer.FindControl(MultiPageID)).ActiveViewIndex = Items.IndexOf(e.Item);
        }
    }

    public class RadMultiPage : MultiView { }

    public class RadPageView : View { }

    /// <summary>A file input whose posted files are saved into TargetFolder after the click handlers ran.</summary>
    public class RadUpload : FileUpload
    {
        public string TargetFolder { get; set; }

        public event UploadedFileEventHandler FileExists;

        public UploadedFileCollection UploadedFiles
        {
            get
            {
                UploadedFileCollection files = new UploadedFileCollection();
                HttpFileCollection posted = Context.Request.Files;
                for (int i = 0; i < posted.Count; i++)
                    if (posted.GetKey(i) == UniqueID && posted[i].ContentLength > 0)
                        files.Add(new UploadedFile(posted[i]));
                return files;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.Form.Enctype = "multipart/form-data";
            foreach (UploadedFile file in UploadedFiles)
            {
                string path = Path.Combine(MapPathSecure(TargetFolder), file.GetName());
                if (!File.Exists(path))
                    file.SaveAs(path);
                else if (FileExists != null)
                    FileExists(this, new UploadedFileEventArgs(file));
            }
        }
    }

    public class UploadedFileCollection : List<UploadedFile> { }

    public class UploadedFile
    {
        private readonly HttpPostedFile _file;

        public UploadedFile(HttpPostedFile file)
        {
            _file = file;
        }

        public string GetName() { return Path.GetFileName(_file.FileName); }

        public string GetNameWithoutExtension() { return Path.GetFileNameWithoutExtension(_file.FileName); }

        public string GetExtension() { return Path.GetExtension(_file.FileName); }

        public void SaveAs(string fileName) { _file.SaveAs(fileName); }
    }

    /// <summary>Binds its data source and shows each row's label and value as a bar.</summary>
    public class RadChart : DataBoundControl
    {
        /// <summary>
        /// Ignored: rows always render as HTML bars, whereas Telerik's RadChart draws the chosen
        /// type as an image.
        /// </summary>
        public ChartSeriesType DefaultType { get; set; }

        public string DataLabelsColumn { get; set; }

        public string DataYColumn { get; set; }

        protected override void PerformDataBinding(IEnumerable data)
        {
            ArrayList bars = new ArrayList();
            foreach (object row in data ?? bars)
                bars.Add(new Pair(DataBinder.Eval(row, DataLabelsColumn, "{0}"), Convert.ToDouble(DataBinder.Eval(row, DataYColumn))));
            ViewState["Bars"] = bars;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            ArrayList bars = ViewState["Bars"] as ArrayList ?? new ArrayList();
            double max = 1;
            foreach (Pair bar in bars)
                max = Math.Max(max, (double)bar.Second);
            foreach (Pair bar in bars)
                writer.Write("<div class=\"bar\">{0} <span style=\"display:inline-block;background:#5c87b2;width:{1}px\">&nbsp;</span> {2}</div>",
                    HttpUtility.HtmlEncode(bar.First), (int)(300 * (double)bar.Second / max), bar.Second);
        }
    }
}

namespace Telerik.Web.UI.Upload
{
    public delegate void UploadedFileEventHandler(object sender, UploadedFileEventArgs e);

    public class UploadedFileEventArgs : EventArgs
    {
        public UploadedFileEventArgs(UploadedFile file)
        {
            UploadedFile = file;
        }

        public UploadedFile UploadedFile { get; private set; }
    }
}

namespace Telerik.Charting
{
    public enum ChartSeriesType { Bar }
}
