/*
 * Empty marker type that names the localization resource used for data-annotation display names.
 */
namespace Zalvotia.Ics.HighFormwork.Localization;

public class HighFormworkResource
{
}
