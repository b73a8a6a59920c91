using System.Threading;

/// <summary>
/// The component; its own part, 35036 bytes in, holds the document name as a std::string: the
/// text inline from 0 while the capacity (word 20) is below 16, else its address at 0; the
/// length at word 16.
/// </summary>
internal struct WordRTC { }

/// <summary>
/// The component's configuration listener; word 4 holds the component.
/// </summary>
internal struct MyConfigUpdateParam { }

/// <summary>
/// The Writer service's servant: its own part at 8, Writer::_impl_mWriter at 40, ServantBase at
/// 52, POA_Writer::mWriter at 56.
/// </summary>
internal struct mWriterSVC_impl { }

/// <summary>
/// Call descriptors of the Writer operations: a float result, and a bool argument, at byte 64.
/// </summary>
internal struct _0RL_cd_676D4F73C2F8AF78_00000000 { }

internal struct _0RL_cd_676D4F73C2F8AF78_30000000 { }

namespace Writer
{
	internal struct _objref_mWriter { }

	internal struct _impl_mWriter { }

	internal struct _pof_mWriter { }
}

namespace POA_Writer
{
	internal struct mWriter { }
}

internal partial class Module1
{
	/// <summary>
	/// Writer::mWriter's repository id.
	/// </summary>
	internal static readonly unsafe sbyte* WriterRepositoryId = crtString("IDL:Writer/mWriter:1.0");

	private static int nilWriter;

	/// <summary>
	/// mWriter::_nil(): one nil reference, made on first use, the same ever after.
	/// </summary>
	internal unsafe static Writer._objref_mWriter* NilWriterReference()
	{
		if (nilWriter == 0)
		{
			int made = (int)@new(8u);
			if (Interlocked.CompareExchange(ref nilWriter, made, 0) != 0)
			{
				delete(made);
			}
		}
		return (Writer._objref_mWriter*)nilWriter;
	}

	// The service keeps no state, and the Writer skeleton's parts hold none.
	internal unsafe static void DestroyWriterServantPart(mWriterSVC_impl* self)
	{
	}

	internal unsafe static void DestroyWriterImpl(Writer._impl_mWriter* self)
	{
	}

	internal unsafe static void DestroyWriterSkeleton(POA_Writer.mWriter* self)
	{
	}

	/// <summary>
	/// The component's own part: frees the document name's text when it lives in its own block,
	/// and leaves the name empty.
	/// </summary>
	internal unsafe static void DestroyWordRTCPart(WordRTC* self)
	{
		if (0x10u <= (uint)*(int*)((byte*)self + 20))
		{
			delete((void*)*(int*)self);
		}
		*(int*)((byte*)self + 20) = 15;
		*(int*)((byte*)self + 16) = 0;
		*(sbyte*)self = 0;
	}

	/// <summary>
	/// The configuration update: Word opens the document that the component's name names.
	/// </summary>
	internal unsafe static void ConfigUpdate(int rtc)
	{
		byte* name = (byte*)rtc + 35036;
		sbyte* text = (0x10u <= (uint)*(int*)(name + 20)) ? (sbyte*)*(int*)name : (sbyte*)name;
		myWord.Obj.Open(new string(text, 0, *(int*)(name + 16)));
	}

	/// <summary>
	/// The Writer skeleton's dispatch (_impl_mWriter::_dispatch), by operation name: a bool
	/// argument comes from the request, a float result goes into the reply. False for an
	/// operation that Writer::mWriter does not have.
	/// </summary>
	internal unsafe static bool DispatchWriter(mWriterSVC_impl* servant, string operation, cdrStream* request, cdrStream* reply)
	{
		// The interface that the servant's ServantBase part (52) finds is its _impl_mWriter part (40).
		mWriterSVC_impl* service = (mWriterSVC_impl*)((byte*)PointerToInterface((Writer._impl_mWriter*)((byte*)servant + 52), WriterRepositoryId) - 40);
		_0RL_cd_676D4F73C2F8AF78_00000000* result = (_0RL_cd_676D4F73C2F8AF78_00000000*)@new(72u);
		_0RL_cd_676D4F73C2F8AF78_30000000* argument = (_0RL_cd_676D4F73C2F8AF78_30000000*)@new(72u);
		bool known = true;
		switch (operation)
		{
			case "CurrentCursorPositionX":
				*(float*)((byte*)result + 64) = CurrentCursorPositionX(service);
				WriteFloatValue(result, reply);
				break;
			case "CurrentCursorPositionY":
				*(float*)((byte*)result + 64) = CurrentCursorPositionY(service);
				WriteFloatValue(result, reply);
				break;
			case "GotoStart":
				ReadBoolValue(argument, request);
				GotoStart(service, *(bool*)((byte*)argument + 64));
				break;
			case "GotoEnd":
				ReadBoolValue(argument, request);
				GotoEnd(service, *(bool*)((byte*)argument + 64));
				break;
			case "GotoStartOfLine":
				ReadBoolValue(argument, request);
				GotoStartOfLine(service, *(bool*)((byte*)argument + 64));
				break;
			case "GotoEndOfLine":
				ReadBoolValue(argument, request);
				GotoEndOfLine(service, *(bool*)((byte*)argument + 64));
				break;
			default:
				known = false;
				break;
		}
		delete(result);
		delete(argument);
		return known;
	}
}
