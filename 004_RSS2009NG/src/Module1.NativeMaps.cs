/*
 * Reads typed values out of DataKey entries and gives thin, checked access to the native hash
 * containers behind them. The typed getters look up a DataValue by name and read its payload at
 * byte offset 32. The lookups with a default also check the value's type themselves and fall back
 * to the caller's default. The container helpers come in two parallel families with the same
 * layout: DnNode wraps a ListBase and DpNode wraps an ElementList, each at offset 8. In both, the
 * list's sentinel head pointer is at +20 and the count at +24, the bucket vector spans
 * +12/+16/+20, and the hash mask, bucket count and maximum load factor sit at +60, +64 and +68.
 * Iterators keep their container through the iterator base and their current node at +4, and they
 * call _invalid_parameter_noinfo before a bad dereference or advance.
 */
using System.Runtime.InteropServices;
using ES;

internal unsafe partial class Module1
{
    /// <summary>
    /// Looks up the entry by name only, then accepts it only if its stored type is Bool. A missing
    /// entry or an entry of another type both yield bDefault.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetBool(DataKey* key, std.AnsiString* name, [MarshalAs(UnmanagedType.U1)] bool bDefault)
    {
        DataValue* val;
        bool result;
        if ((val = FindDataValue(key, name)) != null && GetDataValueType(val) == DataValue.DataValueType.Bool)
        {
            // Every DataValue payload read in this file starts at byte 32; a Bool counts as true
            // when that single byte is nonzero.
            result = *((byte*)val + 32) != 0;
        }
        else
        {
            result = bDefault;
        }

        return result;
    }

    /// <summary>
    /// Same lookup-then-type-check pattern as GetBool above, but it reinterprets the four payload
    /// bytes at offset 32 as a float. Any miss or type mismatch returns fDefault.
    /// </summary>
    internal static float GetFloat(DataKey* key, std.AnsiString* name, float fDefault)
    {
        DataValue* val;
        float result;
        if ((val = FindDataValue(key, name)) != null && GetDataValueType(val) == DataValue.DataValueType.Float)
        {
            result = *(float*)((byte*)val + 32);
        }
        else
        {
            result = fDefault;
        }

        return result;
    }

    /// <summary>
    /// Returns the 32-bit payload at offset 32 bit-for-bit as uint, so a stored int of -1 comes
    /// back as 0xFFFFFFFF. A missing entry or a non-Color entry returns defClr.
    /// </summary>
    internal static uint GetColor(DataKey* key, std.AnsiString* name, uint defClr)
    {
        DataValue* val;
        uint result;
        if ((val = FindDataValue(key, name)) != null && GetDataValueType(val) == DataValue.DataValueType.Color)
        {
            result = (uint)*(int*)((byte*)val + 32);
        }
        else
        {
            result = defClr;
        }

        return result;
    }

    /// <summary>
    /// For Stream entries the payload at offset 32 is a MemoryStream pointer, and that pointer
    /// itself is returned. defBuffer is returned unchanged when the lookup or the type check fails.
    /// </summary>
    internal static MemoryStream* GetStream(DataKey* key, std.AnsiString* name, MemoryStream* defBuffer)
    {
        DataValue* val;
        MemoryStream* result;
        if ((val = FindDataValue(key, name)) != null && GetDataValueType(val) == DataValue.DataValueType.Stream)
        {
            result = *(MemoryStream**)((byte*)val + 32);
        }
        else
        {
            result = defBuffer;
        }

        return result;
    }

    /// <summary>
    /// The three-argument FindDataValue does the type filtering itself, so a null result covers
    /// both a missing entry and a wrong type.
    /// </summary>
    internal static uint GetUInt(DataKey* key, std.AnsiString* name)
    {
        DataValue* val = FindDataValue(key, name, DataValue.DataValueType.UInt32);
        // A miss yields 0, so callers can't tell a stored zero from an absent entry.
        uint result = val == null ? 0u : (uint)*(int*)((byte*)val + 32);
        return result;
    }

    /// <summary>
    /// Signed counterpart of GetUInt: it reads the payload at offset 32 as int and returns 0 when
    /// the typed lookup finds nothing.
    /// </summary>
    internal static int GetInt(DataKey* key, std.AnsiString* name)
    {
        DataValue* val = FindDataValue(key, name, DataValue.DataValueType.Int32);
        int result = val == null ? 0 : *(int*)((byte*)val + 32);
        return result;
    }

    /// <summary>
    /// Typed lookup for Bool; the &amp;&amp; returns false on a miss before the payload byte is
    /// read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetBool(DataKey* key, std.AnsiString* name)
    {
        DataValue* val = FindDataValue(key, name, DataValue.DataValueType.Bool);
        bool result = val != null && *((byte*)val + 32) != 0;
        return result;
    }

    /// <summary>
    /// Returns 0f when no Float entry by this name exists, otherwise the float stored at offset 32.
    /// </summary>
    internal static float GetFloat(DataKey* key, std.AnsiString* name)
    {
        DataValue* val = FindDataValue(key, name, DataValue.DataValueType.Float);
        float result = val == null ? 0f : *(float*)((byte*)val + 32);
        return result;
    }

    /// <summary>
    /// Reads offset 32 of whatever the Color-typed lookup returns, with no fallback value, so the
    /// key is expected to hold a Color entry under this name.
    /// </summary>
    internal static uint GetColor(DataKey* key, std.AnsiString* name)
    {
        DataValue* val = FindDataValue(key, name, DataValue.DataValueType.Color);
        return (uint)*(int*)((byte*)val + 32);
    }

    /// <summary>
    /// Returns the AnsiString pointer stored in a String-typed entry's payload; the pointer is
    /// handed back as stored, not copied.
    /// </summary>
    internal static std.AnsiString* GetPointer(DataKey* key, std.AnsiString* name)
    {
        DataValue* val = FindDataValue(key, name, DataValue.DataValueType.String);
        return *(std.AnsiString**)((byte*)val + 32);
    }

    /// <summary>
    /// Looks up a Rect-typed entry and returns the pointer held in its payload, viewed as a
    /// DcBuffer pointer.
    /// </summary>
    internal static std.DcBuffer* GetObject(DataKey* key, std.AnsiString* name)
    {
        DataValue* val = FindDataValue(key, name, DataValue.DataValueType.Rect);
        return *(std.DcBuffer**)((byte*)val + 32);
    }

    /// <summary>
    /// No-default form of GetStream: it returns the MemoryStream pointer in the Stream-typed
    /// entry's payload.
    /// </summary>
    internal static MemoryStream* GetStream(DataKey* key, std.AnsiString* name)
    {
        DataValue* val = FindDataValue(key, name, DataValue.DataValueType.Stream);
        return *(MemoryStream**)((byte*)val + 32);
    }

    /// <summary>
    /// The DnNode's ListBase sits at offset 8; this overload and the next three forward there and
    /// return the caller-supplied result buffer so calls can be chained.
    /// </summary>
    internal static std.ListBase.ListIterator* Begin(stdext.DnNode* self, std.ListBase.ListIterator* result)
    {
        ListBegin((std.ListBase*)((byte*)self + 8), result);
        return result;
    }

    internal static std.ListBase.ListConstIterator* Begin(stdext.DnNode* self, std.ListBase.ListConstIterator* result)
    {
        ListBegin((std.ListBase*)((byte*)self + 8), result);
        return result;
    }

    /// <summary>
    /// The end iterator points at the list's sentinel head node, not at the last real entry.
    /// </summary>
    internal static std.ListBase.ListIterator* End(stdext.DnNode* self, std.ListBase.ListIterator* result)
    {
        ListEnd((std.ListBase*)((byte*)self + 8), result);
        return result;
    }

    internal static std.ListBase.ListConstIterator* End(stdext.DnNode* self, std.ListBase.ListConstIterator* result)
    {
        ListEnd((std.ListBase*)((byte*)self + 8), result);
        return result;
    }

    /// <summary>
    /// Count comes straight from the ListBase field at +24; no traversal is done.
    /// </summary>
    internal static uint CountItems(stdext.DnNode* self)
    {
        return GetCount((std.ListBase*)((byte*)self + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEmptyList(stdext.DnNode* self)
    {
        return IsEmptyNodes((std.ListBase*)((byte*)self + 8));
    }

    /// <summary>
    /// Empties the node list first and then resets the bucket table, passing 8 to ResetBuckets;
    /// both steps are needed so the buckets don't keep positions of freed nodes.
    /// </summary>
    internal static void ClearItems(stdext.DnNode* self)
    {
        ClearNodes((std.ListBase*)((byte*)self + 8));
        ResetBuckets(self, 8u);
    }

    /// <summary>
    /// Forwards to LocateEntry with the key and fills result; whatever LocateEntry writes is what
    /// the caller receives.
    /// </summary>
    internal static std.ListBase.ListIterator* InsertEntry(stdext.DnNode* self, std.ListBase.ListIterator* result, std.AnsiString* _Keyval)
    {
        LocateEntry(self, result, _Keyval);
        return result;
    }

    /// <summary>
    /// ElementList counterpart of Begin: the DpNode's ElementList is also at offset 8, and each of
    /// these wrappers returns its result argument.
    /// </summary>
    internal static std.ElementList.ElementIterator* ElementsBegin(stdext.DpNode* self, std.ElementList.ElementIterator* result)
    {
        ElementListBegin((std.ElementList*)((byte*)self + 8), result);
        return result;
    }

    internal static std.ElementList.ElementConstIterator* ElementsBegin(stdext.DpNode* self, std.ElementList.ElementConstIterator* result)
    {
        ElementListBegin((std.ElementList*)((byte*)self + 8), result);
        return result;
    }

    internal static std.ElementList.ElementIterator* ElementsEnd(stdext.DpNode* self, std.ElementList.ElementIterator* result)
    {
        ElementListEnd((std.ElementList*)((byte*)self + 8), result);
        return result;
    }

    internal static std.ElementList.ElementConstIterator* ElementsEnd(stdext.DpNode* self, std.ElementList.ElementConstIterator* result)
    {
        ElementListEnd((std.ElementList*)((byte*)self + 8), result);
        return result;
    }

    /// <summary>
    /// Like CountItems, this reads the stored count at +24 of the ElementList rather than walking
    /// nodes.
    /// </summary>
    internal static uint CountElements(stdext.DpNode* self)
    {
        return CountElementNodes((std.ElementList*)((byte*)self + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsElementsEmpty(stdext.DpNode* self)
    {
        return IsEmptyElementNodes((std.ElementList*)((byte*)self + 8));
    }

    /// <summary>
    /// Same order as ClearItems: the nodes are freed first, then ResetElementBuckets is called with
    /// 8.
    /// </summary>
    internal static void ClearElements(stdext.DpNode* self)
    {
        ClearElementNodes((std.ElementList*)((byte*)self + 8));
        ResetElementBuckets(self, 8u);
    }

    /// <summary>
    /// Both InsertElement overloads just pass the key to LocateElement and return the filled result
    /// iterator.
    /// </summary>
    internal static std.ElementList.ElementIterator* InsertElement(stdext.DpNode* self, std.ElementList.ElementIterator* result, std.AnsiString* _Keyval)
    {
        LocateElement(self, result, _Keyval);
        return result;
    }

    internal static std.ElementList.ElementConstIterator* InsertElement(stdext.DpNode* self, std.ElementList.ElementConstIterator* result, std.AnsiString* _Keyval)
    {
        LocateElement(self, result, _Keyval);
        return result;
    }

    /// <summary>
    /// The mutable iterator is read through ReadElementValue, which reuses the checked const path
    /// in ReadIterValue.
    /// </summary>
    internal static std.ElementValue* ReadValue(std.ElementList.ElementIterator* self)
    {
        return ReadElementValue(self);
    }

    internal static std.ElementValue* ReadValue(std.ElementList.ElementConstIterator* self)
    {
        return ReadIterValue(self);
    }

    /// <summary>
    /// Before comparing, the left iterator must be valid and IteratorEquals must accept the pair;
    /// otherwise _invalid_parameter_noinfo is called.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IterEquals(std.ElementList.ElementConstIterator* self, std.ElementList.ElementConstIterator* _Right)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)self) || !IteratorEquals((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        // Equality is decided only by the current node pointer at offset 4 of each iterator.
        bool result = *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
        return result;
    }

    /// <summary>
    /// Defined as the negation of IterEquals, so it performs the same validity checks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IterNotEquals(std.ElementList.ElementConstIterator* self, std.ElementList.ElementConstIterator* _Right)
    {
        bool result = !IterEquals(self, _Right);
        return result;
    }

    /// <summary>
    /// Mutable list iterators read through the const path, where the checks for validity and the
    /// end sentinel live.
    /// </summary>
    internal static std.GsName* ReadNodeValue(std.ListBase.ListIterator* self)
    {
        return ReadNodeValueOf(self);
    }

    internal static std.GsName* ReadEntryValue(std.ListBase.ListConstIterator* self)
    {
        return ReadEntryValueOf(self);
    }

    /// <summary>
    /// Same check-then-compare logic as IterEquals, applied to ListBase iterators: the node
    /// pointers at offset 4 decide the result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IterEqualsEntry(std.ListBase.ListConstIterator* self, std.ListBase.ListConstIterator* _Right)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)self) || !IteratorEquals((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        bool result = *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IterNotEqualsEntry(std.ListBase.ListConstIterator* self, std.ListBase.ListConstIterator* _Right)
    {
        bool result = !IterEqualsEntry(self, _Right);
        return result;
    }

    /// <summary>
    /// Both container kinds hand their base part to ReleaseContainerBase; nothing else is released
    /// here.
    /// </summary>
    internal static void ClearContainer(stdext.HashMapContainer* self)
    {
        ReleaseContainerBase((std._Container_base_aux*)self);
    }

    internal static void ClearMultiMapContainer(stdext.HashMultiMapContainer* self)
    {
        ReleaseContainerBase((std._Container_base_aux*)self);
    }

    /// <summary>
    /// Builds a list iterator from a stored bucket position by taking the node held in that
    /// position.
    /// </summary>
    internal static std.ListBase.ListIterator* InsertAt(stdext.DnNode* self, std.ListBase.ListIterator* result, stdext.DnNode._List_position* _Pos)
    {
        InitIteratorAtPosition(_Pos, result, (std.ListBase*)((byte*)self + 8));
        return result;
    }

    /// <summary>
    /// Picks a bucket by masking the hash with the mask at +60. If the result reaches past the
    /// bucket count at +64, it drops back by half the mask's span. For example, mask 15 and count
    /// 12 with a masked hash of 13 gives 13 - (7 + 1) = 5.
    /// </summary>
    internal static uint BucketIndexOf(stdext.DnNode* self, std.AnsiString* _Keyval)
    {
        uint num = HashKey((stdext.HashBase*)((byte*)self + 4), _Keyval) & (uint)*(int*)((byte*)self + 60);
        // Indices below the bucket count are used as they are; only indices at or beyond +64 get
        // folded down.
        if ((uint)*(int*)((byte*)self + 64) <= num)
        {
            num -= ((uint)*(int*)((byte*)self + 60) >> 1) + 1u;
        }

        return num;
    }

    /// <summary>
    /// The key is stored at the very start of a GsName value, so the key pointer is the value
    /// pointer reinterpreted.
    /// </summary>
    internal static std.AnsiString* GetKeyOfValue(std.GsName* _Val)
    {
        std.AnsiString* result = (std.AnsiString*)_Val;
        return result;
    }

    /// <summary>
    /// Identity accessor: it returns its argument unchanged, as Self does below for HashBase.
    /// </summary>
    internal static std.NativeRecordOne* SelfRecord(std.NativeRecordOne* self)
    {
        return self;
    }

    internal static stdext.HashBase* Self(stdext.HashBase* self)
    {
        return self;
    }

    /// <summary>
    /// The list is circular with a sentinel head at +20; the first real node is the node reached
    /// through the head's left link, the link that iteration follows.
    /// </summary>
    internal static std.ListBase.ListIterator* ListBegin(std.ListBase* self, std.ListBase.ListIterator* result)
    {
        // For an empty list the head's left link points back to the head, so Begin equals End.
        InitListIterator(result, *LeftLink(*(std.ListNodeStorage._Node**)((byte*)self + 20)), self);
        return result;
    }

    internal static std.ListBase.ListConstIterator* ListBegin(std.ListBase* self, std.ListBase.ListConstIterator* result)
    {
        InitEntryIterator(result, *LeftLink(*(std.ListNodeStorage._Node**)((byte*)self + 20)), self);
        return result;
    }

    /// <summary>
    /// The end position is the sentinel head itself.
    /// </summary>
    internal static std.ListBase.ListIterator* ListEnd(std.ListBase* self, std.ListBase.ListIterator* result)
    {
        InitListIterator(result, *(std.ListNodeStorage._Node**)((byte*)self + 20), self);
        return result;
    }

    internal static std.ListBase.ListConstIterator* ListEnd(std.ListBase* self, std.ListBase.ListConstIterator* result)
    {
        InitEntryIterator(result, *(std.ListNodeStorage._Node**)((byte*)self + 20), self);
        return result;
    }

    /// <summary>
    /// Element count kept at +24 of the ListBase and updated by the list's own operations.
    /// </summary>
    internal static uint GetCount(std.ListBase* self)
    {
        return (uint)*(int*)((byte*)self + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEmptyNodes(std.ListBase* self)
    {
        return *(int*)((byte*)self + 24) == 0;
    }

    /// <summary>
    /// Frees every real node and leaves the sentinel head in place, self-linked, with the count at
    /// zero.
    /// </summary>
    internal static void ClearNodes(std.ListBase* self)
    {
        std.ListNodeStorage._Node* head = *(std.ListNodeStorage._Node**)((byte*)self + 20);
        // The first node is captured before the head is relinked, because after relinking the
        // chain can no longer be reached from the head.
        std.ListNodeStorage._Node* node = *LeftLink(head);
        *LeftLink(head) = head;
        *RightLink(head) = head;
        *(int*)((byte*)self + 24) = 0;

        // The walk stops when it comes back around to the sentinel head, which is still valid
        // after the relinking above.
        while (node != *(std.ListNodeStorage._Node**)((byte*)self + 20))
        {
            // The next pointer is saved before the node is destroyed and freed, since the node's
            // links can't be read afterwards.
            std.ListNodeStorage._Node* next = *LeftLink(node);
            // Destroys the node's value first, then releases the node's memory.
            DestroyNode((std.NodeAllocator*)((byte*)self + 8), node);
            DeallocateNode((std.NodeAllocator*)((byte*)self + 8), node, 1u);
            node = next;
        }
    }

    /// <summary>
    /// Returns the address of the 8-byte bucket slot at _Pos; the vector's begin pointer is at +12.
    /// </summary>
    internal static stdext.DnNode._List_position* ElementAt(std.VectorBase* self, uint _Pos)
    {
        // An index at or past VectorSize is reported through _invalid_parameter_noinfo before the
        // address is formed.
        if (_Pos >= VectorSize(self))
        {
            _invalid_parameter_noinfo();
        }

        // Slots are 8 bytes each, so index 3 over a buffer starting at 0x1000 gives 0x1018.
        return (stdext.DnNode._List_position*)(*(byte**)((byte*)self + 12) + _Pos * 8u);
    }

    /// <summary>
    /// ElementList counterpart of InsertAt: the node stored in the position becomes the iterator's
    /// node.
    /// </summary>
    internal static std.ElementList.ElementIterator* InsertElementAt(stdext.DpNode* self, std.ElementList.ElementIterator* result, stdext.DpNode._List_position* _Pos)
    {
        InitElementAtPosition(_Pos, result, (std.ElementList*)((byte*)self + 8));
        return result;
    }

    /// <summary>
    /// Same bucket folding as BucketIndexOf, using the DpNode's mask at +60 and bucket count at
    /// +64.
    /// </summary>
    internal static uint ElementBucketIndexOf(stdext.DpNode* self, std.AnsiString* _Keyval)
    {
        uint num = HashKey((stdext.HashBase*)((byte*)self + 4), _Keyval) & (uint)*(int*)((byte*)self + 60);
        if ((uint)*(int*)((byte*)self + 64) <= num)
        {
            num -= ((uint)*(int*)((byte*)self + 60) >> 1) + 1u;
        }

        return num;
    }

    /// <summary>
    /// The ElementValue also begins with its key, so this is a pointer reinterpretation like
    /// GetKeyOfValue.
    /// </summary>
    internal static std.AnsiString* GetKeyOf(std.ElementValue* _Val)
    {
        std.AnsiString* result = (std.AnsiString*)_Val;
        return result;
    }

    internal static std.NativeRecordTwo* SelfElement(std.NativeRecordTwo* self)
    {
        return self;
    }

    /// <summary>
    /// First element is reached through the sentinel head's left link, as in ListBegin.
    /// </summary>
    internal static std.ElementList.ElementIterator* ElementListBegin(std.ElementList* self, std.ElementList.ElementIterator* result)
    {
        InitElementIterator(result, *ElementLeftLink(*(std.ElementNodeStorage._Node**)((byte*)self + 20)), self);
        return result;
    }

    internal static std.ElementList.ElementConstIterator* ElementListBegin(std.ElementList* self, std.ElementList.ElementConstIterator* result)
    {
        InitConstElementIterator(result, *ElementLeftLink(*(std.ElementNodeStorage._Node**)((byte*)self + 20)), self);
        return result;
    }

    /// <summary>
    /// End is the sentinel head of the ElementList.
    /// </summary>
    internal static std.ElementList.ElementIterator* ElementListEnd(std.ElementList* self, std.ElementList.ElementIterator* result)
    {
        InitElementIterator(result, *(std.ElementNodeStorage._Node**)((byte*)self + 20), self);
        return result;
    }

    internal static std.ElementList.ElementConstIterator* ElementListEnd(std.ElementList* self, std.ElementList.ElementConstIterator* result)
    {
        InitConstElementIterator(result, *(std.ElementNodeStorage._Node**)((byte*)self + 20), self);
        return result;
    }

    /// <summary>
    /// Count field at +24 of the ElementList.
    /// </summary>
    internal static uint CountElementNodes(std.ElementList* self)
    {
        return (uint)*(int*)((byte*)self + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEmptyElementNodes(std.ElementList* self)
    {
        return *(int*)((byte*)self + 24) == 0;
    }

    /// <summary>
    /// Same algorithm as ClearNodes for element nodes: it resets the sentinel and count first, then
    /// frees the detached chain node by node.
    /// </summary>
    internal static void ClearElementNodes(std.ElementList* self)
    {
        std.ElementNodeStorage._Node* head = *(std.ElementNodeStorage._Node**)((byte*)self + 20);
        std.ElementNodeStorage._Node* node = *ElementLeftLink(head);
        *ElementLeftLink(head) = head;
        *ElementRightLink(head) = head;
        *(int*)((byte*)self + 24) = 0;

        // The loop ends on reaching the sentinel head again.
        while (node != *(std.ElementNodeStorage._Node**)((byte*)self + 20))
        {
            std.ElementNodeStorage._Node* next = *ElementLeftLink(node);
            DestroyElementNode((std.ElementAllocator*)((byte*)self + 8), node);
            DeallocateElementNode((std.ElementAllocator*)((byte*)self + 8), node, 1u);
            node = next;
        }
    }

    /// <summary>
    /// Bounds-checked slot address in the element bucket vector; slots are 8 bytes, starting from
    /// the begin pointer at +12.
    /// </summary>
    internal static stdext.DpNode._List_position* ElementAtIndex(std.ElementVectorBase* self, uint _Pos)
    {
        if (_Pos >= ElementVectorSize(self))
        {
            _invalid_parameter_noinfo();
        }

        return (stdext.DpNode._List_position*)(*(byte**)((byte*)self + 12) + _Pos * 8u);
    }

    /// <summary>
    /// Delegates to the const reader, so mutable and const element iterators share one set of
    /// checks.
    /// </summary>
    internal static std.ElementValue* ReadElementValue(std.ElementList.ElementIterator* self)
    {
        return ReadIterValue((std.ElementList.ElementConstIterator*)self);
    }

    /// <summary>
    /// Advances the iterator in place through IncrementElement and returns the same iterator.
    /// </summary>
    internal static std.ElementList.ElementIterator* AdvanceElement(std.ElementList.ElementIterator* self)
    {
        IncrementElement((std.ElementList.ElementConstIterator*)self);
        return self;
    }

    /// <summary>
    /// Dereferences an element iterator; it must be attached to a container and must not be
    /// positioned on the sentinel.
    /// </summary>
    internal static std.ElementValue* ReadIterValue(std.ElementList.ElementConstIterator* self)
    {
        // A detached or invalid iterator is reported before any node is touched.
        if (!IteratorIsValid((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }

        // Offset 20 of the owning container is the sentinel head, so this rejects a dereference of
        // End.
        if (*(int*)((byte*)self + 4) == *(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)self) + 20))
        {
            _invalid_parameter_noinfo();
        }

        // The stored value follows the two 4-byte links, at node offset 8.
        return ElementNodeValue(*(std.ElementNodeStorage._Node**)((byte*)self + 4));
    }

    /// <summary>
    /// Moves to the next element by following the current node's left link. It checks validity
    /// first and refuses to step past End; a step from the last real node lands on the sentinel.
    /// </summary>
    internal static std.ElementList.ElementConstIterator* IncrementElement(std.ElementList.ElementConstIterator* self)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }

        if (*(int*)((byte*)self + 4) == *(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)self) + 20))
        {
            _invalid_parameter_noinfo();
        }

        *(std.ElementNodeStorage._Node**)((byte*)self + 4) = *ElementLeftLink(*(std.ElementNodeStorage._Node**)((byte*)self + 4));
        return self;
    }

    /// <summary>
    /// Mutable list-iterator read routed through the checked const reader.
    /// </summary>
    internal static std.GsName* ReadNodeValueOf(std.ListBase.ListIterator* self)
    {
        return ReadEntryValueOf((std.ListBase.ListConstIterator*)self);
    }

    /// <summary>
    /// Advances in place via IncrementEntry and returns the same iterator.
    /// </summary>
    internal static std.ListBase.ListIterator* IncrementNode(std.ListBase.ListIterator* self)
    {
        IncrementEntry((std.ListBase.ListConstIterator*)self);
        return self;
    }

    /// <summary>
    /// Checked dereference for list iterators: the iterator must be valid and must not sit on the
    /// container's sentinel at +20. The GsName value then starts at node offset 8.
    /// </summary>
    internal static std.GsName* ReadEntryValueOf(std.ListBase.ListConstIterator* self)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }

        if (*(int*)((byte*)self + 4) == *(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)self) + 20))
        {
            _invalid_parameter_noinfo();
        }

        return NodeValue(*(std.ListNodeStorage._Node**)((byte*)self + 4));
    }

    /// <summary>
    /// List counterpart of IncrementElement: the same two checks, then the iterator's node becomes
    /// the current node's left link.
    /// </summary>
    internal static std.ListBase.ListConstIterator* IncrementEntry(std.ListBase.ListConstIterator* self)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }

        if (*(int*)((byte*)self + 4) == *(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)self) + 20))
        {
            _invalid_parameter_noinfo();
        }

        *(std.ListNodeStorage._Node**)((byte*)self + 4) = *LeftLink(*(std.ListNodeStorage._Node**)((byte*)self + 4));
        return self;
    }

    /// <summary>
    /// A bucket position matches an iterator when both refer to the same node pointer; no container
    /// check is made here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PositionEqualsNode(stdext.DnNode._List_position* self, std.ListBase.ListConstIterator* _Right)
    {
        bool result = NodeOfPosition((std.ListBase.ListPosition*)self) == EntryNode(_Right);
        return result;
    }

    /// <summary>
    /// Element-position counterpart of PositionEqualsNode, comparing the raw node pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PositionEqualsElement(stdext.DpNode._List_position* self, std.ElementList.ElementConstIterator* _Right)
    {
        bool result = NodeOfElementPosition((std.ElementList.ElementPosition*)self) == IteratorNode(_Right);
        return result;
    }

    /// <summary>
    /// Teardown runs down a chain of base casts, ListStorage to ListStorageBase to ListNodeStorage
    /// to ListAllocStorage, with each step just forwarding.
    /// </summary>
    internal static void DestroyListStorage(std.ListStorage* self)
    {
        DestroyListStorageBase((std.ListStorageBase*)self);
    }

    internal static void DestroyVectorStorage(std.VectorStorage* self)
    {
        DestroyVectorStorageBase((std.VectorStorageBase*)self);
    }

    internal static void DestroyElementListStorage(std.ElementListStorage* self)
    {
        DestroyElementListStorageBase((std.ElementListStorageBase*)self);
    }

    internal static void DestroyElementVectorStorage(std.ElementVectorStorage* self)
    {
        DestroyElementVectorStorageBase((std.ElementVectorStorageBase*)self);
    }

    internal static void DestroyListStorageBase(std.ListStorageBase* self)
    {
        DestroyListNodeStorage((std.ListNodeStorage*)self);
    }

    internal static void DestroyElementListStorageBase(std.ElementListStorageBase* self)
    {
        DestroyElementNodeStorage((std.ElementNodeStorage*)self);
    }

    internal static void DestroyListNodeStorage(std.ListNodeStorage* self)
    {
        DestroyListAllocStorage((std.ListAllocStorage*)self);
    }

    internal static void DestroyElementNodeStorage(std.ElementNodeStorage* self)
    {
        DestroyElementAllocStorage((std.ElementAllocStorage*)self);
    }

    /// <summary>
    /// Items per bucket, for example 6 items in 8 buckets gives 0.75. The bucket count comes from
    /// the field at +64.
    /// </summary>
    internal static float LoadFactor(stdext.DnNode* self)
    {
        float num = (float)CountItems(self) / (float)BucketCount(self);
        return num;
    }

    /// <summary>
    /// The limit is stored as a float at +68 and is returned as read.
    /// </summary>
    internal static float MaxLoadFactor(stdext.DnNode* self)
    {
        return *(float*)((byte*)self + 68);
    }

    /// <summary>
    /// Returns whatever KeyLess reports for the two keys, which is the result of StringLess.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool KeyEquals(stdext.HashBase* self, std.AnsiString* _Keyval1, std.AnsiString* _Keyval2)
    {
        bool result = KeyLess((std.KeyCompare*)self, _Keyval1, _Keyval2);
        return result;
    }

    /// <summary>
    /// A node's left link is its first 4 bytes; iteration follows this link forward.
    /// </summary>
    internal static std.ListNodeStorage._Node** LeftLink(std.ListNodeStorage._Node* _Pnode)
    {
        std.ListNodeStorage._Node** result = (std.ListNodeStorage._Node**)_Pnode;
        return result;
    }

    /// <summary>
    /// The right link is the second pointer, at node offset 4.
    /// </summary>
    internal static std.ListNodeStorage._Node** RightLink(std.ListNodeStorage._Node* _Pnode)
    {
        std.ListNodeStorage._Node** result = (std.ListNodeStorage._Node**)((byte*)_Pnode + 4);
        return result;
    }

    internal static std.GsName* NodeValue(std.ListNodeStorage._Node* _Pnode)
    {
        std.GsName* result = (std.GsName*)((byte*)_Pnode + 8);
        return result;
    }

    /// <summary>
    /// Full teardown of a list: it frees all real nodes, then the sentinel's link slots and the
    /// sentinel itself, and finally nulls the head pointer at +20. After this, Begin, End and Clear
    /// must not be used until a new head is set up.
    /// </summary>
    internal static void ClearListNodes(std.ListBase* self)
    {
        // The nodes are cleared while the sentinel still exists, since ClearNodes walks from it.
        ClearNodes(self);
        // Both link slots of the sentinel go through the node-pointer allocator at +12 before the
        // sentinel's memory is released.
        DestroyNodePtr((std.NodePtrAllocator*)((byte*)self + 12), LeftLink(*(std.ListNodeStorage._Node**)((byte*)self + 20)));
        DestroyNodePtr((std.NodePtrAllocator*)((byte*)self + 12), RightLink(*(std.ListNodeStorage._Node**)((byte*)self + 20)));
        // The sentinel is freed through the node allocator at +8, the same path used for ordinary
        // nodes.
        DeallocateNode((std.NodeAllocator*)((byte*)self + 8), *(std.ListNodeStorage._Node**)((byte*)self + 20), 1u);
        *(std.ListNodeStorage._Node**)((byte*)self + 20) = null;
    }

    /// <summary>
    /// Frees the node with delete; the allocator argument and the count argument are not used.
    /// </summary>
    internal static void DeallocateNode(std.NodeAllocator* self, std.ListNodeStorage._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Only destroys the value held in the node; the memory is released separately by
    /// DeallocateNode.
    /// </summary>
    internal static void DestroyNode(std.NodeAllocator* self, std.ListNodeStorage._Node* _Ptr)
    {
        DestroyNodeValue(_Ptr);
    }

    /// <summary>
    /// Size is (end - begin) / 8, end at +16 and begin at +12; for example, 0x1020 - 0x1000 = 32
    /// bytes, which is 4 slots.
    /// </summary>
    internal static uint VectorSize(std.VectorBase* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12) >> 3);
        return num;
    }

    /// <summary>
    /// Forwards to FillVector with the count and the position to copy into each slot.
    /// </summary>
    internal static void AssignFill(std.VectorBase* self, uint _Count, stdext.DnNode._List_position* _Val)
    {
        FillVector(self, _Count, _Val);
    }

    /// <summary>
    /// Releases the bucket vector and zeroes its begin, end and capacity pointers, so VectorSize
    /// then reads 0.
    /// </summary>
    internal static void ClearVector(std.VectorBase* self)
    {
        // A null begin means no buffer exists, so the destroy and free steps are skipped, but the
        // fields are still zeroed.
        if (*(int*)((byte*)self + 12) != 0)
        {
            // Destroys only the live slots in [begin, end).
            DestroyVectorRange(self, *(stdext.DnNode._List_position**)((byte*)self + 12), *(stdext.DnNode._List_position**)((byte*)self + 16));
            // The whole buffer is freed, sized by capacity: (capacity at +20 minus begin) / 8
            // slots.
            FreeVectorBuffer((std.NativeRecordThree*)((byte*)self + 8), *(stdext.DnNode._List_position**)((byte*)self + 12), (uint)(*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12) >> 3));
        }

        *(int*)((byte*)self + 12) = 0;
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
    }

    /// <summary>
    /// Element count divided by the value GetStoredCount returns for this DpNode.
    /// </summary>
    internal static float LoadFactorElements(stdext.DpNode* self)
    {
        float num = (float)CountElements(self) / (float)GetStoredCount(self);
        return num;
    }

    /// <summary>
    /// Maximum load factor for DpNode, read from +68 like the DnNode version.
    /// </summary>
    internal static float MaxLoadFactorElements(stdext.DpNode* self)
    {
        return *(float*)((byte*)self + 68);
    }

    /// <summary>
    /// Element-node left link at offset 0, the link that element iteration follows.
    /// </summary>
    internal static std.ElementNodeStorage._Node** ElementLeftLink(std.ElementNodeStorage._Node* _Pnode)
    {
        std.ElementNodeStorage._Node** result = (std.ElementNodeStorage._Node**)_Pnode;
        return result;
    }

    internal static std.ElementNodeStorage._Node** ElementRightLink(std.ElementNodeStorage._Node* _Pnode)
    {
        std.ElementNodeStorage._Node** result = (std.ElementNodeStorage._Node**)((byte*)_Pnode + 4);
        return result;
    }

    /// <summary>
    /// Element payload at node offset 8, after the two links.
    /// </summary>
    internal static std.ElementValue* ElementNodeValue(std.ElementNodeStorage._Node* _Pnode)
    {
        std.ElementValue* result = (std.ElementValue*)((byte*)_Pnode + 8);
        return result;
    }

    /// <summary>
    /// Element-list counterpart of ClearListNodes, in the same order: clear the nodes, release the
    /// sentinel's links, free the sentinel, then null +20.
    /// </summary>
    internal static void ClearElementList(std.ElementList* self)
    {
        ClearElementNodes(self);
        ReleaseNodeStorage((std.ElementNodePtrAllocator*)((byte*)self + 12), ElementLeftLink(*(std.ElementNodeStorage._Node**)((byte*)self + 20)));
        ReleaseNodeStorage((std.ElementNodePtrAllocator*)((byte*)self + 12), ElementRightLink(*(std.ElementNodeStorage._Node**)((byte*)self + 20)));
        DeallocateElementNode((std.ElementAllocator*)((byte*)self + 8), *(std.ElementNodeStorage._Node**)((byte*)self + 20), 1u);
        *(std.ElementNodeStorage._Node**)((byte*)self + 20) = null;
    }

    /// <summary>
    /// Frees an element node with delete; the allocator and count parameters are ignored.
    /// </summary>
    internal static void DeallocateElementNode(std.ElementAllocator* self, std.ElementNodeStorage._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Destroys the node's value through DestroyListNodeValue without freeing the node.
    /// </summary>
    internal static void DestroyElementNode(std.ElementAllocator* self, std.ElementNodeStorage._Node* _Ptr)
    {
        DestroyListNodeValue(_Ptr);
    }

    /// <summary>
    /// Element bucket vector size, computed as (end - begin) / 8.
    /// </summary>
    internal static uint ElementVectorSize(std.ElementVectorBase* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12) >> 3);
        return num;
    }

    /// <summary>
    /// Bounds-checked slot access with the same layout and check as ElementAtIndex.
    /// </summary>
    internal static stdext.DpNode._List_position* ElementVectorAt(std.ElementVectorBase* self, uint _Pos)
    {
        if (_Pos >= ElementVectorSize(self))
        {
            _invalid_parameter_noinfo();
        }

        return (stdext.DpNode._List_position*)(*(byte**)((byte*)self + 12) + _Pos * 8u);
    }

    /// <summary>
    /// Forwards to FillElementVector with the count and the position value.
    /// </summary>
    internal static void AssignElements(std.ElementVectorBase* self, uint _Count, stdext.DpNode._List_position* _Val)
    {
        FillElementVector(self, _Count, _Val);
    }

    /// <summary>
    /// Same release-then-zero sequence as ClearVector, using DestroyListRange and FreeListBuffer
    /// for the element vector.
    /// </summary>
    internal static void ClearElementVector(std.ElementVectorBase* self)
    {
        if (*(int*)((byte*)self + 12) != 0)
        {
            DestroyListRange(self, *(stdext.DpNode._List_position**)((byte*)self + 12), *(stdext.DpNode._List_position**)((byte*)self + 16));
            FreeListBuffer((std.NativeRecordFour*)((byte*)self + 8), *(stdext.DpNode._List_position**)((byte*)self + 12), (uint)(*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12) >> 3));
        }

        *(int*)((byte*)self + 12) = 0;
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
    }

    /// <summary>
    /// Resets through the const form, which clears the iterator base and nulls the node pointer.
    /// </summary>
    internal static std.ElementList.ElementIterator* ResetElementIterator(std.ElementList.ElementIterator* self)
    {
        ResetConstElementIterator((std.ElementList.ElementConstIterator*)self);
        return self;
    }

    /// <summary>
    /// Mutable iterator initialised through the const initializer, so both share the non-null
    /// container check.
    /// </summary>
    internal static std.ElementList.ElementIterator* InitElementIterator(std.ElementList.ElementIterator* self, std.ElementNodeStorage._Node* _Pnode, std.ElementList* _Plist)
    {
        InitConstElementIterator((std.ElementList.ElementConstIterator*)self, _Pnode, _Plist);
        return self;
    }

    /// <summary>
    /// Forwards the iterator to AdvanceIterator through its const view and returns it.
    /// </summary>
    internal static std.ElementList.ElementIterator* ResetElementIteratorCopy(std.ElementList.ElementIterator* self)
    {
        AdvanceIterator((std.ElementList.ElementConstIterator*)self);
        return self;
    }

    /// <summary>
    /// After this call the iterator has a reset base and no node, so it refers to nothing.
    /// </summary>
    internal static std.ElementList.ElementConstIterator* ResetConstElementIterator(std.ElementList.ElementConstIterator* self)
    {
        ResetElementIteratorState((std.ElementIteratorState*)self);
        *(std.ElementNodeStorage._Node**)((byte*)self + 4) = null;
        return self;
    }

    /// <summary>
    /// Resets the iterator base, stores the node at +4 and then attaches the iterator to _Plist. A
    /// null list is reported before SetIteratorContainer is called.
    /// </summary>
    internal static std.ElementList.ElementConstIterator* InitConstElementIterator(std.ElementList.ElementConstIterator* self, std.ElementNodeStorage._Node* _Pnode, std.ElementList* _Plist)
    {
        ResetElementIteratorState((std.ElementIteratorState*)self);
        *(std.ElementNodeStorage._Node**)((byte*)self + 4) = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        // Attaching the container is what lets the later validity and End checks find the sentinel
        // at the container's +20.
        SetIteratorContainer((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
        return self;
    }

    /// <summary>
    /// Raw node pointer of an element iterator, with no validity check.
    /// </summary>
    internal static std.ElementNodeStorage._Node* IteratorNode(std.ElementList.ElementConstIterator* self)
    {
        std.ElementNodeStorage._Node* result = *(std.ElementNodeStorage._Node**)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Resets a list iterator through the const ResetIterator path.
    /// </summary>
    internal static std.ListBase.ListIterator* ResetListIterator(std.ListBase.ListIterator* self)
    {
        ResetIterator((std.ListBase.ListConstIterator*)self);
        return self;
    }

    /// <summary>
    /// Mutable list iterator initialised by the const InitEntryIterator.
    /// </summary>
    internal static std.ListBase.ListIterator* InitListIterator(std.ListBase.ListIterator* self, std.ListNodeStorage._Node* _Pnode, std.ListBase* _Plist)
    {
        InitEntryIterator((std.ListBase.ListConstIterator*)self, _Pnode, _Plist);
        return self;
    }

    /// <summary>
    /// Forwards to AdvanceConstIterator on the const view and returns the iterator.
    /// </summary>
    internal static std.ListBase.ListIterator* ResetNodeIteratorCopy(std.ListBase.ListIterator* self)
    {
        AdvanceConstIterator((std.ListBase.ListConstIterator*)self);
        return self;
    }

    /// <summary>
    /// Same steps as InitConstElementIterator for list iterators: reset, store the node at +4,
    /// require a non-null list, then set the container.
    /// </summary>
    internal static std.ListBase.ListConstIterator* InitEntryIterator(std.ListBase.ListConstIterator* self, std.ListNodeStorage._Node* _Pnode, std.ListBase* _Plist)
    {
        ResetListIteratorState((std.ListIteratorState*)self);
        *(std.ListNodeStorage._Node**)((byte*)self + 4) = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        SetIteratorContainer((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
        return self;
    }

    /// <summary>
    /// Unchecked read of the list iterator's node pointer.
    /// </summary>
    internal static std.ListNodeStorage._Node* EntryNode(std.ListBase.ListConstIterator* self)
    {
        std.ListNodeStorage._Node* result = *(std.ListNodeStorage._Node**)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Converts a stored bucket position into a live iterator on _List using the position's node.
    /// </summary>
    internal static std.ListBase.ListIterator* InitIteratorAtPosition(stdext.DnNode._List_position* self, std.ListBase.ListIterator* result, std.ListBase* _List)
    {
        InitListIterator(result, NodeOfPosition((std.ListBase.ListPosition*)self), _List);
        return result;
    }

    /// <summary>
    /// Negation of PositionEqualsNode.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PositionNotEqualsNode(stdext.DnNode._List_position* self, std.ListBase.ListConstIterator* _Right)
    {
        bool result = !PositionEqualsNode(self, _Right);
        return result;
    }

    /// <summary>
    /// Forwards to InitIterator with the node and list, viewing the iterator base as a position.
    /// </summary>
    internal static std.ListBase.ListIteratorBase* InitListIteratorBase(std.ListBase.ListIteratorBase* self, std.ListNodeStorage._Node* _Pnode, std.ListBase* _Plist)
    {
        InitIterator((std.ListBase.ListPosition*)self, _Pnode, _Plist);
        return self;
    }

    /// <summary>
    /// A position keeps its node at offset 4, the same place iterators do, which is why positions
    /// and iterators compare directly.
    /// </summary>
    internal static std.ListNodeStorage._Node* NodeOfPosition(std.ListBase.ListPosition* self)
    {
        std.ListNodeStorage._Node* result = *(std.ListNodeStorage._Node**)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Builds an element iterator on _List from the node stored in a bucket position.
    /// </summary>
    internal static std.ElementList.ElementIterator* InitElementAtPosition(stdext.DpNode._List_position* self, std.ElementList.ElementIterator* result, std.ElementList* _List)
    {
        InitElementIterator(result, NodeOfElementPosition((std.ElementList.ElementPosition*)self), _List);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PositionNotEqualsElement(stdext.DpNode._List_position* self, std.ElementList.ElementConstIterator* _Right)
    {
        bool result = !PositionEqualsElement(self, _Right);
        return result;
    }

    /// <summary>
    /// Forwards to InitConstIterator through the position view of the iterator base.
    /// </summary>
    internal static std.ElementList.ElementIteratorBase* InitElementIteratorBase(std.ElementList.ElementIteratorBase* self, std.ElementNodeStorage._Node* _Pnode, std.ElementList* _Plist)
    {
        InitConstIterator((std.ElementList.ElementPosition*)self, _Pnode, _Plist);
        return self;
    }

    internal static std.ElementNodeStorage._Node* NodeOfElementPosition(std.ElementList.ElementPosition* self)
    {
        std.ElementNodeStorage._Node* result = *(std.ElementNodeStorage._Node**)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Both iterator-state resets end in ResetIteratorBase on the shared iterator base.
    /// </summary>
    internal static std.ElementIteratorState* ResetElementIteratorState(std.ElementIteratorState* self)
    {
        ResetElementIteratorStateBase((std.ElementIteratorStateBase*)self);
        return self;
    }

    internal static std.ListIteratorState* ResetListIteratorState(std.ListIteratorState* self)
    {
        ResetListIteratorStateBase((std.ListIteratorStateBase*)self);
        return self;
    }

    internal static std.ElementIteratorStateBase* ResetElementIteratorStateBase(std.ElementIteratorStateBase* self)
    {
        ResetIteratorBase((std._Iterator_base_aux*)self);
        return self;
    }

    internal static std.ListIteratorStateBase* ResetListIteratorStateBase(std.ListIteratorStateBase* self)
    {
        ResetIteratorBase((std._Iterator_base_aux*)self);
        return self;
    }

    /// <summary>
    /// Bucket count read from +64, the same field that bounds BucketIndexOf.
    /// </summary>
    internal static uint BucketCount(stdext.DnNode* self)
    {
        uint result = (uint)*(int*)((byte*)self + 64);
        return result;
    }

    /// <summary>
    /// Returns self unchanged; other is not read.
    /// </summary>
    internal static std.NativeRecordOne* AssignRecord(std.NativeRecordOne* self, std.NativeRecordOne* other)
    {
        return self;
    }

    /// <summary>
    /// Result of StringLess on the two keys.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool KeyLess(std.KeyCompare* self, std.AnsiString* _Left, std.AnsiString* _Right)
    {
        bool result = StringLess(_Left, _Right);
        return result;
    }

    /// <summary>
    /// Frees the auxiliary block with delete; the allocator and count are unused.
    /// </summary>
    internal static void DeallocateAux(std.AuxAllocator* self, std._Aux_cont* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Hands the link slot to NoOpNodeDestroy; ClearListNodes calls this for both of the sentinel's
    /// links.
    /// </summary>
    internal static void DestroyNodePtr(std.NodePtrAllocator* self, std.ListNodeStorage._Node** _Ptr)
    {
        NoOpNodeDestroy(_Ptr);
    }
}
