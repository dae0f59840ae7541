/*
 * Builds a plain-text summary of a loaded HTML document. The constructor stores the URL and
 * document, fills a stop-word table and classifies the URL as "2ch", "bbs" or "normal".
 * getSummaryText writes a page-type header line and then, for every type, the result of
 * getSummaryTextFromNormalHtml. That method counts word tokens, keeps the most frequent ones and
 * collects the text fragments around them.
 */
using System;
using System.Collections;
using mshtml;
using System.Text.RegularExpressions;
using AquesTalk10.AquesTalk;
using WMPLib;
using System.Windows.Forms;
using Nekoscape;
using SHDocVw;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Web;
using System.Collections.Generic;



namespace Nekoscape
{
	/// <summary>
	/// HtmlSummary の概要の説明です。
	/// </summary>
	public class HtmlSummary
	{

		/// <summary>
		/// 元から表示されているドキュメント
		/// </summary>
		private HTMLDocument myDocument = null;
		/// <summary>
		/// Words skipped while counting; only whether a key is present matters, never its value.
		/// </summary>
		private Hashtable m_stopWord = new Hashtable();
		private string pageType = "normal";
		private string url = "";

		/// <summary>
		/// HtmlSummaryクラスのコンストラクタ
		/// </summary>
		public HtmlSummary()
		{

		}

		public HtmlSummary( string url,HTMLDocument myDocument)
		{
			this.myDocument = myDocument;
			this.url = url;

			this.m_stopWord.Add("です",true);
			this.m_stopWord.Add("ます",true);
			this.m_stopWord.Add("ので",true);
			this.m_stopWord.Add("から",true);
			this.m_stopWord.Add("なので",true);
			this.m_stopWord.Add("そして",true);
			this.m_stopWord.Add("それから",true);
			this.m_stopWord.Add("した",true);

			this.m_stopWord.Add("この",true);
			this.m_stopWord.Add("である",true);
			this.m_stopWord.Add("その",true);
			this.m_stopWord.Add("\r\n",true);
			this.m_stopWord.Add("リンク",true);	
			this.m_stopWord.Add("編集",true);	


			// Must run after url is assigned. The parameterless constructor skips all of this,
			// leaving pageType "normal" and the document null.
			this.pageType = this.analyzePageType();
		}


		private string analyzePageType()
		{
			// The first test wins, so a URL containing both "2ch" and "bbs" is "2ch". Both tests
			// are case-sensitive.
			MatchCollection mch = Regex.Matches(this.url , "2ch");
			if(mch.Count > 0)
			{
				return "2ch";
			}

			mch = Regex.Matches(this.url , "(bbs|board)");
			if(mch.Count > 0)
			{
				return "bbs";
			}

			return "normal";
		}


		private string getSummaryTextFromNormalHtml()
		{
			string returnText = "";
			Hashtable usedLines = new Hashtable();
			Hashtable usedLines2 = new Hashtable();
			try
			{
				int minLength = 2;
				string text = this.myDocument.body.innerText;
				// Turns runs of line breaks into a single CRLF, for example "a\n\n\nb" into
				// "a\r\nb", so "\r\n" is counted at most once per break and the stop word can drop
				// it.
				text = Regex.Replace(text, "(\r\n)+|\r+|\n+", "\r\n");
				//名詞を取り出す
				MatchCollection mch2 = Regex.Matches(text 
					, @"([あ-ん]+)|([ア-ンー]+)|([A-z]+)|([ 、。,.,!-/:-@[-`■<>])|([^あ-んア-ンーA-z]+)");

				Hashtable wordCounts = new Hashtable();
				string myWord;
				//HTML中における文字別出現頻度を調べる。
				foreach(Match dmch in mch2)
				{
					myWord = dmch.Value;
					// Tokens shorter than 2 characters are never counted, so the single-separator
					// alternative of the pattern never reaches the table.
					if(myWord.Length >= minLength && m_stopWord[myWord]==null)
					{
						if(wordCounts[myWord]==null)
						{
							wordCounts[myWord] = 1;

						}
						else
						{
							wordCounts[myWord] = (int)wordCounts[myWord] + 1;
						}
					}
				}

				//HT中の文字種類数をＭとする。
				int M = wordCounts.Count;
				// Picks about sqrt(5% of the distinct words), clamped to 1 through 8. For M = 500
				// this is sqrt(25) = 5, for M = 10 sqrt(0.5) truncates to 0 and becomes 1, and
				// from M = 1280 on it is 8.
				int targetWordCounts = (int)Math.Sqrt(M*0.05);
				if(targetWordCounts>8)
				{
					targetWordCounts = 8;
				}
				if(targetWordCounts<=0)
				{
					targetWordCounts = 1;
				}
				//キーを取得
				ICollection collKeys = wordCounts.Keys;
				Hashtable targetWords = new Hashtable();
				//要約対象になる文字数を取得
				while(targetWords.Count<targetWordCounts)
				{
					
					string maxWord = "";
					//文字数をMくらべて
					foreach(string aWord in collKeys)
					{
						if(targetWords[aWord]==null
							&& (maxWord.Equals("") || (int)wordCounts[aWord] > (int)wordCounts[maxWord]))
						{
							maxWord = aWord;
						}
					}
					// An empty maxWord means every word is already chosen, which happens when
					// fewer distinct words exist than targetWordCounts.
					if(maxWord.Equals(""))
					{
						break;
						//最大文字がブランクだった場合はループを終了する。
					}
					// Only the key set matters; the value just repeats the key.
					targetWords[maxWord] = maxWord;
				}
				// 数えた単語がひとつもなければ、要約も空のまま返す。
				if(targetWords.Count == 0)
				{
					return returnText;
				}
				ICollection collTargetWords = targetWords.Keys;
				//targetWordsの取得
				//targetWordsを含む文字列を取り出す。
				string pattern = @"([^ 、。,.,!-/:-@[-`■<>]+)";
				// Builds an alternation of the chosen words, for example "(猫|犬)". Regex.Escape
				// makes symbols inside a word match literally.
				string middle = "(";
				//wordを穴開け正規表現文字列に変形
				foreach(string word in collTargetWords)
				{
					/* Ｗindows用正規表現 */
					middle += Regex.Escape(word) + "|";
				}
				// Drops the trailing "|".
				middle = middle.Substring(0,middle.Length-1) + ")";
				pattern += middle;
				// A match is separator-free text, then a chosen word, then more separator-free
				// text plus at most one separator, so fragments stop at punctuation.
				pattern += @"([^ 、。,.,!-/:-@[-`■<>]+[ 、。,.,!-/:-@[-`■<>]?)";


				// Matches run against the original innerText, not the line-normalised copy.
				MatchCollection mch = Regex.Matches(myDocument.body.innerText, pattern);
				foreach(Match mch3 in mch)
				{
					// Identical fragments are appended once, in order of first appearance.
					if(!usedLines.ContainsKey(mch3.Value))
					{
						usedLines.Add(mch3.Value,1);
						returnText += mch3.Value;
					}
				}

				//最後に、同じ行を削除する。
				string[] resultLines = returnText.Split("\r\n".ToCharArray());
				returnText = "";
				foreach(string resultLine in resultLines)
				{
					if(!usedLines2.ContainsKey(resultLine))
					{
						usedLines2.Add(resultLine,1);
						returnText += resultLine + "\r\n";
					}
				}

			}
			catch(Exception e)
			{
				// Any failure, such as a document without a body, shows a message box and returns
				// whatever text was built before it.
				MessageBox.Show("NSE90017:要約で何かえらー" + e.Message);
			}
			return returnText;
		}


		public string getSummaryText()
		{
			string returnText = "";
			if(pageType.Equals("normal"))
			{
				returnText += "ページタイプ：ふつうの\r\n";
				returnText += this.getSummaryTextFromNormalHtml();
			}
			else if(pageType.Equals("2ch"))
			{
				returnText += "ページタイプ：２ちゃんねる？ｗ\r\n";
				returnText += this.getSummaryTextFrom2ch();
			}
			else if(pageType.Equals("bbs"))
			{
				returnText += "ページタイプ：掲示板\r\n";
				returnText += this.getSummaryTextFromBbs();
			}
			else
			{
				returnText += "ページタイプ：不明\r\n";
			}

			return returnText;
		}


		private string getSummaryTextFrom2ch()
		{
			// The 2ch and bbs paths share the normal summary; only the header line from
			// getSummaryText differs.
			return this.getSummaryTextFromNormalHtml();
		}

		private string getSummaryTextFromBbs()
		{
			return this.getSummaryTextFromNormalHtml();
		}
	}
}
