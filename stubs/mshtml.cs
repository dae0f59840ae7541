// スタブ: Internet Explorer の文書 (mshtml.HTMLDocument) の代わり。HtmlSummary が読む body.innerText
// だけを持つ。本来はブラウザが中身を入れるが、ここでは呼び出し側（テストや例）が入れる。
namespace mshtml
{
	public class HTMLDocument
	{
		public HTMLElement body = new HTMLElement();
	}

	public class HTMLElement
	{
		public string innerText = "";
	}
}
