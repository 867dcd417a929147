using System.Data;
using Shared;
using WorkOrder;
using Xunit;

// The forms run on one WinForms/X11 toolkit, which is not safe to drive from two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WorkOrder.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartSignsInWithTheConfiguredLoginAndOpensTheDatabase()
		{
			Tools oTools = Program.CreateTools();
			Assert.Equal("ADMIN", oTools.LoginName);
			Assert.Equal(ConnectionState.Open, oTools.Native.State);
		}
	}
}
