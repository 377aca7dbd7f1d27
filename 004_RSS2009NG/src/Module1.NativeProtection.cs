internal partial class Module1
{
	#region Utility Functions

	/**
* The function returns true of the CRC was successfully written to the array
*/
internal static unsafe bool StoreCrcItem( ushort *pArray , uint nSize , uint nCRCItemIndex )
{
// The array, the slot count and the index of the slot that will receive the CRC are all handed to
// ComputeCrcExcluding, so the value written depends on the other slots and on which slot holds it.
ushort usRet = ComputeCrcExcluding( (ushort *)pArray , nSize , nCRCItemIndex );

// A computed CRC of zero counts as failure: nothing is written and false is returned, so callers
// can tell a stored CRC from none.
if (usRet == 0)
return false;

((ushort*)pArray)[nCRCItemIndex] = usRet;

// The matching check is VerifyCrcItem, which VerifyCrc calls with the same array, count and index
// that StoreCrc passes here.
return true;
}

/// <summary>
/// The header is the 8 bytes at offset 8 of the Protection object; this overload writes them as one
/// 64-bit value, so on a little-endian machine SetHeader(a, 0x0000000200000001) equals SetHeader(a,
/// 1u, 2u).
/// </summary>
internal static unsafe void SetHeader(ES.Protection.Protection *a , ulong ui64Value)
{
*(ulong*)((byte*)a + 8) = ui64Value;
}

/// <summary>
/// Two uints fill the same 8 header bytes: the first at offset 8, the second at offset 12.
/// </summary>
internal static unsafe void SetHeader(ES.Protection.Protection *a , uint uiValue1 , uint uiValue2)
{
*(uint*)((byte*)a + 8) = uiValue1;
*(uint*)((byte*)a + 12) = uiValue2;
}

/// <summary>
/// These four ushort slots at offsets 8, 10, 12 and 14 are the array that StoreCrc, VerifyCrc and
/// the Compute*Hash methods read as four ushorts.
/// </summary>
internal static unsafe void SetHeader(ES.Protection.Protection *a , ushort usValue1 , ushort usValue2 , ushort usValue3 , ushort usValue4)
{
*(ushort*)((byte*)a + 8) = usValue1;
*(ushort*)((byte*)a + 10) = usValue2;
*(ushort*)((byte*)a + 12) = usValue3;
*(ushort*)((byte*)a + 14) = usValue4;
}

/**
* Writes the CRC of the four header values into the given index
*/
internal static unsafe bool StoreCrc( ES.Protection.Protection *a , uint nCRCIndex )
{
// Only four ushort slots exist, so an index of 4 or more returns false with the header untouched.
if (nCRCIndex >= 4)
return false;

// The header at offset 8 is treated as a 4-element ushort array; for example, index 3 puts the CRC
// into offset 14.
return StoreCrcItem((ushort *)((byte*)a + 8) , 4 , nCRCIndex );
}

/**
* This function checks that the header CRC is correct
*/
internal static unsafe bool VerifyCrc( ES.Protection.Protection *a , uint nCRCIndex )
{
// Uses the same bound as StoreCrc; the index must be the slot StoreCrc filled for the check to
// refer to the same CRC.
if (nCRCIndex >= 4)
return false;

return VerifyCrcItem((ushort *)((byte*)a + 8) , 4 , nCRCIndex );
}

/**
* This function verifies that the srvrandPkcs value is exactly 16 characters long
*/
internal static unsafe bool IsSixteenCharKey(ES.Protection.Protection *a , sbyte *szString )
{
// strlen counts bytes up to the first zero, so the string must be non-null and terminated, and an
// embedded zero shortens the counted length.
return (strlen(szString) == 16);
}

internal static unsafe bool UninitializeCom(ES.Protection.Protection *a)
{
// CoUninitialize returns nothing, so this always reports true.
CoUninitialize();
return true;
}

/*
* CoInitialize usually sets Multithreadedly or Apartment threads.
* This function may be used to alter the threading model
*/
internal static unsafe bool InitializeCom(ES.Protection.Protection *a , bool bUninit , bool bMultithreaded)
{

// Leaving COM first lets a thread that already entered with one threading model enter again with
// the other, which CoInitializeEx otherwise refuses with RPC_E_CHANGED_MODE.
if (bUninit)
CoUninitialize();

// Only S_OK (0) counts as success; S_FALSE, returned when COM was already initialized on this
// thread with the same model, also yields false here.
return CoInitializeEx(null , (uint)((bMultithreaded) ? tagCOINIT.COINIT_MULTITHREADED : tagCOINIT.COINIT_APARTMENTTHREADED)) == 0;


}

/**
* This function sets a default security level
*/
internal static unsafe bool InitializeComSecurity(ES.Protection.Protection *a)
{

// True only when CoInitializeSecurity returns S_OK; the call is accepted once per process and only
// after COM is initialized on the thread, so it belongs after InitializeCom.
return CoInitializeSecurity(null,							//	Points to a security descriptor to be applied to the process
-1,									//  Count of entries in asAuthSvc
null,								//  Array of names to register
null,								//  Reserved for future use
0u,									// RPC_C_AUTHN_LEVEL_DEFAULT: the default authentication level for proxies
3u,									// RPC_C_IMP_LEVEL_IMPERSONATE: the default impersonation level for proxies
null,								// A pointer to authentication information to be used
0u,									// EOAC_NONE: additional client or server-side capabilities
null) == 0;

}

/**
* Stores the number of keys, kept between 2 and 32
*/
internal static unsafe void SetKeyCount(ES.Protection.Protection *a , uint nKeys)
{
*(uint*)((byte*)a + 16) = nKeys;

// The value is stored first and then clamped in place, so after this method the field at offset 16
// lies in 2..32; for example, 0 becomes 2, 40 becomes 32, and 10 stays 10.
if (*(uint*)((byte*)a + 16) < 2)
*(uint*)((byte*)a + 16) = 2;

if (*(uint*)((byte*)a + 16) > 32)
*(uint*)((byte*)a + 16) = 32;
}

/// <summary>
/// Four characters per key: with a count set through SetKeyCount the result lies in 8..128, and 10
/// keys give 40.
/// </summary>
internal static unsafe uint GetKeyBufferSize(ES.Protection.Protection *a)
{
uint res = *(uint*)((byte*)a + 16); 
return res * 4;
}

/**
* Verify that the srvrandPkcs string fits the proper size
*/
internal static unsafe bool IsKeyOfSize(ES.Protection.Protection *a , sbyte *szKey)
{
// The key string must match the key buffer size exactly; with 10 keys only a 40-byte string
// passes.
return strlen(szKey) == GetKeyBufferSize(a);
}

/// <summary>
/// Writes offset 1432 with no range check.
/// </summary>
internal static unsafe void SetLookupIndex(ES.Protection.Protection *a , uint value)
{
*(uint*)((byte*)a + 1432) = value;
}

/// <summary>
/// All Compute*Hash methods share one pattern: the CRC of the four header ushorts at offset 8 is
/// mixed by aew with a per-kind value, and the result goes through axw. Because of this, a hash
/// computed before a SetHeader call differs from one computed after it.
/// </summary>
internal static unsafe ushort ComputeTypeHash( ES.Protection.Protection *a , char *szType )
{
ushort usCrc = ComputeCrc((ushort *)((byte*)a + 8) , 4);
// The product is a uint and wraps modulo 2^32, because C# arithmetic is unchecked by default.
uint ASC = (ayk(a, szType) * 891);
usCrc = aew(usCrc, ASC );
return axw(a, usCrc);
}

/**
* Generates the CRC value for the resource size
*/
internal static unsafe ushort ComputeResourceHash(ES.Protection.Protection *a , uint nID , char *szType )
{
// A null szType skips the size term, so the result depends only on the header CRC and axw.
ushort usCrc = ComputeCrc((ushort *)((byte*)a + 8) , 4); 
if (szType != null)
{
// GetResourceSize returns 0 for a resource it cannot find, so a missing resource still mixes in a
// value of 0 rather than skipping the step.
uint ASC = (GetResourceSize(a, nID, szType) * 127);
usCrc = aew(usCrc, ASC );
}

return axw(a, usCrc);
}

internal static unsafe ushort ComputeIdHash(ES.Protection.Protection *a , uint nID )
{
ushort usCrc = ComputeCrc((ushort *)((byte*)a + 8) , 4);
// The pattern is the same as ComputeTypeHash, using aym and a multiplier of 789.
uint ASC = (aym(a, nID) * 789);
usCrc = aew(usCrc, ASC );
return axw(a, usCrc);
}

internal static unsafe ushort ComputeNumberHash(ES.Protection.Protection *a , uint nID )
{
ushort usCrc = ComputeCrc((ushort *)((byte*)a + 8) , 4);
// The pattern is the same as ComputeTypeHash, using ayn and a multiplier of 483.
uint ASC = (ayn(a, nID) * 483);
usCrc = aew(usCrc, ASC );
return axw(a, usCrc);
}

internal static unsafe ushort ComputeNamedHash(ES.Protection.Protection *a , sbyte *szID , uint def)
{

ushort usCrc = ComputeCrc((ushort *)((byte*)a + 8) , 4);
// No multiplier applies here; ayp's result, computed with def passed through, goes straight to
// aew.
uint ASC = (ayp(a, szID, def));
usCrc = aew(usCrc, ASC );
return axw(a, usCrc);
}

internal static unsafe void ResetEntries( ES.Protection.Protection *a )
{
// ElementCount is recomputed on every pass for the container at offset 1124, and axr receives each
// index from 0 up to that count minus one, cast to int.
for (uint i = 0; i < ElementCount((std.kk*)((byte*)a + 1124)); i++)
axr(a , (int)i);
}

// overwriting the key values with random data
internal static unsafe void RegenerateKeys( ES.Protection.Protection *a , bool bSave)
{
// One short is written per key into the slots at offset 1060, using the count at offset 16, so
// these slots span count*2 bytes, the range EnsureKeyBytesNonZero later scans.
for (uint i = 0; i < *(uint*)((byte*)a + 16) ; i++)
((short*)((byte*)a + 1060))[i] = (short)rand();

// Once the new keys are in place, the map at offset 1148 is emptied through ClearTree and the
// DataKey at offset 540 is passed to agf; aya runs afterwards only when bSave is set.
ClearTree((std.NativeMapBase*)((byte*)a + 1148));
agf((ES.DataKey*)((byte*)a + 540));

if (bSave)
aya(a);
}

// processing all key bytes of zero value, and replacing them by 1
internal static unsafe void EnsureKeyBytesNonZero(ES.Protection.Protection *a)
{
// The key shorts are scanned as count*2 single bytes; on a little-endian machine 4 keys cover 8
// bytes, and a short of 0x0100 becomes 0x0101.
sbyte* keyBytes = (sbyte*)((byte*)a + 1060);
for (uint i = 0; i < *(uint*)((byte*)a + 16) * 2 ; i++)
if (keyBytes[i] == 0)
keyBytes[i] = 1;
}

internal static unsafe bool ProtectValue(ES.Protection.Protection *a , sbyte * szKey, uint* values)
{
// The header at offset 8 is reinterpreted as a PROTECTVALUE and handed to axx together with the
// key and the caller's values.
return axx(a, szKey, (ES.Protection.PROTECTVALUE*)((byte*)a + 8), values);
}

internal static unsafe bool ReadChecksums(ES.Protection.Protection *a , uint *CRC1 , uint *CRC2 , uint *Sum1 , uint *Sum2 , uint *Mult1 , uint *Mult2 , uint *Size )
{
// The name comes from GetProtectionNameA; results go to the caller's seven out-pointers, in the
// same order that ReadStoredChecksums fills its fields.
return ayd(a, GetProtectionNameA(a) , CRC1 , CRC2 , Sum1 , Sum2 , Mult1 , Mult2 , Size);
}

internal static unsafe bool ReadStoredChecksums(ES.Protection.Protection *a)
{
// Results land in the object's own fields instead: CRC1 at 1316, CRC2 at 1320, Sum1 at 1332, Sum2
// at 1336, Mult1 at 1348, Mult2 at 1352 and Size at 1364.
return ayd(a, GetProtectionNameA(a) , (uint*)((byte*)a + 1316) , (uint*)((byte*)a + 1320) , (uint*)((byte*)a + 1332) , (uint*)((byte*)a + 1336) , (uint*)((byte*)a + 1348) , (uint*)((byte*)a + 1352) , (uint*)((byte*)a + 1364));
}

internal static unsafe bool VerifyChecksums(ES.Protection.Protection *a)
{
return ayf(a, GetProtectionNameA(a));
}

internal static unsafe uint GetChecksumSum(ES.Protection.Protection *a)
{
return ayh(a, GetProtectionNameA(a));
}

/**
* Returns the size of the resource, or 0 when it isn't found
*/
internal static unsafe uint GetResourceSize(ES.Protection.Protection *a , uint nID , char *szType)
{
uint size = 0;
// The ID is cut to 16 bits and passed as a pointer, which FindResourceW reads as an integer ID.
// For example, 0x10005 looks up ID 5 in the module whose handle is stored at offset 1372.
HRSRC__* hres = FindResourceW(*(HINSTANCE__**)((byte*)a + 1372), (char*)(ushort)nID , szType);
if ( hres == null ){ return 0; }
// SizeofResource also returns 0 when it fails, so a zero result cannot tell failure apart from an
// empty or missing resource.
size = SizeofResource(*(HINSTANCE__**)((byte*)a + 1372), hres);
return size;
}

/// <summary>
/// The iterator b is built from the pointer at offset 12, the block start set by ReserveVector;
/// CopyEndIterator does the same with the pointer at offset 16.
/// </summary>
internal static unsafe std.ek* CopyBeginIterator(std.dy* a, std.ek* b)
{
ConstructActionVector(b, *(ES.Protection.PROTECTACTION**)((byte*)a + 12), (std._Container_base_aux*)a);
return b;
}

internal static unsafe std.ek* CopyEndIterator(std.dy* a, std.ek* b)
{
ConstructActionVector(b, *(ES.Protection.PROTECTACTION**)((byte*)a + 16), (std._Container_base_aux*)a);
return b;
}

internal static unsafe std.kl* CopyBeginIteratorKk(std.kk* a, std.kl* b)
{
ConstructGroupVector(b, *(ES.Protection.ProtectActionGroup***)((byte*)a + 12), (std._Container_base_aux*)a);
return b;
}

internal static unsafe std.kl* CopyEndIteratorKk(std.kk* a, std.kl* b)
{
ConstructGroupVector(b, *(ES.Protection.ProtectActionGroup***)((byte*)a + 16), (std._Container_base_aux*)a);
return b;
}

internal static unsafe uint ElementCount(std.kk* a)
{
// The byte distance between the pointers at offsets 16 and 12 is shifted right by 2 to count
// 4-byte pointer slots; a 12-byte gap gives 3.
return (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) >> 2);
}

internal static unsafe ES.Protection.ProtectActionGroup** ElementAt(std.kk* a, uint _Pos)
{
// A position at or beyond ElementCount goes to _invalid_parameter_noinfo before the element
// address is formed.
if (_Pos >= ElementCount(a))
_invalid_parameter_noinfo();
return *(ES.Protection.ProtectActionGroup***)((byte*)a + 12) + _Pos;
}

internal static unsafe void ClearTree(std.NativeMapBase* a)
{
// Every node under the root is erased, and then the root, leftmost and rightmost links are pointed
// back at the head node at offset 24 and the count at offset 28 is zeroed. This is the same empty
// state as ResetTreeHead, but the existing head is kept.
EraseSubtree(a, *GetHeadParentPtr(a));
*GetHeadParentPtr(a) = *(std.em._Node**)((byte*)a + 24);
*(uint*)((byte*)a + 28) = 0;
*LeftmostPointer(a) = *(std.em._Node**)((byte*)a + 24);
*RightmostPointer(a) = *(std.em._Node**)((byte*)a + 24);
}

internal static unsafe std.jr.ju* InsertNode(stdext.ListContainer* a, std.jr.ju* b)
{
InsertIntoTable((std.jr*)((byte*)a + 8), b);
return b;
}

internal static unsafe std.jr.ju* InsertNodeWithKey(stdext.ListContainer* a, std.jr.ju* b, int* _Keyval)
{
bbc(a, b, _Keyval);
return b;
}

internal static unsafe std.km* WrapIterator(std.jr.ju* a)
{
return ToIteratorPtr(a);
}

internal static unsafe bool IteratorEquals(std.jr.IteratorMarker* a, std.jr.IteratorMarker* _Right)
{
// The iterator must be valid and must pass the base-iterator comparison, or the call goes to
// _invalid_parameter_noinfo; only then are the positions stored at offset 4 compared.
if (!IteratorIsValid((std._Iterator_base_aux*)a) || !IteratorEquals((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
_invalid_parameter_noinfo();
return *(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4);
}

internal static unsafe bool IteratorNotEquals(std.jr.IteratorMarker* a, std.jr.IteratorMarker* _Right)
{
return !IteratorEquals(a, _Right);
}

internal static unsafe ES.Protection.ProtectActionGroup** DereferenceGroup(std.kl* a)
{
return DereferenceIterator((std.jq*)a);
}

internal static unsafe bool GroupIteratorNotEquals(std.jq* a, std.jq* _Right)
{
return !IteratorEqualsJq(a, _Right);
}

internal static unsafe ES.Protection.PROTECTACTION* DereferenceAction(std.ek* a)
{
return DereferenceActionIterator((std.cy*)a);
}

internal static unsafe bool ActionIteratorNotEquals(std.cy* a, std.cy* _Right)
{
return !ActionIteratorEquals(a, _Right);
}

internal static unsafe void DestroyEntry(std.ee* a)
{
baj((std.el*)a);
}

internal static unsafe void DestroyQueue(std.kq* a)
{
baq((std.ku*)a);
}

internal static unsafe void DestroyRange(std.kr* a)
{
DestroyTreeBase((std.kt*)a);
}

internal static unsafe void DestroyContainer(stdext.ks* a)
{
ReleaseContainerBase((std._Container_base_aux*)a);
}

internal static unsafe void DestroyTreeBase(std.kt* a)
{
DestroyMapBase((std.em*)a);
}

internal static unsafe void DestroyMapBase(std.em* a)
{
DestroySetBase((std.es*)a);
}

internal static unsafe void DestroySetBase(std.es* a)
{
bay((std.lc*)a);
}

internal static unsafe uint GetSize28(std.dy* a)
{
// A null start pointer returns 0 at once; otherwise the byte gap between offsets 20 and 12 is
// divided by the 28-byte element size, so 84 bytes give 3.
if (*(int*)((byte*)a + 12) == 0)
return 0;
return (uint)((*(int*)((byte*)a + 20) - *(int*)((byte*)a + 12)) / 28);
}

internal static unsafe uint GetCapacity28(std.dy* a)
{
return (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) / 28);
}

internal static unsafe bool ReserveVector(std.dy* a, uint _Capacity)
{
*(ES.Protection.PROTECTACTION**)((byte*)a + 12) = null;
*(ES.Protection.PROTECTACTION**)((byte*)a + 16) = null;
*(ES.Protection.PROTECTACTION**)((byte*)a + 20) = null;
if (_Capacity == 0)
return false;
// A request above the limit reported by GetCapacity calls bcc and allocates nothing. Otherwise, a
// capacity of 5 allocates a 140-byte block, sets offset 16 equal to the start, and sets offset 20
// to the start plus 140.
if (GetCapacity(a) < _Capacity)
bcc();
else
{
*(ES.Protection.PROTECTACTION**)((byte*)a + 12) = AllocateBlock((std.NativeTransferA*)((byte*)a + 8), _Capacity);
*(ES.Protection.PROTECTACTION**)((byte*)a + 16) = *(ES.Protection.PROTECTACTION**)((byte*)a + 12);
*(ES.Protection.PROTECTACTION**)((byte*)a + 20) = (ES.Protection.PROTECTACTION*)((byte*)*(ES.Protection.PROTECTACTION**)((byte*)a + 12) + _Capacity * 28);
}
return true;
}

internal static unsafe void ClearVector(std.dy* a)
{
if (*(ES.Protection.PROTECTACTION**)((byte*)a + 12) != null)
{
// The elements between the pointers at offsets 12 and 16 are released before the block is freed,
// using a count derived from (offset 20 - offset 12) / 28. Nulling afterwards makes a second call
// do nothing.
ReleaseRange28(a, *(ES.Protection.PROTECTACTION**)((byte*)a + 12), *(ES.Protection.PROTECTACTION**)((byte*)a + 16));
FreeBlock((std.NativeTransferA*)((byte*)a + 8), *(ES.Protection.PROTECTACTION**)((byte*)a + 12), (uint)((*(int*)((byte*)a + 20) - *(int*)((byte*)a + 12)) / 28));
}
*(ES.Protection.PROTECTACTION**)((byte*)a + 12) = null;
*(ES.Protection.PROTECTACTION**)((byte*)a + 16) = null;
*(ES.Protection.PROTECTACTION**)((byte*)a + 20) = null;
}

internal static unsafe ES.Protection.PROTECTACTION* FillRange(std.dy* a, ES.Protection.PROTECTACTION* _Ptr, uint _Count, ES.Protection.PROTECTACTION* _Val)
{
bij(_Ptr, _Count, _Val, (std.NativeTransferA*)((byte*)a + 8));
// Returns the address just past the filled elements; 3 elements advance _Ptr by 84 bytes.
return (ES.Protection.PROTECTACTION*)((byte*)_Ptr + _Count * 28);
}

internal static unsafe std.NativeTransferA* GetAllocator(std.NativeTransferA* a)
{
return a;
}

internal static unsafe uint ElementCount4(std.kk* a)
{
// This mirrors GetSize28 for 4-byte pointer slots: a null start gives 0, and a gap of 20 bytes
// between offsets 20 and 12 gives 5.
if (*(int*)((byte*)a + 12) == 0)
return 0;
return (uint)((*(int*)((byte*)a + 20) - *(int*)((byte*)a + 12)) >> 2);
}

internal static unsafe bool ReserveVector4(std.kk* a, uint _Capacity)
{
*(ES.Protection.ProtectActionGroup***)((byte*)a + 12) = null;
*(ES.Protection.ProtectActionGroup***)((byte*)a + 16) = null;
*(ES.Protection.ProtectActionGroup***)((byte*)a + 20) = null;
if (_Capacity == 0)
return false;
// Same layout as ReserveVector, but with 4-byte slots: a capacity of 5 sets offset 20 to the start
// plus 20 bytes.
if (GetCapacity4(a) < _Capacity)
bcj();
else
{
*(ES.Protection.ProtectActionGroup***)((byte*)a + 12) = AllocateBlock4((std.NativeRecordFive*)((byte*)a + 8), _Capacity);
*(ES.Protection.ProtectActionGroup***)((byte*)a + 16) = *(ES.Protection.ProtectActionGroup***)((byte*)a + 12);
*(ES.Protection.ProtectActionGroup***)((byte*)a + 20) = (ES.Protection.ProtectActionGroup**)((byte*)*(ES.Protection.ProtectActionGroup***)((byte*)a + 12) + _Capacity * 4);
}
return true;
}

internal static unsafe void ClearVector4(std.kk* a)
{
if (*(ES.Protection.ProtectActionGroup***)((byte*)a + 12) != null)
{
// ReleaseRange4 runs on the range between offsets 12 and 16 before FreeBlock4, and the pointers
// are nulled afterwards, exactly as in ClearVector.
ReleaseRange4(a, *(ES.Protection.ProtectActionGroup***)((byte*)a + 12), *(ES.Protection.ProtectActionGroup***)((byte*)a + 16));
FreeBlock4((std.NativeRecordFive*)((byte*)a + 8), *(ES.Protection.ProtectActionGroup***)((byte*)a + 12), (uint)((*(int*)((byte*)a + 20) - *(int*)((byte*)a + 12)) >> 2));
}
*(ES.Protection.ProtectActionGroup***)((byte*)a + 12) = null;
*(ES.Protection.ProtectActionGroup***)((byte*)a + 16) = null;
*(ES.Protection.ProtectActionGroup***)((byte*)a + 20) = null;
}

internal static unsafe ES.Protection.ProtectActionGroup** FillRange4(std.kk* a, ES.Protection.ProtectActionGroup** _Ptr, uint _Count, ES.Protection.ProtectActionGroup** _Val)
{
bik(_Ptr, _Count, _Val, (std.NativeRecordFive*)((byte*)a + 8));
return (ES.Protection.ProtectActionGroup**)((byte*)_Ptr + _Count * 4);
}

internal static unsafe std.NativeRecordFive* GetAllocator4(std.NativeRecordFive* a)
{
return a;
}

internal static unsafe std.NativeRecordFive* AssignAllocator4(std.NativeRecordFive* a, std.NativeRecordFive* b)
{
return a;
}

internal static unsafe void EraseSubtree(std.NativeMapBase* a, std.em._Node* _Rootnode)
{
std.em._Node* node = _Rootnode;
// The loop walks the left spine and recurses into each right subtree, so recursion depth is
// bounded by tree height. It stops at a node whose color byte is nonzero; ResetTreeHead gives the
// head node color 1.
while (*GetNodeColorPtr(node) == 0)
{
EraseSubtree(a, *GetNodeRightPtr(node));
// The left link is read before DestroyNode and FreeNode run, because the node's memory is released
// in the following two lines.
node = *GetNodeLeftPtr(node);
DestroyNode((std.ls*)((byte*)a + 12), _Rootnode);
FreeNode((std.ls*)((byte*)a + 12), _Rootnode, 1);
_Rootnode = node;
}
}

internal static unsafe std.em._Node** LeftmostPointer(std.NativeMapBase* a)
{
// The head node at offset 24 keeps the leftmost node in its left link; RightmostPointer reads the
// right link the same way.
return GetNodeLeftPtr(*(std.em._Node**)((byte*)a + 24));
}

internal static unsafe std.em._Node** RightmostPointer(std.NativeMapBase* a)
{
return GetNodeRightPtr(*(std.em._Node**)((byte*)a + 24));
}

internal static unsafe std.NativeRecordSix* GetRef(std.NativeRecordSix* a)
{
return a;
}

internal static unsafe std.NativeRecordSeven* GetLeRef(std.NativeRecordSeven* a)
{
return a;
}

internal static unsafe stdext.ld* GetLdRef(stdext.ld* a)
{
return a;
}

internal static unsafe std.jr.ju* InsertIntoTable(std.jr* a, std.jr.ju* b)
{
bdp(b, *(int*)((byte*)a + 20), a);
return b;
}

internal static unsafe std.NativeMapValue* MakePair(std.NativeMapValue* a, uint* _Val1, int* _Val2)
{
*(uint*)a = *_Val1;
*(int*)((byte*)a + 4) = *_Val2;
return a;
}

internal static unsafe std.km* ToIteratorPtr(std.jr.ju* a)
{
return bdr((std.jr.IteratorMarker*)a);
}

internal static unsafe std.km* MakeKeyValuePair(std.km* a, int* _Val1, ES.Protection.Protection** _Val2)
{
*(int*)a = *_Val1;
*(ES.Protection.Protection**)((byte*)a + 4) = *_Val2;
return a;
}

internal static unsafe std.kl* ConstructGroupVector(std.kl* a, ES.Protection.ProtectActionGroup** _Ptr, std._Container_base_aux* _Pvector)
{
bdu((std.jq*)a, _Ptr, _Pvector);
return a;
}

internal static unsafe std.kl* DestroyGroupVector(std.kl* a)
{
bdv((std.jq*)a);
return a;
}

internal static unsafe ES.Protection.ProtectActionGroup** DereferenceIterator(std.jq* a)
{
if (!IteratorIsValid((std._Iterator_base_aux*)a))
_invalid_parameter_noinfo();
// The iterator's position at offset 4 must be below the uint at offset 16 of the container that
// adg returns; otherwise the call goes to _invalid_parameter_noinfo before the position is
// returned.
if (*(uint*)((byte*)a + 4) >= *(uint*)((byte*)adg((std._Iterator_base_aux*)a) + 16))
_invalid_parameter_noinfo();
return *(ES.Protection.ProtectActionGroup***)((byte*)a + 4);
}

internal static unsafe bool IteratorEqualsJq(std.jq* a, std.jq* _Right)
{
if (!IteratorIsValid((std._Iterator_base_aux*)a) || !IteratorEquals((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
_invalid_parameter_noinfo();
return *(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4);
}

internal static unsafe std.ek* ConstructActionVector(std.ek* a, ES.Protection.PROTECTACTION* _Ptr, std._Container_base_aux* _Pvector)
{
bdy((std.cy*)a, _Ptr, _Pvector);
return a;
}

internal static unsafe std.ek* DestroyActionVector(std.ek* a)
{
bdz((std.cy*)a);
return a;
}

internal static unsafe ES.Protection.PROTECTACTION* DereferenceActionIterator(std.cy* a)
{
if (!IteratorIsValid((std._Iterator_base_aux*)a))
_invalid_parameter_noinfo();
// Applies the same validity and upper-bound checks as DereferenceIterator before returning the
// action pointer at offset 4.
if (*(uint*)((byte*)a + 4) >= *(uint*)((byte*)adg((std._Iterator_base_aux*)a) + 16))
_invalid_parameter_noinfo();
return *(ES.Protection.PROTECTACTION**)((byte*)a + 4);
}

internal static unsafe bool ActionIteratorEquals(std.cy* a, std.cy* _Right)
{
if (!IteratorIsValid((std._Iterator_base_aux*)a) || !IteratorEquals((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
_invalid_parameter_noinfo();
return *(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4);
}

internal static unsafe bool SentryOk(std.be.sentry* a)
{
// Reports the byte at offset 4 as a flag, where any nonzero value counts as true.
return *((byte*)a + 4) != 0;
}

internal static unsafe void ReleaseStreamBase(std.ln* a)
{
ReleaseLpBase((std.lp*)a);
}

internal static unsafe void ReleaseLoBase(std.lo* a)
{
bdm((std.ly*)a);
}

internal static unsafe void ReleaseLpBase(std.lp* a)
{
ReleaseLqBase((std.lq*)a);
}

internal static unsafe void ReleaseLqBase(std.lq* a)
{
bdi((std.lu*)a);
}

internal static unsafe uint GetCapacity(std.dy* a)
{
return bej((std.NativeTransferA*)((byte*)a + 8));
}

internal static unsafe void ReleaseRange28(std.dy* a, ES.Protection.PROTECTACTION* _First, ES.Protection.PROTECTACTION* _Last)
{
bim(_First, _Last, (std.NativeTransferA*)((byte*)a + 8));
}

internal static unsafe void FreeBlock(std.NativeTransferA* a, ES.Protection.PROTECTACTION* _Ptr, uint __unnamed001)
{
@delete((void*)_Ptr);
}

internal static unsafe ES.Protection.PROTECTACTION* AllocateBlock(std.NativeTransferA* a, uint _Count)
{
return bir(_Count, null);
}

internal static unsafe uint GetCapacity4(std.kk* a)
{
return bek((std.NativeRecordFive*)((byte*)a + 8));
}

internal static unsafe void ReleaseRange4(std.kk* a, ES.Protection.ProtectActionGroup** _First, ES.Protection.ProtectActionGroup** _Last)
{
bis(_First, _Last, (std.NativeRecordFive*)((byte*)a + 8));
}

internal static unsafe void FreeBlock4(std.NativeRecordFive* a, ES.Protection.ProtectActionGroup** _Ptr, uint __unnamed001)
{
@delete((void*)_Ptr);
}

internal static unsafe ES.Protection.ProtectActionGroup** AllocateBlock4(std.NativeRecordFive* a, uint _Count)
{
return bix(_Count, null);
}

internal static unsafe std.NativeMapBase.iterator* GetBeginIterator2(std.NativeMapBase* a, std.NativeMapBase.iterator* b)
{
SetIteratorToNode(b, *LeftmostPointer(a), a);
return b;
}

internal static unsafe uint GetNodeCount(std.NativeMapBase* a)
{
// Reads the count at offset 28, which ClearTree and ResetTreeHead set to 0.
return *(uint*)((byte*)a + 28);
}

internal static unsafe void ResetTreeHead(std.NativeMapBase* a)
{
*(std.em._Node**)((byte*)a + 24) = beq(a);
*GetNodeColorPtr(*(std.em._Node**)((byte*)a + 24)) = 1;
*GetHeadParentPtr(a) = *(std.em._Node**)((byte*)a + 24);
*LeftmostPointer(a) = *(std.em._Node**)((byte*)a + 24);
*RightmostPointer(a) = *(std.em._Node**)((byte*)a + 24);
*(uint*)((byte*)a + 28) = 0;
}

internal static unsafe std.NativeRecordSix* AssignRef(std.NativeRecordSix* a, std.NativeRecordSix* b)
{
return a;
}

internal static unsafe void FreeNode(std.ls* a, std.em._Node* _Ptr, uint __unnamed001)
{
@delete((void*)_Ptr);
}

internal static unsafe void DestroyNode(std.ls* a, std.em._Node* _Ptr)
{
biy(_Ptr);
}

internal static unsafe void DestroyNodePtr(std.lt* a, std.em._Node** _Ptr)
{
biz(_Ptr);
}

internal static unsafe std.jr.ju* InsertAtPosition(stdext.ListContainer* a, std.jr.ju* b, stdext.ListContainer._List_position* _Pos)
{
bga(_Pos, b, (std.jr*)((byte*)a + 8));
return b;
}

internal static unsafe std.jr.ju* InsertAtEnd(stdext.ListContainer* a, std.jr.ju* b)
{
bez((std.jr*)((byte*)a + 8), b);
return b;
}

internal static unsafe void ClearTable(stdext.ListContainer* a)
{
bfc((std.jr*)((byte*)a + 8));
bda(a, 8u);
}

internal static unsafe uint ComputeBucket(stdext.ListContainer* a, int* _Keyval)
{
// The hash from bde is masked by the value at offset 60. If the result is not below the count at
// offset 64, (mask >> 1) + 1 is subtracted; with mask 15 and count 10, a masked 12 becomes 12 - 8
// = 4.
uint bucket = bde((stdext.ld*)((byte*)a + 4), _Keyval) & *(uint*)((byte*)a + 60);
if (*(uint*)((byte*)a + 64) <= bucket)
bucket = bucket - ((*(uint*)((byte*)a + 60) >> 1) + 1);
return bucket;
}

internal static unsafe int* GetKeyPointer(std.km* _Val)
{
// The key sits at offset 0 of the pair that MakeKeyValuePair builds, so the pair's address doubles
// as the key's address.
return (int*)_Val;
}

internal static unsafe bool KeysEqual(stdext.ld* a, int* _Keyval1, int* _Keyval2)
{
return bev((std.mb*)a, _Keyval1, _Keyval2);
}

#endregion Utility Functions 
}
