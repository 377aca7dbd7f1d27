/*
 * Gives the pointer-based containers their element helpers, gives a memory buffer stream and a
 * Win32 file stream their primitives, and adds string writers and accessors for fields of a
 * protection object. Tag-returning methods and tag parameters only choose an overload. The
 * ProtectActionGroup pointer elements use the scalar path, which copies raw 4-byte slots with
 * memmove_s, while ProtectAction and list-position elements use the nonscalar path, which handles
 * one element at a time. MemoryStream keeps its length at offset 4, its read/write position at 8
 * and its buffer pointer at 12. FileStream keeps its OS handle at offset 4, so OpenFile must run
 * before the seek, size and flush calls.
 */
using System;

partial class Module1
{
    /// <summary>
    /// Returns a fresh nonscalar tag so callers pick the per-element overloads for ProtectAction
    /// ranges; neither argument is read.
    /// </summary>
    internal unsafe static
    std._Nonscalar_ptr_iterator_tag ProtectActionNonscalarTag(ES.Protection.PROTECTACTION** first, ES.Protection.PROTECTACTION** last)
    {
        std._Nonscalar_ptr_iterator_tag tag = new std._Nonscalar_ptr_iterator_tag();
        return tag;
    }

    internal unsafe static
    std._Scalar_ptr_iterator_tag ProtectActionGroupScalarTag(ES.Protection.ProtectActionGroup*** first, ES.Protection.ProtectActionGroup*** last)
    {
        std._Scalar_ptr_iterator_tag tag = new std._Scalar_ptr_iterator_tag();
        return tag;
    }

    /// <summary>
    /// Forwards to FillProtectActionGroups and drops the allocator and both tags, because pointer
    /// slots need no construction beyond assignment.
    /// </summary>
    internal unsafe static
    void FillProtectActionGroupsUninitialized(ES.Protection.ProtectActionGroup** _First, uint _Count, ES.Protection.ProtectActionGroup** _Val, std.NativeRecordFive* allocator, std._Scalar_ptr_iterator_tag scalarTag, std._Range_checked_iterator_tag rangeTag)
    {
        FillProtectActionGroups(_First, _Count, _Val);
    }

    /// <summary>
    /// Walks the half-open range [_First, _Last) and hands each element to DestroyProtectAction in
    /// address order; an empty range (_First == _Last) does nothing.
    /// </summary>
    internal unsafe static
    void DestroyProtectActions(ES.Protection.PROTECTACTION* _First, ES.Protection.PROTECTACTION* _Last, std.NativeTransferA* _Al, std._Nonscalar_ptr_iterator_tag nonscalarTag)
    {
        while (_First != _Last)
        {
            DestroyProtectAction(_Al, _First);
            ++_First;
        }
    }

    /// <summary>
    /// Builds the unchanged-base tag and defers to the two-argument overload, which just
    /// dereferences _It to get the raw element pointer.
    /// </summary>
    internal unsafe static
    ES.Protection.PROTECTACTION* UnwrapProtectActionIterator(ES.Protection.PROTECTACTION** _It)
    {
        std._Unchanged_checked_iterator_base_type_tag tag = new std._Unchanged_checked_iterator_base_type_tag();
        return UnwrapProtectActionIterator(_It, tag);
    }

    /// <summary>
    /// Hands back the caller's tag pointer unchanged, which marks these pointer ranges as random
    /// access.
    /// </summary>
    internal unsafe static
    std.random_access_iterator_tag* ProtectActionRandomAccessTag(std.random_access_iterator_tag* tag, ES.Protection.PROTECTACTION** first, ES.Protection.PROTECTACTION** last)
    {
        std.random_access_iterator_tag* result = tag;
        return result;
    }

    internal unsafe static
    std._Undefined_move_tag ProtectActionMoveTag(ES.Protection.PROTECTACTION** iterator)
    {
        std._Undefined_move_tag tag = new std._Undefined_move_tag();
        return tag;
    }

    internal unsafe static
    void DestroyProtectActionGroups(ES.Protection.ProtectActionGroup** _First, ES.Protection.ProtectActionGroup** _Last, std.NativeRecordFive* _Al, std._Scalar_ptr_iterator_tag scalarTag)
    {
    }

    internal unsafe static
    ES.Protection.ProtectActionGroup** UnwrapProtectActionGroupIterator(ES.Protection.ProtectActionGroup*** _It)
    {
        std._Unchanged_checked_iterator_base_type_tag tag = new std._Unchanged_checked_iterator_base_type_tag();
        return UnwrapProtectActionGroupIterator(_It, tag);
    }

    /// <summary>
    /// Sets every slot in [_First, _Last) to the single value *_Val, re-reading *_Val on each pass;
    /// it does not copy one range into another.
    /// </summary>
    internal unsafe static
    void CopyProtectActionGroups(ES.Protection.ProtectActionGroup** _First, ES.Protection.ProtectActionGroup** _Last, ES.Protection.ProtectActionGroup** _Val)
    {
        while (_First != _Last)
        {
            *_First = *_Val;
            ++_First;
        }
    }

    internal unsafe static
    std.random_access_iterator_tag* ProtectActionGroupRandomAccessTag(std.random_access_iterator_tag* tag, ES.Protection.ProtectActionGroup*** first, ES.Protection.ProtectActionGroup*** last)
    {
        std.random_access_iterator_tag* result = tag;
        return result;
    }

    internal unsafe static
    std._Undefined_move_tag ProtectActionGroupMoveTag(ES.Protection.ProtectActionGroup*** iterator)
    {
        std._Undefined_move_tag tag = new std._Undefined_move_tag();
        return tag;
    }

    internal unsafe static
    std._Nonscalar_ptr_iterator_tag ListPositionNonscalarTag(stdext.ListContainer._List_position** first, stdext.ListContainer._List_position** last)
    {
        std._Nonscalar_ptr_iterator_tag tag = new std._Nonscalar_ptr_iterator_tag();
        return tag;
    }

    internal unsafe static
    void DestroyListPositions(stdext.ListContainer._List_position* _First, stdext.ListContainer._List_position* _Last, std.NativeRecordEight* _Al, std._Nonscalar_ptr_iterator_tag nonscalarTag)
    {
        while (_First != _Last)
        {
            DestroyListPosition(_Al, _First);
            ++_First;
        }
    }

    internal unsafe static
    std.bidirectional_iterator_tag* ListBidirectionalTag(std.bidirectional_iterator_tag* tag, std.jr.IteratorMarker* iterator)
    {
        std.bidirectional_iterator_tag* result = tag;
        return result;
    }

    internal unsafe static
    stdext.ListContainer._List_position* UnwrapListPositionIterator(stdext.ListContainer._List_position** _It)
    {
        std._Unchanged_checked_iterator_base_type_tag tag = new std._Unchanged_checked_iterator_base_type_tag();
        return UnwrapListPositionIterator(_It, tag);
    }

    internal unsafe static
    std.random_access_iterator_tag* ListPositionRandomAccessTag(std.random_access_iterator_tag* tag, stdext.ListContainer._List_position** first, stdext.ListContainer._List_position** last)
    {
        std.random_access_iterator_tag* result = tag;
        return result;
    }

    internal unsafe static
    std._Undefined_move_tag ListPositionMoveTag(stdext.ListContainer._List_position** iterator)
    {
        std._Undefined_move_tag tag = new std._Undefined_move_tag();
        return tag;
    }

    /// <summary>
    /// Copy-constructs *_Val into the storage at _Ptr; the allocator is only there so the signature
    /// matches the container's construct call.
    /// </summary>
    internal unsafe static
    void ConstructProtectAction(std.NativeTransferA* allocator, ES.Protection.PROTECTACTION* _Ptr, ES.Protection.PROTECTACTION* _Val)
    {
        ConstructProtectActionCopy(_Ptr, _Val);
    }

    internal unsafe static
    void DestroyProtectAction(std.NativeTransferA* allocator, ES.Protection.PROTECTACTION* _Ptr)
    {
        ReleaseProtectAction(_Ptr);
    }

    internal unsafe static
    void ConstructListPosition(std.NativeRecordEight* allocator, stdext.ListContainer._List_position* _Ptr, stdext.ListContainer._List_position* _Val)
    {
        ConstructListPositionCopy(_Ptr, _Val);
    }

    internal unsafe static
    void DestroyListPosition(std.NativeRecordEight* allocator, stdext.ListContainer._List_position* _Ptr)
    {
        ReleaseListPosition(_Ptr);
    }

    /// <summary>
    /// With no move support, moving falls back to copying [_First, _Last) into the uninitialized
    /// storage at _Dest and returns whatever UninitializedCopyProtectActions returns.
    /// </summary>
    internal unsafe static
    ES.Protection.PROTECTACTION* MoveProtectActions(ES.Protection.PROTECTACTION* _First, ES.Protection.PROTECTACTION* _Last, ES.Protection.PROTECTACTION* _Dest, std.NativeTransferA* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
    {
        ES.Protection.PROTECTACTION* result = UninitializedCopyProtectActions(_First, _Last, _Dest, _Al);
        return result;
    }

    /// <summary>
    /// The iterator is a plain pointer, so unwrapping it is a single dereference.
    /// </summary>
    internal unsafe static
    ES.Protection.PROTECTACTION* UnwrapProtectActionIterator(ES.Protection.PROTECTACTION** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        ES.Protection.PROTECTACTION* result = (*_It);
        return result;
    }

    internal unsafe static
    ES.Protection.ProtectActionGroup** MoveProtectActionGroups(ES.Protection.ProtectActionGroup** _First, ES.Protection.ProtectActionGroup** _Last, ES.Protection.ProtectActionGroup** _Dest, std.NativeRecordFive* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
    {
        ES.Protection.ProtectActionGroup** result = UninitializedCopyProtectActionGroups(_First, _Last, _Dest, _Al);
        return result;
    }

    internal unsafe static
    ES.Protection.ProtectActionGroup** UnwrapProtectActionGroupIterator(ES.Protection.ProtectActionGroup*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        ES.Protection.ProtectActionGroup** result = (*_It);
        return result;
    }

    /// <summary>
    /// Copies the pointer slots so that the last one lands just before _Dest, and returns the new
    /// start of the destination block.
    /// </summary>
    internal unsafe static
    ES.Protection.ProtectActionGroup** CopyProtectActionGroupsBackward(ES.Protection.ProtectActionGroup** _First, ES.Protection.ProtectActionGroup** _Last, ES.Protection.ProtectActionGroup** _Dest, std.random_access_iterator_tag accessTag, std._Scalar_ptr_iterator_tag scalarTag, std._Range_checked_iterator_tag rangeTag)
    {
        // Turns the byte distance into a slot count, since each slot is a 4-byte pointer; e.g. a
        // 12-byte span gives 12 >> 2 = 3.
        int count = (int)((byte*)_Last - (byte*)_First) >> 2;
        // The destination ends at _Dest, so its start is count * 4 bytes earlier; for count 3 that
        // is _Dest - 12.
        ES.Protection.ProtectActionGroup** start = (ES.Protection.ProtectActionGroup**)((byte*)_Dest - count * 4);
        if (count > 0)
        {
            // memmove_s copes with overlapping source and destination, which is what lets elements
            // shift toward higher addresses in place; an empty range skips the call.
            memmove_s((void*)start, (uint)(count * 4), (void*)_First, (uint)(count * 4));
        }
        ES.Protection.ProtectActionGroup** result = start;
        return result;
    }

    internal unsafe static
    stdext.ListContainer._List_position* UnwrapListPositionIterator(stdext.ListContainer._List_position** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        stdext.ListContainer._List_position* result = (*_It);
        return result;
    }

    internal unsafe static
    stdext.ListContainer._List_position* MoveListPositions(stdext.ListContainer._List_position* _First, stdext.ListContainer._List_position* _Last, stdext.ListContainer._List_position* _Dest, std.NativeRecordEight* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
    {
        stdext.ListContainer._List_position* result = UninitializedCopyListPositions(_First, _Last, _Dest, _Al);
        return result;
    }

    internal unsafe static
    void ReleaseProtectAction(ES.Protection.PROTECTACTION* _Ptr)
    {
    }

    internal unsafe static
    void ReleaseListPosition(stdext.ListContainer._List_position* _Ptr)
    {
    }

    internal unsafe static
    std.random_access_iterator_tag* ProtectActionGroupRandomAccessPassthrough(std.random_access_iterator_tag* tag, ES.Protection.ProtectActionGroup*** iterator)
    {
        std.random_access_iterator_tag* result = tag;
        return result;
    }

    /// <summary>
    /// Assigns *_Val into _Count consecutive slots from _First, counting down to zero; _Count 0
    /// writes nothing.
    /// </summary>
    internal unsafe static
    void FillProtectActionGroups(ES.Protection.ProtectActionGroup** _First, uint _Count, ES.Protection.ProtectActionGroup** _Val, std._Range_checked_iterator_tag rangeTag)
    {
        while (0u < _Count)
        {
            *_First = *_Val;
            _Count -= 1;
            ++_First;
        }
    }

    /// <summary>
    /// The forward counterpart of the backward copy: it copies the slots to start at _Dest and
    /// returns the pointer just past the last slot written.
    /// </summary>
    internal unsafe static
    ES.Protection.ProtectActionGroup** CopyProtectActionGroupsForward(ES.Protection.ProtectActionGroup** _First, ES.Protection.ProtectActionGroup** _Last, ES.Protection.ProtectActionGroup** _Dest, std.NativeRecordFive* allocator, std._Scalar_ptr_iterator_tag scalarTag, std._Range_checked_iterator_tag rangeTag)
    {
        // Gets the slot count from the byte span, e.g. 20 bytes gives 5 pointers.
        uint count = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
        ES.Protection.ProtectActionGroup** result;
        // Works out the end before the copy, so an empty range returns _Dest unchanged.
        ES.Protection.ProtectActionGroup** end = (ES.Protection.ProtectActionGroup**)((byte*)_Dest + (int)(count * 4u));
        if (count > 0u)
        {
            memmove_s((void*)_Dest, count * 4u, (void*)_First, count * 4u);
        }
        result = end;
        return result;
    }

    /// <summary>
    /// Reads the stored buffer length at offset 4, which can be larger than the data read so far.
    /// </summary>
    internal unsafe static
    uint GetLength(ES.MemoryStream* stream)
    {
        uint length = (*(uint*)((byte*)stream + 4));
        return length;
    }

    internal unsafe static
    uint GetPosition(ES.MemoryStream* stream)
    {
        uint position = (*(uint*)((byte*)stream + 8));
        return position;
    }

    internal unsafe static
    void* GetBuffer(ES.MemoryStream* stream)
    {
        void* buffer = (*(void**)((byte*)stream + 12));
        return buffer;
    }

    /// <summary>
    /// Each WriteString overload writes the characters through WriteStringPayload and returns the
    /// same stream so calls can be chained.
    /// </summary>
    internal unsafe static
    ES.Stream* WriteString(ES.Stream* stream, std.AnsiString* str)
    {
        WriteStringPayload(stream, str);
        ES.Stream* result = stream;
        return result;
    }

    internal unsafe static
    ES.Stream* WriteString(ES.Stream* stream, std.DcBuffer* strw)
    {
        WriteStringPayload(stream, strw);
        ES.Stream* result = stream;
        return result;
    }

    internal unsafe static
    ES.Stream* WriteString(ES.Stream* stream, SByte* pstr)
    {
        WriteStringPayload(stream, pstr);
        ES.Stream* result = stream;
        return result;
    }

    internal unsafe static
    ES.Stream* WriteString(ES.Stream* stream, char* pstrw)
    {
        WriteStringPayload(stream, pstrw);
        ES.Stream* result = stream;
        return result;
    }

    /// <summary>
    /// Passes the string to bmn rather than WriteStringPayload, then returns the stream for
    /// chaining.
    /// </summary>
    internal unsafe static
    ES.Stream* WriteStringContent(ES.Stream* stream, std.AnsiString* str)
    {
        bmn(stream, str);
        ES.Stream* result = stream;
        return result;
    }

    internal unsafe static
    ES.Stream* WriteStringContent(ES.Stream* stream, std.DcBuffer* strw)
    {
        bmn(stream, strw);
        ES.Stream* result = stream;
        return result;
    }

    /// <summary>
    /// Encodes a size in 1, 3 or 7 bytes. A leading byte of 255 is the escape marker, so a reader
    /// can tell which width comes next.
    /// </summary>
    internal unsafe static
    void WriteSizePrefix(ES.Stream* stream, uint size)
    {
        // Sizes 0 to 254 fit in the single byte; for example 200 is written as one byte.
        if (size < 255u)
        {
            WriteValue(stream, (byte)size);
        }
        else
        {
            // From 255 up to 65534 the value comes after the marker as 16 bits; e.g. 300 gives
            // byte 255, then UInt16 300, three bytes in all.
            if (size < 65535u)
            {
                WriteValue(stream, (byte)255u);
                WriteValue(stream, (UInt16)(size));
            }
            else
            {
                // For 65535 and above, both the 8-bit and 16-bit markers are saturated and the
                // full 32-bit value follows; e.g. 70000 gives 255, 65535, 70000, seven bytes in
                // all.
                WriteValue(stream, (byte)255u);
                WriteValue(stream, (UInt16)(65535u));
                WriteValue(stream, size);
            }
        }
    }

    /// <summary>
    /// The length comes from strlen, so the terminating zero is not written and pstr must be
    /// zero-terminated.
    /// </summary>
    internal unsafe static
    void WriteStringPayload(ES.Stream* stream, SByte* pstr)
    {
        WriteChars(stream, pstr, strlen(pstr));
    }

    internal unsafe static
    void WriteStringPayload(ES.Stream* stream, std.AnsiString* str)
    {
        WriteChars(stream, GetStringData(str), GetStringLength(str));
    }

    /// <summary>
    /// Same as the narrow version, except that wcslen counts wide characters up to the terminating
    /// zero.
    /// </summary>
    internal unsafe static
    void WriteStringPayload(ES.Stream* stream, char* pstrw)
    {
        WriteChars(stream, pstrw, wcslen(pstrw));
    }

    internal unsafe static
    void WriteStringPayload(ES.Stream* stream, std.DcBuffer* strw)
    {
        WriteChars(stream, GetBufferChars(strw), GetBufferLength(strw));
    }

    /// <summary>
    /// Resizes the owned buffer to nSize bytes and returns 1 on success or 0 on failure. The length
    /// at offset 4 is zeroed before reallocating, so no reader sees the new size before the memory
    /// exists. If the reallocation fails, the old buffer and its length are kept and the position
    /// is left at 0.
    /// </summary>
    internal unsafe static
    uint ResizeBuffer(ES.MemoryStream* stream, uint nSize)
    {
        // Pulls the position back inside the new size before shrinking; e.g. position 100 with
        // nSize 60 becomes 60.
        if (nSize < (*(uint*)((byte*)stream + 8)))
        {
            (*(uint*)((byte*)stream + 8)) = nSize;
        }
        // Keeps the old length so a failed realloc can put it back.
        uint oldSize = (*(uint*)((byte*)stream + 4));
        (*(uint*)((byte*)stream + 4)) = 0u;
        // A size of zero frees the buffer rather than calling realloc with zero, so afterwards the
        // pointer is null and the length 0.
        if (nSize != 0u)
        {
            void* buffer = realloc((*(void**)((byte*)stream + 12)), nSize);
            if (buffer == null)
            {
                (*(uint*)((byte*)stream + 4)) = oldSize;
                (*(uint*)((byte*)stream + 8)) = 0u;
                uint failed = 0u;
                return failed;
            }
            (*(void**)((byte*)stream + 12)) = buffer;
        }
        else
        {
            free((*(void**)((byte*)stream + 12)));
            (*(void**)((byte*)stream + 12)) = null;
        }
        (*(uint*)((byte*)stream + 4)) = nSize;
        uint succeeded = 1u;
        return succeeded;
    }

    /// <summary>
    /// Frees the buffer if there is one and resets length and position to 0, so the stream reads as
    /// empty and a second call does nothing harmful.
    /// </summary>
    internal unsafe static
    void ReleaseBuffer(ES.MemoryStream* stream)
    {
        if ((*(void**)((byte*)stream + 12)) != null)
        {
            free((*(void**)((byte*)stream + 12)));
            (*(void**)((byte*)stream + 12)) = null;
        }
        (*(uint*)((byte*)stream + 4)) = 0u;
        (*(uint*)((byte*)stream + 8)) = 0u;
    }

    /// <summary>
    /// Copies up to nCount bytes from the current position into lpBuf, moves the position on by the
    /// number copied and returns that count.
    /// </summary>
    internal unsafe static
    uint ReadBytes(ES.MemoryStream* stream, void* lpBuf, uint nCount)
    {
        // With no buffer, or with the position at the end, the method returns 0 without touching
        // lpBuf.
        if (((*(void**)((byte*)stream + 12)) == null) || ((*(uint*)((byte*)stream + 8)) == (*(uint*)((byte*)stream + 4))))
        {
            uint nothingRead = 0u;
            return nothingRead;
        }
        // Clamps the request to the bytes left; e.g. length 10, position 7, nCount 5 becomes 3,
        // the position moves to 10 and the method returns 3.
        if (nCount > ((*(uint*)((byte*)stream + 4)) - (*(uint*)((byte*)stream + 8))))
        {
            nCount = ((*(uint*)((byte*)stream + 4)) - (*(uint*)((byte*)stream + 8)));
        }
        if (nCount == 0u)
        {
            uint nothingCopied = 0u;
            return nothingCopied;
        }
        // The source is the buffer base plus the current position, so reads continue from where
        // the last read or seek left off.
        memcpy(lpBuf, ((byte*)(*(void**)((byte*)stream + 12)) + (*(uint*)((byte*)stream + 8))), nCount);
        (*(uint*)((byte*)stream + 8)) += nCount;
        uint bytesRead = nCount;
        return bytesRead;
    }

    /// <summary>
    /// Moves the position and returns it; with no buffer it returns 0 and changes nothing.
    /// </summary>
    internal unsafe static
    uint SeekPosition(ES.MemoryStream* stream, int nOff, uint nFrom)
    {
        if ((*(void**)((byte*)stream + 12)) == null)
        {
            uint noBuffer = 0u;
            return noBuffer;
        }
        // Mode 0 sets an absolute offset, mode 1 adds to the current position and mode 2 counts
        // back from the length; any other mode leaves the position as it was.
        switch (nFrom)
        {
            case 0u:
                (*(uint*)((byte*)stream + 8)) = ((uint)nOff);
                break;
            case 1u:
                (*(uint*)((byte*)stream + 8)) += ((uint)nOff);
                break;
            case 2u:
                // Counting back further than the length stops at 0; e.g. length 10 with nOff 4
                // gives 6, and nOff 15 gives 0.
                if (nOff > (int)(*(uint*)((byte*)stream + 4)))
                {
                    (*(uint*)((byte*)stream + 8)) = 0u;
                }
                else
                {
                    (*(uint*)((byte*)stream + 8)) = (((*(uint*)((byte*)stream + 4))) - ((uint)nOff));
                }
                break;
        }
        // Whatever the mode, the result is capped at the length, so the position never points past
        // the data; e.g. mode 0 with nOff 50 on length 10 gives 10.
        if ((*(uint*)((byte*)stream + 8)) > (*(uint*)((byte*)stream + 4)))
        {
            (*(uint*)((byte*)stream + 8)) = (*(uint*)((byte*)stream + 4));
        }
        uint position = (*(uint*)((byte*)stream + 8));
        return position;
    }

    /// <summary>
    /// Opens the file with CreateFileA and stores the handle at offset 4; it returns false when
    /// CreateFile reports INVALID_HANDLE_VALUE.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
    bool OpenFile(ES.FileStream* file, SByte* pFileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean bRead)
    {
        // Read mode asks for GENERIC_READ, shares reading with others and needs an existing file
        // (OPEN_EXISTING). Write mode asks for GENERIC_WRITE, allows no sharing and creates the
        // file or truncates it (CREATE_ALWAYS).
        if (bRead)
        {
            (*(void**)((byte*)file + 4)) = (void*)CreateFileA(pFileName, 2147483648u, 1u, null, 3u, 32u, null);
        }
        else
        {
            (*(void**)((byte*)file + 4)) = (void*)CreateFileA(pFileName, 1073741824u, 0u, null, 2u, 32u, null);
        }
        // On failure the invalid handle value is still left in the field, and CloseFile and
        // FlushFile test for that value.
        if ((*(void**)((byte*)file + 4)) == ((void*)4294967295))
        {
            return false;
        }
        return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
    bool OpenFile(ES.FileStream* file, char* pwFileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean bRead)
    {
        if (bRead)
        {
            (*(void**)((byte*)file + 4)) = (void*)CreateFileW(pwFileName, 2147483648u, 1u, null, 3u, 32u, null);
        }
        else
        {
            (*(void**)((byte*)file + 4)) = (void*)CreateFileW(pwFileName, 1073741824u, 0u, null, 2u, 32u, null);
        }
        if ((*(void**)((byte*)file + 4)) == ((void*)4294967295))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Closes only a real handle, skipping both null and the failure value, then clears the field
    /// so a repeated call does nothing.
    /// </summary>
    internal unsafe static
    void CloseFile(ES.FileStream* file)
    {
        if (((*(void**)((byte*)file + 4)) != null) && ((*(void**)((byte*)file + 4)) != ((void*)4294967295)))
        {
            CloseHandle((*(void**)((byte*)file + 4)));
            (*(void**)((byte*)file + 4)) = null;
        }
    }

    /// <summary>
    /// Passes the offset and the origin mode straight to SetFilePointer with no high-order part, so
    /// only 32-bit offsets are reachable; it returns the new low-order position.
    /// </summary>
    internal unsafe static
    uint SeekFile(ES.FileStream* file, int nOff, uint nFrom)
    {
        return SetFilePointer((*(void**)((byte*)file + 4)), nOff, null, nFrom);
    }

    /// <summary>
    /// Moving by 0 relative to the current position (mode 1) leaves the file pointer where it was
    /// and returns it, which is how the position is read.
    /// </summary>
    internal unsafe static
    uint GetFilePosition(ES.FileStream* file)
    {
        return SetFilePointer((*(void**)((byte*)file + 4)), 0, null, 1u);
    }

    /// <summary>
    /// With a null high-word pointer, GetFileSize returns only the low 32 bits of the size.
    /// </summary>
    internal unsafe static
    uint GetFileLength(ES.FileStream* file)
    {
        return GetFileSize((*(void**)((byte*)file + 4)), ((uint*)0));
    }

    /// <summary>
    /// Asks FlushFileBuffers to write out the cached data for the handle and turns its nonzero
    /// result into true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
    bool FlushFile(ES.FileStream* file)
    {
        // A handle from a failed open is refused without making the system call.
        if ((*(void**)((byte*)file + 4)) == ((void*)4294967295))
        {
            return false;
        }
        bool flushed;
        if (FlushFileBuffers((*(void**)((byte*)file + 4))) != 0)
        {
            flushed = true;
        }
        else
        {
            flushed = false;
        }
        return flushed;
    }

    internal unsafe static
    void* GetFileHandle(ES.FileStream* file)
    {
        void* handle = (*(void**)((byte*)file + 4));
        return handle;
    }

    /// <summary>
    /// Forwards to SendMessageW, the wide-character variant, and returns its result unchanged.
    /// </summary>
    internal static unsafe
    int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        int nRet = SendMessageW(hWnd, Msg, wParam, lParam);
        return nRet;
    }

    /// <summary>
    /// Returns a pointer into the protection object at byte offset 540, not a copy, so writes
    /// through it change the object itself.
    /// </summary>
    internal unsafe static
    ES.DataKey* GetDataKey(ES.Protection.Protection* protection)
    {
        ES.DataKey* dataKey = ((ES.DataKey*)((byte*)protection + 540));
        return dataKey;
    }

    /// <summary>
    /// Compares the 32-bit fields at offsets 1340 and 1332 of the protection object.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
    bool IsFirstPairEqual(ES.Protection.Protection* protection)
    {
        bool equal = (*(uint*)((byte*)protection + 1340) == (*(uint*)((byte*)protection + 1332)));
        return equal;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
    bool IsSecondPairEqual(ES.Protection.Protection* protection)
    {
        bool equal = (*(uint*)((byte*)protection + 1328) == (*(uint*)((byte*)protection + 1320)));
        return equal;
    }
}

namespace std
{
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [Microsoft.VisualC.DebugInfoInPDB]
    internal struct NativeValue
    {
        /// <summary>
        /// Assignment operator for this native value type; it forwards both pointers to
        /// Module1.AssignBlObject, which does the copy.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe static
        void AssignFrom(NativeValue* target, NativeValue* source)
        {
            Module1.AssignBlObject(target, source);
        }
    }
}
