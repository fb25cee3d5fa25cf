using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.WebPages;

/// <summary>
/// The application class. ASP.NET builds its own ASP.global_asax from Global.asax on top of it.
/// </summary>
public class global_asax : HttpApplication
{
    protected void Application_Start()
    {
        RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
            new { controller = "Home", action = "Login", id = UrlParameter.Optional });
        ViewEngines.Engines.Insert(0, new CompiledViewEngine());
        Helpdesk.Models.Db.CreateIfMissing(Server.MapPath("~/App_Data"));
    }
}

/// <summary>
/// Finds the views that are compiled into this assembly (ASP._Page_Views_{controller}_{view}_cshtml),
/// which MVC does not look for by itself.
/// </summary>
public class CompiledViewEngine : IViewEngine
{
    public ViewEngineResult FindView(ControllerContext controllerContext, string viewName, string masterName, bool useCache)
    {
        var controller = controllerContext.RouteData.GetRequiredString("controller");
        var type = GetType().Assembly.GetType("ASP._Page_Views_" + controller + "_" + viewName + "_cshtml", false, true);
        if (type == null)
            return new ViewEngineResult(new string[0]);
        return new ViewEngineResult(new CompiledView(type, "~/Views/" + controller + "/" + viewName + ".cshtml"), this);
    }

    public ViewEngineResult FindPartialView(ControllerContext controllerContext, string partialViewName, bool useCache)
    {
        return new ViewEngineResult(new string[0]);
    }

    public void ReleaseView(ControllerContext controllerContext, IView view)
    {
    }
}

/// <summary>Renders a compiled page as MVC renders a .cshtml, layout and sections included.</summary>
public class CompiledView : IView
{
    private readonly Type type;
    private readonly string virtualPath;

    public CompiledView(Type type, string virtualPath)
    {
        this.type = type;
        this.virtualPath = virtualPath;
    }

    public void Render(ViewContext viewContext, TextWriter writer)
    {
        var page = (WebViewPage)Activator.CreateInstance(type);
        page.VirtualPath = virtualPath;
        page.ViewContext = viewContext;
        page.ViewData = viewContext.ViewData;
        page.InitHelpers();
        page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, null);
    }
}
