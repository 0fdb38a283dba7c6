/*
 * Gives browser tests typed handles on the elements of a set of web pages, using the WebAii
 * framework. Pages keeps the Manager it is given, and each of its properties builds a fresh page
 * object around the Find of the manager's active browser at the moment the property is read. Each
 * page object answers every element property by running Get with a list of find clauses, so the
 * element is looked up anew on each read rather than cached. A browser must be active before any
 * Pages property is read, since every one of them dereferences ActiveBrowser.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using ArtOfTest.Common;
using ArtOfTest.Common.UnitTesting;
using ArtOfTest.WebAii;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.XHtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.Drawing;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Silverlight.UI;
using ArtOfTest.WebAii.TestTemplates;

namespace CalnoVo
{
	/// <summary>
	/// Entry point for the page objects. It holds no element state itself, only the manager through
	/// which the current browser is reached.
	/// </summary>
	public class Pages
	{
		/// <summary>
		/// Set once by the constructor and read by every property below. The page objects never see
		/// the manager; they only receive its active browser's Find.
		/// </summary>
		private Manager _manager;

		/// <summary>
		/// Stores the manager as given, with no null check, so a null manager only shows up as an
		/// exception on the first property read.
		/// </summary>
		public Pages(Manager manager)
		{
			_manager = manager;
		}

		/// <summary>
		/// Each property returns a new wrapper on every read, bound to whichever browser is active
		/// at that moment. Switching the active browser between reads moves later lookups to the
		/// new browser, while a wrapper held in a variable keeps the Find it was given.
		/// </summary>
		public QUARARIAApplicationHomePage QUARARIAApplicationHome { get{ return new QUARARIAApplicationHomePage(_manager.ActiveBrowser.Find); } }
		public ContactSearchPage ContactSearch { get{ return new ContactSearchPage(_manager.ActiveBrowser.Find); } }
		public ContactSavePage ContactSave { get{ return new ContactSavePage(_manager.ActiveBrowser.Find); } }
		public ContactSearch_0Page ContactSearch_0 { get{ return new ContactSearch_0Page(_manager.ActiveBrowser.Find); } }
		public QUARARIAOrganizationListPage QUARARIAOrganizationList { get{ return new QUARARIAOrganizationListPage(_manager.ActiveBrowser.Find); } }
		public QUARARIAAssignedBuyerCreatePage QUARARIAAssignedBuyerCreate { get{ return new QUARARIAAssignedBuyerCreatePage(_manager.ActiveBrowser.Find); } }
		public QUARARIAAssignedBuyerUpdatePage QUARARIAAssignedBuyerUpdate { get{ return new QUARARIAAssignedBuyerUpdatePage(_manager.ActiveBrowser.Find); } }
		public QUARARIAPrinterListPage QUARARIAPrinterList { get{ return new QUARARIAPrinterListPage(_manager.ActiveBrowser.Find); } }
		public QUARARIABarCodePrinterCreatePage QUARARIABarCodePrinterCreate { get{ return new QUARARIABarCodePrinterCreatePage(_manager.ActiveBrowser.Find); } }
		public QUARARIABarCodePrinterUpdatePage QUARARIABarCodePrinterUpdate { get{ return new QUARARIABarCodePrinterUpdatePage(_manager.ActiveBrowser.Find); } }
		/// <summary>
		/// Numbered properties return their own page classes with their own locator sets. Reading
		/// one does not check which page the browser shows, so the caller picks the wrapper that
		/// fits the current screen.
		/// </summary>
		public QUARARIABarCodePrinterUpdate_0Page QUARARIABarCodePrinterUpdate_0 { get{ return new QUARARIABarCodePrinterUpdate_0Page(_manager.ActiveBrowser.Find); } }
		public QUARARIAOrganizationList_0Page QUARARIAOrganizationList_0 { get{ return new QUARARIAOrganizationList_0Page(_manager.ActiveBrowser.Find); } }
		public QUARARIAHandReceiptCreatePage QUARARIAHandReceiptCreate { get{ return new QUARARIAHandReceiptCreatePage(_manager.ActiveBrowser.Find); } }
		public QUARARIAHandReceiptUpdatePage QUARARIAHandReceiptUpdate { get{ return new QUARARIAHandReceiptUpdatePage(_manager.ActiveBrowser.Find); } }
		public QUARARIATheaterOfOperationsPage QUARARIATheaterOfOperations { get{ return new QUARARIATheaterOfOperationsPage(_manager.ActiveBrowser.Find); } }
		public QUARARIATheaterOfOperations_0Page QUARARIATheaterOfOperations_0 { get{ return new QUARARIATheaterOfOperations_0Page(_manager.ActiveBrowser.Find); } }
		public QUARARIATheaterOfOperations_1Page QUARARIATheaterOfOperations_1 { get{ return new QUARARIATheaterOfOperations_1Page(_manager.ActiveBrowser.Find); } }
		public QUARARIATheaterOfOperations_2Page QUARARIATheaterOfOperations_2 { get{ return new QUARARIATheaterOfOperations_2Page(_manager.ActiveBrowser.Find); } }
		public QUARARIATaskForceListPage QUARARIATaskForceList { get{ return new QUARARIATaskForceListPage(_manager.ActiveBrowser.Find); } }
		public QUARARIATaskForceCreatePage QUARARIATaskForceCreate { get{ return new QUARARIATaskForceCreatePage(_manager.ActiveBrowser.Find); } }
		public QUARARIATaskForceUpdate_0Page QUARARIATaskForceUpdate_0 { get{ return new QUARARIATaskForceUpdate_0Page(_manager.ActiveBrowser.Find); } }
		public RetrogradeCreatePage RetrogradeCreate { get{ return new RetrogradeCreatePage(_manager.ActiveBrowser.Find); } }
		public RetrogradeDetailConfirmationPage RetrogradeDetailConfirmation { get{ return new RetrogradeDetailConfirmationPage(_manager.ActiveBrowser.Find); } }
		public RetrogradeCreateCCIConfirmationPage RetrogradeCreateCCIConfirmation { get{ return new RetrogradeCreateCCIConfirmationPage(_manager.ActiveBrowser.Find); } }

		/// <summary>
		/// Locators for the home page's menu and shortcut links.
		/// </summary>
		public class QUARARIAApplicationHomePage : HtmlElementContainer
		{
			public QUARARIAApplicationHomePage(Find find)
				:base(find)
			{
			}

			/// <summary>
			/// Within one Get call all clauses must match the same element, so their order makes no
			/// difference. Here the anchor is picked by its full href, so the link is found only
			/// when its address equals this text exactly, host and path included.
			/// </summary>
			public HtmlAnchor AdministrationContacts_Menu_Link {get{return Get<HtmlAnchor>("tagname=a", "href=http://localhost/quararia/QUARARIAShared/ContactSearch/Search");}}
			public HtmlAnchor AdministrationBar_Code_Printers_Menu_Link {get{return Get<HtmlAnchor>("href=http://localhost/quararia/Reachback/PrinterList.aspx", "tagname=a");}}
			/// <summary>
			/// This is the only link on this page found by its visible text rather than its
			/// address. The InnerText clause with a plain equals sign requires the whole text to be
			/// exactly Theater of Operations.
			/// </summary>
			public HtmlAnchor AdministrationManageTheater_of_Operations_Menu_Link {get{return Get<HtmlAnchor>("tagname=a", "InnerText=Theater of Operations");}}
			public HtmlAnchor AdministrationManageValidation_Authorities_Menu_Link {get{return Get<HtmlAnchor>("href=http://localhost/quararia/Reachback/TaskForceList.aspx", "tagname=a");}}
			/// <summary>
			/// The query string OrderTypeId=2 is part of the compared href, so a link to the same
			/// page with another OrderTypeId does not match.
			/// </summary>
			public HtmlAnchor CreateManageLink {get{return Get<HtmlAnchor>("href=http://localhost/quararia/Reachback/RetrogradeRequestCreate.aspx?OrderTypeId=2", "tagname=a");}}
		}

		/// <summary>
		/// Locators for the contact search screen: the add and search buttons, the search box and
		/// the results table, all found by id, plus a role tab found by its text.
		/// </summary>
		public class ContactSearchPage : HtmlElementContainer
		{
			public ContactSearchPage(Find find)
				:base(find)
			{
			}

			public HtmlInputButton Add_A_Contact_Button {get{return Get<HtmlInputButton>("id=newContact", "tagname=input");}}
			public HtmlInputText Search_Text {get{return Get<HtmlInputText>("tagname=input", "id=search_text");}}
			public HtmlInputButton Search_Button {get{return Get<HtmlInputButton>("id=submit", "tagname=input");}}
			/// <summary>
			/// The caret after the equals sign makes this a starts-with test on the span's text.
			/// Any span whose text begins with Assigned Buyer followed by a space matches, whatever
			/// comes after.
			/// </summary>
			public HtmlSpan Role_Tabs {get{return Get<HtmlSpan>("TextContent=^Assigned Buyer ", "tagname=span");}}
			public HtmlTable Search_Results_Table {get{return Get<HtmlTable>("id=ContactSearchTable", "tagname=table");}}
		}

		/// <summary>
		/// Locators for the contact edit form, its role and printer tabs, the confirm dialog
		/// buttons and the per-field validation messages.
		/// </summary>
		public class ContactSavePage : HtmlElementContainer
		{
			public ContactSavePage(Find find)
				:base(find)
			{
			}

			public HtmlInputText First_Name {get{return Get<HtmlInputText>("tagname=input", "id=Contact_first_name");}}
			public HtmlInputText Last_Name {get{return Get<HtmlInputText>("tagname=input", "id=Contact_last_name");}}
			public HtmlInputText User_Name {get{return Get<HtmlInputText>("tagname=input", "id=Contact_username");}}
			public HtmlInputText Email {get{return Get<HtmlInputText>("tagname=input", "id=Contact_email");}}
			public HtmlInputText SCAMPI_Phone {get{return Get<HtmlInputText>("tagname=input", "id=Contact_comm_phone");}}
			public HtmlInputText DSN_Phone {get{return Get<HtmlInputText>("tagname=input", "id=Contact_dsn_phone");}}
			public HtmlInputText Fax_Phone {get{return Get<HtmlInputText>("tagname=input", "id=Contact_fax_phone");}}
			public HtmlInputButton Save_Button {get{return Get<HtmlInputButton>("tagname=input", "id=save");}}
			/// <summary>
			/// Yes_Button needs the button text to be exactly Yes. Yes_Button_0 below uses a tilde,
			/// which accepts any button whose text merely contains Yes, so a button reading Yes
			/// with extra characters is found only by the second.
			/// </summary>
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("tagname=button", "InnerText=Yes");}}
			public HtmlInputText Unclass_Email {get{return Get<HtmlInputText>("tagname=input", "id=Contact_unclass_email");}}
			public HtmlButton Yes_Button_0 {get{return Get<HtmlButton>("tagname=button", "InnerText=~Yes");}}
			/// <summary>
			/// The tab spans are matched on their complete text: Reachback here, and Printers and
			/// Contact further down. Inventory_Management_Tab instead uses a caret prefix, so only
			/// its starting text is compared.
			/// </summary>
			public HtmlSpan Reachback_Tab {get{return Get<HtmlSpan>("TextContent=Reachback", "tagname=span");}}
			public HtmlSelect Reachback_Role_Select {get{return Get<HtmlSelect>("id=reachBackRoleId", "tagname=select");}}
			public HtmlSelect TheaterIdsSelect {get{return Get<HtmlSelect>("id=theaterIds", "tagname=select");}}
			public HtmlSpan Printers_Tab {get{return Get<HtmlSpan>("TextContent=Printers", "tagname=span");}}
			public HtmlSelect Bar_Code_Label_Printers {get{return Get<HtmlSelect>("id=PrinterList", "tagname=select");}}
			/// <summary>
			/// The pipe splits a chain. The search first finds the element with id printersTable,
			/// then, inside it, the input at zero-based tag index 0, which is the first input
			/// element in that table.
			/// </summary>
			public HtmlInputButton Top_Right_Arrow_Button {get{return Get<HtmlInputButton>("id=printersTable", "|", "tagIndex=input:0");}}
			/// <summary>
			/// Each validation message is found by a starts-with clause on the first fifteen
			/// characters of its text, for example First Name is a. Wording changed after that
			/// prefix still matches, while a change inside it does not.
			/// </summary>
			public HtmlSpan First_Name_Validation_Error {get{return Get<HtmlSpan>("TextContent=^First Name is a", "tagname=span");}}
			public HtmlSpan Last_Name_Validation_Error {get{return Get<HtmlSpan>("TextContent=^Last Name is a ", "tagname=span");}}
			public HtmlSpan User_Name_Validation_Error {get{return Get<HtmlSpan>("TextContent=^Username is a r", "tagname=span");}}
			public HtmlSpan Email_Validation_Error {get{return Get<HtmlSpan>("TextContent=^Email is a requ", "tagname=span");}}
			public HtmlInputButton Cancel_Button {get{return Get<HtmlInputButton>("id=cancel", "tagname=input");}}
			public HtmlInputText Last_Four_SSN {get{return Get<HtmlInputText>("tagname=input", "id=Contact_last_four_ssn");}}
			public HtmlSelect Service_Select {get{return Get<HtmlSelect>("id=serviceSelectList", "tagname=select");}}
			public HtmlInputText SalutationRank {get{return Get<HtmlInputText>("id=Contact_title", "tagname=input");}}
			public HtmlSpan Inventory_Management_Tab {get{return Get<HtmlSpan>("tagname=span", "TextContent=^InventoryManage");}}
			public HtmlSelect Inventory_Management_Role_Select {get{return Get<HtmlSelect>("id=inventoryManagementRoleId", "tagname=select");}}
			public HtmlSpan Contact_Tab {get{return Get<HtmlSpan>("TextContent=Contact", "tagname=span");}}
			public HtmlSelect TaskForceListSelect {get{return Get<HtmlSelect>("id=TaskForceList", "tagname=select");}}
			/// <summary>
			/// Same chain form as Top_Right_Arrow_Button: the first input, index 0, inside the
			/// element with id validationAuthoritiesTable.
			/// </summary>
			public HtmlInputButton Button {get{return Get<HtmlInputButton>("id=validationAuthoritiesTable", "|", "tagIndex=input:0");}}
		}

		/// <summary>
		/// Locators for the contact search page after a save: the confirmation message, the add
		/// button, and menu links to the two organization lists.
		/// </summary>
		public class ContactSearch_0Page : HtmlElementContainer
		{
			public ContactSearch_0Page(Find find)
				:base(find)
			{
			}

			/// <summary>
			/// Starts-with match on the save message, so it matches whatever text follows the
			/// prefix Your Contact wa.
			/// </summary>
			public HtmlDiv Save_Results_Message {get{return Get<HtmlDiv>("tagname=div", "TextContent=^Your Contact wa");}}
			public HtmlInputButton Add_A_Contact_Button {get{return Get<HtmlInputButton>("tagname=input", "id=newContact");}}
			/// <summary>
			/// The two list links differ only in the OrganizationTypeId query value, 2 here and 1
			/// on the next line. Since each href is compared whole, each locator finds only its own
			/// link.
			/// </summary>
			public HtmlAnchor AdministrationAssigned_Buyers_Menu_Link {get{return Get<HtmlAnchor>("href=http://localhost/quararia/Reachback/OrganizationList.aspx?OrganizationTypeId=2", "tagname=a");}}
			public HtmlAnchor AdministrationPBO_Hand_Receipts_Menu_Link {get{return Get<HtmlAnchor>("href=http://localhost/quararia/Reachback/OrganizationList.aspx?OrganizationTypeId=1", "tagname=a");}}
		}

		/// <summary>
		/// Locators for the assigned buyer list: its create button, the list table and a link to
		/// one named group.
		/// </summary>
		public class QUARARIAOrganizationListPage : HtmlElementContainer
		{
			public QUARARIAOrganizationListPage(Find find)
				:base(find)
			{
			}

			public HtmlInputSubmit Create_New_Assigned_Buyer_Button {get{return Get<HtmlInputSubmit>("id=Operation", "tagname=input");}}
			/// <summary>
			/// Chain: the element with id content, then the first table inside it, index 0. The
			/// printer, theater and task force lists below take index 1, the second table, under
			/// the same id.
			/// </summary>
			public HtmlTable Table {get{return Get<HtmlTable>("id=content", "|", "tagIndex=table:0");}}
			public HtmlAnchor QUARARIA_Assigned_Buyer_Group_Link {get{return Get<HtmlAnchor>("tagname=a", "InnerText=QUARARIA Assigned Buyer Group");}}
			/// <summary>
			/// Same full-address contacts link as the home page's menu entry, reached here from the
			/// list page.
			/// </summary>
			public HtmlAnchor ContactsLink {get{return Get<HtmlAnchor>("href=http://localhost/quararia/QUARARIAShared/ContactSearch/Search", "tagname=a");}}
		}

		/// <summary>
		/// Locators for the assigned buyer create form: name box, manager and delegate selects, the
		/// button that moves delegates across, and the save confirmation.
		/// </summary>
		public class QUARARIAAssignedBuyerCreatePage : HtmlElementContainer
		{
			public QUARARIAAssignedBuyerCreatePage(Find find)
				:base(find)
			{
			}

			public HtmlInputText Section {get{return Get<HtmlInputText>("id=OrganizationName", "tagname=input");}}
			public HtmlSelect Manager_Select {get{return Get<HtmlSelect>("id=AssignedBuyerManagerContactId", "tagname=select");}}
			public HtmlSelect Delegate_Select {get{return Get<HtmlSelect>("id=AvailableDelegateContactIdsList", "tagname=select");}}
			/// <summary>
			/// The text after the first equals sign is the compared value, so this matches an input
			/// whose value is exactly the single character &gt;. No id clause is used.
			/// </summary>
			public HtmlInputButton Top_Right_Arrow_Button {get{return Get<HtmlInputButton>("value=>", "tagname=input");}}
			public HtmlInputButton Create_Assigned_Buyer_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			/// <summary>
			/// The tilde makes this a contains test, as with Yes_Button_0 on the contact form.
			/// </summary>
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("tagname=button", "InnerText=~Yes");}}
		}

		/// <summary>
		/// Update form for an assigned buyer, sharing the OrganizationName and SaveChangesBtn ids
		/// with the create form. The wrapper class does not narrow the search, so either class
		/// finds whichever matching element the current page holds.
		/// </summary>
		public class QUARARIAAssignedBuyerUpdatePage : HtmlElementContainer
		{
			public QUARARIAAssignedBuyerUpdatePage(Find find)
				:base(find)
			{
			}

			public HtmlInputText Section {get{return Get<HtmlInputText>("id=OrganizationName", "tagname=input");}}
			public HtmlInputButton Update_Assigned_Buyer_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("tagname=button", "InnerText=~Yes");}}
		}

		/// <summary>
		/// Locators for the bar code printer list, its delete links and its confirm dialog.
		/// </summary>
		public class QUARARIAPrinterListPage : HtmlElementContainer
		{
			public QUARARIAPrinterListPage(Find find)
				:base(find)
			{
			}

			public HtmlInputSubmit Create_New_Printer_Button {get{return Get<HtmlInputSubmit>("id=submit", "tagname=input");}}
			/// <summary>
			/// Second table, index 1, inside the element with id content.
			/// </summary>
			public HtmlTable Bar_Code_Printer_List_Table {get{return Get<HtmlTable>("id=content", "|", "tagIndex=table:1");}}
			public HtmlAnchor QUARARIA_Testing_Printer_Link {get{return Get<HtmlAnchor>("tagname=a", "InnerText=QUARARIA Testing Printer");}}
			/// <summary>
			/// Full-text match on the button's text content, unlike the InnerText contains form
			/// used on other pages.
			/// </summary>
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("TextContent=Yes", "tagname=button");}}
			/// <summary>
			/// The "|" separator splits the chain: the row that holds the printer's name, then the
			/// delete anchor inside that row.
			/// </summary>
			public HtmlAnchor Delete_Link_for_QUARARIA_Test_Printer {get{return Get<HtmlAnchor>("tagname=tr", "InnerText=~QUARARIA Test Printer", "|", "TagName=a", "InnerText=delete");}}
			/// <summary>
			/// Chain: inside the element with id Printer3, the anchor at tag index 1, which is the
			/// second anchor there. Index 0 would be the first.
			/// </summary>
			public HtmlAnchor DeleteLink {get{return Get<HtmlAnchor>("id=Printer3", "|", "tagIndex=a:1");}}
			/// <summary>
			/// A single clause picking the first html element, index 0, which is the document's
			/// root element.
			/// </summary>
			public HtmlControl HtmlTag {get{return Get<HtmlControl>("TagIndex=html:0");}}
		}

		/// <summary>
		/// Create form for a printer: name and address boxes, save and cancel buttons, the confirm
		/// dialog and two validation messages.
		/// </summary>
		public class QUARARIABarCodePrinterCreatePage : HtmlElementContainer
		{
			public QUARARIABarCodePrinterCreatePage(Find find)
				:base(find)
			{
			}

			public HtmlInputButton Cancel_Button {get{return Get<HtmlInputButton>("id=CancelBtn", "tagname=input");}}
			public HtmlInputButton Create_Printer_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("TextContent=Yes", "tagname=button");}}
			public HtmlDiv Name_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Name is a requi", "tagname=div");}}
			/// <summary>
			/// Prefix match on IP Address must. The message text beyond these characters is free to
			/// change.
			/// </summary>
			public HtmlDiv IP_Validation_Error {get{return Get<HtmlDiv>("TextContent=^IP Address must", "tagname=div");}}
			public HtmlInputText Name {get{return Get<HtmlInputText>("id=Name", "tagname=input");}}
			public HtmlInputText IP_Address {get{return Get<HtmlInputText>("id=Address", "tagname=input");}}
		}

		/// <summary>
		/// Update form for a printer, locating the same Name, Address and SaveChangesBtn ids as the
		/// create form.
		/// </summary>
		public class QUARARIABarCodePrinterUpdatePage : HtmlElementContainer
		{
			public QUARARIABarCodePrinterUpdatePage(Find find)
				:base(find)
			{
			}

			public HtmlInputText Name {get{return Get<HtmlInputText>("id=Name", "tagname=input");}}
			public HtmlInputText IP_Address {get{return Get<HtmlInputText>("id=Address", "tagname=input");}}
			public HtmlInputButton Update_Printer_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("TextContent=Yes", "tagname=button");}}
		}

		/// <summary>
		/// Validation messages and cancel button for the printer update screen, held apart from
		/// QUARARIABarCodePrinterUpdatePage.
		/// </summary>
		public class QUARARIABarCodePrinterUpdate_0Page : HtmlElementContainer
		{
			public QUARARIABarCodePrinterUpdate_0Page(Find find)
				:base(find)
			{
			}

			public HtmlDiv Name_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Name is a requi", "tagname=div");}}
			public HtmlDiv IP_Address_Validation_Error {get{return Get<HtmlDiv>("TextContent=^IP Address must", "tagname=div");}}
			public HtmlInputButton Cancel_Button {get{return Get<HtmlInputButton>("id=CancelBtn", "tagname=input");}}
		}

		/// <summary>
		/// Locators for the hand receipt list, in the same shape as the assigned buyer list: create
		/// button by id Operation and the first table under content.
		/// </summary>
		public class QUARARIAOrganizationList_0Page : HtmlElementContainer
		{
			public QUARARIAOrganizationList_0Page(Find find)
				:base(find)
			{
			}

			public HtmlInputSubmit Create_New_Hand_Receipt {get{return Get<HtmlInputSubmit>("id=Operation", "tagname=input");}}
			public HtmlTable Hand_Receipt_List_Table {get{return Get<HtmlTable>("id=content", "|", "tagIndex=table:0");}}
			/// <summary>
			/// Exact-text match, so the link must read QUARARIA Test Hand Receipt in full.
			/// </summary>
			public HtmlAnchor QUARARIA_Test_Hand_Receipt_Link {get{return Get<HtmlAnchor>("tagname=a", "InnerText=QUARARIA Test Hand Receipt");}}
		}

		/// <summary>
		/// Hand receipt create form: text, date and select inputs, the delegate picker, save and
		/// cancel buttons, and one validation message per required field.
		/// </summary>
		public class QUARARIAHandReceiptCreatePage : HtmlElementContainer
		{
			public QUARARIAHandReceiptCreatePage(Find find)
				:base(find)
			{
			}

			public HtmlInputText Section_Name {get{return Get<HtmlInputText>("id=OrganizationName", "tagname=input");}}
			public HtmlInputText UIC {get{return Get<HtmlInputText>("id=HandReceiptUIC", "tagname=input");}}
			/// <summary>
			/// Date fields are typed as HtmlInputText, so they are driven as plain text boxes.
			/// </summary>
			public HtmlInputText Next_Inventory_Date {get{return Get<HtmlInputText>("tagname=input", "id=HandReceiptNextInventoryDate");}}
			public HtmlInputText Signed_Date {get{return Get<HtmlInputText>("tagname=input", "id=HandReceiptDateSigned");}}
			public HtmlInputText Rip_Date {get{return Get<HtmlInputText>("id=HandReceiptRipDate", "tagname=input");}}
			public HtmlInputText Comment {get{return Get<HtmlInputText>("tagname=input", "id=HandReceiptComment");}}
			public HtmlSelect Theater_Of_Operations_Select {get{return Get<HtmlSelect>("id=HandReceiptTheaterOfOperationsId", "tagname=select");}}
			public HtmlSelect Validator_Select {get{return Get<HtmlSelect>("id=HandReceiptTaskForceId", "tagname=select");}}
			public HtmlSelect Status_Select {get{return Get<HtmlSelect>("id=HandReceiptStatusId", "tagname=select");}}
			/// <summary>
			/// Matched only by the value False and the tag, with no id, name or type clause, so it
			/// finds an input whose value attribute is False.
			/// </summary>
			public HtmlInputRadioButton Outpost {get{return Get<HtmlInputRadioButton>("value=False", "tagname=input");}}
			public HtmlInputText New_Outpost_Name {get{return Get<HtmlInputText>("id=NewOutpostName", "tagname=input");}}
			public HtmlSelect Assignee_Select {get{return Get<HtmlSelect>("id=HandReceiptAssigneeContactId", "tagname=select");}}
			public HtmlSelect Delegates_Select {get{return Get<HtmlSelect>("id=AvailableDelegateContactIdsList", "tagname=select");}}
			public HtmlInputButton Top_Right_Arrow_Button {get{return Get<HtmlInputButton>("value=>", "tagname=input");}}
			public HtmlInputButton Create_Hand_Receipt_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("tagname=button", "InnerText=~Yes");}}
			/// <summary>
			/// Each message is found by a starts-with match on its first fifteen characters, for
			/// example Section is a re. The UIC, date, select and assignee messages follow the same
			/// rule.
			/// </summary>
			public HtmlDiv Section_Name_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Section is a re", "tagname=div");}}
			public HtmlDiv UIC_Validation_Error {get{return Get<HtmlDiv>("TextContent=^UIC is a requir", "tagname=div");}}
			public HtmlDiv Next_Inventory_Date_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Next Inventory ", "tagname=div");}}
			public HtmlDiv Signed_Date_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Signed Date is ", "tagname=div");}}
			public HtmlDiv Rip_Date_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Rip Date is a r", "tagname=div");}}
			public HtmlDiv Theater_Of_Operations_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Theater Of Oper", "tagname=div");}}
			public HtmlDiv Status_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Status is a req", "tagname=div");}}
			public HtmlDiv Outpost_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Outpost is a re", "tagname=div");}}
			public HtmlDiv Assignee_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Assignee is a r", "tagname=div");}}
			/// <summary>
			/// The cancel button on this form carries the id Operation, the same id as the create
			/// buttons on the organization list pages. A read finds whichever input with that id
			/// the current page holds.
			/// </summary>
			public HtmlInputButton Cancel_Button {get{return Get<HtmlInputButton>("id=Operation", "tagname=input");}}
		}

		/// <summary>
		/// Update form for a hand receipt. The name box and save button use the same ids as the
		/// create form.
		/// </summary>
		public class QUARARIAHandReceiptUpdatePage : HtmlElementContainer
		{
			public QUARARIAHandReceiptUpdatePage(Find find)
				:base(find)
			{
			}

			public HtmlInputText Section_Name {get{return Get<HtmlInputText>("id=OrganizationName", "tagname=input");}}
			public HtmlInputButton Update_Hand_Receipt_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("tagname=button", "InnerText=~Yes");}}
		}

		/// <summary>
		/// Theater of operations list: create button, the list table, and a link to one entry.
		/// </summary>
		public class QUARARIATheaterOfOperationsPage : HtmlElementContainer
		{
			public QUARARIATheaterOfOperationsPage(Find find)
				:base(find)
			{
			}

			public HtmlInputSubmit Create_New_Theater_Of_Operations_Button {get{return Get<HtmlInputSubmit>("id=submit", "tagname=input");}}
			public HtmlTable Theater_List_Table {get{return Get<HtmlTable>("id=content", "|", "tagIndex=table:1");}}
			/// <summary>
			/// Exact-text link match on Seattle.
			/// </summary>
			public HtmlAnchor Seattle_Link {get{return Get<HtmlAnchor>("tagname=a", "InnerText=Seattle");}}
		}

		/// <summary>
		/// Locators for the theater create form, with its validation messages and cancel button.
		/// </summary>
		public class QUARARIATheaterOfOperations_0Page : HtmlElementContainer
		{
			public QUARARIATheaterOfOperations_0Page(Find find)
				:base(find)
			{
			}

			public HtmlInputButton CANCEL_Button {get{return Get<HtmlInputButton>("id=CancelBtn", "tagname=input");}}
			public HtmlInputButton Create_Theater_Of_Operations_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("TextContent=Yes", "tagname=button");}}
			public HtmlDiv Name_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Name is a requi", "tagname=div");}}
			/// <summary>
			/// Prefix match on Series is a req.
			/// </summary>
			public HtmlDiv Series_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Series is a req", "tagname=div");}}
			public HtmlInputText Name {get{return Get<HtmlInputText>("tagname=input", "id=Name");}}
			public HtmlInputText Series {get{return Get<HtmlInputText>("id=Series", "tagname=input");}}
		}

		/// <summary>
		/// Theater update form locators, without the validation messages.
		/// </summary>
		public class QUARARIATheaterOfOperations_1Page : HtmlElementContainer
		{
			public QUARARIATheaterOfOperations_1Page(Find find)
				:base(find)
			{
			}

			public HtmlInputText Name {get{return Get<HtmlInputText>("tagname=input", "id=Name");}}
			public HtmlInputText Series {get{return Get<HtmlInputText>("tagname=input", "id=Series");}}
			public HtmlInputButton Update_Theater_Of_Operations_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("TextContent=Yes", "tagname=button");}}
		}

		/// <summary>
		/// Theater update form locators together with the same two validation messages found on the
		/// create form.
		/// </summary>
		public class QUARARIATheaterOfOperations_2Page : HtmlElementContainer
		{
			public QUARARIATheaterOfOperations_2Page(Find find)
				:base(find)
			{
			}

			public HtmlDiv Name_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Name is a requi", "tagname=div");}}
			public HtmlDiv Series_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Series is a req", "tagname=div");}}
			public HtmlInputText Name {get{return Get<HtmlInputText>("id=Name", "tagname=input");}}
			public HtmlInputText Series {get{return Get<HtmlInputText>("id=Series", "tagname=input");}}
			public HtmlInputButton Update_Theater_Of_Operations_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("TextContent=Yes", "tagname=button");}}
		}

		/// <summary>
		/// Validation authority list: create button, list table, and one entry link.
		/// </summary>
		public class QUARARIATaskForceListPage : HtmlElementContainer
		{
			public QUARARIATaskForceListPage(Find find)
				:base(find)
			{
			}

			public HtmlInputSubmit Create_New_Validation_Authority {get{return Get<HtmlInputSubmit>("id=submit", "tagname=input");}}
			public HtmlTable Validation_Authorities_List {get{return Get<HtmlTable>("id=content", "|", "tagIndex=table:1");}}
			/// <summary>
			/// Exact-text match: the anchor text must be TF 99-9 in full.
			/// </summary>
			public HtmlAnchor TF_999_Link {get{return Get<HtmlAnchor>("tagname=a", "InnerText=TF 99-9");}}
		}

		/// <summary>
		/// Validation authority create form: name box, save button, confirm button and the name
		/// validation message.
		/// </summary>
		public class QUARARIATaskForceCreatePage : HtmlElementContainer
		{
			public QUARARIATaskForceCreatePage(Find find)
				:base(find)
			{
			}

			public HtmlInputButton Create_Validation_Authority_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("TextContent=Yes", "tagname=button");}}
			public HtmlDiv Name_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Name is a requi", "tagname=div");}}
			public HtmlInputText Name {get{return Get<HtmlInputText>("id=Name", "tagname=input");}}
		}

		/// <summary>
		/// Validation authority update form with the same four locators as the create form, its
		/// button named for updating.
		/// </summary>
		public class QUARARIATaskForceUpdate_0Page : HtmlElementContainer
		{
			public QUARARIATaskForceUpdate_0Page(Find find)
				:base(find)
			{
			}

			public HtmlInputText Name {get{return Get<HtmlInputText>("id=Name", "tagname=input");}}
			public HtmlInputButton Update_Validation_Authority_Button {get{return Get<HtmlInputButton>("id=SaveChangesBtn", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("TextContent=Yes", "tagname=button");}}
			public HtmlDiv Name_Validation_Error {get{return Get<HtmlDiv>("TextContent=^Name is a requi", "tagname=div");}}
		}

		/// <summary>
		/// Retrograde request form: type, theater and hand receipt selects, text areas, item
		/// fields, identifier inputs, ADPE radios and POC fields.
		/// </summary>
		public class RetrogradeCreatePage : HtmlElementContainer
		{
			public RetrogradeCreatePage(Find find)
				:base(find)
			{
			}

			public HtmlSelect Retrograde_Request_Type {get{return Get<HtmlSelect>("id=RetrogradeRequestTypeId", "tagname=select");}}
			public HtmlSelect Theater_Of_Operations_Select {get{return Get<HtmlSelect>("id=TheaterOfOperationsId", "tagname=select");}}
			public HtmlSelect Losing_Hand_Receipt_Select {get{return Get<HtmlSelect>("id=LosingHandReceiptOrganizationId", "tagname=select");}}
			public HtmlTextArea Justification {get{return Get<HtmlTextArea>("tagname=textarea", "id=Justification");}}
			public HtmlTextArea Requestor_Remarks {get{return Get<HtmlTextArea>("tagname=textarea", "id=RequestorRemarks");}}
			public HtmlTextArea Equipment_Problem_Description {get{return Get<HtmlTextArea>("tagname=textarea", "id=EquipmentProblemDescription");}}
			public HtmlInputText Quantity {get{return Get<HtmlInputText>("tagname=input", "id=Quantity");}}
			public HtmlSelect Unit_Of_Issue_Select {get{return Get<HtmlSelect>("id=UnitOfIssueId", "tagname=select");}}
			public HtmlInputText Nomenclature {get{return Get<HtmlInputText>("tagname=input", "id=Nomenclature");}}
			public HtmlInputText Make {get{return Get<HtmlInputText>("id=Make", "tagname=input");}}
			public HtmlInputText Model {get{return Get<HtmlInputText>("tagname=input", "id=Model");}}
			public HtmlInputText NSN_or_MCN {get{return Get<HtmlInputText>("id=Nsn", "tagname=input");}}
			public HtmlInputButton Submit_Request_Button {get{return Get<HtmlInputButton>("id=Save", "tagname=input");}}
			public HtmlButton Yes_Button {get{return Get<HtmlButton>("tagname=button", "InnerText=~Yes");}}
			public HtmlInputCheckBox Identifiers_Not_Required_CheckBox {get{return Get<HtmlInputCheckBox>("id=IdentifiersNotRequired", "tagname=input");}}
			/// <summary>
			/// All four clauses must hold. ADPE_NO and ADPE_YES share the id AdpeTypeId and are
			/// told apart only by value: 1 here and 2 for ADPE_YES.
			/// </summary>
			public HtmlInputRadioButton ADPE_NO {get{return Get<HtmlInputRadioButton>("tagname=input", "value=1", "type=radio", "id=AdpeTypeId");}}
			public HtmlInputCheckBox NonPostable_Check_Box {get{return Get<HtmlInputCheckBox>("tagname=input", "id=PostableTypeId");}}
			/// <summary>
			/// Chain: inside equipmentDiv, the input at zero-based index 4, which is the fifth
			/// input there. Identifier_1 through Identifier_4 take indexes 1 to 4, so the first
			/// input, index 0, is not mapped to an identifier. Adding or removing an input ahead of
			/// them shifts every one.
			/// </summary>
			public HtmlInputText Identifier_4 {get{return Get<HtmlInputText>("id=equipmentDiv", "|", "tagIndex=input:4");}}
			public HtmlInputText Identifier_3 {get{return Get<HtmlInputText>("id=equipmentDiv", "|", "tagIndex=input:3");}}
			public HtmlInputText Identifier_2 {get{return Get<HtmlInputText>("id=equipmentDiv", "|", "tagIndex=input:2");}}
			public HtmlInputText Identifier_1 {get{return Get<HtmlInputText>("id=equipmentDiv", "|", "tagIndex=input:1");}}
			public HtmlInputText LIN {get{return Get<HtmlInputText>("id=Lin", "tagname=input");}}
			public HtmlInputText POC_First_Name {get{return Get<HtmlInputText>("id=PocFirstName", "tagname=input");}}
			public HtmlInputText POC_Last_Name {get{return Get<HtmlInputText>("id=PocLastName", "tagname=input");}}
			public HtmlInputText POC_Phone {get{return Get<HtmlInputText>("id=PocPhone", "tagname=input");}}
			public HtmlInputText POC_Email {get{return Get<HtmlInputText>("id=PocEmail", "tagname=input");}}
			public HtmlSelect Identifier_Type_Select {get{return Get<HtmlSelect>("id=IdentifierTypeId", "tagname=select");}}
			public HtmlInputRadioButton ADPE_YES {get{return Get<HtmlInputRadioButton>("tagname=input", "value=2", "type=radio", "id=AdpeTypeId");}}
		}

		/// <summary>
		/// Locators for the retrograde detail page: the feedback message, the detail tables and
		/// single cells.
		/// </summary>
		public class RetrogradeDetailConfirmationPage : HtmlElementContainer
		{
			public RetrogradeDetailConfirmationPage(Find find)
				:base(find)
			{
			}

			public HtmlDiv Successful_Save_Message {get{return Get<HtmlDiv>("id=userFeedbackMessageDiv", "tagname=div");}}
			/// <summary>
			/// Chain inside OrderDetailTable: table:4 is the fifth table, counted from zero.
			/// Validation_Status_Table takes 5, Validator_Details_Table 6 and History_Table 14, so
			/// a table added or removed earlier in that element shifts each of them.
			/// </summary>
			public HtmlTable Item_Details_Table {get{return Get<HtmlTable>("id=OrderDetailTable", "|", "tagIndex=table:4");}}
			public HtmlTable Validator_Details_Table {get{return Get<HtmlTable>("id=OrderDetailTable", "|", "tagIndex=table:6");}}
			/// <summary>
			/// Contains match: a table whose inner text includes Identifiers anywhere.
			/// </summary>
			public HtmlTable Identifiers_Table {get{return Get<HtmlTable>("TagName=table", "InnerText=~Identifiers");}}
			/// <summary>
			/// Two InnerText clauses on one table. It must contain SSA Received Qty: and, through
			/// the exclamation mark, must not contain Shipping. Since an enclosing table's text
			/// includes its nested tables' text, any table holding the word Shipping is rejected,
			/// enclosing ones too.
			/// </summary>
			public HtmlTable SSA_Shipping_Details_Table {get{return Get<HtmlTable>("TagName=table", "InnerText=~SSA Received Qty:", "InnerText=!Shipping");}}
			public HtmlTable History_Table {get{return Get<HtmlTable>("id=OrderDetailTable", "|", "tagIndex=table:14");}}
			/// <summary>
			/// Chain inside OrderDetailTable: the second div, index 1.
			/// </summary>
			public HtmlDiv Retrograde_Number {get{return Get<HtmlDiv>("id=OrderDetailTable", "|", "tagIndex=div:1");}}
			public HtmlTable Validation_Status_Table {get{return Get<HtmlTable>("id=OrderDetailTable", "|", "tagIndex=table:5");}}
			/// <summary>
			/// Same pattern: the table must contain Request Type and must not contain Reachback
			/// Request.
			/// </summary>
			public HtmlTable Base_Information_Table {get{return Get<HtmlTable>("TagName=table", "InnerText=~Request Type", "InnerText=!Reachback Request");}}
			/// <summary>
			/// Cells are counted within OrderDetailTable: td:25 is the 26th cell, and
			/// Equipment_Problem_Description takes td:27, the 28th.
			/// </summary>
			public HtmlTableCell Justification {get{return Get<HtmlTableCell>("id=OrderDetailTable", "|", "tagIndex=td:25");}}
			public HtmlTableCell Equipment_Problem_Description {get{return Get<HtmlTableCell>("id=OrderDetailTable", "|", "tagIndex=td:27");}}
		}

		/// <summary>
		/// Locators for the CCI confirmation step: the No button and the document title.
		/// </summary>
		public class RetrogradeCreateCCIConfirmationPage : HtmlElementContainer
		{
			public RetrogradeCreateCCIConfirmationPage(Find find)
				:base(find)
			{
			}

			/// <summary>
			/// Chain: an element whose inner text contains No, then the second button, index 1,
			/// inside it. The contains test also accepts text such as None or Not, so the first
			/// step can land on any element holding those letters.
			/// </summary>
			public HtmlButton No_Button {get{return Get<HtmlButton>("InnerText=~No", "|", "tagIndex=button:1");}}
			/// <summary>
			/// Exact text match on CCI Document.
			/// </summary>
			public HtmlDiv CCI_Document_Title {get{return Get<HtmlDiv>("TextContent=CCI Document", "tagname=div");}}
		}
	}
}
