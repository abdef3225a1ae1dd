namespace Zalvotia.Ics.HighFormwork.Permissions;

// The permission names are the HighFormworkMenus names that the menus check.
public static class HighFormworkPermissions
{
}
