/*
 * Edits a text file in place during editor build steps. WriteBelow inserts text near a marker
 * string and Replace substitutes every occurrence of a marker. Each reads the whole file, changes
 * it in memory and writes it back, while a missing file or marker is only logged.
 */
using System;
using System.IO;

namespace UnityEditor.XCodeEditor
{

	public class XClass : IDisposable
	{
		string filePath;

		public XClass(string fPath)
		{
			filePath = fPath;

			if (!File.Exists(filePath))
			{
				UnityEngine.Debug.LogError(filePath + "路径下文件不存在");
				return;
			}
		}

		/// <summary>
		/// 方法write below.  在后面插入，换行
		/// </summary>
		/// <param name="below">标识 如果needSemicolon为TRUE（默认为FALSE）需要带结束符 例如;为EndOfLine</param>
		/// <param name="text">Text.</param>
		public void WriteBelow(string below, string text)
		{
			StreamReader streamReader = new StreamReader(filePath);
			string text_all = streamReader.ReadToEnd();
			streamReader.Close();

			int beginIndex = text_all.IndexOf(below);
			if (beginIndex == -1)
			{
				UnityEngine.Debug.LogError(filePath + "中没有找到标致"+below);
				return;
			}

			// LastIndexOf searches back from the end of the marker, so when the marker ends its
			// line the text goes after that line; when it sits mid-line, the nearest earlier
			// newline is used and the text goes above the marker's line.
			int endIndex = text_all.LastIndexOf("\n", beginIndex + below.Length);
			//插入代码插入位置字符串
			text_all = text_all.Substring (0, endIndex) + "\n"+text+"\n" + text_all.Substring (endIndex);

			StreamWriter streamWriter = new StreamWriter(filePath);
			streamWriter.Write(text_all);
			streamWriter.Close();
		}

		public void Replace(string below,string newText)
		{
			StreamReader streamReader = new StreamReader(filePath);
			string text_all = streamReader.ReadToEnd();
			streamReader.Close();

			int beginIndex = text_all.IndexOf(below);
			if (beginIndex == -1)
			{
				UnityEngine.Debug.LogError(filePath + "中没有找到标致"+below);
				return;
			}

			text_all = text_all.Replace (below, newText);

			StreamWriter streamWriter = new StreamWriter(filePath);
			streamWriter.Write(text_all);
			streamWriter.Close();
		}

		public void Dispose(){}
	}
}
