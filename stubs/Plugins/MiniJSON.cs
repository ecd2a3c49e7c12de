// Stand-in of the MiniJSON serializer: hands on to System.Text.Json.
namespace ANMiniJSON
{
	public static class Json
	{
		public static string Serialize(object obj)
		{
			return System.Text.Json.JsonSerializer.Serialize(obj);
		}
	}
}
