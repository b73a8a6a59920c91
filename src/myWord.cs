using System;
using Microsoft.Office.Interop.Word;

/// <summary>
/// Drives Word for the component: one document open at a time, and its selection.
/// </summary>
internal class myWord
{
	internal static myWord Obj;

	private Application word;
	private Document document;
	private string documentName;

	/// <summary>
	/// Opens the named document, an empty name a new blank one, in place of the one open before,
	/// which is closed. The name already open changes nothing.
	/// </summary>
	internal void Open(string name)
	{
		if (document != null && name == documentName)
		{
			return;
		}
		word ??= new Application();
		Document opened = name.Length == 0 ? word.Documents.Add() : word.Documents.Open(name);
		document?.Close();
		document = opened;
		documentName = name;
	}

	/// <summary>
	/// Closes the document without saving and quits Word.
	/// </summary>
	internal void Close()
	{
		document?.Close();
		word?.Quit();
		document = null;
		word = null;
	}

	internal float oCurrentCursorPositionX()
	{
		return Convert.ToSingle(word.Selection.get_Information(WdInformation.wdHorizontalPositionRelativeToPage));
	}

	internal float oCurrentCursorPositionY()
	{
		return Convert.ToSingle(word.Selection.get_Information(WdInformation.wdVerticalPositionRelativeToPage));
	}

	internal void gotoStart()
	{
		word.Selection.HomeKey(WdUnits.wdStory);
	}

	internal void gotoEnd()
	{
		word.Selection.EndKey(WdUnits.wdStory);
	}

	internal void gotoStartOfLine()
	{
		word.Selection.HomeKey(WdUnits.wdLine);
	}

	internal void gotoEndOfLine()
	{
		word.Selection.EndKey(WdUnits.wdLine);
	}
}
