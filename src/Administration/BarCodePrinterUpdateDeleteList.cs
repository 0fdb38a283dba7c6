/*
 * Deletes one printer from the list and confirms the deletion. The first step derives the printer
 * id from its link and clicks the matching delete anchor, and the second reloads the page and
 * checks the list table text, so the second step depends on the first having run.
 */
using System;
using System.Collections.Generic;
using ArtOfTest.WebAii;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.Common;
using ArtOfTest.WebAii.TestTemplates;

namespace CalnoVo.Administration
{
    /// <summary>
    /// Test Studio steps that delete the bar code printer named 'QUARARIA Test Printer' from the
    /// printer list, then confirm it no longer appears.
    /// </summary>
    public class BarCodePrinterUpdateDeleteList : BaseWebAiiTest
    {
        private Pages _pages = null;
        public Pages Pages 
        {
            get 
            {
                if (_pages == null)
                {
                    // Built once, on first read, and reused by later steps.
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
        }


        #region Coded Steps

        [CodedStep(@"Click 'Delete Link for QUARARIA Test Printer'")]
        public void BarCodePrinter_UpdateDeleteList_CodedStep() 
        {            
            #region Variable Declarations
            HtmlAnchor printerLink = this.Manager.ActiveBrowser.Find.ByContent<HtmlAnchor>("QUARARIA Test Printer");
            #endregion

            string printerHref = printerLink.HRef;

            // For an href such as 'Edit.aspx?id=42' this yields '42'; with no '=', IndexOf gives
            // -1 and the whole href is kept.
            string printerId = printerHref.Substring(printerHref.IndexOf('=') + 1);

            this.Manager.ActiveBrowser.Find.ByExpression<HtmlAnchor>(new HtmlFindExpression("onclick=DeletePrinter(" + printerId + ")")).Click(false);
        }

        [CodedStep(@"Verify 'InnerText' 'NotContain' 'QUARARIA Test Printer' on 'Bar Code Printer List Table'")]
        public void BarCodePrinter_UpdateDeleteList_CodedStep1() 
        {
            // Reloading first makes the table reflect the deletion before it is checked.
            Manager.ActiveBrowser.Refresh();

            Pages.QUARARIAPrinterList.Bar_Code_Printer_List_Table.AssertContent().InnerText(StringCompareType.NotContain, "QUARARIA Test Printer");
        }

        #endregion
    }
}
