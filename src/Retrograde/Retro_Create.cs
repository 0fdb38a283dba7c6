/*
 * Drives the retrograde request form and then checks the confirmation page, reading every input
 * from the current data row in Data. The steps run in declared order and share the Pages object.
 * The form steps type or select each field, and most skip a column that is null. Steps 12 to 15
 * check that the point-of-contact fields already show the row's values. After a "No" on the CCI
 * prompt, which appears only for ADPE Yes, the new request number is appended to a data file and
 * the detail page is checked field by field against the same row.
 */
using System;
using ArtOfTest.Common;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.Win32;
using ArtOfTest.WebAii.Win32.Dialogs;
using CalnoVo.Utility;

namespace CalnoVo.Retrograde
{
    public class Retro_Create: BaseWebAiiTest
    {
		/// <summary>
		/// Backing field for Pages; it stays null until the first step reads the property.
		/// </summary>
		Pages _pages;

		/// <summary>
		/// Builds the page-object map on first use, bound to Manager.Current, and then hands the
		/// same instance to every later step so all of them look up elements through one map.
		/// </summary>
		public Pages Pages
		{
			get
			{
				if(_pages == null)
				{
					_pages = new Pages(Manager.Current);
				}
				return _pages;
			}
		}

	#region Test Steps
		/// <summary>
		/// Skips the field when the JUSTIFICATION column is null, so the page keeps whatever text
		/// it had. An empty string still clears the box; the later Contains check on Justification
		/// then matches any text.
		/// </summary>
		[CodedStep(@"Set 'Justification' text to '' - DataDriven: [$(JUSTIFICATION)]")]
		public void Retro_Create_CodedStep()
		{
		    if( Data["JUSTIFICATION"] != null ) {
					Pages.RetrogradeCreate.Justification.Text= (string) Convert.ChangeType(Data["JUSTIFICATION"], typeof(string));
		    }
		}

		[CodedStep(@"Set 'Requestor Remarks' text to '' - DataDriven: [$(REQ_REMARKS)]")]
		public void Retro_Create_CodedStep1()
		{
		    if( Data["REQ_REMARKS"] != null ) {
					Pages.RetrogradeCreate.Requestor_Remarks.Text= (string) Convert.ChangeType(Data["REQ_REMARKS"], typeof(string));
		    }
		}

		[CodedStep(@"Set 'Equipment Problem Description' text to '' - DataDriven: [$(EQUIP_PROB)]")]
		public void Retro_Create_CodedStep2()
		{
		    if( Data["EQUIP_PROB"] != null ) {
					Pages.RetrogradeCreate.Equipment_Problem_Description.Text= (string) Convert.ChangeType(Data["EQUIP_PROB"], typeof(string));
		    }
		}

		/// <summary>
		/// Unlike the text steps, this also skips an empty IDENT_TYPE, so a blank cell never asks
		/// the list for an option with no text. The (string) casts in the test need the cell to be
		/// a string or null.
		/// </summary>
		[CodedStep(@"Select 'ByText' option '' on 'Identifier Type Select' - DataDriven: [$(IDENT_TYPE)]")]
		public void Retro_Create_CodedStep3()
		{
		    if (  ((string)Data["IDENT_TYPE"] != null) && (((string)Data["IDENT_TYPE"]).Length > 0)    ) {
		    		Pages.RetrogradeCreate.Identifier_Type_Select.SelectByText((string) Convert.ChangeType(Data["IDENT_TYPE"], typeof(string)), true);
			}
		}

		/// <summary>
		/// No null guard here: IDENT_NOT_REQ must convert to a bool, for example "true" or "false".
		/// The same column also decides whether the identifier step types anything.
		/// </summary>
		[CodedStep(@"Check 'Identifiers Not Required CheckBox' to be '' - DataDriven ")]
		public void Retro_Create_CodedStep4()
		{
		    Pages.RetrogradeCreate.Identifiers_Not_Required_CheckBox.Check((bool) Convert.ChangeType(Data["IDENT_NOT_REQ"], typeof(bool)), true);
		}

		/// <summary>
		/// Make, Model, NSN and LIN follow one pattern: copy the column into the text box only when
		/// it is not null. The matching detail checks use the same null test, so a skipped field is
		/// also left unchecked.
		/// </summary>
		[CodedStep(@"Set 'Make' text to '' - DataDriven: [$(MAKE)]")]
		public void Retro_Create_CodedStep5()
		{
		    if( Data["MAKE"] != null ) {
					Pages.RetrogradeCreate.Make.Text= (string) Convert.ChangeType(Data["MAKE"], typeof(string));
		    }
		}

		[CodedStep(@"Set 'Model' text to '' - DataDriven: [$(MODEL)]")]
		public void Retro_Create_CodedStep6()
		{
		    if( Data["MODEL"] != null ) {
					Pages.RetrogradeCreate.Model.Text= (string) Convert.ChangeType(Data["MODEL"], typeof(string));
		    }
		}

		[CodedStep(@"Set 'NSN or MCN' text to '' - DataDriven: [$(NSN)]")]
		public void Retro_Create_CodedStep7()
		{
		    if( Data["NSN"] != null ) {
					Pages.RetrogradeCreate.NSN_or_MCN.Text= (string) Convert.ChangeType(Data["NSN"], typeof(string));
		    }
		}

		[CodedStep(@"Set 'LIN' text to '' - DataDriven: [$(LIN)]")]
		public void Retro_Create_CodedStep8()
		{
		    if( Data["LIN"] != null ) {
					Pages.RetrogradeCreate.LIN.Text= (string) Convert.ChangeType(Data["LIN"], typeof(string));
		    }
		}

		[CodedStep(@"Set ADPE - DataDriven: [$(ADPE)]")]
		public void Retro_Create_CodedStep9()
		{
		    // Any ADPE value other than null or "false" in any case (including "") selects Yes.
		    // The CCI step and the detail check for ADPE use the same rule so all stay in step.
		    if(  ((string)Data["ADPE"] == null) || Data["ADPE"].ToString().Equals("false", StringComparison.OrdinalIgnoreCase)   ) {
		    		Pages.RetrogradeCreate.ADPE_NO.Check(true, true);
			}
		    else {
		    		Pages.RetrogradeCreate.ADPE_YES.Check(true, true);
			}
		}

		/// <summary>
		/// As in the identifiers checkbox step, NON_PBO must convert to a bool. The Postable check
		/// later treats a "false" value as an unchecked box.
		/// </summary>
		[CodedStep(@"Check 'Non-Postable Check Box' to be '' - DataDriven: [$(NON_PBO)]")]
		public void Retro_Create_CodedStep10()
		{
		    Pages.RetrogradeCreate.NonPostable_Check_Box.Check((bool) Convert.ChangeType(Data["NON_PBO"], typeof(bool)), true);
		}

		[CodedStep(@"Set Identifiers - DataDriven")]
		public void Retro_Create_CodedStep11()
		{
		    // Set only inside the branch below; QTY must convert to an int there or the step fails
		    // before any box is filled.
		    int quantity;

			// Identifiers are typed only when IDENT_NOT_REQ is null or "false" in any case. QTY
			// decides how many fields are filled: QTY 2 fills Identifier_1 and Identifier_2;
			// anything above 4 still fills only four.
			if(Data["IDENT_NOT_REQ"] == null || Data["IDENT_NOT_REQ"].ToString().Equals("false", StringComparison.OrdinalIgnoreCase))
			{
				quantity = (int) Convert.ChangeType(Data["QTY"], typeof(int));

				// Each deeper test needs the one above it. QTY 0 or less types nothing, and QTY 3
				// fills boxes 1 to 3 from IDENT1 to IDENT3.
				if(quantity > 0)
				{
					Pages.RetrogradeCreate.Identifier_1.Text = (string) Convert.ChangeType(Data["IDENT1"], typeof(string));
					if(quantity > 1)
					{
						Pages.RetrogradeCreate.Identifier_2.Text = (string) Convert.ChangeType(Data["IDENT2"], typeof(string));
						if(quantity > 2)
						{
							Pages.RetrogradeCreate.Identifier_3.Text = (string) Convert.ChangeType(Data["IDENT3"], typeof(string));
							if(quantity > 3)
							{
								Pages.RetrogradeCreate.Identifier_4.Text = (string) Convert.ChangeType(Data["IDENT4"], typeof(string));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Steps 12 to 15 are checks, not inputs: each asserts an exact match on the value
		/// attribute of a field the page fills itself. An empty or null column skips that field's
		/// check.
		/// </summary>
		[CodedStep(@"Verify attribute 'value' has 'Exact' value of '' on 'POC First Name' - DataDriven: [$(First)]")]
		public void Retro_Create_CodedStep12()
		{
		    if( (string)Data["First"] != null && ((string) Data["First"]).Length > 0  ) {
					Pages.RetrogradeCreate.POC_First_Name.AssertAttribute().Value((string) Convert.ChangeType(Data["First"], typeof(string)), StringCompareType.Exact);
		    }
		}

		[CodedStep(@"Verify attribute 'value' has 'Exact' value of '' on 'POC Last Name' - DataDriven: [$(Last)]")]
		public void Retro_Create_CodedStep13()
		{
		    if( (string)Data["Last"] != null && ((string) Data["Last"]).Length > 0  ) {
					Pages.RetrogradeCreate.POC_Last_Name.AssertAttribute().Value((string) Convert.ChangeType(Data["Last"], typeof(string)), StringCompareType.Exact);
		    }
		}

		[CodedStep(@"Verify attribute 'value' has 'Exact' value of '' on 'POC Scampi Phone' - DataDriven: [$(Scampi)]")]
		public void Retro_Create_CodedStep14()
		{
		    if( (string)Data["Scampi"] != null && ((string) Data["Scampi"]).Length > 0  ) {
					Pages.RetrogradeCreate.POC_Phone.AssertAttribute().Value((string) Convert.ChangeType(Data["Scampi"], typeof(string)), StringCompareType.Exact);
		    }
		}

		[CodedStep(@"Verify attribute 'value' has 'Exact' value of '' on 'POC Email' - DataDriven: [$(Email)]")]
		public void Retro_Create_CodedStep15()
		{
		    if( (string)Data["Email"] != null && ((string) Data["Email"]).Length > 0) {
					Pages.RetrogradeCreate.POC_Email.AssertAttribute().Value((string) Convert.ChangeType(Data["Email"], typeof(string)), StringCompareType.Exact);
		    }
		}

		[CodedStep(@"Select No On CCI Confirmation")]
		public void Retro_Create_CodedStep16()
		{
		    // The CCI prompt is expected whenever the form step selected Yes for ADPE; this must
		    // match the ADPE choice made on the form, or the No button is looked for on a page that
		    // is not shown.
		    if(Data["ADPE"] != null && !Data["ADPE"].ToString().Equals("false", StringComparison.OrdinalIgnoreCase))
		    {
				// Asserts the prompt's title first, so the click lands on the CCI page and not on
				// some other dialog that also has a No button.
				Pages.RetrogradeCreateCCIConfirmation.CCI_Document_Title.AssertContent().InnerText(StringCompareType.Exact, "CCI Document");
		    	Pages.RetrogradeCreateCCIConfirmation.No_Button.Click();
			}
		}

		[CodedStep(@"Verify 'InnerText' 'Exact' 'Retrograde Request #...' on 'Retrograde Number'")]
		public void Retro_Create_CodedStep17()
		{
			// The record goes to the shared data folder under the retrograde numbers file name;
			// both come from QUARARIA_TestBase.
			string fullPath = QUARARIA_TestBase.GetDataPath() + @"\" + QUARARIA_TestBase.RetrogradeNumbersDataFile;
			string retroNumber = Pages.RetrogradeDetailConfirmation.Retrograde_Number.InnerText;
			// The OrderId comes from the query string of the current page URL and is stored next
			// to the request number.
			string orderId = Manager.ActiveBrowser.QueryString.Get("OrderId");
			// Keeps only the text after the first '#': "Retrograde Request #1234" gives "1234".
			// With no '#', IndexOf gives -1, so the whole text is kept.
			retroNumber = retroNumber.Substring(retroNumber.IndexOf('#') + 1);


			// Opens the file for append and adds one line per run:
			// "orderId,retroNumber,nomenclature". A write failure is only logged, so the assertion
			// below still runs.
			try {using (System.IO.StreamWriter file = new System.IO.StreamWriter(fullPath, true)) {file.WriteLine(orderId + "," + retroNumber + "," + (Data["NOMENCLATURE"]).ToString());}}
			catch(System.Exception e) {Manager.Log.WriteLine(LogType.Failure, "ERROR writing to data file: " + fullPath + ":  " + e.ToString());}

		    // Rebuilds the expected heading from the number just parsed. The exact match passes
		    // only if the element's text is the "Retrograde Request #" prefix plus that number,
		    // nothing more.
		    Pages.RetrogradeDetailConfirmation.Retrograde_Number.AssertContent().InnerText(StringCompareType.Exact, "Retrograde Request #" + retroNumber);
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Theater of Operations' - DataDriven: [$(TOO)]")]
		public void Retro_Create_CodedStep18()
		{
			// The "&nbsp;" literals are part of the expected text between each label and its
			// value; the Contains checks on the table text depend on them.
			Pages.RetrogradeDetailConfirmation.Base_Information_Table.AssertContent().InnerText(StringCompareType.Contains, @"Theater of Operations:&nbsp;" + (Data["TOO"]).ToString());
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Losing Hand Receipt' - DataDriven: [$(LHR)]")]
		public void Retro_Create_CodedStep19()
		{
		    // Like the Theater of Operations check, LHR has no null guard; a missing column makes
		    // ToString fail.
		    Pages.RetrogradeDetailConfirmation.Base_Information_Table.AssertContent().InnerText(StringCompareType.Contains, @"Losing Hand Receipt:&nbsp;" + (Data["LHR"]).ToString());
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Request Type' - DataDriven: [$(REQ_TYPE)]")]
		public void Retro_Create_CodedStep20()
		{
		    // HtmlEncode turns characters such as '&' into entities, so "A&B" is expected as
		    // "A&amp;B", matching the encoded form the other labels use with "&nbsp;".
		    string encodedRequestType =	System.Web.HttpUtility.HtmlEncode((Data["REQ_TYPE"]).ToString()); //html encode the string for special characters that break the test.

		    Pages.RetrogradeDetailConfirmation.Base_Information_Table.AssertContent().InnerText(StringCompareType.Contains, @"Request Type:&nbsp;" + encodedRequestType);
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'POC Information' - DataDriven: POC")]
		public void Retro_Create_CodedStep21()
		{
		    // The four POC values are joined with one space only between first and last name. For
		    // example, "Jo", "Ray", "555-0100" and "jo@x" expect "Jo Ray555-0100jo@x" after the
		    // label.
		    Pages.RetrogradeDetailConfirmation.Base_Information_Table.AssertContent().InnerText(StringCompareType.Contains, @"Point of Contact:&nbsp;" + (string) Convert.ChangeType(Data["First"], typeof(string)) + " " + (string) Convert.ChangeType(Data["Last"], typeof(string)) + (string) Convert.ChangeType(Data["Scampi"], typeof(string)) + (string) Convert.ChangeType(Data["Email"], typeof(string)));
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Justification' - DataDriven: [$(JUSTIFICATION)]")]
		public void Retro_Create_CodedStep22()
		{
		    if(Data["JUSTIFICATION"] != null) {
					// Justification and the problem description are checked on their own elements
					// with no label prefix, so any part of the shown text can match.
					Pages.RetrogradeDetailConfirmation.Justification.AssertContent().InnerText(StringCompareType.Contains, (string) Convert.ChangeType(Data["JUSTIFICATION"], typeof(string)));
		    }
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Equipment Problem Description' - DataDriven: [$(EQUIP_PROB)]")]
		public void Retro_Create_CodedStep23()
		{
		    if(Data["EQUIP_PROB"] != null) {
					Pages.RetrogradeDetailConfirmation.Equipment_Problem_Description.AssertContent().InnerText(StringCompareType.Contains, (string) Convert.ChangeType(Data["EQUIP_PROB"], typeof(string)));
		    }
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' 'Pending Validation' on 'Validation Status'")]
		public void Retro_Create_CodedStep24()
		{
		    // A new request should start at these fixed states, so no data column is used; step 25
		    // checks the PBO state the same way.
		    Pages.RetrogradeDetailConfirmation.Validation_Status_Table.AssertContent().InnerText(StringCompareType.Contains, @"Validation Status:&nbsp;Pending Validation");
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' 'Pending Verification' on 'PBO Status'")]
		public void Retro_Create_CodedStep25()
		{
		    Pages.RetrogradeDetailConfirmation.Validation_Status_Table.AssertContent().InnerText(StringCompareType.Contains, @"PBO Status:&nbsp;Pending Verification");
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'ADPE' - DataDriven: [$(ADPE)]")]
		public void Retro_Create_CodedStep26()
		{
		    // Same rule as the ADPE form step: only null or "false" in any case expects "No".
		    if(  ((string)Data["ADPE"] == null) || Data["ADPE"].ToString().Equals("false", StringComparison.OrdinalIgnoreCase)   ) {
					Pages.RetrogradeDetailConfirmation.Validation_Status_Table.AssertContent().InnerText(StringCompareType.Contains, @"ADPE:&nbsp;No");
		    }
		    else {
					Pages.RetrogradeDetailConfirmation.Validation_Status_Table.AssertContent().InnerText(StringCompareType.Contains, @"ADPE:&nbsp;Yes");
		    }
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Postable' - DataDriven: [$(NON_PBO)]")]
		public void Retro_Create_CodedStep27()
		{
		    // Only "false" in any case, the value that leaves the box unchecked, expects "Postable";
		    // a null or any other value expects "Non Postable", which differs from the null
		    // handling used for ADPE.
		    if(string.Equals((string) Data["NON_PBO"], "false", StringComparison.OrdinalIgnoreCase)) {
				Pages.RetrogradeDetailConfirmation.Validation_Status_Table.AssertContent().InnerText(StringCompareType.Contains, @"Postable:&nbsp;Postable");
		    }
		    else {
				Pages.RetrogradeDetailConfirmation.Validation_Status_Table.AssertContent().InnerText(StringCompareType.Contains, @"Postable:&nbsp;Non Postable");
		    }
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Quantity and Unit of Issue' - DataDriven: [$(QTY)][$(UI)]")]
		public void Retro_Create_CodedStep28()
		{
		    // Expects "Quantity:&nbsp;<QTY> &nbsp;<UI>", for example QTY 3 and UI EA give
		    // "Quantity:&nbsp;3 &nbsp;EA".
		    Pages.RetrogradeDetailConfirmation.Item_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"Quantity:&nbsp;" + (Data["QTY"]).ToString() + @" &nbsp;" + (Data["UI"]).ToString());
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Due In' - DataDriven: [$(QTY)]")]
		public void Retro_Create_CodedStep29()
		{
		    // Due In is expected to equal the ordered quantity because nothing has been received
		    // yet; the shipping table repeats this check in step 38.
		    Pages.RetrogradeDetailConfirmation.Item_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"Due In:&nbsp;" + (Data["QTY"]).ToString());
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'LIN' - DataDriven: [$(LIN)]")]
		public void Retro_Create_CodedStep30()
		{
		    if(Data["LIN"] != null) {
					// The LIN, NSN, Make and Model checks each put their own label before the
					// value and skip it when the column is null, as the form steps did.
					Pages.RetrogradeDetailConfirmation.Item_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"LIN:&nbsp;" + (Data["LIN"]).ToString());
		    }
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'NSN/MCN' - DataDriven: [$(NSN)]")]
		public void Retro_Create_CodedStep31()
		{
		    if(Data["NSN"] != null) {
					Pages.RetrogradeDetailConfirmation.Item_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"NSN or MCN:&nbsp;" + (Data["NSN"]).ToString());
		    }
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Nomenclature' - DataDriven: [$(NOMENCLATURE)]")]
		public void Retro_Create_CodedStep32()
		{
		    // Nomenclature is not set by any step here, but it must be in the row: it is checked
		    // here and also written to the numbers file.
		    Pages.RetrogradeDetailConfirmation.Item_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"Nomenclature:&nbsp;" + (Data["NOMENCLATURE"]).ToString());
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Make' - DataDriven: [$(MAKE)]")]
		public void Retro_Create_CodedStep33()
		{
		    if(Data["MAKE"] != null) {
					Pages.RetrogradeDetailConfirmation.Item_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"Make:&nbsp;" + (Data["MAKE"]).ToString());
		    }
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Model' - DataDriven: [$(MODEL)]")]
		public void Retro_Create_CodedStep34()
		{
		    if(Data["MODEL"] != null) {
					Pages.RetrogradeDetailConfirmation.Item_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"Model:&nbsp;" + (Data["MODEL"]).ToString());
		    }
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Requestor Remarks' - DataDriven: [$(REQ_REMARKS)]")]
		public void Retro_Create_CodedStep35()
		{
		    if(Data["REQ_REMARKS"] != null) {
				// Looked for anywhere in the item details table text, with no label, so it passes
				// if the remarks text appears in any field of that table.
				Pages.RetrogradeDetailConfirmation.Item_Details_Table.AssertContent().InnerText(StringCompareType.Contains, (Data["REQ_REMARKS"]).ToString());
		    }
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Validation Authority'")]
		public void Retro_Create_CodedStep36()
		{
		    // The authority text is fixed, so every row in the data is expected to map to this
		    // same validator.
		    Pages.RetrogradeDetailConfirmation.Validator_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"Validation Authority:&nbsp;TF 99-8");
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Shipping - Quantity' - DataDriven: [$(QTY)][$(UI)]")]
		public void Retro_Create_CodedStep37()
		{
		    // Same format as the item details check in step 28, but asserted on the shipping
		    // table: QTY 3 and UI EA expect "Quantity:&nbsp;3 &nbsp;EA".
		    Pages.RetrogradeDetailConfirmation.SSA_Shipping_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"Quantity:&nbsp;" + (Data["QTY"]).ToString() + @" &nbsp;" + (Data["UI"]).ToString());
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Shipping - Due In' - - DataDriven: [$(QTY)]")]
		public void Retro_Create_CodedStep38()
		{
		    Pages.RetrogradeDetailConfirmation.SSA_Shipping_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"Due In:&nbsp;" + (Data["QTY"]).ToString());
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '0' on 'SSA Received Qty'")]
		public void Retro_Create_CodedStep39()
		{
		    // A newly created request is expected to show zero received by the SSA.
		    Pages.RetrogradeDetailConfirmation.SSA_Shipping_Details_Table.AssertContent().InnerText(StringCompareType.Contains, @"SSA Received Qty:&nbsp;0");
		}

		[CodedStep(@"Verify 'InnerText' 'Contains' '' on 'Identifiers' - DataDriven")]
		public void Retro_Create_CodedStep40()
		{
			int quantity;

			// Runs only when IDENT_NOT_REQ is exactly the string "false"; unlike the form step, a
			// null value or "False" skips all identifier checks.
			if((string)Data["IDENT_NOT_REQ"] == "false")
			{
				quantity = (int) Convert.ChangeType(Data["QTY"], typeof(int));
				// Checks the same number of identifiers the form step typed, for example QTY 2
				// checks IDENT1 and IDENT2. Each one may appear anywhere in the identifiers table
				// text.
				if(quantity > 0)
				{
					Pages.RetrogradeDetailConfirmation.Identifiers_Table.AssertContent().InnerText(StringCompareType.Contains, (Data["IDENT1"]).ToString());
					if(quantity > 1)
					{
						Pages.RetrogradeDetailConfirmation.Identifiers_Table.AssertContent().InnerText(StringCompareType.Contains, (Data["IDENT2"]).ToString());
						if(quantity > 2)
						{
							Pages.RetrogradeDetailConfirmation.Identifiers_Table.AssertContent().InnerText(StringCompareType.Contains, (Data["IDENT3"]).ToString());
							if(quantity > 3)
							{
								Pages.RetrogradeDetailConfirmation.Identifiers_Table.AssertContent().InnerText(StringCompareType.Contains, (Data["IDENT4"]).ToString());
							}
						}
					}
				}
			}
		}
		#endregion
	}
}
