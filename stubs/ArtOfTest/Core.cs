// Stand-in for the test framework's core: the Manager that owns the browser, the browser itself,
// the log and element lookup by find expression. Browser work is handed on to Selenium, driving
// Debian's chromium through its chromedriver; nothing is downloaded.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using System.Web;
using ArtOfTest.WebAii.Controls.HtmlControls;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using LogType = ArtOfTest.Common.LogType;

namespace ArtOfTest.WebAii.Core
{
    /// <summary>Starts the browser and becomes Manager.Current; disposing it ends the browser.</summary>
    public class Manager : IDisposable
    {
        readonly string _profile = Directory.CreateTempSubdirectory("chromium-profile-").FullName;

        public Manager()
        {
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run",
                "--disable-background-networking", "--disable-component-update", "--disable-sync", "--user-data-dir=" + _profile);
            var service = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
            service.SuppressInitialDiagnosticInformation = true;
            ActiveBrowser = new Browser(new ChromeDriver(service, options));
            Current = this;
        }

        public static Manager Current { get; private set; }

        public Browser ActiveBrowser { get; }

        public Log Log { get; } = new Log();

        public void Dispose()
        {
            ActiveBrowser.Driver.Quit();
            Directory.Delete(_profile, true);
            if (Current == this)
            {
                Current = null;
            }
        }
    }

    /// <summary>The run's log, written to standard output.</summary>
    public class Log
    {
        public void WriteLine(LogType type, string text)
        {
            Console.WriteLine("[" + type + "] " + text);
        }
    }

    public class Browser
    {
        internal readonly IWebDriver Driver;

        internal Browser(IWebDriver driver)
        {
            Driver = driver;
            Find = new Find(this);
        }

        public Find Find { get; }

        /// <summary>The query string of the current address.</summary>
        public NameValueCollection QueryString => HttpUtility.ParseQueryString(new Uri(Driver.Url).Query);

        public void NavigateTo(string url) => Driver.Navigate().GoToUrl(url);

        public void Refresh() => Driver.Navigate().Refresh();

        /// <summary>
        /// Waits until a page that the current one is left for has loaded. A click's script may start
        /// that load only after the click has returned, so the browser is given a moment first.
        /// </summary>
        internal void WaitForPageLeft()
        {
            bool leaving;
            try
            {
                leaving = (bool)((IJavaScriptExecutor)Driver).ExecuteAsyncScript(
                    "var done = arguments[0]; setTimeout(function () { done(window.leavingPage === true); }, 100);");
            }
            catch (WebDriverException)
            {
                leaving = true;
            }
            for (DateTime until = DateTime.UtcNow + Find.LookupTimeout; leaving && DateTime.UtcNow < until; Thread.Sleep(50))
            {
                try
                {
                    leaving = (bool)Script("return window.leavingPage === true || document.readyState != 'complete';");
                }
                catch (WebDriverException)
                {
                }
            }
        }

        internal object Script(string script, params object[] args) => ((IJavaScriptExecutor)Driver).ExecuteScript(script, args);
    }

    /// <summary>
    /// Clauses "name=value" that all apply to one element; "|" ends a segment, and the next one is
    /// searched inside the element found so far.
    /// </summary>
    public class HtmlFindExpression
    {
        public HtmlFindExpression(params string[] clauses)
        {
            Clauses = clauses;
        }

        internal string[] Clauses { get; }

        public override string ToString() => string.Join(", ", Clauses);
    }

    public class Find
    {
        internal static readonly TimeSpan LookupTimeout = TimeSpan.FromSeconds(10);

        // Returns the element that the clauses (arguments[0]) find, or null.
        const string FindScript = @"
function read(e, name) {
  if (name == 'tagname') return e.tagName.toLowerCase();
  if (name == 'innertext') return e" + HtmlControl.InnerTextOf + @";
  if (name == 'textcontent') return e.textContent;
  return e.getAttribute(name);
}
function matches(e, clause) {
  var actual = read(e, clause[0]), wanted = clause[0] == 'tagname' ? clause[1].toLowerCase() : clause[1];
  var prefix = wanted.charAt(0), text = wanted.substring(1);
  if (prefix == '!') return actual == null || actual.indexOf(text) < 0;
  if (actual == null) return false;
  if (prefix == '^') return actual.indexOf(text) == 0;
  if (prefix == '~') return actual.indexOf(text) >= 0;
  return actual == wanted;
}
var segments = [[]], scope = document;
arguments[0].forEach(function (c) {
  if (c == '|') { segments.push([]); return; }
  var at = c.indexOf('=');
  segments[segments.length - 1].push([c.substring(0, at).toLowerCase(), c.substring(at + 1)]);
});
for (var s = 0; s < segments.length; s++) {
  var index = null, rest = [], found = null;
  segments[s].forEach(function (c) { if (c[0] == 'tagindex') index = c[1].split(':'); else rest.push(c); });
  var all = scope.getElementsByTagName(index ? index[0] : '*');
  var from = index ? +index[1] : 0, to = index ? from + 1 : all.length;
  for (var i = from; i < to && i < all.length && !found; i++)
    if (rest.every(function (c) { return matches(all[i], c); })) found = all[i];
  if (!found) return null;
  scope = found;
}
return scope;";

        readonly Browser _browser;

        internal Find(Browser browser)
        {
            _browser = browser;
        }

        /// <summary>Waits a few seconds for the element to appear, then throws naming the expression.</summary>
        public T ByExpression<T>(HtmlFindExpression expression) where T : HtmlControl, new()
        {
            DateTime deadline = DateTime.UtcNow + LookupTimeout;
            while (true)
            {
                try
                {
                    if (_browser.Script(FindScript, new object[] { expression.Clauses }) is IWebElement element)
                    {
                        return HtmlControl.Bind<T>(_browser, element, expression.ToString());
                    }
                }
                catch (WebDriverException) when (DateTime.UtcNow < deadline)
                {
                    // The page is changing under the lookup; try again.
                }
                if (DateTime.UtcNow >= deadline)
                {
                    throw new ArgumentException("No element found for '" + expression + "'");
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>The first element of T's tag whose text is that text.</summary>
        public T ByContent<T>(string text) where T : HtmlControl, new()
        {
            return ByExpression<T>(new HtmlFindExpression("tagname=" + new T().TagName, "TextContent=" + text));
        }
    }

    /// <summary>A page object: finds its controls by find expression in the browser it was given.</summary>
    public class HtmlElementContainer
    {
        readonly Find _find;

        public HtmlElementContainer(Find find)
        {
            _find = find;
        }

        public T Get<T>(params string[] clauses) where T : HtmlControl, new()
        {
            return _find.ByExpression<T>(new HtmlFindExpression(clauses));
        }
    }
}
