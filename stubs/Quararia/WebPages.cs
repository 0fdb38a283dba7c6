// Stand-in for the QUARARIA web application: the pages that the tests drive, under
// http://localhost/quararia/. Each lists what the store holds, saves what its form posts and shows
// what was saved, with only the controls and attributes that the tests use. Every page acts as the
// contact whose username is the signed-in user's name.
using System.Net;

static class WebPages
{
    const string Reachback = "/quararia/Reachback/";

    public static void Map(WebApplication app, string signedInUser)
    {
        app.MapGet(Reachback + "PrinterList.aspx", () => Page("Bar Code Printers", PrinterList()));
        app.MapPost(Reachback + "PrinterList.aspx", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            Store.Execute("delete from dbo.printer where id = @id", ("@id", Number(form, "PrinterId")));
            return Results.Redirect("PrinterList.aspx");
        });
        app.MapGet(Reachback + "RetrogradeRequestCreate.aspx", (int orderTypeId) => Page("Create Retrograde Request", CreateForm(orderTypeId, signedInUser)));
        app.MapPost(Reachback + "RetrogradeRequestCreate.aspx", async (HttpRequest request) => Results.Redirect(Save(await request.ReadFormAsync())));
        app.MapGet(Reachback + "RetrogradeRequestCCI.aspx", (int orderId) => Page("CCI Document", Cci(orderId)));
        app.MapGet(Reachback + "RetrogradeRequestDetail.aspx", (int orderId) => Page("Retrograde Request", Detail(orderId)));
    }

    static IResult Page(string title, string body) =>
        Results.Content("<!DOCTYPE html><html><head><title>" + title + "</title></head><body>" + body + "</body></html>", "text/html");

    static string Enc(object value) => WebUtility.HtmlEncode(value?.ToString() ?? "");

    static object Number(IFormCollection form, string key) => int.TryParse(form[key], out int n) ? n : null;

    static string Dialog(string question, string yesAction) =>
        "<div id=\"confirm\" style=\"display:none\">" + question + "<button type=\"button\" onclick=\"" + yesAction + "\">Yes</button>"
        + "<button type=\"button\" onclick=\"document.getElementById('confirm').style.display='none'\">No</button></div>";

    static string PrinterList()
    {
        string rows = string.Concat(Store.Query("select id, name from dbo.printer order by name").Select(p =>
            $"<tr id=\"Printer{p["id"]}\"><td><a href=\"PrinterUpdate.aspx?PrinterId={p["id"]}\">{Enc(p["name"])}</a></td>"
            + $"<td><a href=\"#\" onclick=\"DeletePrinter({p["id"]})\">delete</a></td></tr>"));
        return "<div id=\"content\"><table><tr><td><h2>Bar Code Printers</h2></td></tr></table>"
            + "<table><tr><th>Name</th><th></th></tr>" + rows + "</table></div>"
            + Dialog("Delete this printer?", "document.getElementById('deleteForm').submit()")
            + "<form id=\"deleteForm\" method=\"post\"><input type=\"hidden\" id=\"PrinterId\" name=\"PrinterId\"></form>"
            + "<script>function DeletePrinter(id) { document.getElementById('PrinterId').value = id; document.getElementById('confirm').style.display = 'block'; }</script>";
    }

    static string Row(string label, string control) => "<tr><td>" + label + "</td><td>" + control + "</td></tr>";

    static string Input(string id, object value = null) => $"<input type=\"text\" id=\"{id}\" name=\"{id}\" value=\"{Enc(value)}\">";

    static string TextArea(string id) => $"<textarea id=\"{id}\" name=\"{id}\"></textarea>";

    static string Select(string id, string table) => $"<select id=\"{id}\" name=\"{id}\"><option value=\"\"></option>"
        + string.Concat(Store.Query("select id, name from dbo." + table + " order by id").Select(o => $"<option value=\"{o["id"]}\">{Enc(o["name"])}</option>"))
        + "</select>";

    static string CreateForm(int orderTypeId, string signedInUser)
    {
        var poc = Store.Query("select first_name, last_name, comm_phone, email from dbo.contact where username = @username",
            ("@username", signedInUser)).FirstOrDefault() ?? new Dictionary<string, object>();
        return $"<form id=\"requestForm\" method=\"post\" action=\"RetrogradeRequestCreate.aspx?OrderTypeId={orderTypeId}\"><table>"
            + Row("Request Type", Select("RetrogradeRequestTypeId", "retrograde_request_type"))
            + Row("Theater of Operations", Select("TheaterOfOperationsId", "theater_of_operations"))
            + Row("Losing Hand Receipt", Select("LosingHandReceiptOrganizationId", "hand_receipt"))
            + Row("Justification", TextArea("Justification"))
            + Row("Requestor Remarks", TextArea("RequestorRemarks"))
            + Row("Equipment Problem Description", TextArea("EquipmentProblemDescription"))
            + Row("Quantity", Input("Quantity"))
            + Row("Unit of Issue", Select("UnitOfIssueId", "unit_of_issue"))
            + Row("Nomenclature", Input("Nomenclature"))
            + Row("Make", Input("Make")) + Row("Model", Input("Model")) + Row("NSN or MCN", Input("Nsn")) + Row("LIN", Input("Lin"))
            + Row("Non Postable", "<input type=\"checkbox\" id=\"PostableTypeId\" name=\"PostableTypeId\" value=\"2\">")
            + Row("ADPE", "<input type=\"radio\" id=\"AdpeTypeId\" name=\"AdpeTypeId\" value=\"1\">No <input type=\"radio\" id=\"AdpeTypeId\" name=\"AdpeTypeId\" value=\"2\">Yes")
            + "</table><div id=\"equipmentDiv\">"
            + "<input type=\"checkbox\" id=\"IdentifiersNotRequired\" name=\"IdentifiersNotRequired\" value=\"true\"> Identifiers not required "
            + "Identifier Type " + Select("IdentifierTypeId", "identifier_type") + " Identifiers "
            + string.Concat(Enumerable.Repeat("<input type=\"text\" name=\"Identifier\">", 4))
            + "</div><table>"
            + Row("POC First Name", Input("PocFirstName", poc.GetValueOrDefault("first_name")))
            + Row("POC Last Name", Input("PocLastName", poc.GetValueOrDefault("last_name")))
            + Row("POC Phone", Input("PocPhone", poc.GetValueOrDefault("comm_phone")))
            + Row("POC Email", Input("PocEmail", poc.GetValueOrDefault("email")))
            + "</table><input type=\"button\" id=\"Save\" value=\"Submit Request\" onclick=\"document.getElementById('confirm').style.display='block'\"></form>"
            + Dialog("Submit this request?", "document.getElementById('requestForm').submit()");
    }

    /// <summary>Saves the request; returns the page to go on to: the CCI prompt for ADPE, else the confirmation.</summary>
    static string Save(IFormCollection form)
    {
        bool identifiersNotRequired = form["IdentifiersNotRequired"] == "true";
        bool adpe = form["AdpeTypeId"] == "2";
        object orderId = Store.Query("insert into dbo.retrograde_request (order_type_id, request_type_id, theater_id, losing_hand_receipt_id, "
            + "justification, requestor_remarks, equipment_problem, quantity, unit_of_issue_id, nomenclature, make, model, nsn, lin, "
            + "identifier_type_id, identifiers_not_required, non_postable, adpe, poc_first_name, poc_last_name, poc_phone, poc_email, "
            + "validation_status, pbo_status, date_requested) values (@orderType, @requestType, @theater, @handReceipt, @justification, "
            + "@remarks, @problem, @quantity, @unit, @nomenclature, @make, @model, @nsn, @lin, @identifierType, @notRequired, @nonPostable, "
            + "@adpe, @first, @last, @phone, @email, 'Pending Validation', 'Pending Verification', date('now')) returning order_id",
            ("@orderType", Number(form, "OrderTypeId")), ("@requestType", Number(form, "RetrogradeRequestTypeId")),
            ("@theater", Number(form, "TheaterOfOperationsId")), ("@handReceipt", Number(form, "LosingHandReceiptOrganizationId")),
            ("@justification", form["Justification"].ToString()), ("@remarks", form["RequestorRemarks"].ToString()),
            ("@problem", form["EquipmentProblemDescription"].ToString()), ("@quantity", Number(form, "Quantity")),
            ("@unit", Number(form, "UnitOfIssueId")), ("@nomenclature", form["Nomenclature"].ToString()), ("@make", form["Make"].ToString()),
            ("@model", form["Model"].ToString()), ("@nsn", form["Nsn"].ToString()), ("@lin", form["Lin"].ToString()),
            ("@identifierType", Number(form, "IdentifierTypeId")), ("@notRequired", identifiersNotRequired),
            ("@nonPostable", form["PostableTypeId"] == "2"), ("@adpe", adpe), ("@first", form["PocFirstName"].ToString()),
            ("@last", form["PocLastName"].ToString()), ("@phone", form["PocPhone"].ToString()), ("@email", form["PocEmail"].ToString()))[0]["order_id"];
        Store.Execute("update dbo.retrograde_request set retrograde_number = 'RR-' || (1000 + order_id) where order_id = @id", ("@id", orderId));
        if (!identifiersNotRequired)
        {
            foreach (string identifier in form["Identifier"].Where(i => !string.IsNullOrEmpty(i)))
            {
                Store.Execute("insert into dbo.retrograde_identifier (order_id, value) values (@id, @value)", ("@id", orderId), ("@value", identifier));
            }
        }
        return (adpe ? "RetrogradeRequestCCI.aspx?OrderId=" : "RetrogradeRequestDetail.aspx?OrderId=") + orderId;
    }

    static string Cci(int orderId)
    {
        string goOn = $"location.href='RetrogradeRequestDetail.aspx?OrderId={orderId}'";
        return "<div>CCI Document</div><p>This request is ADPE. Print its CCI document?</p>"
            + $"<button type=\"button\" onclick=\"{goOn}\">Yes</button><button type=\"button\" onclick=\"{goOn}\">No</button>";
    }

    static string Table(params string[] rows) => "<table>" + string.Concat(rows) + "</table>";

    /// <summary>A label and its value in cells side by side: "Label:&amp;nbsp;value" once the tags are removed.</summary>
    static string Field(string label, string valueHtml) => "<tr><td>" + label + ":&nbsp;</td><td>" + valueHtml + "</td></tr>";

    /// <summary>
    /// The confirmation page. Under OrderDetailTable, which also carries the "Reachback Request"
    /// heading and the Shipping section: div 1 is the number; tables 4, 5 and 6 the item details, the
    /// validation status and the validator details; cells 25 and 27 the justification and the
    /// equipment problem values.
    /// </summary>
    static string Detail(int orderId)
    {
        var r = Store.Query("select r.*, t.name as request_type, o.name as theater, h.name as hand_receipt, f.name as task_force, "
            + "u.name as unit, i.name as identifier_type from dbo.retrograde_request r "
            + "left join dbo.retrograde_request_type t on t.id = r.request_type_id left join dbo.theater_of_operations o on o.id = r.theater_id "
            + "left join dbo.hand_receipt h on h.id = r.losing_hand_receipt_id left join dbo.task_force f on f.id = h.task_force_id "
            + "left join dbo.unit_of_issue u on u.id = r.unit_of_issue_id left join dbo.identifier_type i on i.id = r.identifier_type_id "
            + "where r.order_id = @id", ("@id", orderId)).Single();
        string V(string column) => Enc(r[column]);
        string yesNo(string column) => (long)r[column] == 1 ? "Yes" : "No";
        string quantity = V("quantity") + " &nbsp;" + V("unit");
        string identifiers = string.Concat(Store.Query("select value from dbo.retrograde_identifier where order_id = @id", ("@id", orderId))
            .Select(i => "<tr><td>" + Enc(i["value"]) + "</td></tr>"));
        return "<table id=\"OrderDetailTable\"><tr><td><div>Reachback Request</div><div>Retrograde Request #" + V("retrograde_number") + "</div>"
            + Table(Field("Request Type", V("request_type")), Field("Theater of Operations", V("theater")),
                Field("Losing Hand Receipt", V("hand_receipt")),
                Field("Point of Contact", "<span>" + V("poc_first_name") + " " + V("poc_last_name") + "</span><span>" + V("poc_phone") + "</span><span>" + V("poc_email") + "</span>"),
                Field("Date Requested", V("date_requested")), Field("Order Type", "Retrograde"))
            + Table("<tr><td colspan=\"2\">Request Details</td></tr>", Field("Order Id", V("order_id")),
                Field("Retrograde Number", V("retrograde_number")), Field("Request Status", "Open"),
                Field("Identifiers Not Required", yesNo("identifiers_not_required")), Field("Identifier Type", V("identifier_type")),
                Field("Justification", V("justification")), Field("Equipment Problem Description", V("equipment_problem")))
            + Table("<tr><td>Identifiers</td></tr><tr><td>" + Table(identifiers) + "</td></tr>")
            + Table(Field("Quantity", quantity), Field("Due In", V("quantity")), Field("Nomenclature", V("nomenclature")),
                Field("NSN or MCN", V("nsn")), Field("LIN", V("lin")), Field("Make", V("make")), Field("Model", V("model")),
                Field("Requestor Remarks", V("requestor_remarks")))
            + Table(Field("Validation Status", V("validation_status")), Field("PBO Status", V("pbo_status")), Field("ADPE", yesNo("adpe")),
                Field("Postable", (long)r["non_postable"] == 1 ? "Non Postable" : "Postable"))
            + Table(Field("Validation Authority", V("task_force")))
            + "<div>Shipping</div>"
            + Table(Field("Quantity", quantity), Field("Due In", V("quantity")), Field("SSA Received Qty", V("ssa_received_qty")))
            + "</td></tr></table>";
    }
}
