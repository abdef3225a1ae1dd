// Stand-in for ABP's widgets: the activator records each [Widget]'s scripts for the request, and the
// layout writes them once each after the body.
using System.Reflection;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets;

public class WidgetAttribute : Attribute
{
    public string[] ScriptFiles { get; set; }
}

public class WidgetViewComponentActivator : IViewComponentActivator
{
    public const string ScriptFilesKey = "WidgetScriptFiles";

    public object Create(ViewComponentContext context)
    {
        var type = context.ViewComponentDescriptor.TypeInfo;
        var items = context.ViewContext.HttpContext.Items;
        var scripts = items[ScriptFilesKey] as List<string> ?? new List<string>();
        items[ScriptFilesKey] = scripts;
        scripts.AddRange((type.GetCustomAttribute<WidgetAttribute>()?.ScriptFiles ?? []).Except(scripts));
        return ActivatorUtilities.CreateInstance(context.ViewContext.HttpContext.RequestServices, type);
    }

    public void Release(ViewComponentContext context, object viewComponent) => (viewComponent as IDisposable)?.Dispose();
}
