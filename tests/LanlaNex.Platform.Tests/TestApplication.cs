namespace LanlaNex.Platform.Tests
{
	// Starts the one application of the test process, LanlaNexTests (files under TestApp/).
	public static class TestApplication
	{
		public const string Name = "LanlaNexTests";

		public static void Start()
		{
			if (!Application.HasNameBeenSet)
			{
				Application.Name = Name;
			}
		}
	}
}
