internal partial class Module1
{
    /// <summary>
    /// Sets up the element buffer of a vector that uses three 32-bit words: +12 is the start, +16
    /// the next free slot and +20 the end of reserved space, with 8-byte slots. All three words are
    /// zeroed first, so a zero capacity leaves an empty vector and returns false. Otherwise the
    /// request is checked against GetVectorMaxSize and then allocated through the allocator record
    /// at +8. Example: capacity 4 with a buffer at 0x1000 leaves +12 = +16 = 0x1000 and +20 =
    /// 0x1020.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReserveVector(VectorBase* _this, uint _Capacity)
    {
      *(int*) ((long) _this + 12L) = 0;
      *(int*) ((long) _this + 16L) = 0;
      *(int*) ((long) _this + 20L) = 0;
      // Zero capacity returns here with all three words still zero, which GetVectorCount reports
      // as 0 elements.
      if (_Capacity == 0U)
        return false;
      // The limit check comes before allocation so that the capacity * 8 end computation below
      // stays within a uint; see GetMaxElementCount for the bound.
      if (Module1.GetVectorMaxSize(_this) < _Capacity)
        Module1.ThrowVectorTooLong();
      else
      {
        *(uint*) ((long) _this + 12L) = (uint) Module1.AllocateElementBuffer((NativeRecordThree*) ((long) _this + 8L), _Capacity);
        *(uint*) ((long) _this + 16L) = *(uint*) ((long) _this + 12L);
        *(uint*) ((long) _this + 20L) = *(uint*) ((long) _this + 12L) + _Capacity * 8U;
      }
      // At this point the start and next-free words are equal, so the reserved range holds
      // _Capacity slots and none of them is in use.
      return true;
    }

    /// <summary>
    /// Passes the range to DestroyElements together with the allocator record at +8 of the vector,
    /// the same record that ReserveVector allocates through.
    /// </summary>
    internal static unsafe void DestroyVectorRange(VectorBase* _this, DnNode._List_position* _First, DnNode._List_position* _Last) => Module1.DestroyElements(_First, _Last, (NativeRecordThree*) ((long) _this + 8L));

    /// <summary>
    /// Returns the left operand without reading _Right, so assigning one of these allocator records
    /// to another copies no state.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeRecordThree* AssignPointer(NativeRecordThree* _Both, NativeRecordThree* _Right) => _Both;

    /// <summary>
    /// Releases the whole block at _Ptr with one delete.
    /// </summary>
    internal static unsafe void FreeVectorBuffer(NativeRecordThree* _this, DnNode._List_position* _Ptr, uint count) => delete((void*) _Ptr);

    /// <summary>
    /// Reads the 32-bit value stored at +64 of the node.
    /// </summary>
    internal static unsafe uint GetStoredCount(DpNode* _this) => *(uint*) ((long) _this + 64L);

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeRecordTwo* AssignHandle(NativeRecordTwo* _Both, NativeRecordTwo* _Right) => _Both;

    /// <summary>
    /// Delegates to NoOpListNodeDestroy, whose body is empty, so the node pointed to by _Ptr is
    /// left as it is.
    /// </summary>
    internal static unsafe void ReleaseNodeStorage(std.NodeEntryAllocator* _this, std.ElementValueList._Node** _Ptr) => Module1.NoOpListNodeDestroy(_Ptr);

    /// <summary>
    /// Uses the same layout and steps as ReserveVector, for the list-element vector: start at +12,
    /// next free slot at +16, reserved end at +20, 8-byte slots, an allocator record at +8 and the
    /// limit from GetListMaxSize.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReserveListStorage(ElementVectorBase* _this, uint _Capacity)
    {
      *(int*) ((long) _this + 12L) = 0;
      *(int*) ((long) _this + 16L) = 0;
      *(int*) ((long) _this + 20L) = 0;
      // A zero capacity returns false with all three words cleared, which GetListCount reads as 0.
      if (_Capacity == 0U)
        return false;
      if (Module1.GetListMaxSize(_this) < _Capacity)
        Module1.ThrowListVectorTooLong();
      else
      {
        *(uint*) ((long) _this + 12L) = (uint) Module1.AllocateListElements((NativeRecordFour*) ((long) _this + 8L), _Capacity);
        *(uint*) ((long) _this + 16L) = *(uint*) ((long) _this + 12L);
        *(uint*) ((long) _this + 20L) = *(uint*) ((long) _this + 12L) + _Capacity * 8U;
      }
      return true;
    }

    /// <summary>
    /// Destroys [_First, _Last) through the allocator record at +8, in the same way as
    /// DestroyVectorRange.
    /// </summary>
    internal static unsafe void DestroyListRange(ElementVectorBase* _this, DpNode._List_position* _First, DpNode._List_position* _Last) => Module1.DestroyListElements(_First, _Last, (NativeRecordFour*) ((long) _this + 8L));

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeRecordFour* AssignListHandle(NativeRecordFour* _Both, NativeRecordFour* _Right) => _Both;

    /// <summary>
    /// Frees the list-element block at _Ptr with delete.
    /// </summary>
    internal static unsafe void FreeListBuffer(NativeRecordFour* _this, DpNode._List_position* _Ptr, uint count) => delete((void*) _Ptr);

    /// <summary>
    /// Moves the iterator one node to the right by replacing its node pointer at +4 with the right
    /// link of the current node.
    /// </summary>
    internal static unsafe ElementConstIterator* AdvanceIterator(ElementConstIterator* _this)
    {
      // The iterator has to pass IteratorIsValid before its container's end word is compared.
      if (!Module1.IteratorIsValid((std._Iterator_base_aux*) _this))
        _invalid_parameter_noinfo();
      // An iterator already on the word at +20 of the owning container, the end position, cannot
      // be advanced; stepping right onto it is allowed.
      if (*(uint*) ((long) _this + 4L) == *(uint*) ((long) Module1.GetIteratorContainer((std._Iterator_base_aux*) _this) + 20L))
        _invalid_parameter_noinfo();
      *(uint*) ((long) _this + 4L) = *(uint*) Module1.ElementRightLink((std.ElementValueList._Node*) *(uint*) ((long) _this + 4L));
      // Returns the same iterator, as a prefix increment does, so calls can be chained.
      return _this;
    }

    /// <summary>
    /// Clears the checked-iterator state and then the node pointer at +4, which leaves an iterator
    /// that refers to no node.
    /// </summary>
    internal static unsafe ListConstIterator* ResetIterator(ListConstIterator* _this)
    {
      Module1.ResetListIteratorState((std.ListIteratorCore*) _this);
      *(uint*) ((long) _this + 4L) = 0U;
      return _this;
    }

    /// <summary>
    /// Name-list counterpart of AdvanceIterator: after the same validity and end checks, the node
    /// pointer at +4 is replaced by RightLink of the current node.
    /// </summary>
    internal static unsafe ListConstIterator* AdvanceConstIterator(ListConstIterator* _this)
    {
      if (!Module1.IteratorIsValid((std._Iterator_base_aux*) _this))
        _invalid_parameter_noinfo();
      // Same rule as the element iterator: advancing from the position held at +20 of the
      // container is reported through _invalid_parameter_noinfo, before the pointer is overwritten.
      if (*(uint*) ((long) _this + 4L) == *(uint*) ((long) Module1.GetIteratorContainer((std._Iterator_base_aux*) _this) + 20L))
        _invalid_parameter_noinfo();
      *(uint*) ((long) _this + 4L) = *(uint*) Module1.RightLink((std.NameList._Node*) *(uint*) ((long) _this + 4L));
      return _this;
    }

    /// <summary>
    /// Builds a name-list position in three steps: the base state is cleared, the node pointer is
    /// stored at +4, and only then is the iterator attached to _Plist. Attaching last means the
    /// container link is set on an iterator that has already been reset.
    /// </summary>
    internal static unsafe ListPosition* InitIterator(
      ListPosition* _this,
      std.NameList._Node* _Pnode,
      ListBase* _Plist)
    {
      Module1.ResetListIteratorState((std.ListIteratorCore*) _this);
      *(uint*) ((long) _this + 4L) = (uint) _Pnode;
      Module1.SetIteratorContainer((std._Iterator_base_aux*) _this, (std._Container_base_aux*) _Plist);
      return _this;
    }

    /// <summary>
    /// Follows the same three steps as InitIterator for element-list nodes, but resets through
    /// ResetElementIteratorState.
    /// </summary>
    internal static unsafe ElementList.ElementPosition* InitConstIterator(
      ElementList.ElementPosition* _this,
      std.ElementValueList._Node* _Pnode,
      ElementList* _Plist)
    {
      Module1.ResetElementIteratorState((std.ElementIteratorCore*) _this);
      *(uint*) ((long) _this + 4L) = (uint) _Pnode;
      Module1.SetIteratorContainer((std._Iterator_base_aux*) _this, (std._Container_base_aux*) _Plist);
      return _this;
    }

    /// <summary>
    /// Requests _Count name-list nodes in one call to AllocateNodes, passing 0 as its second
    /// argument.
    /// </summary>
    internal static unsafe std.NameList._Node* AllocateNodeBlock(NodeAllocator* _this, uint _Count)
    {
      std.NameList._Node* node = Module1.AllocateNodes(_Count, 0U);
      return node;
    }

    /// <summary>
    /// Copies one node pointer into the slot at _Ptr through ConstructNodeCopy, which constructs
    /// the slot in place.
    /// </summary>
    internal static unsafe void ConstructNodePointer(NodePtrAllocator* _this, std.NameList._Node** _Ptr, std.NameList._Node** _Val) => Module1.ConstructNodeCopy(_Ptr, _Val);

    /// <summary>
    /// Builds a range iterator over this vector positioned at the word at +12, which is the buffer
    /// start written by ReserveVector.
    /// </summary>
    internal static unsafe std.RangeIterator* MakeSizeRange(VectorBase* _this, std.RangeIterator* _First) => Module1.MakeRangeAt(_First, (DnNode._List_position*) *(uint*) ((long) _this + 12L), (std._Container_base_aux*) _this);

    /// <summary>
    /// Works like MakeSizeRange but is positioned at the word at +16. InitRangeIterator accepts
    /// this position because it is the inclusive upper bound of its check.
    /// </summary>
    internal static unsafe std.RangeIterator* MakeCapacityRange(VectorBase* _this, std.RangeIterator* _First) => Module1.MakeRangeAt(_First, (DnNode._List_position*) *(uint*) ((long) _this + 16L), (std._Container_base_aux*) _this);

    /// <summary>
    /// Reads the limit through the allocator record at +8; GetMaxElementCount makes it 536870911.
    /// </summary>
    internal static unsafe uint GetVectorMaxSize(VectorBase* _this) => Module1.GetMaxElementCount((NativeRecordThree*) ((long) _this + 8L));

    /// <summary>
    /// Forwards unchanged to InsertVectorValues, and _Where is passed by value.
    /// </summary>
    internal static unsafe void InsertVectorCount(
      VectorBase* _this,
      std.RangeConstIterator _Where,
      uint _Count,
      DnNode._List_position* _Val)
    {
      Module1.InsertVectorValues(_this, _Where, _Count, _Val);
    }

    /// <summary>
    /// Allocates room for _Count 8-byte elements; ReserveVector stores the returned pointer as the
    /// vector start.
    /// </summary>
    internal static unsafe DnNode._List_position* AllocateElementBuffer(NativeRecordThree* _this, uint _Count)
    {
      DnNode._List_position* list_position;
      list_position = Module1.AllocateElementArray(_Count, 0U);
      return list_position;
    }

    /// <summary>
    /// Allocates _Count element-list nodes in one call to AllocateNodeArray.
    /// </summary>
    internal static unsafe std.ElementValueList._Node* AllocateNodeBuffer(ElementAllocator* _this, uint _Count)
    {
      std.ElementValueList._Node* node = Module1.AllocateNodeArray(_Count, 0U);
      return node;
    }

    /// <summary>
    /// Element-list counterpart of ConstructNodePointer: the slot at _Ptr receives a copy of the
    /// node pointer in _Val.
    /// </summary>
    internal static unsafe void ConstructNodeEntry(std.NodeEntryAllocator* _this, std.ElementValueList._Node** _Ptr, std.ElementValueList._Node** _Val) => Module1.ConstructListNodeCopy(_Ptr, _Val);

    /// <summary>
    /// Builds a list-vector range iterator positioned at the start word at +12.
    /// </summary>
    internal static unsafe std.ListRangeIterator* MakeListSizeRange(ElementVectorBase* _this, std.ListRangeIterator* _First) => Module1.MakeListRangeAt(_First, (DpNode._List_position*) *(uint*) ((long) _this + 12L), (std._Container_base_aux*) _this);

    /// <summary>
    /// Builds a list-vector range iterator positioned at the next-free word at +16, which is the
    /// upper bound InitListRangeIterator accepts.
    /// </summary>
    internal static unsafe std.ListRangeIterator* MakeListCapacityRange(ElementVectorBase* _this, std.ListRangeIterator* _First) => Module1.MakeListRangeAt(_First, (DpNode._List_position*) *(uint*) ((long) _this + 16L), (std._Container_base_aux*) _this);

    /// <summary>
    /// Supplies the limit for ReserveListStorage; through GetListMaxCount it is 536870911.
    /// </summary>
    internal static unsafe uint GetListMaxSize(ElementVectorBase* _this) => Module1.GetListMaxCount((NativeRecordFour*) ((long) _this + 8L));

    /// <summary>
    /// Forwards unchanged to InsertListValues.
    /// </summary>
    internal static unsafe void InsertListCount(
      ElementVectorBase* _this,
      std.ListRangeConstIterator _Where,
      uint _Count,
      DpNode._List_position* _Val)
    {
      Module1.InsertListValues(_this, _Where, _Count, _Val);
    }

    /// <summary>
    /// Allocates _Count 8-byte slots; ReserveListStorage stores the result as the list-vector
    /// start.
    /// </summary>
    internal static unsafe DpNode._List_position* AllocateListElements(NativeRecordFour* _this, uint _Count)
    {
      DpNode._List_position* list_position;
      list_position = Module1.AllocateListElementArray(_Count, 0U);
      return list_position;
    }

    /// <summary>
    /// Constructs a copy of *_Val at _Ptr through ConstructGsValue; the record _this is not read.
    /// </summary>
    internal static unsafe void ConstructNodeValue(NativeRecordOne* _this, GsName* _Ptr, GsName* _Val) => Module1.ConstructGsValue(_Ptr, _Val);

    /// <summary>
    /// Reads the limit through the record at +16 of the list; GetMaxHandleCount makes it 134217727.
    /// </summary>
    internal static unsafe uint GetListElementCapacity(ListBase* _this) => Module1.GetMaxHandleCount((NativeRecordOne*) ((long) _this + 16L));

    /// <summary>
    /// Allocates _Count auxiliary container blocks in one call.
    /// </summary>
    internal static unsafe std._Aux_cont* AllocateContainerBlock(AuxAllocator* _this, uint _Count)
    {
      std._Aux_cont* auxCont = Module1.AllocateAuxContainers(_Count, 0U);
      return auxCont;
    }

    /// <summary>
    /// Counts 8-byte slots between the start word at +12 and the word at +20. Subtraction binds
    /// tighter than the shift, so the result is (end - start) &gt;&gt; 3, and a zero start
    /// short-circuits to 0. Example: after ReserveVector with capacity 4 at 0x1000, (0x1020 -
    /// 0x1000) &gt;&gt; 3 = 4.
    /// </summary>
    internal static unsafe uint GetVectorCount(VectorBase* _this) => (uint) (*(int*) ((long) _this + 12L) == 0 ? 0 : *(int*) ((long) _this + 20L) - *(int*) ((long) _this + 12L) >> 3);

    /// <summary>
    /// Fills _Count raw slots starting at _Ptr with copies of *_Val and returns the slot just past
    /// them. Example: _Ptr 0x1000 with _Count 3 returns 0x1018.
    /// </summary>
    internal static unsafe DnNode._List_position* InsertElementsAt(
      VectorBase* _this,
      DnNode._List_position* _Ptr,
      uint _Count,
      DnNode._List_position* _Val)
    {
      Module1.FillUninitialized(_Ptr, _Count, _Val, (NativeRecordThree*) ((long) _this + 8L));
      return (DnNode._List_position*) ((long) _Ptr + _Count * 8U);
    }

    /// <summary>
    /// The conditional yields 1 only when the limit is 0, so here it returns 536870911. That limit
    /// times the 8-byte slot size is 4294967288, which still fits in a uint, whereas 536870912 * 8
    /// would wrap to 0.
    /// </summary>
    internal static unsafe uint GetMaxElementCount(NativeRecordThree* _this)
    {
      uint num = 536870911;
      return 0U >= num ? 1U : num;
    }

    /// <summary>
    /// Copy-constructs an ElementValue at _Ptr from _Val; the record _this is not read.
    /// </summary>
    internal static unsafe void ConstructEntry(NativeRecordTwo* _this, ElementValue* _Ptr, ElementValue* _Val) => Module1.ConstructElementValue(_Ptr, _Val);

    /// <summary>
    /// Reads the element-list limit through the record at +16; GetHandleMaxCount makes it
    /// 134217727.
    /// </summary>
    internal static unsafe uint GetHandleMax(ElementList* _this) => Module1.GetHandleMaxCount((NativeRecordTwo*) ((long) _this + 16L));

    /// <summary>
    /// Counts the list-vector slots exactly as GetVectorCount does: (word at +20 - word at +12)
    /// &gt;&gt; 3, or 0 when the start is zero.
    /// </summary>
    internal static unsafe uint GetListCount(ElementVectorBase* _this) => (uint) (*(int*) ((long) _this + 12L) == 0 ? 0 : *(int*) ((long) _this + 20L) - *(int*) ((long) _this + 12L) >> 3);

    /// <summary>
    /// List counterpart of InsertElementsAt: it fills _Count slots and returns _Ptr + _Count * 8.
    /// </summary>
    internal static unsafe DpNode._List_position* InsertListElementsAt(
      ElementVectorBase* _this,
      DpNode._List_position* _Ptr,
      uint _Count,
      DpNode._List_position* _Val)
    {
      Module1.FillListUninitialized(_Ptr, _Count, _Val, (NativeRecordFour*) ((long) _this + 8L));
      return (DpNode._List_position*) ((long) _Ptr + _Count * 8U);
    }

    /// <summary>
    /// Same rule as GetMaxElementCount, so it returns 536870911.
    /// </summary>
    internal static unsafe uint GetListMaxCount(NativeRecordFour* _this)
    {
      uint num = 536870911;
      return 0U >= num ? 1U : num;
    }

    /// <summary>
    /// Initializes the iterator in place through InitRangeIterator and returns the same pointer.
    /// </summary>
    internal static unsafe std.RangeIterator* MakeRangeAt(
      std.RangeIterator* _this,
      DnNode._List_position* _Ptr,
      std._Container_base_aux* _Pvector)
    {
      Module1.InitRangeIterator((std.RangeConstIterator*) _this, _Ptr, _Pvector);
      return _this;
    }

    /// <summary>
    /// Moves the iterator by _Off elements; AdvanceRange applies the bounds checks.
    /// </summary>
    internal static unsafe std.RangeIterator* AdvanceRangeBy(std.RangeIterator* _this, int _Off)
    {
      Module1.AdvanceRange((std.RangeConstIterator*) _this, _Off);
      return _this;
    }

    /// <summary>
    /// Negates IsEqualRange, so the same validity and container checks apply.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRange(std.RangeConstIterator* _this, std.RangeConstIterator* _Right) => !Module1.IsEqualRange(_this, _Right);

    internal static unsafe std.ListRangeIterator* MakeListRangeAt(
      std.ListRangeIterator* _this,
      DpNode._List_position* _Ptr,
      std._Container_base_aux* _Pvector)
    {
      Module1.InitListRangeIterator((std.ListRangeConstIterator*) _this, _Ptr, _Pvector);
      return _this;
    }

    internal static unsafe std.ListRangeIterator* AdvanceListRangeBy(std.ListRangeIterator* _this, int _Off)
    {
      Module1.AdvanceListRange((std.ListRangeConstIterator*) _this, _Off);
      return _this;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualListRange(std.ListRangeConstIterator* _this, std.ListRangeConstIterator* _Right) => !Module1.IsEqualListRange(_this, _Right);

    /// <summary>
    /// The limit is nonzero, so the conditional returns 134217727 as it is.
    /// </summary>
    internal static unsafe uint GetMaxHandleCount(NativeRecordOne* _this)
    {
      uint num = 134217727;
      return 0U >= num ? 1U : num;
    }

    /// <summary>
    /// Uses the same rule as GetMaxHandleCount and returns 134217727.
    /// </summary>
    internal static unsafe uint GetHandleMaxCount(NativeRecordTwo* _this)
    {
      uint num = 134217727;
      return 0U >= num ? 1U : num;
    }

    /// <summary>
    /// Resets the iterator, then requires a non-null container and _Ptr within [start at +12, next
    /// free at +16], inclusive at both ends, before attaching it. Example: with +12 = 0x1000 and
    /// +16 = 0x1010, 0x1010 is accepted while 0x1018 and 0x0FF8 are reported.
    /// </summary>
    internal static unsafe std.RangeConstIterator* InitRangeIterator(
      std.RangeConstIterator* _this,
      DnNode._List_position* _Ptr,
      std._Container_base_aux* _Pvector)
    {
      Module1.ResetRangeIterator((std.RangeIteratorBase*) _this);
      if (_Pvector == null || *(uint*) ((long) _Pvector + 12L) > (nuint) _Ptr || (nuint) _Ptr > *(uint*) ((long) _Pvector + 16L))
        _invalid_parameter_noinfo();
      Module1.SetIteratorContainer((std._Iterator_base_aux*) _this, _Pvector);
      *(uint*) ((long) _this + 4L) = (uint) _Ptr;
      return _this;
    }

    /// <summary>
    /// Computes the target as pointer + _Off * 8 in uint arithmetic, so a negative offset wraps
    /// around into a subtraction. Example: at 0x1010 with _Off -2, adding (uint)(-16) gives 0x1000.
    /// The target has to stay within [+12, +16] of the container, the same bounds InitRangeIterator
    /// enforces.
    /// </summary>
    internal static unsafe std.RangeConstIterator* AdvanceRange(std.RangeConstIterator* _this, int _Off)
    {
      if (!Module1.IteratorIsValid((std._Iterator_base_aux*) _this))
        _invalid_parameter_noinfo();
      if (*(uint*) ((long) _this + 4L) + (uint) (_Off * 8) > *(uint*) ((long) Module1.GetIteratorContainer((std._Iterator_base_aux*) _this) + 16L) || *(uint*) ((long) _this + 4L) + (uint) (_Off * 8) < *(uint*) ((long) Module1.GetIteratorContainer((std._Iterator_base_aux*) _this) + 12L))
        _invalid_parameter_noinfo();
      *(uint*) ((long) _this + 4L) += (uint) (_Off * 8);
      return _this;
    }

    /// <summary>
    /// Compares only the pointer words at +4, and only after this iterator is valid and
    /// IteratorEquals holds for the pair. If either check fails, it is reported through
    /// _invalid_parameter_noinfo before the comparison.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualRange(std.RangeConstIterator* _this, std.RangeConstIterator* _Right)
    {
      if (!Module1.IteratorIsValid((std._Iterator_base_aux*) _this) || !Module1.IteratorEquals((std._Iterator_base_aux*) _this, (std._Iterator_base_aux*) _Right))
        _invalid_parameter_noinfo();
      return *(uint*) ((long) _this + 4L) == *(uint*) ((long) _Right + 4L);
    }

    /// <summary>
    /// List counterpart of InitRangeIterator, with the same inclusive [+12, +16] bounds on _Ptr.
    /// </summary>
    internal static unsafe std.ListRangeConstIterator* InitListRangeIterator(
      std.ListRangeConstIterator* _this,
      DpNode._List_position* _Ptr,
      std._Container_base_aux* _Pvector)
    {
      Module1.ResetListRangeIterator((std.ListRangeIteratorBase*) _this);
      if (_Pvector == null || *(uint*) ((long) _Pvector + 12L) > (nuint) _Ptr || (nuint) _Ptr > *(uint*) ((long) _Pvector + 16L))
        _invalid_parameter_noinfo();
      Module1.SetIteratorContainer((std._Iterator_base_aux*) _this, _Pvector);
      *(uint*) ((long) _this + 4L) = (uint) _Ptr;
      return _this;
    }

    /// <summary>
    /// List counterpart of AdvanceRange: it moves by _Off * 8 bytes with the same wrap-around
    /// arithmetic and the same bounds.
    /// </summary>
    internal static unsafe std.ListRangeConstIterator* AdvanceListRange(std.ListRangeConstIterator* _this, int _Off)
    {
      if (!Module1.IteratorIsValid((std._Iterator_base_aux*) _this))
        _invalid_parameter_noinfo();
      if (*(uint*) ((long) _this + 4L) + (uint) (_Off * 8) > *(uint*) ((long) Module1.GetIteratorContainer((std._Iterator_base_aux*) _this) + 16L) || *(uint*) ((long) _this + 4L) + (uint) (_Off * 8) < *(uint*) ((long) Module1.GetIteratorContainer((std._Iterator_base_aux*) _this) + 12L))
        _invalid_parameter_noinfo();
      *(uint*) ((long) _this + 4L) += (uint) (_Off * 8);
      return _this;
    }

    /// <summary>
    /// List counterpart of IsEqualRange, with the same checks before the pointer comparison.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualListRange(std.ListRangeConstIterator* _this, std.ListRangeConstIterator* _Right)
    {
      if (!Module1.IteratorIsValid((std._Iterator_base_aux*) _this) || !Module1.IteratorEquals((std._Iterator_base_aux*) _this, (std._Iterator_base_aux*) _Right))
        _invalid_parameter_noinfo();
      return *(uint*) ((long) _this + 4L) == *(uint*) ((long) _Right + 4L);
    }

    /// <summary>
    /// First step of the reset chain: the range base goes to the checked base, which ends at
    /// ResetIteratorBase.
    /// </summary>
    internal static unsafe std.RangeIteratorBase* ResetRangeIterator(std.RangeIteratorBase* _this)
    {
      Module1.ResetBaseIterator((std.CheckedIteratorBase*) _this);
      return _this;
    }

    /// <summary>
    /// First step of the list reset chain, which also ends at ResetIteratorBase.
    /// </summary>
    internal static unsafe std.ListRangeIteratorBase* ResetListRangeIterator(std.ListRangeIteratorBase* _this)
    {
      Module1.ResetListBaseIterator((std.ListCheckedIteratorBase*) _this);
      return _this;
    }

    /// <summary>
    /// The last step of both reset chains; ResetListBaseIterator below makes the same call.
    /// </summary>
    internal static unsafe std.CheckedIteratorBase* ResetBaseIterator(std.CheckedIteratorBase* _this)
    {
      Module1.ResetIteratorBase((std._Iterator_base_aux*) _this);
      return _this;
    }

    internal static unsafe std.ListCheckedIteratorBase* ResetListBaseIterator(std.ListCheckedIteratorBase* _this)
    {
      Module1.ResetIteratorBase((std._Iterator_base_aux*) _this);
      return _this;
    }

    /// <summary>
    /// Computes an FNV-1 hash over [_Begin, _End): it starts from the offset basis 2166136261, then
    /// for each byte multiplies by 16777619 (wrapping mod 2^32) and XORs the byte in. An empty
    /// range returns 2166136261 unchanged. Each sbyte is widened with sign extension, so a byte of
    /// 0x80 XORs in 0xFFFFFF80.
    /// </summary>
    internal static unsafe uint ComputeFnvHash(sbyte* _Begin, sbyte* _End)
    {
      uint num1 = 2166136261;
      // The loop compares addresses only, so _End must be reachable from _Begin by single-byte
      // steps.
      while ((nint) _Begin != (nint) _End)
      {
        uint num2 = num1 * 16777619U ^ ((uint) *_Begin);
        ++_Begin;
        num1 = num2;
      }
      return num1;
    }

    internal static unsafe NativeRecordThree* AssignCopyHandle(NativeRecordThree* _this, NativeRecordOne* _Al) => _this;

    internal static unsafe NativeRecordFour* AssignFromHandle(NativeRecordFour* _this, NativeRecordTwo* _Al) => _this;

    /// <summary>
    /// Hashes the bytes from GetStringData over GetStringLength bytes; a length of zero yields the
    /// offset basis 2166136261.
    /// </summary>
    internal static unsafe uint HashString(AnsiString* _Str)
    {
      sbyte* source = Module1.GetStringData(_Str);
      return Module1.ComputeFnvHash(source, (sbyte*) ((long) source + (int) Module1.GetStringLength(_Str)));
    }

    /// <summary>
    /// Passes flags 0, so FreeNode releases the node's value but keeps the node memory.
    /// </summary>
    internal static unsafe void DestroyNodeValue(std.NameList._Node* _Ptr) => Module1.FreeNode(_Ptr, 0U);

    /// <summary>
    /// Passes flags 0, so FreeListNode releases the value and leaves the node allocated.
    /// </summary>
    internal static unsafe void DestroyListNodeValue(std.ElementValueList._Node* _Ptr) => Module1.FreeListNode(_Ptr, 0U);

    /// <summary>
    /// Any two of these allocator records compare equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysTrue(NativeRecordOne* _Left, NativeRecordOne* _Right) => true;

    /// <summary>
    /// Empty body, so destroying a node-pointer slot does no work.
    /// </summary>
    internal static unsafe void NoOpNodeDestroy(std.NameList._Node** ptr)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysTrueHandle(NativeRecordTwo* _Left, NativeRecordTwo* _Right) => true;

    internal static unsafe void NoOpListNodeDestroy(std.ElementValueList._Node** ptr)
    {
    }

    /// <summary>
    /// Returns _this; the conversion copies nothing from _Al.
    /// </summary>
    internal static unsafe NodePtrAllocator* AssignNodePtrAllocator(NodePtrAllocator* _this, NativeRecordOne* _Al) => _this;

    /// <summary>
    /// Constructs a 4-byte pointer slot in place at _Ptr and copies the 32-bit value from _Val. The
    /// null check skips the write when PlacementNew returns null.
    /// </summary>
    internal static unsafe void ConstructNodeCopy(std.NameList._Node** _Ptr, std.NameList._Node** _Val)
    {
      std.NameList._Node** target = (std.NameList._Node**) Module1.PlacementNew(4U, (void*) _Ptr);
      if (target != null)
        *(uint*) target = *(uint*) _Val;
    }

    /// <summary>
    /// Moves [_First, _Last) into raw storage at _Ptr with the allocator at +8 and returns whatever
    /// UninitializedMove returns.
    /// </summary>
    internal static unsafe DnNode._List_position* EraseRangeAt(
      VectorBase* _this,
      DnNode._List_position* _First,
      DnNode._List_position* _Last,
      DnNode._List_position* _Ptr)
    {
      return Module1.UninitializedMove(_First, _Last, _Ptr, (NativeRecordThree*) ((long) _this + 8L));
    }

    internal static unsafe AuxAllocator* AssignGlobalAlloc(AuxAllocator* _this, NativeRecordThree* _Al) => _this;

    internal static unsafe std.NodeEntryAllocator* AssignNodeEntryAllocator(std.NodeEntryAllocator* _this, NativeRecordTwo* _Al) => _this;

    /// <summary>
    /// Element-list counterpart of ConstructNodeCopy: it constructs a 4-byte slot in place and
    /// copies the value only when the target is non-null.
    /// </summary>
    internal static unsafe void ConstructListNodeCopy(std.ElementValueList._Node** _Ptr, std.ElementValueList._Node** _Val)
    {
      std.ElementValueList._Node** target = (std.ElementValueList._Node**) Module1.PlacementNew(4U, (void*) _Ptr);
      if (target != null)
        *(uint*) target = *(uint*) _Val;
    }

    /// <summary>
    /// List counterpart of EraseRangeAt, using the allocator record at +8.
    /// </summary>
    internal static unsafe DpNode._List_position* EraseListRangeAt(
      ElementVectorBase* _this,
      DpNode._List_position* _First,
      DpNode._List_position* _Last,
      DpNode._List_position* _Ptr)
    {
      return Module1.UninitializedListMove(_First, _Last, _Ptr, (NativeRecordFour*) ((long) _this + 8L));
    }

    internal static unsafe AuxAllocator* AssignAuxAllocator(AuxAllocator* _this, NativeRecordFour* _Al) => _this;

    internal static unsafe NodeAllocator* AssignNodeAllocator(NodeAllocator* _this, NativeRecordOne* _Al) => _this;

    internal static unsafe ElementAllocator* AssignElementAllocator(ElementAllocator* _this, NativeRecordTwo* _Al) => _this;

    internal static unsafe AuxAllocator* AssignAuxAllocator(AuxAllocator* _this, NativeRecordOne* _Al) => _this;

    internal static unsafe AuxAllocator* AssignAuxAllocator(AuxAllocator* _this, NativeRecordTwo* _Al) => _this;

    /// <summary>
    /// Always destroys the node's value, then deletes the node itself only when bit 0 of flags is
    /// set. Flags 0, as DestroyNodeValue passes, keeps the memory; flags 1 frees it. The same
    /// pointer is returned either way.
    /// </summary>
    internal static unsafe void* FreeNode(std.NameList._Node* _this, uint flags)
    {
      Module1.DestroyNodeData(_this);
      if (((int) flags & 1) != 0)
        delete((void*) _this);
      return (void*) _this;
    }

    /// <summary>
    /// Follows the same flags rule as FreeNode for element-list nodes: bit 0 decides whether the
    /// node memory is deleted after its value is released.
    /// </summary>
    internal static unsafe void* FreeListNode(std.ElementValueList._Node* _this, uint flags)
    {
      Module1.DestroyListNodeData(_this);
      if (((int) flags & 1) != 0)
        delete((void*) _this);
      return (void*) _this;
    }

    /// <summary>
    /// The name value sits at +8 of the node and is released through ReleaseGsName.
    /// </summary>
    internal static unsafe void DestroyNodeData(std.NameList._Node* _this) => Module1.ReleaseGsName((GsName*) ((long) _this + 8L));

    /// <summary>
    /// The element value sits at +8 of the node and is released through ReleaseGrName.
    /// </summary>
    internal static unsafe void DestroyListNodeData(std.ElementValueList._Node* _this) => Module1.ReleaseGrName((ElementValue*) ((long) _this + 8L));

    /// <summary>
    /// Returns _Result unchanged, because only the tag type matters when an overload is chosen.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* IteratorCategoryTag(
      std.bidirectional_iterator_tag* _Result,
      ListConstIterator* iterator)
    {
      return _Result;
    }

    /// <summary>
    /// Returns a default tag, which selects the overloads that take a nonscalar pointer tag.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag ContainerIteratorTag(
      DnNode._List_position** first,
      DnNode._List_position** last)
    {
      return default (std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Walks [_First, _Last) one 8-byte element at a time and calls DestroyAt on each; an empty
    /// range, where _First == _Last, does nothing.
    /// </summary>
    internal static unsafe void DestroyElements(
      DnNode._List_position* _First,
      DnNode._List_position* _Last,
      NativeRecordThree* _Al,
      std._Nonscalar_ptr_iterator_tag tag)
    {
      while (_First != _Last)
      {
        Module1.DestroyAt(_Al, _First);
        ++_First;
      }
    }

    internal static unsafe std.bidirectional_iterator_tag* ListIteratorCategory(
      std.bidirectional_iterator_tag* _Result,
      ElementConstIterator* iterator)
    {
      return _Result;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag ListIteratorTag(
      DpNode._List_position** first,
      DpNode._List_position** last)
    {
      return default (std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// List counterpart of DestroyElements, calling DestroyListAt on each element of [_First,
    /// _Last).
    /// </summary>
    internal static unsafe void DestroyListElements(
      DpNode._List_position* _First,
      DpNode._List_position* _Last,
      NativeRecordFour* _Al,
      std._Nonscalar_ptr_iterator_tag tag)
    {
      while (_First != _Last)
      {
        Module1.DestroyListAt(_Al, _First);
        ++_First;
      }
    }

    /// <summary>
    /// Adds the unchanged-base tag so the overload below is chosen, and that overload only
    /// dereferences _It.
    /// </summary>
    internal static unsafe DnNode._List_position* UncheckedBase(DnNode._List_position** _It) => Module1.UncheckedBase(_It, new std._Unchanged_checked_iterator_base_type_tag());

    internal static unsafe std.random_access_iterator_tag* RandomAccessTag(
      std.random_access_iterator_tag* _Result,
      DnNode._List_position** _First1,
      DnNode._List_position** _Last1)
    {
      return _Result;
    }

    /// <summary>
    /// Returns a default move tag, which routes moves to the copy-based overloads.
    /// </summary>
    internal static unsafe std._Undefined_move_tag UndefinedMoveTag(DnNode._List_position** _Dest) => default (std._Undefined_move_tag);

    internal static unsafe DpNode._List_position* UncheckedListBase(DpNode._List_position** _It) => Module1.UncheckedListBase(_It, new std._Unchanged_checked_iterator_base_type_tag());

    internal static unsafe std.random_access_iterator_tag* RandomAccessListTag(
      std.random_access_iterator_tag* _Result,
      DpNode._List_position** _First1,
      DpNode._List_position** _Last1)
    {
      return _Result;
    }

    internal static unsafe std._Undefined_move_tag UndefinedListMoveTag(DpNode._List_position** _Dest) => default (std._Undefined_move_tag);

    /// <summary>
    /// Constructs the element at _Ptr from _Val; the allocator record is not read.
    /// </summary>
    internal static unsafe void ConstructAt(NativeRecordThree* _this, DnNode._List_position* _Ptr, DnNode._List_position* _Val) => Module1.ConstructElement(_Ptr, _Val);

    /// <summary>
    /// Calls DestroyElement, whose body is empty, so no per-element cleanup runs for these
    /// elements.
    /// </summary>
    internal static unsafe void DestroyAt(NativeRecordThree* _this, DnNode._List_position* _Ptr) => Module1.DestroyElement(_Ptr);

    internal static unsafe void ConstructListAt(NativeRecordFour* _this, DpNode._List_position* _Ptr, DpNode._List_position* _Val) => Module1.ConstructListElement(_Ptr, _Val);

    internal static unsafe void DestroyListAt(NativeRecordFour* _this, DpNode._List_position* _Ptr) => Module1.DestroyListElement(_Ptr);

    /// <summary>
    /// Returns the stored pointer unchanged.
    /// </summary>
    internal static unsafe DnNode._List_position* UncheckedBase(
      DnNode._List_position** _It,
      std._Unchanged_checked_iterator_base_type_tag tag)
    {
      return *_It;
    }

    /// <summary>
    /// Copies the range into raw storage through UninitializedCopyRange; the two tags only pick
    /// this overload.
    /// </summary>
    internal static unsafe DnNode._List_position* MoveRangeChecked(
      DnNode._List_position* _First,
      DnNode._List_position* _Last,
      DnNode._List_position* _Dest,
      NativeRecordThree* _Al,
      std._Undefined_move_tag moveTag,
      std._Range_checked_iterator_tag checkedTag)
    {
      return Module1.UninitializedCopyRange(_First, _Last, _Dest, _Al);
    }

    internal static unsafe DpNode._List_position* UncheckedListBase(
      DpNode._List_position** _It,
      std._Unchanged_checked_iterator_base_type_tag tag)
    {
      return *_It;
    }

    internal static unsafe DpNode._List_position* MoveListRangeChecked(
      DpNode._List_position* _First,
      DpNode._List_position* _Last,
      DpNode._List_position* _Dest,
      NativeRecordFour* _Al,
      std._Undefined_move_tag moveTag,
      std._Range_checked_iterator_tag checkedTag)
    {
      return Module1.UninitializedCopyListRange(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// Empty body: there is nothing to release per element of this kind.
    /// </summary>
    internal static unsafe void DestroyElement(DnNode._List_position* _Ptr)
    {
    }

    internal static unsafe void DestroyListElement(DpNode._List_position* _Ptr)
    {
    }

    /// <summary>
    /// Negative HRESULTs are failures and are passed to _com_issue_error; zero and positive success
    /// codes return normally.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
      if (hr < 0)
        _com_issue_error(hr);
    }

    /// <summary>
    /// A zero data pointer is the empty state that GetBstrWidePointer, AddRefBstr and FreeBstr all
    /// test for.
    /// </summary>
    internal static unsafe _bstr_t* InitBstr(_bstr_t* bstr)
    {
      *(uint*) bstr = 0U;
      return bstr;
    }

    /// <summary>
    /// Shares the data block: the pointer word is copied and its reference count increased, so both
    /// wrappers then hold one reference each. AddRefBstr skips a zero pointer, so copying an empty
    /// wrapper changes no count.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _bstr_t* AssignBstr(_bstr_t* bstr, _bstr_t* s)
    {
      *(uint*) bstr = *(uint*) s;
      Module1.AddRefBstr(bstr);
      return bstr;
    }

    /// <summary>
    /// Forwards to FreeBstr, which drops this wrapper's reference.
    /// </summary>
    internal static unsafe void ReleaseBstr(_bstr_t* _this) => Module1.FreeBstr(_this);

    /// <summary>
    /// Returns null for an empty wrapper; otherwise returns the first word of the data block, which
    /// InitBstrData fills with the SysAllocString result.
    /// </summary>
    internal static unsafe char* GetBstrWidePointer(_bstr_t* _this)
    {
      return !(*(uint*) _this != 0U) ? (char*) null : (char*) *Module1.GetDataChars((_bstr_t.Data_t*) *(uint*) _this);
    }

    /// <summary>
    /// Follows the same steps as GetBstrWidePointer, returning null for an empty wrapper.
    /// </summary>
    internal static unsafe char* GetBstrWidePointerCopy(_bstr_t* _this)
    {
      return !(*(uint*) _this != 0U) ? (char*) null : (char*) *Module1.GetDataChars((_bstr_t.Data_t*) *(uint*) _this);
    }

    /// <summary>
    /// An empty wrapper has no block whose count could be raised, so it returns early.
    /// </summary>
    internal static unsafe void AddRefBstr(_bstr_t* _this)
    {
      if (*(uint*) _this == 0U)
        return;
      Module1.IncrementDataRef((_bstr_t.Data_t*) *(uint*) _this);
    }

    /// <summary>
    /// Drops one reference, then zeroes the wrapper's pointer, so a repeated call on the same
    /// wrapper finds zero and returns at once.
    /// </summary>
    internal static unsafe void FreeBstr(_bstr_t* _this)
    {
      if (*(uint*) _this == 0U)
        return;
      Module1.DecrementDataRef((_bstr_t.Data_t*) *(uint*) _this);
      *(uint*) _this = 0U;
    }

    /// <summary>
    /// Data block layout: +0 holds the string from SysAllocString, +4 a second pointer that
    /// ReleaseDataContents frees with delete, and +8 the reference count, which starts at 1. A null
    /// string raises an error only when s was non-null; a null s leaves a block with a null string.
    /// </summary>
    internal static unsafe _bstr_t.Data_t* InitBstrData(_bstr_t.Data_t* _this, char* s)
    {
      *(uint*) ((long) _this + 4L) = 0U;
      *(int*) ((long) _this + 8L) = 1;
      *(uint*) _this = (uint) SysAllocString(s);
      if (*(uint*) _this == 0U && s != null)
        _com_issue_error(-2147024882);
      return _this;
    }

    /// <summary>
    /// Raises the count at +8 with InterlockedIncrement, then returns the value read from +8 after
    /// that call.
    /// </summary>
    internal static unsafe uint IncrementDataRef(_bstr_t.Data_t* _this)
    {
      Module1.InterlockedIncrement((int*) ((long) _this + 8L));
      return (uint) *(int*) ((long) _this + 8L);
    }

    /// <summary>
    /// The value InterlockedDecrement returns decides deletion, so only the caller that takes the
    /// count to 0 calls DeleteData with flag 1. Example: from a count of 2, the first release
    /// returns 1 and keeps the block, and the second returns 0 and frees it.
    /// </summary>
    internal static unsafe uint DecrementDataRef(_bstr_t.Data_t* _this)
    {
      uint num = (uint) Module1.InterlockedDecrement((int*) ((long) _this + 8L));
      if (num == 0U)
      {
        _bstr_t.Data_t* data = _this;
        if (data != null)
          Module1.DeleteData(data, 1U);
      }
      return num;
    }

    /// <summary>
    /// Releases the block's contents first, then deletes the block itself only when bit 0 of flags
    /// is set.
    /// </summary>
    internal static unsafe void* DeleteData(_bstr_t.Data_t* _this, uint flags)
    {
      Module1.ReleaseDataResources(_this);
      if (((int) flags & 1) != 0)
        delete((void*) _this);
      return (void*) _this;
    }

    /// <summary>
    /// The string pointer is the first field of the block, so the block's address also serves as a
    /// pointer to that field.
    /// </summary>
    internal static unsafe char** GetDataChars(_bstr_t.Data_t* _this) => (char**) _this;

    /// <summary>
    /// Allocates sz bytes through operator new.
    /// </summary>
    internal static unsafe void* AllocateRaw(uint sz) => @new(sz);

    internal static unsafe void ReleaseDataResources(_bstr_t.Data_t* _this) => Module1.ReleaseDataContents(_this);

    /// <summary>
    /// Frees each owned pointer only if it is non-zero: the word at +0 with SysFreeString and the
    /// word at +4 with delete.
    /// </summary>
    internal static unsafe void ReleaseDataContents(_bstr_t.Data_t* _this)
    {
      if (*(uint*) _this != 0U)
        Module1.SysFreeString((char*) *(uint*) _this);
      if (*(uint*) ((long) _this + 4L) == 0U)
        return;
      delete(*(void**) ((long) _this + 4L));
    }

    /// <summary>
    /// VariantInit puts the destination into the empty state first, because VariantCopy clears its
    /// destination before copying and would otherwise act on whatever bytes were at _this. A
    /// failing copy code goes through ThrowIfFailed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _variant_t* AssignVariant(_variant_t* _this, _variant_t* varSrc)
    {
      Module1.VariantInit((tagVARIANT*) _this);
      Module1.ThrowIfFailed(Module1.VariantCopy((tagVARIANT*) _this, (tagVARIANT*) varSrc));
      return _this;
    }

    /// <summary>
    /// Returns the address of the region at +100 of the key; nothing is copied.
    /// </summary>
    internal static unsafe GqNode* GetDataKeyExtension(ES.DataKey* _this) => (GqNode*) ((long) _this + 100L);

    /// <summary>
    /// Returns the address of the region at +28 of the key.
    /// </summary>
    internal static unsafe GpNode* GetDataKeyHeader(ES.DataKey* _this) => (GpNode*) ((long) _this + 28L);

    /// <summary>
    /// Group layout: a flag byte at +0, where 0 means not enabled, and the action vector at +4. A
    /// new group starts with the flag at 0.
    /// </summary>
    internal static unsafe ES.Protection.ProtectActionGroup* InitProtectActionGroup(ES.Protection.ProtectActionGroup* _this)
    {
      *(sbyte*) _this = (sbyte) 0;
      Module1.InitProtectActionVector((std.ProtectActionVector*) ((long) _this + 4L));
      return _this;
    }

    /// <summary>
    /// Appends nCount entries from pActions, each 28 bytes wide; for example, entry 2 is read at
    /// pActions + 56. An nCount of zero or less appends nothing.
    /// </summary>
    internal static unsafe void AddProtectActions(
      ES.Protection.ProtectActionGroup* _this,
      ES.Protection.PROTECTACTION* pActions,
      int nCount)
    {
      for (int index = 0; index < nCount; ++index)
        Module1.PushProtectAction((std.ProtectActionVector*) ((long) _this + 4L), (ES.Protection.PROTECTACTION*) ((long) pActions + index * 28L));
    }

    internal static unsafe std.ProtectActionVector* GetProtectActionList(ES.Protection.ProtectActionGroup* _this) => (std.ProtectActionVector*) ((long) _this + 4L);

    /// <summary>
    /// Any non-zero flag byte counts as enabled.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsProtectGroupEnabled(ES.Protection.ProtectActionGroup* _this) => *(byte*) _this != (byte) 0;

    internal static unsafe void EnableProtectGroup(ES.Protection.ProtectActionGroup* _this) => *(sbyte*) _this = (sbyte) 1;

    /// <summary>
    /// Reads the 32-bit word at +16 of the protection object as unsigned flags.
    /// </summary>
    internal static unsafe uint GetProtectionFlags(ES.Protection.Protection* _this) => (uint) *(int*) ((long) _this + 16L);

    /// <summary>
    /// Clears the slot by treating it as a list container.
    /// </summary>
    internal static unsafe void ClearContainerSlot(stdext.ContainerSlot* _this) => Module1.ClearListContainer((ListContainer*) _this);

    /// <summary>
    /// Clears the slot by treating it as a native map.
    /// </summary>
    internal static unsafe void ClearMapSlot(std.MapSlot* _this) => Module1.ClearNativeMap((NativeMapBase*) _this);

    /// <summary>
    /// Destroys the group's vector, then deletes the group itself only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteProtectActionGroup(ES.Protection.ProtectActionGroup* _this, uint flags)
    {
      Module1.DestroyProtectActionGroup(_this);
      if (((int) flags & 1) != 0)
        delete((void*) _this);
      return (void*) _this;
    }

    /// <summary>
    /// The group's only owned member is the action vector at +4, so destroying the group destroys
    /// that vector.
    /// </summary>
    internal static unsafe void DestroyProtectActionGroup(ES.Protection.ProtectActionGroup* _this) => Module1.DestroyProtectActionVector((std.ProtectActionVector*) ((long) _this + 4L));

    /// <summary>
    /// Returns null when nAction is negative or not below the element count of the group vector at
    /// +1124; otherwise it reads the 32-bit group pointer stored at that index. Example: with 3
    /// groups, index 2 returns the third pointer and index 3 returns null.
    /// </summary>
    internal static unsafe ES.Protection.ProtectActionGroup* GetProtectActionGroupAt(ES.Protection.Protection* _this, int nAction) => nAction < 0 || nAction >= (int) Module1.ElementCount((std.ProtectActionGroupVector*) ((long) _this + 1124L)) ? (ES.Protection.ProtectActionGroup*) null : (ES.Protection.ProtectActionGroup*) *(uint*) Module1.ElementAt((std.ProtectActionGroupVector*) ((long) _this + 1124L), (uint) nAction);

    /// <summary>
    /// Returns the characters of the buffer object at +1376.
    /// </summary>
    internal static unsafe char* GetProtectionNameA(ES.Protection.Protection* _this) => Module1.GetBufferChars((DcBuffer*) ((long) _this + 1376L));

    /// <summary>
    /// Returns the characters of the buffer object at +1404.
    /// </summary>
    internal static unsafe char* GetProtectionNameB(ES.Protection.Protection* _this) => Module1.GetBufferChars((DcBuffer*) ((long) _this + 1404L));

    /// <summary>
    /// Returns the address of the characters stored inline at +20, not a copy of them.
    /// </summary>
    internal static unsafe char* GetProtectionBuffer(ES.Protection.Protection* _this) => (char*) ((long) _this + 20L);
}
