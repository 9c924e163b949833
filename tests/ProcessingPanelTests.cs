using System;
using Xunit;

public class ProcessingPanelTests
{
	[Fact]
	public void HomeIsTemporary()
	{
		string home = TestHome.Use();
		Assert.StartsWith(home, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
		Assert.StartsWith(home, FileStore.FramesFolder);
	}
}
