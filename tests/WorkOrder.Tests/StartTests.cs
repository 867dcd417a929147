using System.Data;
using Shared;
using WorkOrder;
using Xunit;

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
