/*
 * Checks that an InvalidOperationException with its own text yields the fixed unknown-error
 * message, not the exception's text.
 */
using System;
using Nekoscape;
using Xunit;

// 画面とサウンドは一つずつしか持てないので、テストは順に走らせる。
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NekoMessageTest
{
	[Fact]
	public void GivesTheMessageForAnUnknownError()
	{
		Assert.Equal("原因不明のエラーが発生しました。落ち着いてください。",
			NekoMessage.getMessage(new InvalidOperationException("だめでした")));
	}
}
