using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void GameAppOpensCoreZipAndRunsTheStartScript()
	{
		List<string> logs = TestGame.Logs(() =>
		{
			using (new TestGame(TestGame.Entry("Assets/Scripts/updater.lua", "print('updater ran')")))
			{
				Host.Frame();
			}
		});
		int opened = logs.IndexOf("[Assets/ZipFileSystem] OpenZipFile core.zip");
		Assert.True(opened >= 0);
		Assert.True(logs.IndexOf("[Unity/Debug] updater ran") > opened);
		Assert.Contains("[Unity/Debug] ### OnInitialized", logs);
	}
}
