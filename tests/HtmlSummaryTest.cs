/*
 * Puts text into the stub document's body and checks HtmlSummary's output: a page-type header
 * chosen from the URL, followed by the sentences containing the most frequent word.
 */
using mshtml;
using Nekoscape;
using Xunit;

public class HtmlSummaryTest
{
	// 「ネコ」が三つの文に出て、そのうち一つの文は二度出る。「雨が降った。」には出ない。
	const string PAGE = "今日はネコが来た。\r\n明日もネコが来る。\r\n雨が降った。\r\n今日はネコが来た。\r\n";

	static string Summarize(string url, string text)
	{
		HTMLDocument document = new HTMLDocument();
		document.body.innerText = text;
		return new HtmlSummary(url, document).getSummaryText();
	}

	[Theory]
	[InlineData("http://example.com/page.html", "ページタイプ：ふつうの\r\n")]
	[InlineData("http://2ch.example/bbs/read.cgi", "ページタイプ：２ちゃんねる？ｗ\r\n")]
	[InlineData("http://example.com/board/", "ページタイプ：掲示板\r\n")]
	public void StartsWithTheHeaderOfThePageType(string url, string header)
	{
		// Only the header prefix is compared, so the summarised sentences don't affect these
		// cases.
		Assert.StartsWith(header, Summarize(url, PAGE));
	}

	// 「1+1」のように正規表現の記号を含む単語でも、その文を取り出す。
	[Theory]
	[InlineData(PAGE, "ネコ")]
	[InlineData("今日は1+1が来た。\r\n明日も1+1が来る。\r\n雨が降った。\r\n", "1+1")]
	public void KeepsEachSentenceOfTheFrequentWordOnce(string page, string word)
	{
		// The repeated first sentence appears once, the sentence without the word is dropped, and
		// kept sentences are separated by a blank line.
		Assert.Equal("ページタイプ：ふつうの\r\n今日は" + word + "が来た。\r\n\r\n明日も" + word + "が来る。\r\n",
			Summarize("http://example.com/", page));
	}
}
