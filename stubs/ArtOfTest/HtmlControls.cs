// Stand-in for the test framework's HTML controls: each wraps one element of the page in the
// browser, with only the members and assertions that src/ calls.
using ArtOfTest.Common;
using ArtOfTest.Common.UnitTesting;
using ArtOfTest.WebAii.Core;
using OpenQA.Selenium;

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlControl
    {
        internal Browser Browser;
        internal IWebElement Element;
        internal string Expression;

        internal static T Bind<T>(Browser browser, IWebElement element, string expression) where T : HtmlControl, new()
        {
            return new T { Browser = browser, Element = element, Expression = expression };
        }

        /// <summary>The tag that ByContent looks for.</summary>
        internal virtual string TagName => "*";

        /// <summary>Script for an element's markup with its tags removed; entities stay as written.</summary>
        internal const string InnerTextOf = ".innerHTML.replace(/<[^>]*>/g, '')";

        public string InnerText => (string)Browser.Script("return arguments[0]" + InnerTextOf + ";", Element);

        /// <summary>Returns once a page that the click loads has loaded.</summary>
        public void Click()
        {
            Browser.Script("addEventListener('beforeunload', function () { window.leavingPage = true; });");
            Element.Click();
            Browser.WaitForPageLeft();
        }

        /// <summary>
        /// closeUnexpectedDialogs is ignored in this stub, which only does what Click() does; in
        /// the framework the flag decides whether dialogs that open unexpectedly during the click
        /// are closed.
        /// </summary>
        public void Click(bool closeUnexpectedDialogs)
        {
            Click();
        }

        public HtmlControlAssert AssertContent() => new HtmlControlAssert(this);

        public HtmlAttributeAssert AssertAttribute() => new HtmlAttributeAssert(this);

        protected void SetChecked(bool isChecked)
        {
            if (Element.Selected != isChecked)
            {
                Element.Click();
            }
        }

        protected void SetText(string text)
        {
            Browser.Script("arguments[0].value = arguments[1];", Element, text ?? "");
        }

        internal static void Compare(string what, string actual, StringCompareType compareType, string expected)
        {
            bool passed = compareType switch
            {
                StringCompareType.Exact => actual == expected,
                StringCompareType.Contains => actual != null && actual.Contains(expected),
                _ => actual == null || !actual.Contains(expected),
            };
            if (!passed)
            {
                throw new AssertException(what + " " + compareType + " failed. Expected: '" + expected + "' Actual: '" + actual + "'");
            }
        }
    }

    public class HtmlControlAssert
    {
        readonly HtmlControl _control;

        internal HtmlControlAssert(HtmlControl control)
        {
            _control = control;
        }

        public void InnerText(StringCompareType compareType, string expected)
        {
            HtmlControl.Compare("InnerText of '" + _control.Expression + "'", _control.InnerText, compareType, expected);
        }
    }

    public class HtmlAttributeAssert
    {
        readonly HtmlControl _control;

        internal HtmlAttributeAssert(HtmlControl control)
        {
            _control = control;
        }

        /// <summary>Compares the control's value attribute.</summary>
        public void Value(string expected, StringCompareType compareType)
        {
            HtmlControl.Compare("Value of '" + _control.Expression + "'", _control.Element.GetDomProperty("value"), compareType, expected);
        }
    }

    public class HtmlAnchor : HtmlControl
    {
        internal override string TagName => "a";

        public string HRef => Element.GetDomAttribute("href");
    }

    public class HtmlInputText : HtmlControl
    {
        public string Text
        {
            set => SetText(value);
        }
    }

    public class HtmlTextArea : HtmlControl
    {
        public string Text
        {
            set => SetText(value);
        }
    }

    public class HtmlSelect : HtmlControl
    {
        /// <summary>Selects the option whose text is exactly that text.</summary>
        public void SelectByText(string text, bool invokeOnChange)
        {
            const string script = @"var s = arguments[0];
for (var i = 0; i < s.options.length; i++) if (s.options[i].text == arguments[1]) {
  s.selectedIndex = i;
  if (arguments[2]) s.dispatchEvent(new Event('change', { bubbles: true }));
  return true;
}
return false;";
            if (!(bool)Browser.Script(script, Element, text, invokeOnChange))
            {
                throw new NotFoundException("No option '" + text + "' in '" + Expression + "'");
            }
        }
    }

    public class HtmlInputCheckBox : HtmlControl
    {
        /// <summary>
        /// invokeOnChange is ignored in this stub: the element is clicked only when its state
        /// differs, and it fires whatever events that click fires. In the framework the flag
        /// decides whether the control's onchange is invoked.
        /// </summary>
        public void Check(bool isChecked, bool invokeOnChange)
        {
            SetChecked(isChecked);
        }
    }

    public class HtmlInputRadioButton : HtmlControl
    {
        public void Check(bool isChecked, bool invokeOnChange)
        {
            SetChecked(isChecked);
        }
    }

    public class HtmlInputButton : HtmlControl { }

    public class HtmlInputSubmit : HtmlControl { }

    public class HtmlButton : HtmlControl { }

    public class HtmlDiv : HtmlControl { }

    public class HtmlSpan : HtmlControl { }

    public class HtmlTable : HtmlControl { }

    public class HtmlTableCell : HtmlControl { }
}
