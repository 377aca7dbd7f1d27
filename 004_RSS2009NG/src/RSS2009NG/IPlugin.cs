using System;
using System.Windows.Forms;

namespace RSS2009NG
{
  /// <summary>
  /// Contract for editor pages; the static members are editor state shared across every page.
  /// </summary>
  public interface IPlugin
  {
    DataKey RootKey { set; }
    public static String m_ItemLink = "";
    public static TreeView m_TreeView;
    public static Boolean m_Modified = false;
    public static ToolTip m_ToolTipError;
    public static Boolean m_NoTextChange = false;
    /// <summary>
    /// Returns whether the page's input passed validation and was saved.
    /// </summary>
    Boolean ValidateAndSave();
  }
}
