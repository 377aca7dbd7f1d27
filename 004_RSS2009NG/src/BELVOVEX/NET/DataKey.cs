/*
 * Stores named, typed values and named child keys as a tree, and writes that tree to and reads it
 * from a compact binary form. Setters replace any entry of the same name. Typed getters fall back
 * to a caller default when the name is missing or the stored object is of another type. Save and
 * Load walk the tree depth first: the top call may add a header word, nested keys never do, and
 * Load expects exactly the order Save wrote. Clone and the file overloads reuse the same
 * serialization, so a value type Save cannot write also makes them throw.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace BELVOVEX.NET
{
      public partial class DataKey : IDisposable
      {

            /// <summary>
            /// Written first by Save(string) and checked by Load(string); a mismatch makes Load
            /// throw before any value is read.
            /// </summary>
            public static uint ms_Header = 0x4E445345; //'ESDN'
            /// <summary>
            /// Child keys by name; Save writes them after all values, each nested body without a
            /// header.
            /// </summary>
            public Dictionary<string, DataKey> subKeys = null;
            /// <summary>
            /// Boxed values by name. Save accepts only uint, int, bool, float, double, string,
            /// DateTime, Color and MemoryStream, and throws on anything else, including a stored
            /// null.
            /// </summary>
            public Dictionary<string, object> values = null;
            // Desired usage
            //       DataKey dk = new DataKey();
            //       dk.SetValue("UNIT_HP", 1); // No need to check for the existence of "UNIT_HP"
            //       ......
            //       int nHp = (int)dk.GetValue("UNIT_HP");	
            public void SetValue(string valueName, object value)
            {
                  // Removing first turns Add into an overwrite: Add alone would throw for an
                  // existing name. A null valueName throws from Remove.
                  RemoveValue(valueName);
                  values.Add(valueName,value);
            }

            /// <summary>
            /// Byte tags written before each value name; Load switches on the same numbers, so
            /// renumbering any of them makes files saved before the change unreadable.
            /// </summary>
            public enum DataValueType
            {
                  /// <summary>
                  /// Save never writes this tag; Load reaches its default case for it and throws.
                  /// </summary>
                  DVTYPE_FORCE_DWORD = 0x7f,
                    DVTYPE_BUFFER  = 8,
                    DVTYPE_COLOR   = 7,
                    DVTYPE_DATETIME= 6,//internal c# serialized datetime num
                    DVTYPE_STRING  = 5,
                    DVTYPE_DOUBLE  = 4,
                    DVTYPE_FLOAT   = 3,
                    DVTYPE_BOOL    = 2,
                    DVTYPE_INT     = 1,
                    DVTYPE_UINT     = 0,
           
            };
                  // Constructors and Destructors
            public DataKey()
            {
                  subKeys = new Dictionary<string, DataKey>();
                  values = new Dictionary<string, object>();
            }
            private void ReleaseResources()
            {	
            }
            /// <summary>
            /// Deep copy through a write-and-read round trip: buffers come back as new
            /// MemoryStreams and nested keys as new DataKeys. A value Save cannot write throws
            /// before the new key is created.
            /// </summary>
            public DataKey Clone()
            {
                  //create a new key and write this one into it
                  //then read it
                  //delete the memory stream
                  MemoryStream ms = null;
                  BinaryReader br = null;
                  DataKey dk = null;
                  BinaryWriter bw = null;
                  ms = new MemoryStream();
                  bw = new BinaryWriter(ms);
                  Save(bw,false);
                  // Flushed, not closed: closing the writer would close the stream read below.
                  bw.Flush();
                  // Save leaves the position at the end; without rewinding, Load would hit end of
                  // stream at once.
                  ms.Seek(0,System.IO.SeekOrigin.Begin);
                  dk= new DataKey();
                  br= new BinaryReader(ms);
                  // No header is read, matching Save(bw,false) above.
                  dk.Load(br,false);
                  br.Close();
                  ms.Close();
                  return dk;
            }

            // SubKeys operation
            public Dictionary<string, DataKey> SubKeys
            {
                  get{ return subKeys; }
            }
            public Dictionary<string, object> Values
            {
                  get{ return values; }
            }
            public int SubKeyCount
            {
                  get{ return subKeys.Count; }
            }
            public int ValueCount
            {
                  get{ return values.Count; }
            }
            /// <summary>
            /// Returns null for a missing name instead of throwing, unlike the dictionary indexer.
            /// </summary>
            public DataKey GetSubKey(string keyName)
            {
                  if( subKeys.ContainsKey(keyName) ==  false)
                        return null;
                  return subKeys[keyName];
            }
            /// <summary>
            /// Stores the given instance itself, so later changes made through key show up in this
            /// tree. Any sub-key already under keyName is dropped first.
            /// </summary>
            public DataKey SetSubKey(DataKey key, string keyName)
            {
                  RemoveSubKey(keyName);
                  subKeys.Add(keyName, key);
                  return key;
            }
            /// <summary>
            /// Any existing sub-key with this name is replaced by a new, empty one; its old values
            /// are not carried over.
            /// </summary>
            public DataKey CreateSubKey(string keyName)
            {
                  DataKey subKey = null;
                  RemoveSubKey(keyName);
                  subKey = new DataKey();
                  subKeys.Add(keyName, subKey);
                  return subKey;
            }
            public void RemoveValue(string valueName)
            {
                  values.Remove(valueName);
            }
            public void RemoveSubKey(string keyName)
            {
                  subKeys.Remove(keyName);
            }
            public void RenameValue(string oldValueName, string newValueName)
            {
                  object value = GetValue(oldValueName);
                  // A missing name, one stored with a null value, or the same name leaves the
                  // dictionary unchanged.
                  if( null ==  value || oldValueName == newValueName)
                        return;
                  // Throws if newValueName already exists, before the old entry is removed, so
                  // the value is kept in that case.
                  values.Add(newValueName, value);
                  values.Remove(oldValueName);
            }
            public void RenameSubKey(string oldKeyName, string newKeyName)
            {
                  DataKey subKey = GetSubKey(oldKeyName);
                  if( null ==  subKey || oldKeyName == newKeyName)
                        return;
                  // Same rule as RenameValue: an existing newKeyName throws while the old entry is
                  // still there.
                  subKeys.Add(newKeyName, subKey);
                  subKeys.Remove(oldKeyName);
            }
            public void Reset()
            {
                  // Dropped sub-keys are only removed from the dictionaries; callers still holding
                  // them keep working copies.
                  subKeys.Clear();
                  values.Clear();
            }

            // Values access functions
            public object GetValue(string valueName)
            {
                  // A missing name gives null, the same result as a name stored with a null value,
                  // so callers cannot tell the two apart here.
                  if( null ==  valueName)
                        throw new Exception("Null ptr string in GetValue");
                  if( null ==  values)
                        throw new Exception("Null ptr values in GetValue");
                  if (values.ContainsKey(valueName) == false)
                        return null;
                  return values[valueName];
            }
            public uint GetUInt(string valueName, uint defValue)
            {
                  object value = GetValue(valueName);
                  // The boxed type must match exactly, with no numeric conversion. After
                  // SetInt("N", 5), GetUInt("N", 9) returns 9, not 5.
                  if (value == null || value.GetType().Equals(defValue.GetType()) == false)
                        return defValue;
                  return (uint)(value);
            }
            public int GetInt(string valueName, int defValue)
            {
                  object value = GetValue(valueName);
                  if (value == null || value.GetType().Equals(defValue.GetType()) == false)
                        return defValue;
                  return (int)(value);
            }
            public bool GetBool(string valueName, bool defValue)
            {
                  object value = GetValue(valueName);
                  if (value == null || value.GetType().Equals(defValue.GetType()) == false)
                        return defValue;
                  return (bool)(value);
            }
            public float GetFloat(string valueName, float defValue)
            {
                  object value = GetValue(valueName);
                  // A double stored under the name is not narrowed: GetFloat returns defValue for
                  // it.
                  if (value == null || value.GetType().Equals(defValue.GetType()) == false)
                        return defValue;
                  return (float)(value);
            }
            public double GetDouble(string valueName, double defValue)
            {
                  object value = GetValue(valueName);
                  if (value == null || value.GetType().Equals(defValue.GetType()) == false)
                        return defValue;
                  return (double)(value);
            }
            /// <summary>
            /// A missing or non-string value gives "". valueName's type serves only as the string
            /// type to compare with. A null valueName throws in GetValue.
            /// </summary>
            public string GetString(string valueName)
            {
                  object value = GetValue(valueName);
                  if (value == null || value.GetType().Equals(valueName.GetType()) == false)
                        return "";
                  return value as string;
            }
            public string GetString(string valueName, string defValue)
            {
                  object value = null;
                  // Checked here so a null name fails with this method's own message before
                  // GetValue is reached.
                  if( valueName == null)
                        throw new Exception("Null ptr string in getString");
                  value = GetValue(valueName);
                  if (value == null || value.GetType().Equals(valueName.GetType()) == false)
                        return defValue;
                  return value as string;
            }
            public Color GetColor(string valueName, Color defValue)
            {
                  object value = GetValue(valueName);
                  if (value == null || value.GetType().Equals(defValue.GetType()) == false)
                        return defValue;
                  return (Color)(value);
            }
            /// <summary>
            /// Returns the stored stream itself, not a copy. Moving its position does not change
            /// what Save writes, because ToArray copies the whole content.
            /// </summary>
            public MemoryStream GetBuffer(string valueName)
            {
                  object value = GetValue(valueName);
                  return value as MemoryStream;
            }
            public Image GetImage(string valueName)
            {
                  // A missing name or a value that is not a MemoryStream gives null rather than an
                  // exception.
                  MemoryStream s = GetBuffer(valueName);
                  if(s == null)
                        return null;
                  return Image.FromStream(s);
            }
            public void SetUInt(string valueName, uint value)	
            {
                  SetValue(valueName, value);
            }
            public void SetInt(string valueName, int value)
            {
                  SetValue(valueName, value);
            }
            public void SetBool(string valueName, bool value)
            {
                  SetValue(valueName, value);
            }
            public void SetFloat(string valueName, float value)
            {
                  SetValue(valueName, value);
            }
            public void SetDouble(string valueName, double value)
            {
                  SetValue(valueName, value);
            }
            public void SetString(string valueName, string value)
            {
                  SetValue(valueName, value);
            }
            /// <summary>
            /// Accepts any ValueType, but Save handles a boxed struct only if it is one of the
            /// types it lists. A DateTime is written with the DATETIME tag; an int passed here is
            /// written with the INT tag.
            /// </summary>
            public void SetDateTime(string valueName, ValueType value)
            {
                  SetValue(valueName, value);
            }
            public void SetColor(string valueName, Color value)
            {
                  SetValue(valueName, value);
            }
            public void SetBuffer(string valueName, MemoryStream buffer)
            {
                  SetValue(valueName, buffer);
            }
            public void Save(string fileName)
            {
                  BinaryWriter bw = null;
                  using FileStream fileStream = new FileStream(fileName, FileMode.Create);
                  bw = new BinaryWriter(fileStream);
                  Save(bw,true);
                  bw.Close();
                  fileStream.Close();
            }
            public void Load(string fileName)
            {
                  BinaryReader br = null;
                  // Cleared before the file is opened, so a missing file throws
                  // FileNotFoundException and leaves the key empty.
                  values.Clear();
                  subKeys.Clear();
                   using FileStream fileStream = new FileStream(fileName, FileMode.Open); 
                  br = new BinaryReader(fileStream);
                  // Clearing above is what makes reloading the same key possible: Load(br,...)
                  // adds entries and throws on names already present.
                  Load(br,true);
                  br.Close();
                  fileStream.Close();
            }
            // Saving and Loading
            public void Save(BinaryWriter bw)
            {
                  // No header is written; only the top-level file form carries one.
                  Save(bw,false);
            }
            public void Load(BinaryReader br)
            {
                  // Does not clear the key first, so a name already present makes it throw
                  // partway.
                  Load(br,false);
            }
            /// <summary>
            /// Writes what Load reads back: the header when asked, the values with their type
            /// bytes, then the sub-keys by name. A value of a type Load cannot read throws.
            /// </summary>
            public void Save(BinaryWriter bw, bool bHeader)
            {
                  if(bHeader)
                        bw.Write(ms_Header);
                  // Layout of one key: an Int32 value count, then for each value a type byte, the
                  // name as a length-prefixed string and the payload, then an Int32 sub-key count
                  // and each sub-key's name and nested body. Example: a single int "HP" = 5 with
                  // no sub-keys takes 4 + 1 + 3 + 4 + 4 = 16 bytes.
                  bw.Write(values.Count);
                  foreach (KeyValuePair<string, object> pair in values)
                  {
                        object value = pair.Value;
                        if (value is uint)
                        {
                              bw.Write((byte)DataValueType.DVTYPE_UINT); bw.Write(pair.Key); bw.Write((uint)value);
                        }
                        else if (value is int)
                        {
                              bw.Write((byte)DataValueType.DVTYPE_INT); bw.Write(pair.Key); bw.Write((int)value);
                        }
                        else if (value is bool)
                        {
                              bw.Write((byte)DataValueType.DVTYPE_BOOL); bw.Write(pair.Key); bw.Write((bool)value);
                        }
                        else if (value is float)
                        {
                              bw.Write((byte)DataValueType.DVTYPE_FLOAT); bw.Write(pair.Key); bw.Write((float)value);
                        }
                        else if (value is double)
                        {
                              bw.Write((byte)DataValueType.DVTYPE_DOUBLE); bw.Write(pair.Key); bw.Write((double)value);
                        }
                        else if (value is string)
                        {
                              bw.Write((byte)DataValueType.DVTYPE_STRING); bw.Write(pair.Key); bw.Write((string)value);
                        }
                        else if (value is DateTime)
                        {
                              // ToBinary keeps the DateTime Kind, which FromBinary restores in
                              // Load.
                              bw.Write((byte)DataValueType.DVTYPE_DATETIME); bw.Write(pair.Key); bw.Write(((DateTime)value).ToBinary());
                        }
                        else if (value is Color)
                        {
                              // Only the ARGB number is stored. A known colour such as Color.Red
                              // loads back as a plain ARGB colour, which Color's equality does not
                              // count as the same value.
                              bw.Write((byte)DataValueType.DVTYPE_COLOR); bw.Write(pair.Key); bw.Write(((Color)value).ToArgb());
                        }
                        else if (value is MemoryStream)
                        {
                              byte[] buffer = ((MemoryStream)value).ToArray();
                              // The length goes first so Load knows how many raw bytes belong to
                              // this value.
                              bw.Write((byte)DataValueType.DVTYPE_BUFFER); bw.Write(pair.Key); bw.Write(buffer.Length); bw.Write(buffer);
                        }
                        else
                              throw new Exception("Wrong value type: "+(value == null ? "null" : value.GetType().Name)+"!");
                  }
                  bw.Write(subKeys.Count);
                  foreach (KeyValuePair<string, DataKey> pair in subKeys)
                  {
                        bw.Write(pair.Key);
                        pair.Value.Save(bw,false);
                  }
            }
            /// <summary>
            /// Entries are added without clearing. A duplicate name or a truncated stream throws
            /// partway and leaves whatever was read so far in the key.
            /// </summary>
            public void Load(BinaryReader br, bool bHeader)
            {
                  string valueName = null;
                  MemoryStream s = null;
                  int size = 0;
                  byte valueType;
                  int i = 0;
                  DataKey  key; byte[] vcBuf = null;
                  string keyName;
                  if(bHeader){
                        //key will not contain a header, 
                        //key header will be written once in save settings
                        /////////////////////////////////////////////////////
                        //begin header
                        uint tryToFindHeader = br.ReadUInt32();
                        // Checked before the value count, so a file with a different first word
                        // leaves the key untouched.
                        if(tryToFindHeader!=ms_Header)
                              throw new Exception("Wrong DataKey Header!");
                  }                 
                  //---------------------------------------------
                  // read values
                  int nValues = br.ReadInt32();
                  for ( i = 0; i < nValues; ++i)
                  {
                        // The tag is read before the name, in the order Save wrote them.
                        valueType = br.ReadByte();
                        valueName = br.ReadString();

                        switch( valueType )
                        {
                              case (byte)DataValueType.DVTYPE_UINT:
                                    values.Add(valueName, br.ReadUInt32());
                                    break;
                              case (byte)DataValueType.DVTYPE_INT:
                                    values.Add(valueName, br.ReadInt32());
                                    break;
                              case (byte)DataValueType.DVTYPE_BOOL:
                                    values.Add(valueName, br.ReadBoolean() );
                                    break;
                              case (byte)DataValueType.DVTYPE_FLOAT:
                                    values.Add(valueName, br.ReadSingle() );
                                    break;
                              case (byte)DataValueType.DVTYPE_DOUBLE:
                                    values.Add(valueName, br.ReadDouble() );
                                    break;
                              case (byte)DataValueType.DVTYPE_STRING:
                                    values.Add(valueName, br.ReadString() );
                                    break;
                              case (byte)DataValueType.DVTYPE_DATETIME:
                                    values.Add(valueName, DateTime.FromBinary(br.ReadInt64()));
                                    break;
                              case (byte)DataValueType.DVTYPE_COLOR:
                                    values.Add(valueName, Color.FromArgb(br.ReadInt32()));
                                    break;
                              case (byte)DataValueType.DVTYPE_BUFFER:
                                    // Each buffer gets its own new stream. A size of zero or less
                                    // leaves it empty.
                                    s = new MemoryStream();
                                    size = br.ReadInt32();	
                                    if(size>0){
                                          vcBuf = br.ReadBytes(size);
                                          s.Write(vcBuf,0,size);
                                          // Rewound so that GetBuffer and GetImage callers read
                                          // from the first byte.
                                          s.Seek(0,System.IO.SeekOrigin.Begin);
                                    }
                                    values.Add(valueName, s);
                                    break;
                              default:
                              // An unknown tag stops the read here, because the payload length of
                              // an unknown type cannot be known and the following bytes cannot be
                              // found.
                              throw new Exception("Wrong value type: "+valueType.ToString()+"!");
                        }
                  }
                  int nSubs = br.ReadInt32();
                  for (i = 0; i < nSubs; ++i)
                  {
                        keyName = br.ReadString();	
                        key = new DataKey();
                        // Nested bodies never carry a header, matching pair.Value.Save(bw,false)
                        // in Save.
                        key.Load(br,false);
                        subKeys.Add(keyName, key);
                  }
            }

            // Destructors
            protected virtual void Dispose(bool disposing)
            {
            if(disposing)
            {
                ReleaseResources();
             }
       }

       public void Dispose()
       {
            // ReleaseResources does no work, so the key and its dictionaries stay usable after
            // Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
       }
               


               
      }
}
