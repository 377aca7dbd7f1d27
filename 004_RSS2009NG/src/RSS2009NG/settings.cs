/*
 * Keeps program settings in one static root DataKey saved to a settings file, and copies values
 * between that key and Windows Forms controls. SaveControl and LoadControl walk a control tree
 * recursively. They store TextBox text, CheckBox state and NumericUpDown numbers flat in the root
 * key, under each control's string Tag or else its Name. Load must run before LoadControl for
 * stored values to appear, and SaveControl must run before Save for control state to reach the
 * file.
 */
using System.Windows.Forms;
using BELVOVEX.NET;
namespace RSS2009NG
{
      public class Settings
      {
            /// <summary>
            /// Two more separate keys, exposed through properties. Load, Save and the control
            /// walkers use only m_RootKey, so these two are not written to the settings file here.
            /// </summary>
            protected static DataKey m_LoadKey = new DataKey();
            protected static DataKey m_SaveKey = new DataKey();
            protected static DataKey m_RootKey = new DataKey();

            public static void SaveControl(Control c)
            {
                  string strControlID = null;int i = 0;int n = 0;TabControl tc = null;
                  NumericUpDown nud = null;	
                  DataKey  key = null;
                  CheckBox cb = null;
                  TextBox tb = null;
                  // A non-string Tag is ignored. All entries share one flat name space, so two
                  // controls with the same ID overwrite each other and the one visited last wins.
                  strControlID = c.Tag as string;
                  if(strControlID==null)
                        strControlID = c.Name;
                  key = m_RootKey;
                  tb = c as TextBox;
                  if(tb!=null)
                        key.SetString(strControlID, tb.Text);

                  cb = c as CheckBox;
                  if (cb != null)
                        key.SetBool(strControlID, cb.Checked);

                  nud = c as NumericUpDown;
                  if (nud != null){
                        // The decimal-to-int cast truncates toward zero: a value of 2.7 is stored
                        // as 2, and so is read back by LoadControl.
                        key.SetInt(strControlID, (int)nud.Value);
                  }

                  tc = c as TabControl;

                  if (tc != null)
                  {
                        // Each tab page is walked, including pages that are not showing, and then
                        // the return skips the plain Controls loop for the tab control.
                        for (n = 0; n < tc.TabCount; ++n)
                        {
                              SaveControl(tc.TabPages[n]);
                        }
                        return;
                  }

                  // Recursing into every child reaches inputs nested in panels and group boxes
                  // too.
                  for (i = 0; i < c.Controls.Count; ++i)
                  {
                        SaveControl(c.Controls[i]);
                  }
            }
            public static void LoadControl(Control c)
            {
                  string strControlID = null;int i = 0;int n = 0;TabControl tc = null;
                  DataKey key = null;
                  NumericUpDown nud = null;	
                  CheckBox cb = null;TextBox tb = null;
                  strControlID = c.Tag as string;
                  if (strControlID == null)
                        strControlID = c.Name;
                  key = m_RootKey;
                  tb = c as TextBox;
                  if (tb != null)
                  {
                        // A missing or non-string entry clears the text box to "".
                        tb.Text = key.GetString(strControlID, "");
                  }

                  cb = c as CheckBox;
                  if( cb!=null)
                        cb.Checked = key.GetBool(strControlID, false);

                  nud = c as NumericUpDown;
                  if (nud != null)
                  {
                        // 0 or the stored number is held to the field's Minimum and Maximum. The
                        // return skips children, unlike SaveControl.
                        nud.Value = System.Math.Max(nud.Minimum, System.Math.Min(nud.Maximum, key.GetInt(strControlID, 0)));
                        return;
                  }

                  tc = c as TabControl;

                  if( tc != null){
                        for (n = 0; n < tc.TabCount; ++n)
                        {
                              LoadControl(tc.TabPages[n]);
                        }
                        return;
                  }

                  //call load control on all the child control tags
                  for(i = 0; i < c.Controls.Count; ++i){
                        LoadControl( c.Controls[i]);
                  }
            }
            /// <summary>
            /// Reads settings.esdn beside the program; a first start, with no file yet, keeps the
            /// empty root key.
            /// </summary>
            public static void Load()
            {
                  // Reset runs before the existence check, so values from an earlier load never
                  // survive when the file is gone.
                  m_RootKey.Reset();
                  if (System.IO.File.Exists(FileName))
                        m_RootKey.Load(FileName);
            }
            public static void Save()
            {
                  // Writes the whole root key with its header, replacing any existing file.
                  m_RootKey.Save(FileName);
            }
            protected static string FileName{

                  get {
                        return Globals.GetPath("settings.esdn");
                  }
            }
          
            public static DataKey LoadKey
            {
                  get 
                  { 
                        return m_LoadKey;
                  }

            }
            public static DataKey RootKey
            {
                  get 
                  { 
                        return m_RootKey;
                  }

            }
            public static DataKey SaveKey
            {
                  get 
                  { 
                        return m_SaveKey;
                  }

            }
            public static bool GetBool(string str)
            {
                  // A missing name or a value of another type gives false. GetString and GetInt
                  // below fall back to "" and 0 in the same way.
                  return m_RootKey.GetBool(str, false);


            }
            public static string GetString(string str)
            {
                  return m_RootKey.GetString(str, "");

            }
            public static int GetInt(string str)
            {
                  return m_RootKey.GetInt(str, 0);
            }
            public static DataKey CreateKey(string str)
            {
                  // Replaces any sub-key named str with a new, empty key. That key is part of the
                  // root, so Save writes it to the settings file.
                  m_RootKey.RemoveSubKey(str);
                  DataKey dk = m_RootKey.CreateSubKey(str);
                  return dk;
            }
      }
}
