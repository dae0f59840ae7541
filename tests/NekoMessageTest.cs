using System;
using Nekoscape;
using Xunit;

// 画面とサウンドは一つずつしか持てないので、テストは順に走らせる。
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NekoMessageTest
{
	[Fact]
	public void GivesTheExceptionsMessage()
	{
		Assert.Equal("だめでした", NekoMessage.getMessage(new InvalidOperationException("だめでした")));
	}
}
