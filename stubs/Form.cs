// Stand-in for ABP's ReadOnlyInputAttribute: marks a form field that is shown read-only.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public class ReadOnlyInputAttribute : Attribute
{
}
