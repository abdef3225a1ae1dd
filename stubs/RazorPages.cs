// Stand-in for ABP's AbpPageModel and current user: the members this module's pages use.
using System.Security.Claims;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

public abstract class AbpPageModel : PageModel
{
    public Type LocalizationResourceType { get; set; }

    public Type ObjectMapperContext { get; set; }

    /// <summary>
    /// ABP exposes an IObjectMapper here; this stub returns AutoMapper's IMapper instead.
    /// </summary>
    protected IMapper ObjectMapper => HttpContext.RequestServices.GetRequiredService<IMapper>();

    protected (Guid? Id, string Name) CurrentUser =>
        (Guid.TryParse(User.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : null, User.Identity?.Name);

    protected NoContentResult NoContent() => new();
}
