/*
 * Renders the client ticket dashboard. Server-side C# writes the page shell: a left section with
 * an empty My Tickets list, a top bar with search, refresh and a user menu, and an optional update
 * alert. A scripts section holds inline JavaScript that fills the page in the browser. On load,
 * bindtree calls getdefault, which fetches all ticket data once into the global alldata, builds
 * the status link lists and clicks the first link. Each status link calls getdata, which filters
 * the cached rows by status, rebuilds #tblAllTickets inside #divdata, wraps it in a DataTable and
 * points #txtsearch at that table. Session values UserName and Pagination are written into the
 * script text while the page renders, so both must be set before Execute runs.
 */
namespace ASP {
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using Microsoft.CSharp.RuntimeBinder;
    
    /// <summary>
    /// The model type is object and no model member is read, so all content comes from ViewBag,
    /// Session and the JSON calls made later in the browser.
    /// </summary>
    public class _Page_Views_TicketsClient_Dashboard_cshtml : System.Web.Mvc.WebViewPage<object> {
        public _Page_Views_TicketsClient_Dashboard_cshtml() {
        }
        /// <summary>
        /// Gives typed access to the running application object. The cast throws
        /// InvalidCastException if Context.ApplicationInstance is not a global_asax. Execute does
        /// not read this property.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the response in document order. The two DefineSection calls only register
        /// callbacks; their markup appears where the layout page renders those sections, not at the
        /// point of the call.
        /// </summary>
        public override void Execute() {
WriteLiteral("\r\n");

 
    ViewBag.Title = "Dashboard";
    // Setting Layout makes everything written outside the sections the body of that layout page.
    // The layout decides where LeftSection and scripts are placed.
    Layout = "~/Views/Shared/_LayoutDashboardClient.cshtml";

WriteLiteral("\r\n\r\n\r\n<style");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(">\r\n\r\n    a {\r\n        /*color: #346cb0;*/\r\n        text-decoration: none;\r\n        background-color: transparent;\r\n    }\r\n</style>\r\n<style");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(">\r\n    /*.pb-5, .py-5 {\r\n        padding-bottom: 0rem !important\r\n    }*/\r\n    .scroller {\r\n        /*width: 300px;*/\r\n        max-height: 250px;\r\n        overflow-y: auto;\r\n    }\r\n</style>\r\n<style");

WriteLiteral(" type=\"text/css\"");

// These widths match the eight-column table built by binddata: 2% for the status badge, 5% for ID,
// 30% for Subject and 12% for each of columns 4 to 7. An eighth column matches no rule and takes
// what is left.
WriteLiteral(">\r\n    div.tab button {\r\n        background-color: inherit;\r\n        float: left;\r\n        border: none;\r\n        outline: none;\r\n        cursor: pointer;\r\n        padding: 14px 16px;\r\n        transition: 0.3s;\r\n        font-size: 17px;\r\n    }\r\n\r\n    #tblAllTickets tr th {\r\n        text-align: left;\r\n    }\r\n\r\n\r\n\r\n\r\n    #tblAllTickets tr td:nth-child(1) {\r\n        width: 2%;\r\n    }\r\n\r\n    #tblAllTickets tr td:nth-child(2) {\r\n        width: 5%;\r\n    }\r\n\r\n    #tblAllTickets tr td:nth-child(3) {\r\n        width: 30%;\r\n    }\r\n\r\n    #tblAllTickets tr td:nth-child(4),\r\n    #tblAllTickets tr td:nth-child(5),\r\n    #tblAllTickets tr td:nth-child(6),\r\n    #tblAllTickets tr td:nth-child(7) {\r\n        width: 12%;\r\n    }\r\n\r\n    #tblAllTickets tbody tr {\r\n        cursor: pointer;\r\n    }\r\n</style>\r\n\r\n<link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://cdnjs.cloudflare.com/ajax/libs/jstree/3.2.1/themes/default/style.min.css\"");

WriteLiteral(" />\r\n<link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://cdn.datatables.net/1.10.23/css/jquery.dataTables.min.css\"");

// Hiding .dataTables_filter removes the search box that DataTables adds itself. Filtering is
// driven from #txtsearch in the top bar instead, through the table's search API.
WriteLiteral(" />\r\n\r\n<style>\r\n    .dataTables_wrapper .dataTables_paginate .paginate_button:hover {\r\n        background: #00BAF2;\r\n    }\r\n\r\n    /*below block of css for change style when active*/\r\n\r\n    /*.dataTables_wrapper .dataTables_paginate .paginate_button:active {\r\n        background: none;\r\n        color: black !important;\r\n    }*/\r\n\r\n    .dataTables_filter {\r\n        display: none;\r\n    }\r\n\r\n    /* table.dataTable thead th, table.dataTable thead td {\r\n        padding: 5px 10px !important;\r\n        border-bottom: 1px solid #111;\r\n    }*/\r\n\r\n    table.dataTable thead .sorting_desc {\r\n        background-image: url(../assets/img/sort_desc.png);\r\n    }\r\n</style>\r\n\r\n");

            // The section callback runs only when the layout renders LeftSection. #divmyticket
            // starts empty; getdefault fills it with one link per entry of alldata[2].
            DefineSection("LeftSection", 
            () => {
WriteLiteral("\r\n    <div");

WriteLiteral(" class=\"logo_section hidden-xs pb-1 pt-2\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"main_logo\"");

WriteLiteral(">\r\n            <img");

// Href resolves the "~/" path against the application root, so the image loads wherever the
// application is mounted.
WriteAttribute("src", Tuple.Create(" src=\"", 2290), Tuple.Create("\"", 2317)
, Tuple.Create(Tuple.Create("", 2296), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/logo.png")
, 2296), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Paytm Brimetec Logo\"");

WriteLiteral(">\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"pt-3\"");

WriteLiteral(">\r\n\r\n       \r\n        <h4");

WriteLiteral(" class=\"side_heading mt-1\"");

WriteLiteral(">My Tickets</h4>\r\n        <div");

WriteLiteral(" id=\"divmyticket\"");

WriteLiteral(" class=\"tickets_info\"");

WriteLiteral(">\r\n\r\n        </div>\r\n        \r\n\r\n    </div>\r\n");

            }
            );

WriteLiteral("<div");

WriteLiteral(" class=\"pl-3 pr-3 pt-2\"");

WriteLiteral(">\r\n    ");

WriteLiteral("\r\n    <div");

WriteLiteral(" class=\"top_section d-flex align-items-center justify-content-between\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"pt-2 hidden_lg\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"d-flex align-items-center justify-content-start\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"toggle_menu\"");

WriteLiteral(" class=\"sidemenu\"");

WriteLiteral("><img");

WriteAttribute("src", Tuple.Create(" src=\"", 2919), Tuple.Create("\"", 2951)
, Tuple.Create(Tuple.Create("", 2925), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/side_menu.svg")
, 2925), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"\"");

WriteLiteral("></a>\r\n                <div");

WriteLiteral(" class=\"logo_section\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"main_logo\"");

WriteLiteral(">\r\n                        <img");

WriteAttribute("src", Tuple.Create(" src=\"", 3101), Tuple.Create("\"", 3128)
, Tuple.Create(Tuple.Create("", 3107), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/logo.png")
, 3107), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Paytm Brimetec Logo\"");

WriteLiteral(">\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"top_search hidden-xs\"");

WriteLiteral(">\r\n            <input");

WriteLiteral(" type=\"search\"");

// The search box has no handler in markup. Each table builder binds keyup on it after creating its
// DataTable, so typing filters whichever table is currently in #divdata.
WriteLiteral(" id=\"txtsearch\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(" placeholder=\"Search...\"");

WriteLiteral(">\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"top_nav\"");

WriteLiteral(">\r\n            <nav");

WriteLiteral(" class=\"navbar navbar-expand-lg navbar-light bg-light pr-0\"");

WriteLiteral(">\r\n                \r\n                <ul");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n                   \r\n                    <li");

WriteLiteral(" class=\"nav-item\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"#\"");

// Refresh calls bindtree, which refetches all data through getdefault and re-clicks the first
// assigned-status link. Any filter or selection made before is replaced.
WriteLiteral(" onclick=\"bindtree();\"");

WriteLiteral(" class=\"nav-link refresh_btn d-flex align-items-center justify-content-center\"");

WriteLiteral("><img");

WriteAttribute("src", Tuple.Create(" src=\"", 3779), Tuple.Create("\"", 3813)
, Tuple.Create(Tuple.Create("", 3785), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/refresh_btn.svg")
, 3785), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"\"");

WriteLiteral(" title=\"Refresh\"");

WriteLiteral("></a>\r\n                    </li>\r\n                    <!--<div class=\"d-flex justi" +
"fy-content-between align-items-center position-relative\">\r\n                        <di" +
"v class=\"add_new\">-->\r\n                    ");

WriteLiteral("\r\n                    <!--</div>\r\n\r\n                    </div>-->\r\n\r\n                    \r\n\r\n                    <li");

WriteLiteral(" class=\"nav-item dropdown\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"nav-link\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"navbarDropdownMenuLink\"");

WriteLiteral(" role=\"button\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n                            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 4549), Tuple.Create("\"", 4584)
, Tuple.Create(Tuple.Create("", 4555), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/profile_icon.svg")
, 4555), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Profile\"");

WriteLiteral(" title=\"User Actions\"");

WriteLiteral(">\r\n                        </a>\r\n                        <div");

WriteLiteral(" class=\"dropdown-menu dropdown-menu-right pb-0\"");

WriteLiteral(" aria-labelledby=\"navbarDropdownMenuLink\"");

WriteLiteral(">\r\n");

            
             // The name line is skipped when UserName is absent. It is lowercased with the current
             // culture, and the inline capitalize style then shows "JOHN SMITH" as "John Smith".
             if (Session["UserName"] != null)
                {

WriteLiteral("                                <div");

WriteLiteral(" style=\"text-align:center;text-transform:capitalize;\"");

WriteLiteral(">");

            
                                      Write(Session["UserName"].ToString().ToLower());

            
                                                                                    WriteLiteral(" </div>\r\n");

            
                                                                                    }

WriteLiteral("                            <div");

WriteLiteral(" class=\"dropdown-divider mb-0\"");

WriteLiteral("></div>\r\n                            <a");

WriteLiteral(" class=\"dropdown-item\"");

// The item labelled Pagination links to the UserSettings action of Tickets. Passing null as the
// protocol keeps the generated URL relative.
WriteAttribute("href", Tuple.Create(" href=\"", 5178), Tuple.Create("\"", 5248)
            
            #line 102 "..\..\Views\TicketsClient\Dashboard.cshtml"
, Tuple.Create(Tuple.Create("", 5185), Tuple.Create<System.Object, System.Int32>(Url.Action("UserSettings", "Tickets", new { id = "" }, null)
, 5185), false)
);

WriteLiteral(">Pagination</a>\r\n                            <a");

WriteLiteral(" class=\"dropdown-item\"");

WriteAttribute("href", Tuple.Create(" href=\"", 5318), Tuple.Create("\"", 5362)
            
            #line 103 "..\..\Views\TicketsClient\Dashboard.cshtml"
, Tuple.Create(Tuple.Create("", 5325), Tuple.Create<System.Object, System.Int32>(Url.Action("ChangePassword", "Home")
, 5325), false)
);

WriteLiteral(">Change Password</a>\r\n                            <a");

WriteLiteral(" class=\"dropdown-item\"");

// Logout is a plain link to Home's Login action. This page clears nothing from the session itself.
WriteAttribute("href", Tuple.Create(" href=\"", 5437), Tuple.Create("\"", 5472)
            
            #line 104 "..\..\Views\TicketsClient\Dashboard.cshtml"
, Tuple.Create(Tuple.Create("", 5444), Tuple.Create<System.Object, System.Int32>(Url.Action("Login", "Home")
, 5444), false)
);

WriteLiteral(">Logout</a>\r\n\r\n                        </div>\r\n\r\n                    </li>\r\n                </ul>\r\n            </nav>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"top_section mt-1 d-flex align-items-start justify-content-between\"");

WriteLiteral(">\r\n        <div>\r\n            <h3");

WriteLiteral(" class=\"top_heading\"");

// Both elements start empty. They hold the heading and count written by whichever of getdata,
// getdatasearch, getdatagroup or getdatamyview ran last.
WriteLiteral("></h3>\r\n            <p");

WriteLiteral(" class=\"ticket_count\"");

WriteLiteral("></p>\r\n        </div>\r\n");


        
        #line 115 "..\..\Views\TicketsClient\Dashboard.cshtml"
         // The alert exists only when ViewBag.UpdateMessage is set. Its id success-alert is what
         // getdefault closes through Bootstrap 5000 ms after the first data load.
         if (ViewBag.UpdateMessage != null)
        {

        
        #line default
        #line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"alert alert-primary fade alert-dismissable show shadow-risen position-absolute" +
" update_alert\"");

WriteLiteral(" role=\"alert\"");

WriteLiteral(" id=\"success-alert\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
             // Html.Raw writes the message without encoding, so any markup in it renders as HTML
             // inside the alert.
             Write(Html.Raw(ViewBag.UpdateMessage));

            
            #line default
            #line hidden
WriteLiteral("\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"close\"");

// data-dismiss="alert" lets Bootstrap remove the alert when the close button is clicked, before
// the timed close in getdefault.
WriteLiteral(" data-dismiss=\"alert\"");

WriteLiteral(" aria-label=\"Close\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" aria-hidden=\"true\"");

WriteLiteral(">&times;</span>\r\n                </button>\r\n            </div>\r\n");


        
        #line 125 "..\..\Views\TicketsClient\Dashboard.cshtml"
        }

        
        #line default
        #line hidden
WriteLiteral("    </div>\r\n    <div");

WriteLiteral(" class=\"main_block mt-2\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"table-responsive\"");

// Each table builder replaces the whole content of #divdata. The previous table element goes with
// it, so a new DataTable can be created on the same id tblAllTickets each time.
WriteLiteral(" id=\"divdata\"");

WriteLiteral(">\r\n\r\n        </div>\r\n\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"dvloader\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"center\"");

WriteLiteral(">\r\n            <img");

WriteLiteral(" alt=\"\"");

WriteAttribute("src", Tuple.Create(" src=\"", 6526), Tuple.Create("\"", 6551)
, Tuple.Create(Tuple.Create("", 6532), Tuple.Create<System.Object, System.Int32>(Href("~/Images/loader.gif")
, 6532), false)
);

WriteLiteral(" />\r\n        </div>\r\n    </div>\r\n    <input");

// Starts empty. getdefault copies alldata[6][0].isGroupHead into it, and getAdvSearch sends it as
// searchLevel. A search made before the first load completes therefore sends an empty level.
WriteLiteral(" id=\"hdnSearchLevel\"");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" />\r\n</div>\r\n");

            // The scripts callback runs where the layout renders the scripts section. Server
            // values such as action URLs, UserName and Pagination are written straight into the
            // JavaScript text.
            DefineSection("scripts", 
            () => {
WriteLiteral("\r\n\r\n    <script");

// bindtree only forwards to getdefault. Both document ready and the refresh link enter through it,
// so every full reload follows one path.
WriteLiteral(" type=\"text/javascript\"");

// htmlEncode escapes &, <, >, double quote and single quote. Every ticket field written into the
// table goes through it, because the values are put into both element text and single-quoted
// attributes. For example, O'Brien becomes O&#39;Brien.
WriteLiteral(">\r\n            $(document).ready(function () {\r\n                bindtree();\r\n            }" +
");\r\n\r\n        function htmlEncode(value) {\r\n            return String(value).replace(/&/g, \"&amp;\").replace(/</g, \"&lt;\").replace(/>/g, \"&gt;\").replace(/\"/g, \"&quot;\").replace(/\'/g, \"&#39;\");\r\n        }\r\n\r\n\r\n        function bindtree() {\r\n                         \r\n\r\n\r\n            getd" +
"efault();\r\n\r\n\r\n\r\n        }\r\n\r\n\r\n\r\n\r\n\r\n        function getdatamyview(uid, status,t" +
"ypename) {\r\n\r\n\r\n            $.getJSON(\'");

            
            #line 151 "..\..\Views\TicketsClient\Dashboard.cshtml"
                  // The URL is resolved on the server and embedded as a string literal.
                  // getdatamyview splits uid on "|$|" and "|^|" to get the user id and the ticket
                  // type, both from the part before "|$|", as getdatagroup does.
                  Write(Url.Action("AllTickets_myview", "TicketsAdmin",new { id = "Admin" }));

            
            #line default
            #line hidden
// Example: uid "12|^|3|$|x" sends user_id "12" and tickettype "3". A non-empty status keeps only
// rows whose last_status loosely equals it, so the number 2 matches "2". An empty status keeps all
// of data[0]. The heading shows an empty span, then the typename, for example "Pending Tickets".
// binddata always builds all eight columns, including Requester and Assignee.
WriteLiteral("\', { user_id: uid.split(\"|$|\")[0].split(\"|^|\")[0], tickettype: uid.split(\"|$|\")[0].split(\"|^|\")[1]" +
" },\r\n                function (data) {\r\n\r\n                    var json = null;\r\n                 " +
"   if (status != \"\") {\r\n                        json = data[0].filter(function (n, i) {\r\n        " +
"                    return n.last_status == status;\r\n                        });\r\n            " +
"        }\r\n                    else {\r\n                        json = data[0];\r\n                " +
"    }\r\n\r\n                    $(\".top_heading\").html(\"<span style=\'text-transform:capitalize;\'>" +
"</span>  \"+ typename + \" Tickets\" + \"\");\r\n                     $(\".ticket_count\").html(json.l" +
"ength + \" Tickets\");\r\n                    binddata(json);\r\n\r\n                });\r\n\r\n        " +
"}\r\n\r\n\r\n        function binddata(json) {\r\n\r\n            var table = \"<table id=\'tblAllTicke" +
"ts\' class=\'table thead_row\'> <thead><tr><th></th><th>ID</th><th>Subject</th><th>Requester</th><" +
"th>Requested</th><th>Group</th><th>Assignee</th><th>Aging</th></tr></thead><tbody>\";\r\n          " +
"  for (var i = 0; i < json.length; i++) {\r\n\r\n                var row = \"\";\r\n                row =" +
" \"<tr onclick=\'viewticket(this);\' ticket=\'\" + htmlEncode(json[i].ticket_id) + \"\' requester=\'\" + htmlEncode(json[i].Requ" +
"ester) + \"\' assignee=\'\" + htmlEncode(json[i].Assignee) + \"\'>\";\r\n\r\n                //var last_status = \"\";\r\n  " +
"              //if (json[i].last_status == \"2\") {\r\n                //    last_status = \'<span cl" +
"ass=\"ticket_type open\">O</span>\';\r\n                //}\r\n                //else if (json[i].last_" +
"status == \"3\") {\r\n                //    last_status = \'<span class=\"ticket_type open\">P</span>\';\r\n   " +
"             //}\r\n\r\n\r\n                row += \"<td><span class=\'ticket_type open\'>\" + htmlEncode(json[i].Sta" +
"tus) + \"</span></td>\";\r\n                row += \"<td Searchable=\'1\' data-order=\'\" + htmlEncode(json[i].ticket_id) + \"\'>#\" + htmlEncode(json[i].ticket_id) + \"</td>\"" +
";\r\n                row += \"<td Searchable=\'1\'>\" + htmlEncode(json[i].subject) + \"</td>\";\r\n                row += \"" +
"<td>\" + htmlEncode(json[i].Requester) + \"</td>\";\r\n                row += \"<td>\" + htmlEncode(json[i].Requested) + \"</td>\";\r" +
"\n                row += \"<td>\" + htmlEncode(json[i].Group) + \"</td>\";\r\n                row += \"<td>\" + htmlEncode(json[i].As" +
"signee) + \"</td>\";\r\n                row += \"<td>\" + htmlEncode(json[i].Aging) + \"</td>\";\r\n                row +=" +
" \"</tr>\";\r\n                table += row;\r\n\r\n            }\r\n\r\n            table += \"</tbody>\";\r\n     " +
"       table += \"</table>\";\r\n            $(\"#divdata\").html(table);\r\n            //$(\"#divtktc" +
"ount\").html(json.length + \" tickets\");\r\n\r\n\r\n            var otable = $(\'#tblAllTickets\').DataTable" +
"({\r\n\r\n                \"fixedHeader\": true,\r\n                \"paging\": true,\r\n                \"p" +
"ageLength\": ");

            
            #line 211 "..\..\Views\TicketsClient\Dashboard.cshtml"
                        // Pagination is written as bare text inside the options object; a session
                        // value of 25 yields "pageLength": 25. The value must be present in the
                        // session, or ToString throws during rendering, before any script reaches
                        // the browser.
                        Write(Session["Pagination"].ToString());

            
            #line default
            #line hidden
// Sorting starts on column 1 (ID), descending. That column shows "#" plus the id and orders by the
// numeric id in its data-order attribute, so "#10" comes before "#9".
WriteLiteral(@",
                ""scrollY"": '50vh',
                //searching: false,
                //""ordering"": false,
                'info': false,
                'order': [[1, ""desc""]],
                ""oLanguage"": {
                    ""sEmptyTable"": ""No ticket avilable""
                },
                language: {
                    paginate: {
                        next: '&#8594;', // or '→'
                        previous: '&#8592;' // or '←'
                    }
                }
            });

            $('#txtsearch').off('keyup').on('keyup', function () {
                otable.search($('#txtsearch').val()).draw();
            });
            //new $.fn.dataTable.FixedHeader(otable);
        }

        function getdatagroup(uid,typename) {

            $.getJSON('");

            
            #line 239 "..\..\Views\TicketsClient\Dashboard.cshtml"
                  // getdatagroup splits uid the same way but sends the first part as group_id. It
                  // shows every row of data[0] with no status filter, under a heading that carries
                  // the session user name.
                  Write(Url.Action("AllTicketsgroup_myview", "TicketsAdmin",new { id = "Admin" }));

            
            #line default
            #line hidden
WriteLiteral("\', { group_id: uid.split(\"|$|\")[0].split(\"|^|\")[0], tickettype: uid.split(\"|$|\")[0].sp" +
"lit(\"|^|\")[1] },\r\n                function (data) {\r\n\r\n                    var json = data[0];" +
"\r\n                    $(\".top_heading\").html(\"<span style=\'text-transform:capitalize;\'>\"+\"");

            
            #line 243 "..\..\Views\TicketsClient\Dashboard.cshtml"
                                                                                                                                      // UserName is lowercased and placed inside a
                                                                                                                                      // double-quoted JavaScript string. "John" becomes
                                                                                                                                      // "john" in the script text. A missing UserName
                                                                                                                                      // throws here during rendering; unlike the menu,
                                                                                                                                      // this write has no null check.
                                                                                                                                      Write(Session["UserName"].ToString().ToLower());

            
            #line default
            #line hidden
// getAdvSearch stops early on an empty #txtaSearch: it shows the prompt in #spnasearch, clears old
// results and refocuses the box. Otherwise it hides the prompt and sends the text together with
// the hidden search level.
WriteLiteral("\" +\"</span> - \"+ typename + \" Tickets\" + \"\");\r\n                    $(\".ticket_coun" +
"t\").html(json.length + \" Tickets\");\r\n\r\n                    binddata(json);\r\n\r\n                });" +
"\r\n        }\r\n\r\n        var alldataSearch = null;\r\n        function getAdvSearch() {\r\n         " +
"   if ($(\"#txtaSearch\").val()==\"\") {\r\n                $(\'#spnasearch\').text(\'Please enter va" +
"lue to search\').show();\r\n                $(\'#divasearch\').html(\"\");\r\n                $(\"#txtaSe" +
"arch\").focus();\r\n                return false;\r\n            }\r\n            else {\r\n              " +
"  $(\'#spnasearch\').hide();\r\n            }\r\n            var searchval = $(\"#txtaSearch\").val();\r\n " +
"           var searchLevel = $(\'#hdnSearchLevel\').val();\r\n\r\n            $.getJSON(\'");

            
            #line 266 "..\..\Views\TicketsClient\Dashboard.cshtml"
                  Write(Url.Action("AdvSearch", "Tickets"));

            
            #line default
            #line hidden
// The whole response is stored in alldataSearch before the links are built, because each link
// calls getdatasearch, which reads alldataSearch[0]. Clicking the first link right away shows the
// rows for the first status in data[1].
WriteLiteral("\', { search: searchval, searchLevel: searchLevel},\r\n                   function (data" +
") {\r\n                       alldataSearch = data;\r\n                       var asearch = \"" +
"\";\r\n\r\n                       $(\'#divasearch\').html(\"\");\r\n                       asearch +=" +
" \"<ul>\";\r\n                       $.each(data[1], function (i, v) {\r\n                           //" +
"buttons += \"<a href=\'#\' class=\'card-footer-item card-footer-item-bordered text-muted\' onclick=\'get" +
"data(1);\'><strong>\" + v.count + \"</strong> <span class=\'d-block\'>\" + v.type + \"</span></a>\";\r\n   " +
"                        asearch += \"<li><a href=\'#\' statusid=\" + v.status_id + \" onclick=\'getdatas" +
"earch(this,1,\\\"\" + v.type + \"\\\");\'><span>\" + v.type + \"</span><span>\" + v.count + \"</span></a></l" +
"i>\";\r\n                       });\r\n                       asearch += \"</ul>\";\r\n                  " +
"     $(\'#divasearch\').append(asearch);\r\n\r\n                       $(\'#divasearch\').find(\'a:eq(0)" +
"\').click();\r\n\r\n\r\n                   });\r\n        }\r\n\r\n            var alldata = null;\r\n\r\n     " +
"       function getdefault() {\r\n\r\n                $.getJSON(\'");

            
            #line 287 "..\..\Views\TicketsClient\Dashboard.cshtml"
                  // getdefault makes the only AllTickets request. The indexes read from the
                  // response are [0] assigned rows, [1] assigned summary, [2] my-ticket summary,
                  // [3] my-ticket rows, [5] rows for type 3 and [6][0].isGroupHead.
                  Write(Url.Action("AllTickets", "Tickets"));

            
            #line default
            #line hidden
// alldata is assigned before the link lists are built, and the lists are built before the first
// link is clicked. The click runs getdata at once, which filters alldata. Each link passes the
// number 1 or 2, and getdata's comparison type == "1" still matches because == converts the
// string. Removing the active class from all three containers keeps one highlighted link across
// every list.
WriteLiteral("\',\r\n                    function (data) {\r\n                        alldata = data;\r\n" +
"\r\n                        var assigned = \"\";\r\n                        var myticket = \"\""
+ ";\r\n                        //var mygroup = \"\";\r\n\r\n                        $(\'#divassigne" +
"d\').html(\"\");\r\n                        assigned += \"<ul>\";\r\n                        $.each(al" +
"ldata[1], function (i, v) {\r\n                            //buttons += \"<a href=\'#\' class=\'card-footer-" +
"item card-footer-item-bordered text-muted\' onclick=\'getdata(1);\'><strong>\" + v.count + \"</strong> <sp" +
"an class=\'d-block\'>\" + v.type + \"</span></a>\";\r\n                            assigned += \"<li><a h" +
"ref=\'#\' statusid=\" + v.status_id + \" onclick=\'getdata(this,1,\\\"\" + v.type +\"\\\");\'><span>\" + v" +
".type + \"</span><span>\" + v.count + \"</span></a></li>\";\r\n                        });\r\n             " +
"           assigned += \"</ul>\";\r\n                        $(\'#divassigned\').append(assigned);" +
"\r\n\r\n\r\n                        $(\'#divmyticket\').html(\"\");\r\n                        myticket " +
"+= \"<ul>\";\r\n                        $.each(alldata[2], function (i, v) {\r\n                      " +
"      myticket += \"<li><a href=\'#\' statusid=\" + v.status_id + \" onclick=\'getdata(this,2,\\\"\" + v.ty" +
"pe +\"\\\");\'><span>\" + v.type + \"</span><span>\" + v.count + \"</span></a></li>\";\r\n                 " +
"       });\r\n                        myticket += \"</ul>\";\r\n                        $(\'#divmyticke" +
"t\').append(myticket);\r\n\r\n\r\n                        $(\'#divassigned\').find(\'a:eq(0)\').click();\r\n" +
"\r\n                        //$(\"#success-alert\").fadeTo(10000, 0).slideUp(500, function () {\r\n   " +
"                     //    $(\"#success-alert\").slideUp(500);\r\n                        //});\r\n" +
"\r\n                        $(\"#hdnSearchLevel\").val(alldata[6][0][\"isGroupHead\"]);\r\n\r\n           " +
"             setTimeout(function () {\r\n                            $(\'#success-alert\').alert(\'c" +
"lose\');\r\n                        }, 5000);\r\n\r\n                });\r\n            }\r\n\r\n        f" +
"unction getdata(sender, type, typename) {\r\n\r\n                var json = null;\r\n                " +
"var val = $(sender).attr(\'statusid\');\r\n\r\n            $(\'#divassigned\').find(\'a\').removeClas" +
"s(\'active\');\r\n            $(\'#divmyticket\').find(\'a\').removeClass(\'active\');\r\n            $(\'#d" +
"ivmygroup\').find(\'a\').removeClass(\'active\');\r\n                //$(\'#divassigned\')\r\n           " +
"     $(sender).addClass(\'active\');\r\n\r\n                if (type == \"1\") {\r\n                  " +
"  json = alldata[0].filter(function (n, i) {\r\n                        return n.last_status == val" +
";\r\n                    });\r\n                }\r\n                else if (type == \"2\"){\r\n            " +
"        json = alldata[3].filter(function (n, i) {\r\n                        return n.last_status =" +
"= val;\r\n                    });\r\n                }\r\n                else if (type == \"3\") {\r\n      " +
"              json = alldata[5].filter(function (n, i) {\r\n                        return n.last_s" +
"tatus == val;\r\n                    });\r\n                }\r\n\r\n\r\n            var table = \"\";\r\n      " +
"      if (type == \"1\") {\r\n                table += \"<table id=\'tblAllTickets\' class=\'table thead_r" +
"ow\'> <thead><tr><th></th><th>ID</th><th>Subject</th><th>Requester</th><th>Requested</th><th>Group<" +
"/th><th>Aging</th></tr></thead><tbody>\";\r\n            }\r\n            else if (type == \"2\") {\r\n   " +
"             table += \"<table id=\'tblAllTickets\' class=\'table thead_row\'> <thead><tr><th></th><th>" +
"ID</th><th>Subject</th><th>Requested</th><th>Group</th><th>Assignee</th><th>Aging</th></tr></thead>" +
"<tbody>\";\r\n            }\r\n            else if (type == \"3\") {\r\n                table += \"<table id" +
"=\'tblAllTickets\' class=\'table thead_row\'> <thead><tr><th></th><th>ID</th><th>Subject</th><th>Requ" +
"ester</th><th>Requested</th><th>Group</th><th>Assignee</th><th>Aging</th></tr></thead><tbody>\";\r\n  " +
"          }\r\n\r\n                for (var i = 0; i < json.length; i++) {\r\n\r\n                    v" +
"ar row = \"\";\r\n                    row = \"<tr onclick=\'viewticket(this);\' ticket=\'\" + htmlEncode(json[i].ticke" +
"t_id) + \"\' requester=\'\" + htmlEncode(json[i].Requester) + \"\' assignee=\'\" + htmlEncode(json[i].Assignee) + \"\'>\";\r\n\r\n          " +
"          var last_status = \"\";\r\n                    //if (json[i].last_status == \"2\") {\r\n     " +
"               //    last_status = \'<span class=\"ticket_type open\">O</span>\';\r\n                   " +
" //}\r\n                    //else if (json[i].last_status == \"3\") {\r\n                    //    " +
"last_status = \'<span class=\"ticket_type open\">P</span>\';\r\n                    //}\r\n\r\n\r\n\r\n         " +
"           row += \"<td><span class=\'ticket_type open\'>\" + htmlEncode(json[i].Status) + \"</span></td>\";\r\n        " +
"            row += \"<td Searchable=\'1\' data-order=\'\" + htmlEncode(json[i].ticket_id) + \"\'>#\" + htmlEncode(json[i].ticket_id) + \"</td>\";\r\n                    row" +
" += \"<td Searchable=\'1\'>\" + htmlEncode(json[i].subject) + \"</td>\";\r\n                    if (type == \"1\" || ty" +
"pe == \"3\") {\r\n                        row += \"<td>\" + htmlEncode(json[i].Requester) + \"</td>\";\r\n            " +
"        }\r\n\r\n                    row += \"<td>\" + htmlEncode(json[i].Requested) + \"</td>\";\r\n                   " +
" row += \"<td>\" + htmlEncode(json[i].Group) + \"</td>\";\r\n                    if (type == \"2\" || type == \"" +
"3\") {\r\n                        row += \"<td>\" + htmlEncode(json[i].Assignee) + \"</td>\";\r\n                    }" +
"\r\n                    row += \"<td>\" + htmlEncode(json[i].Aging) + \"</td>\";\r\n                    row += \"</t" +
"r>\";\r\n                    table += row;\r\n\r\n                }\r\n\r\n                table += \"</t" +
"body>\";\r\n                table += \"</table>\";\r\n            $(\"#divdata\").html(table);\r\n         " +
"   $(\".top_heading\").html(\"<span style=\'text-transform:capitalize;\'>\"+\"");

            
            #line 414 "..\..\Views\TicketsClient\Dashboard.cshtml"
                                                                                                                                     // With UserName "John Smith" and typename "Open",
                                                                                                                                     // the heading becomes <span>john smith</span> - Open
                                                                                                                                     // Tickets. The capitalize style shows it as "John
                                                                                                                                     // Smith - Open Tickets".
                                                                                                                                     Write(Session["UserName"].ToString().ToLower());

            
            #line default
            #line hidden
// Closes the heading expression opened above. The span ends after the user name, followed by " -
// ", the typename and " Tickets".
WriteLiteral(@""" +""</span> - ""+ typename + "" Tickets"" + """");");
WriteLiteral("\r\n            $(\".ticket_count\").html(json.length + \" Tickets\");\r\n\r\n\r\n\r\n                " +
"var otable = $(\'#tblAllTickets\').DataTable({\r\n                   // \'destroy\': true,\r\n        " +
"            \"paging\": true,\r\n                    \"pageLength\": ");

            
            #line 420 "..\..\Views\TicketsClient\Dashboard.cshtml"
                              // columnDefs turns off sorting for columns 0 and 6. Types 1 and 2
                              // build seven columns, so index 6 is Aging. Type 3 builds eight
                              // columns, so index 6 is Assignee and Aging at index 7 stays
                              // sortable. Column 0, the status badge, is never sortable.
                              Write(Session["Pagination"].ToString());

            
            #line default
            #line hidden
// Each call replaces the keyup handler of #txtsearch, so one keystroke searches only the new table.
WriteLiteral(@",
                    ""scrollY"": '50vh',
                    //scrollCollapse: true,

                    'info': false,
                    'order': [[1, ""desc""]],
                    'columnDefs': [{
                        'targets': [0,6],
                        'orderable': false,
                    }],
                    ""oLanguage"": {
                        ""sEmptyTable"": ""No ticket avilable""
                    },
                    language: {
                        paginate: {
                            next: '&#8594;', // or '→'
                            previous: '&#8592;' // or '←'
                        }
                    }
                });


            $('#txtsearch').off('keyup').on('keyup', function () {
                otable.search($('#txtsearch').val()).draw();
            });




            }


        function getdatasearch(sender, type, typename) {

                var json = null;
                var val = $(sender).attr('statusid');

            $('#divasearch').find('a').removeClass('active');

                //$('#divassigned')
                $(sender).addClass('active');

                if (type == ""1"") {
                    json = alldataSearch[0].filter(function (n, i) {
                        return n.last_status == val;
                    });
                }



            var table = """";
            if (type == """);

// getdatasearch has a branch only for type 1, which is what getAdvSearch's links pass. Its columns
// run Requester, Assignee, Requested, Aging and have no Group, unlike getdata. Header and cells
// both come to seven columns for type 1.
WriteLiteral(@"1"") {
                table += ""<table id='tblAllTickets' class='table thead_row'> <thead><tr><th></th><th>ID</th><th>Subject</th><th>Requester</th><th>Assignee</th><th>Requested</th><th>Aging</th></tr></thead><tbody>"";
            }


                for (var i = 0; i < json.length; i++) {

                    var row = """";
                    row = ""<tr onclick='viewticket(this);' ticket='"" + htmlEncode(json[i].ticket_id) + ""' requester='"" + htmlEncode(json[i].Requester) + ""' assignee='"" + htmlEncode(json[i].Assignee) + ""'>"";

                    var last_status = """";



                    row += ""<td><span class='ticket_type open'>"" + htmlEncode(json[i].Status) + ""</span></td>"";
                    row += ""<td Searchable='1' data-order='"" + htmlEncode(json[i].ticket_id) + ""'>#"" + htmlEncode(json[i].ticket_id) + ""</td>"";
                    row += ""<td Searchable='1'>"" + htmlEncode(json[i].subject) + ""</td>"";
                    if (type == ""1"" || type == ""3"") {
             ");

// Requester is added only for types 1 and 3, while Assignee, Requested and Aging are always added.
// With type 1 each row has seven cells, matching the seven header cells above.
WriteLiteral(@"           row += ""<td>"" + htmlEncode(json[i].Requester) + ""</td>"";
                    }
                    row += ""<td>"" + htmlEncode(json[i].Assignee) + ""</td>"";
                    row += ""<td>"" + htmlEncode(json[i].Requested) + ""</td>"";
                    //row += ""<td>"" + json[i].Group + ""</td>"";
                    row += ""<td>"" + htmlEncode(json[i].Aging) + ""</td>"";
                    row += ""</tr>"";
                    table += row;

                }

                table += ""</tbody>"";
                table += ""</table>"";
            $(""#divdata"").html(table);
            $(""" +
".top_heading\").html(\"<span style=\'text-transform:capitalize;\'>\"+\"");

            
            #line 515 "..\..\Views\TicketsClient\Dashboard.cshtml"
                                                                                                                                     // This is the same lowercased UserName heading as in
                                                                                                                                     // getdata. For example, typename "Closed" shows
                                                                                                                                     // "John Smith - Closed Tickets" when the user name
                                                                                                                                     // is "John Smith".
                                                                                                                                     Write(Session["UserName"].ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral(@""" +""</span> - ""+ typename + "" Tickets"" + """");");
WriteLiteral("\r\n            $(\".ticket_count\").html(json.length + \" Tickets\");\r\n\r\n\r\n\r\n                " +
"var otable = $(\'#tblAllTickets\').DataTable({\r\n                    //\'destroy\': true,\r\n        " +
"            \"paging\": true,\r\n                    \"pageLength\": ");

            
            #line 521 "..\..\Views\TicketsClient\Dashboard.cshtml"
                              // The page length comes from the session as above. In this
                              // seven-column table, index 6 in columnDefs is Aging, so Aging and
                              // the status badge cannot be sorted.
                              Write(Session["Pagination"].ToString());

            
            #line default
            #line hidden
// Each rebuilt table rebinds #txtsearch, so typing after a new status click filters the new table.
// Row clicks call viewticket, which returns false at once, so clicking a row does not navigate.
WriteLiteral(@",
                    ""scrollY"": '50vh',
                    //scrollCollapse: true,

                    'info': false,
                    'order': [[1, ""desc""]],
                    'columnDefs': [{
                        'targets': [0,6],
                        'orderable': false,
                    }],
                    ""oLanguage"": {
                        ""sEmptyTable"": ""No ticket avilable""
                    },
                    language: {
                        paginate: {
                            next: '&#8594;', // or '→'
                            previous: '&#8592;' // or '←'
                        }
                    }
                });


            $('#txtsearch').off('keyup').on('keyup', function () {
                otable.search($('#txtsearch').val()).draw();
            });




            }


        function viewticket(sender) {
            return false;
            //var ticketid = $(sender).attr(""ticket"");
            //window.location.href = '");

            
            #line 549 "..\..\Views\TicketsClient\Dashboard.cshtml"
                               Write(Url.Action("ViewTicket", "Tickets"));

            
            #line default
            #line hidden
WriteLiteral("?ticketid=\' + ticketid;\r\n        }\r\n\r\n\r\n    </script>\r\n\r\n   \r\n    \r\n    <scri" +
"pt");

// The library scripts come after the inline script. The inline script only defines functions and
// queues bindtree for document ready, which fires after these scripts have run, so DataTable
// exists by the time the first table is built.
WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"https://cdnjs.cloudflare.com/ajax/libs/jstree/3.2.1/jstree.min.js\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"https://cdn.datatables.net/1.10.23/js/jquery.dataTables.min.js\"");

WriteLiteral("></script>\r\n");

            }
            );

        }
    }
}
#pragma warning restore 1591
