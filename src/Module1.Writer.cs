/*
 * Supports a Writer object reference and its servant. It compares null-terminated byte strings and
 * narrows generic object references to Writer references, falling back to the nil reference. It
 * moves float and bool call values between descriptors and a cdrStream, and maps repository ids to
 * interface addresses. Cursor and navigation calls are forwarded to myWord.Obj.
 */
using System.Runtime.InteropServices;

internal partial class Module1 {
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringsMatch(sbyte* first, sbyte* second) {
        while (true) {
            sbyte left = *first;
            sbyte right = *second;
            if (left != right) {
                return false;
            }
            if (left == 0) {
                return true;
            }
            first++;
            second++;
        }
    }

    internal static unsafe Writer._objref_mWriter* NilWriter() { return NilWriterReference(); }

    internal static unsafe Writer._objref_mWriter* NarrowWriter(CORBA.Object* obj) {
        if (obj != null) {
            // Reads the 32-bit value at byte offset 4 of the object. The values 0 and 1 are
            // treated as unusable and lead to the nil reference.
            uint objRef = (uint)(*(int*)((nint)obj + 4));
            if (objRef != 0u && objRef != 1u) {
                Writer._objref_mWriter* narrowed = (Writer._objref_mWriter*)frs(objRef, WriterRepositoryId);
                // A null from frs is replaced by NilWriterReference(), so callers get the same value
                // as for unusable input.
                return narrowed != null ? narrowed : NilWriterReference();
            }
        }
        return NilWriterReference();
    }

    /// <summary>
    /// Mirrors NarrowWriter, except that the conversion goes through frt instead of frs.
    /// </summary>
    internal static unsafe Writer._objref_mWriter* UncheckedNarrowWriter(CORBA.Object* obj) {
        if (obj != null) {
            uint objRef = (uint)(*(int*)((nint)obj + 4));
            if (objRef != 0u && objRef != 1u) {
                Writer._objref_mWriter* narrowed = (Writer._objref_mWriter*)frt(objRef, WriterRepositoryId);
                return narrowed != null ? narrowed : NilWriterReference();
            }
        }
        return NilWriterReference();
    }

    /// <summary>
    /// The float value lives at byte offset 64 of the descriptor. Writing passes the value to exc,
    /// while reading hands exd the address so the stream fills the field in place.
    /// </summary>
    internal static unsafe void WriteFloatValue(_0RL_cd_676D4F73C2F8AF78_00000000* descriptor, cdrStream* stream) {
        exc(*(float*)((nint)descriptor + 64), stream);
    }

    internal static unsafe void ReadFloatValue(_0RL_cd_676D4F73C2F8AF78_00000000* descriptor, cdrStream* stream) {
        exd((float*)((nint)descriptor + 64), stream);
    }

    /// <summary>
    /// The bool is stored as one byte at offset 64, and any nonzero byte is written as true.
    /// </summary>
    internal static unsafe void WriteBoolValue(_0RL_cd_676D4F73C2F8AF78_30000000* descriptor, cdrStream* stream) {
        exa(stream, *(byte*)((nint)descriptor + 64) != 0);
    }

    internal static unsafe void ReadBoolValue(_0RL_cd_676D4F73C2F8AF78_30000000* descriptor, cdrStream* stream) {
        *(bool*)((nint)descriptor + 64) = exb(stream);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsWriterRepositoryId(Writer._pof_mWriter* factory, sbyte* repoId) {
        // Pointer identity is tested first so that the common case skips the byte-by-byte walk.
        return repoId == WriterRepositoryId || StringsMatch(repoId, WriterRepositoryId);
    }

    /// <summary>
    /// Cheap pointer-identity checks against both ids run before the slower string comparisons. The
    /// non-null value 1 is returned for the id read from ccz, and null is returned when neither id
    /// matches.
    /// </summary>
    internal static unsafe void* PointerToInterface(Writer._impl_mWriter* servant, sbyte* repoId) {
        if (repoId == WriterRepositoryId) {
            // Both the identity and string-match paths for WriterRepositoryId return the address
            // 12 bytes below servant.
            return (void*)((nint)servant - 12);
        }
        sbyte* objectRepoId = *(sbyte**)ccz;
        if (repoId == objectRepoId) {
            return (void*)1;
        }
        if (StringsMatch(repoId, WriterRepositoryId)) {
            return (void*)((nint)servant - 12);
        }
        if (StringsMatch(repoId, objectRepoId)) {
            return (void*)1;
        }
        return null;
    }

    internal static unsafe sbyte* MostDerivedRepositoryId(Writer._impl_mWriter* servant) { return WriterRepositoryId; }

    /// <summary>
    /// The service argument is not used; the position comes from myWord.Obj.
    /// </summary>
    internal static unsafe float CurrentCursorPositionX(mWriterSVC_impl* service) {
        return myWord.Obj.oCurrentCursorPositionX();
    }

    internal static unsafe float CurrentCursorPositionY(mWriterSVC_impl* service) {
        return myWord.Obj.oCurrentCursorPositionY();
    }

    /// <summary>
    /// The sel flag is accepted but not passed on, here and in the other three goto methods.
    /// </summary>
    internal static unsafe void GotoStart(mWriterSVC_impl* service, [MarshalAs(UnmanagedType.U1)] bool sel) {
        myWord.Obj.gotoStart();
    }

    internal static unsafe void GotoEnd(mWriterSVC_impl* service, [MarshalAs(UnmanagedType.U1)] bool sel) {
        myWord.Obj.gotoEnd();
    }

    internal static unsafe void GotoStartOfLine(mWriterSVC_impl* service, [MarshalAs(UnmanagedType.U1)] bool sel) {
        myWord.Obj.gotoStartOfLine();
    }

    internal static unsafe void GotoEndOfLine(mWriterSVC_impl* service, [MarshalAs(UnmanagedType.U1)] bool sel) {
        myWord.Obj.gotoEndOfLine();
    }
}
