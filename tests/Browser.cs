/*
 * Acts as a small WebForms browser for the tests. Page reads values out of returned HTML with
 * regular expressions. Browser keeps cookies so a login lasts across requests. Click rebuilds the
 * form post as a real browser would: it gathers Fields, applies the overrides under each control's
 * full name from Name, then adds either the clicked submit button or the
 * __EVENTTARGET/__EVENTARGUMENT pair of a postback link, and posts it back to the page's own
 * address. Read fails the test on any non-success status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace SelraVel.Tests
{
    /// <summary>A page as the browser got it: its address and HTML.</summary>
    public class Page
    {
        public Uri Uri;
        public string Html;

        /// <summary>The text of the element whose id ends with the control's id.</summary>
        public string Text(string id)
        {
            // The id must end in "_" plus the given id, as in MainContent_lblAddress. \1 closes
            // the same tag name, and the lazy match stops at its first closing tag. Inner tags are
            // stripped, then the text is decoded and trimmed.
            Match m = Regex.Match(Html, "<(\\w+)[^>]*id=\"[^\"]*_" + id + "\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);
            Assert.True(m.Success, "no element " + id);
            return WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]*>", "")).Trim();
        }

        /// <summary>The value the browser would post for each field of the form.</summary>
        public Dictionary<string, string> Fields()
        {
            var fields = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(Html, "<input[^>]*>"))
            {
                string type = Attr(input.Value, "type") ?? "text", name = Attr(input.Value, "name");
                // These are the fields a browser leaves out: disabled inputs, unclicked submit
                // buttons (Click adds the clicked one), file inputs, and unchecked boxes and
                // radios.
                if (name == null || Attr(input.Value, "disabled") != null || type == "submit" || type == "file"
                    || ((type == "checkbox" || type == "radio") && Attr(input.Value, "checked") == null))
                    continue;
                // A checked box with no value attribute posts "on", the browser default.
                fields[name] = Attr(input.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match select in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(select.Groups[2].Value, "<option[^>]*>").Select(o => o.Value).ToList();
                // Like a browser, this posts the selected option, or the first option if none is
                // marked. A select with no options posts nothing.
                string chosen = options.FirstOrDefault(o => o.Contains("selected=")) ?? options.FirstOrDefault();
                if (chosen != null)
                    fields[select.Groups[1].Value] = Attr(chosen, "value");
            }
            foreach (Match area in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                fields[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
            return fields;
        }

        /// <summary>The full name of the form field whose id ends with the control's id.</summary>
        public string Name(string id)
        {
            // Full names look like a prefix ending in "$" followed by the id, and the first such
            // name in the page wins.
            Match m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            Assert.True(m.Success, "no field " + id);
            return m.Groups[1].Value;
        }

        public static string Attr(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            // Gives the decoded value, "" for an attribute written without a value (as in <input
            // disabled>), and null when the attribute is absent.
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : (Regex.IsMatch(tag, "\\s" + name + "[\\s>/]") ? "" : null);
        }
    }

    /// <summary>A browser with its own cookies, on the site that scripts/test serves.</summary>
    public class Browser
    {
        public static readonly Uri Site = new Uri("http://localhost:8080/");
        /// <summary>
        /// The cookie container keeps the login cookie, so later requests from this Browser stay
        /// logged in.
        /// </summary>
        private readonly HttpClient _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = Site };

        public Page Get(string url)
        {
            return Read(_client.GetAsync(url).Result);
        }

        /// <summary>Posts the form back, a null value unchecking its box, as a click on a submit button or postback link: the one whose id ends with
        /// the given id, else the link with that text (in the table row holding the text in row, if given).</summary>
        public Page Click(Page page, string button, Dictionary<string, string> values = null, string row = null, string fileField = null, string fileName = null)
        {
            Dictionary<string, string> fields = page.Fields();
            // A null value removes the field, which is how a box is unchecked.
            foreach (var value in values ?? new Dictionary<string, string>())
                if (value.Value == null)
                    fields.Remove(page.Name(value.Key));
                else
                    fields[page.Name(value.Key)] = value.Value;
            // With row given, the search is narrowed to a tr that contains the text and no other
            // tr tag, that is, the innermost row holding it.
            string scope = row == null ? page.Html : Regex.Match(page.Html, "<tr[^>]*>((?!</?tr).)*" + Regex.Escape(row) + "((?!</?tr).)*</tr>", RegexOptions.Singleline).Value;
            // A submit input whose name ends in "$" plus the button id. Its name and value are
            // posted, as a browser sends the clicked button.
            Match submit = Regex.Match(scope, "<input[^>]*type=\"submit\"[^>]*name=\"([^\"]*\\$" + button + ")\"[^>]*value=\"([^\"]*)\"");
            string postBack = "href=\"javascript:__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\"";
            // Postback links are tried in three ways: by id suffix, then by exact link text such
            // as "Add new record", then by a __doPostBack call escaped inside script, whose target
            // ends in "$" or "_" plus the button and whose argument is empty.
            Match link = Regex.Match(scope, "id=\"[^\"]*_" + button + "\"[^>]*" + postBack);
            if (!link.Success)
                link = Regex.Match(scope, "<a[^>]*" + postBack + "[^>]*>\\s*" + Regex.Escape(button) + "\\s*<");
            if (!link.Success)
                link = Regex.Match(scope, "__doPostBack\\(\\\\&#39;([^&]*[$_]" + Regex.Escape(button) + ")\\\\&#39;,\\\\&#39;()");
            if (submit.Success)
                fields[submit.Groups[1].Value] = WebUtility.HtmlDecode(submit.Groups[2].Value);
            else
            {
                Assert.True(link.Success, "no button " + button);
                // These two hidden fields are what __doPostBack fills in before it submits.
                fields["__EVENTTARGET"] = link.Groups[1].Value;
                fields["__EVENTARGUMENT"] = WebUtility.HtmlDecode(link.Groups[2].Value);
            }
            var form = new MultipartFormDataContent();
            foreach (var field in fields)
                form.Add(new StringContent(field.Value), field.Key);
            if (fileField != null)
                form.Add(new ByteArrayContent(new byte[] { 1, 2, 3 }), page.Name(fileField), fileName);
            // The post goes to the page's final address, after any redirect that produced it.
            return Read(_client.PostAsync(page.Uri, form).Result);
        }

        public Page LogIn(string userName, string password)
        {
            Page login = Get("Account/Login.aspx");
            return Click(login, "LoginButton", new Dictionary<string, string> { ["UserName"] = userName, ["Password"] = password });
        }

        /// <summary>The user's name once registered: the given name with this run's stamp, so that runs can share a database.</summary>
        public string UserName;

        public static Browser Register(string name, string password = "secret123")
        {
            // Ticks modulo 1000000 stamps the name, so runs sharing a database get new users.
            string userName = name + DateTime.Now.Ticks % 1000000;
            var browser = new Browser { UserName = userName };
            Page page = browser.Get("Account/Register.aspx");
            page = browser.Click(page, "StepNextButtonButton", new Dictionary<string, string>
            {
                ["UserName"] = userName, ["Email"] = userName + "@example.com", ["Password"] = password, ["ConfirmPassword"] = password
            });
            // The next page showing the name is taken as proof that registration succeeded.
            Assert.Contains(userName, page.Html);
            return browser;
        }

        private static Page Read(HttpResponseMessage response)
        {
            string html = response.Content.ReadAsStringAsync().Result;
            // The status is checked after the body is read, so a failure message includes the
            // server's HTML.
            Assert.True(response.IsSuccessStatusCode, response.StatusCode + " " + html);
            return new Page { Uri = response.RequestMessage.RequestUri, Html = html };
        }
    }
}
