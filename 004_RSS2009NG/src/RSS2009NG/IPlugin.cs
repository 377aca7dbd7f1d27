/*
 * Defines what a plugin must do: accept a root DataKey and validate and save when asked. Its
 * static members hold editor state that every implementer shares.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
  public interface IPlugin
  {
    DataKey RootKey { set; }
    public static String m_ItemLink = "";
    public static TreeView m_TreeView;
    /// <summary>
    /// The Modified property reads and writes this one shared flag.
    /// </summary>
    public static Boolean m_Modified = false;
    public static ToolTip m_ToolTipError;
    public static Boolean m_NoTextChange = false;
    public static Boolean Modified
    {
      get { return m_Modified; }
      set { m_Modified = value; }
    }
    public static Boolean NoTextChange
    {
      get { return m_NoTextChange; }
      set { m_NoTextChange = value; }
    }
    Boolean ValidateAndSave();
  }
}
