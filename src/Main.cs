using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module1
{
	/// <summary>
	/// Starts the component with Word, its Writer servant and its configuration listener; the
	/// first argument names the document. Each line of standard input is a Writer request: an
	/// operation's name and, for the goto operations, sel (true or false).
	/// </summary>
	internal unsafe static int Main(string[] args)
	{
		myWord.Obj = new myWord();
		WordRTC* rtc = (WordRTC*)@new(35184u);
		mWriterSVC_impl* servant = (mWriterSVC_impl*)@new(60u);
		MyConfigUpdateParam* listener = (MyConfigUpdateParam*)@new(8u);
		// Word 4: the component whose configuration the listener hears of.
		*(int*)((byte*)listener + 4) = (int)rtc;

		// The configuration set, applied as the configuration admin applies one: the document name
		// (the component's own part at 35036) takes its value, then the listener is called.
		byte[] name = Encoding.UTF8.GetBytes(args.Length > 0 ? args[0] : "");
		std.dj* text = (std.dj*)@new(8u);
		dsi(ced((std.bq*)((byte*)rtc + 35036), (uint)name.Length, 0), text);
		Marshal.Copy(name, 0, *(int*)text, name.Length);
		delete(text);
		try
		{
			OnConfigUpdate(listener, null);
		}
		catch (Exception e)
		{
			Console.Error.WriteLine(e.Message);
			return 1;
		}

		// The servant activated: an object whose reference (word 0 the repository id, word 4 the
		// servant) is for Writer::mWriter.
		omniObjRef* reference = (omniObjRef*)@new(8u);
		*(int*)reference = (int)WriterRepositoryId;
		*(int*)((byte*)reference + 4) = (int)servant;
		CORBA.Object* obj = (CORBA.Object*)@new(8u);
		jmg(obj, reference);

		// Request and reply streams: words 8 read and 12 write position, 16 the end of an 8-byte buffer.
		cdrStream* request = (cdrStream*)@new(20u);
		cdrStream* reply = (cdrStream*)@new(20u);
		*(int*)((byte*)request + 16) = (int)@new(8u) + 8;
		*(int*)((byte*)reply + 16) = (int)@new(8u) + 8;
		_0RL_cd_676D4F73C2F8AF78_30000000* argument = (_0RL_cd_676D4F73C2F8AF78_30000000*)@new(72u);
		_0RL_cd_676D4F73C2F8AF78_00000000* result = (_0RL_cd_676D4F73C2F8AF78_00000000*)@new(72u);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string operation = words.Length > 0 ? words[0] : "";
			*(int*)((byte*)request + 8) = *(int*)((byte*)request + 12) = *(int*)((byte*)request + 16) - 8;
			*(int*)((byte*)reply + 8) = *(int*)((byte*)reply + 12) = *(int*)((byte*)reply + 16) - 8;
			Writer._objref_mWriter* writer = NarrowWriter(obj);
			if (operation.StartsWith("Goto"))
			{
				*(bool*)((byte*)argument + 64) = words.Length > 1 && words[1] == "true";
				WriteBoolValue(argument, request);
			}
			if (!DispatchWriter((mWriterSVC_impl*)*(int*)((byte*)writer + 4), operation, request, reply))
			{
				Console.WriteLine("BAD_OPERATION");
			}
			else if (*(int*)((byte*)reply + 12) != *(int*)((byte*)reply + 8))
			{
				ReadFloatValue(result, reply);
				Console.WriteLine((*(float*)((byte*)result + 64)).ToString(CultureInfo.InvariantCulture));
			}
		}

		des(rtc, 0);
		OnFinalize(rtc);
		DestroyWriterServant(servant);
		DestroyWordRTC(rtc);
		DestroyConfigUpdateParam(listener);
		return 0;
	}
}
