// Stand-in: the build hides some of its strings, and they are not decoded here. Get returns an
// empty string for every number, so GradientText builds and runs but its output cannot be shown.
namespace App.Markers
{
	internal static class Localizer
	{
		internal static string Get(int id)
		{
			return "";
		}
	}
}
