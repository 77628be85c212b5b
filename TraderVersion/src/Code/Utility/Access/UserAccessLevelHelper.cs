/*
 * Applies per-user access rules to WinForms forms and DevExpress menus. The rules live in the
 * Hashtable UserData.Instance.MapAccessLevel, where each value is a UserAccessLevelListRespond
 * whose field data holds a form class name, a control name, a control type ("FORM", "MENU" or
 * "GENERAL"), an Allow flag and, for menus, a path of captions. The WriteAllControlProperties
 * overloads walk a form's child controls, keep only certain exact types, and pass each one to
 * WriteSingleControlProperties, which shows or hides the control or a menu item. Menu paths are
 * resolved from the static bar stored by the two-argument overload, so that overload must run
 * first for menu rules to act. IsFormAllowedToAccess separately decides whether a whole form may
 * be opened.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using TraderVersion.Code.Message.Trans.Response.Object;
using System.Collections;

namespace TraderVersion.Code.Utility.Access
{
    public class UserAccessLevelHelper
    {
        /// <summary>
        /// Root for menu caption paths; only the two-argument WriteAllControlProperties sets it,
        /// and it keeps the last bar passed to it for all later calls.
        /// </summary>
        static Bar bar1;
        public UserAccessLevelHelper()
        {
        }


        /// <summary>
        /// Applies rules to every child control from ControlsColor.GetAllChildren whose exact
        /// runtime type is in the list below. An exception for one control is printed to the
        /// console, and the loop goes on to the next control.
        /// </summary>
        public static void WriteAllControlProperties(System.Windows.Forms.Form frm)
        {
            foreach (System.Windows.Forms.Control ctrl in Code.Utililty.ControlsColor.GetAllChildren(frm))
            {
                try
                {
                    // Types are compared with Equals, not "is", so a class derived from Button, or
                    // any other listed type, fails every test and is skipped.
                    if (!ctrl.GetType().Equals(typeof(System.Windows.Forms.Label)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.TextBox)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.ComboBox)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.Button)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.GroupBox)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.RadioButton)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.SplitContainer)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.Panel)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.CheckBox)))
                    {
                        continue;
                    }
                    WriteSingleControlProperties(frm, ctrl);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("Error:" + ex);
                }
            }
        }

        /// <summary>
        /// Same walk as the one-argument overload, except that BarDockControl is also let through
        /// so that MENU rules can reach the menu bar.
        /// </summary>
        public static void WriteAllControlProperties(System.Windows.Forms.Form frm, Bar bar)
        {
            // Set before the loop, because WriteSingleControlProperties reads it when it meets a
            // BarDockControl.
            bar1 = bar;

            foreach (System.Windows.Forms.Control ctrl in Code.Utililty.ControlsColor.GetAllChildren(frm))
            {
                try
                {
                    if (!ctrl.GetType().Equals(typeof(System.Windows.Forms.Label)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.TextBox)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.ComboBox)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.Button)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.GroupBox)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.RadioButton)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.SplitContainer)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.Panel)) &&
                       !ctrl.GetType().Equals(typeof(System.Windows.Forms.CheckBox)) &&
                       !ctrl.GetType().Equals(typeof(DevExpress.XtraBars.BarDockControl)))
                    {
                        continue;
                    }
                    WriteSingleControlProperties(frm, ctrl);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("Error:" + ex);
                }
            }
        }
        /// <summary>
        /// Scans every rule in the shared map and applies each one that matches the control. A
        /// later match overwrites an earlier one, so when two rules hit the same control, the one
        /// visited last in Hashtable order wins. With inCaseSensitive false (the default), names
        /// are upper-cased before comparing, so "btnBuy" matches "BTNBUY"; with true, they must
        /// match exactly. An exception is printed, and the remaining rules are not applied.
        /// </summary>
        public static void WriteSingleControlProperties(System.Windows.Forms.Form frm, System.Windows.Forms.Control ctrl, bool inCaseSensitive = false)
        {
            try
            {
                // A null or disposed form, or a null control, returns without doing anything.
                if (frm == null || frm.IsDisposed || ctrl == null)
                    return;
                // The whole scan runs under a lock on the map object, which excludes any other
                // code that locks that same object while the Hashtable is being enumerated.
                lock (Code.Data.User.UserData.Instance.MapAccessLevel)
                {
                    Hashtable table = Code.Data.User.UserData.Instance.MapAccessLevel;
                    foreach (DictionaryEntry de in table)
                    {
                        // Null values are skipped; a non-null value of any other type makes the
                        // cast throw, which ends the scan.
                        if (de.Value == null)
                            continue;
                        UserAccessLevelListRespond respond = (UserAccessLevelListRespond)de.Value;

                        string ctrlname = "";
                        string respondname = "";
                        string frmString = "";
                        string frmResponseString = "";
                        // The control type is always compared after ToUpper, so "menu" and "MENU"
                        // act the same whatever inCaseSensitive is.
                        string controlType = respond.GetFieldData().ControlType;
                        if (!inCaseSensitive)
                        {
                            ctrlname = ctrl.Name.ToUpper();
                            respondname = respond.GetFieldData().ControlName.ToUpper();
                            frmString = frm.Name.ToUpper();
                            frmResponseString = respond.GetFieldData().FormClassName.ToUpper();
                        }
                        else
                        {
                            ctrlname = ctrl.Name;
                            respondname = respond.GetFieldData().ControlName;
                            frmString = frm.Name;
                            frmResponseString = respond.GetFieldData().FormClassName;
                        }

                        // A BarDockControl matches every rule, whatever form or control the rule
                        // names, so each MENU rule in the map is tried against the menu bar. Other
                        // controls need both the form name and the control name to match.
                        if (ctrl.GetType() == typeof(DevExpress.XtraBars.BarDockControl) || (frmString == frmResponseString && ctrlname == respondname))
                        {
                            // A MENU rule acts only on a BarDockControl, and nothing happens for
                            // other controls. Rule types other than MENU and GENERAL, such as
                            // FORM, are ignored here.
                            if (controlType.ToUpper() == "MENU")
                            {
                                if (ctrl.GetType() == typeof(DevExpress.XtraBars.BarDockControl))
                                {
                                    string subMemberName = respond.GetFieldData().SubMemberName;
                                    // Both '-' and '>' are separators and empty pieces are
                                    // dropped, so "File->Export->CSV" becomes "File", "Export",
                                    // "CSV". A caption that itself contains either character is
                                    // split as well.
                                    string[] semberNameArray = subMemberName.Split(new char[] { '-', '>' }, StringSplitOptions.RemoveEmptyEntries);
                                    dynamic dxcontrol = null;
                                    DevExpress.XtraBars.BarDockControl barcontrol = (DevExpress.XtraBars.BarDockControl)ctrl;
                                    // The first caption is searched for in bar1, and each later
                                    // caption in the links of the item found one step before. If a
                                    // step finds nothing, the walk stops with null and the rule
                                    // has no effect.
                                    for (int i = 0; i < semberNameArray.Length;i++) 
                                    {
                                        if(i == 0)
                                        {
                                            // Depends on bar1 having been set by the two-argument
                                            // WriteAllControlProperties.
                                            dxcontrol = GetBarItemByText(semberNameArray[i], bar1);
                                        }
                                        else
                                        {
                                            if (dxcontrol != null)
                                            {
                                                // dxcontrol is the LinkPersistInfo from the previous
                                                // step, so its Item is the submenu whose links are
                                                // searched next.
                                                dxcontrol = GetBarItemByText(semberNameArray[i], dxcontrol.Item);
                                            }
                                            else
                                                break;
                                        }
                                    }
                                    bool canAccess = false;
                                    // Allow 0 denies access; any other value grants it.
                                    if (respond.GetFieldData().Allow == 0)
                                    {
                                        canAccess = false;
                                    }
                                    else
                                    {
                                        canAccess = true;
                                    }
                                    // Only the last item of the path is shown or hidden; the
                                    // parent items found on the way keep their visibility.
                                    if (dxcontrol != null)
                                    {
                                        // Visibility is changed when the final link is a button
                                        // item of any kind or a submenu.
                                        if (((DevExpress.XtraBars.LinkPersistInfo)dxcontrol).Item is DevExpress.XtraBars.BarButtonItem || ((DevExpress.XtraBars.LinkPersistInfo)dxcontrol).Item is DevExpress.XtraBars.BarSubItem)
                                        {
                                            ((DevExpress.XtraBars.LinkPersistInfo)dxcontrol).Item.Visibility = canAccess == true ? BarItemVisibility.Always : BarItemVisibility.Never;
                                        }
                                    }
                                }
                            }
                            else if (controlType.ToUpper() == "GENERAL")
                            {
                                // A GENERAL rule sets Visible directly: Allow 0 hides the control,
                                // and any other value shows it, even a control the form had hidden
                                // itself.
                                bool canAccess = false;
                                if (respond.GetFieldData().Allow == 0)
                                {
                                    canAccess = false;
                                }
                                else
                                {
                                    canAccess = true;
                                }
                                ctrl.Visible = canAccess;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is printed, not the stack trace.
                System.Console.WriteLine(ex.Message.ToString());
            }
        }
        /// <summary>
        /// The first FORM rule whose form class name matches decides: Allow 0 gives false, and any
        /// other value gives true. With no matching rule, or if an exception is caught during the
        /// scan, the result stays true, so access is allowed by default.
        /// </summary>
        public static bool IsFormAllowedToAccess(string frmName, bool inCaseSensitive = false)
        {
            bool _result = true;
            try
            {
                lock (Code.Data.User.UserData.Instance.MapAccessLevel)
                {
                    Hashtable table = Code.Data.User.UserData.Instance.MapAccessLevel;
                    foreach (DictionaryEntry de in table)
                    {
                        if (de.Value == null)
                            continue;
                        UserAccessLevelListRespond respond = (UserAccessLevelListRespond)de.Value;

                        if (!inCaseSensitive)
                        {
                            // Only the form-name comparison depends on inCaseSensitive; the
                            // control type is always compared upper-cased.
                            if (respond.GetFieldData().FormClassName.ToUpper() == frmName.ToUpper() && respond.GetFieldData().ControlType.ToUpper() == "FORM")
                            {
                                if (respond.GetFieldData().Allow == 0)
                                {
                                    _result = false;
                                    break;
                                }
                                else
                                {
                                    _result = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (respond.GetFieldData().FormClassName == frmName && respond.GetFieldData().ControlType.ToUpper() == "FORM")
                            {
                                if (respond.GetFieldData().Allow == 0)
                                {
                                    _result = false;
                                    break;
                                }
                                else
                                {
                                    _result = true;
                                    break;
                                }
                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return _result;
        }
        /// <summary>
        /// Returns the first link in barx.LinksPersistInfo whose item Caption equals szText,
        /// ignoring case with invariant culture, or null if none does. barx is dynamic because
        /// callers pass either the Bar itself or a BarItem found one step earlier.
        /// </summary>
        static DevExpress.XtraBars.LinkPersistInfo GetBarItemByText(string szText, dynamic barx)
        {
            DevExpress.XtraBars.LinkPersistInfo _retval = null;
            foreach (dynamic item in barx.LinksPersistInfo)
            {
                DevExpress.XtraBars.LinkPersistInfo barButton = (DevExpress.XtraBars.LinkPersistInfo)item;
                // All three branches compare the same Caption, so a type that is not BarButtonItem
                // or BarSubItem exactly still gets matched by the last branch.
                if (barButton.Item.GetType() == typeof(DevExpress.XtraBars.BarButtonItem))
                {
                    DevExpress.XtraBars.BarButtonItem barItem = (DevExpress.XtraBars.BarButtonItem)barButton.Item;
                    if (barItem.Caption.Equals(szText, StringComparison.InvariantCultureIgnoreCase))
                    {
                        _retval = barButton;
                        break;
                    }
                }
                else if (barButton.Item.GetType() == typeof(DevExpress.XtraBars.BarSubItem))
                {
                    DevExpress.XtraBars.BarSubItem subbarItem = (DevExpress.XtraBars.BarSubItem)barButton.Item;
                    if (subbarItem.Caption.Equals(szText, StringComparison.InvariantCultureIgnoreCase))
                    {
                        _retval = barButton;
                        break;
                    }

                }
                else
                {
                    DevExpress.XtraBars.BarItem item1 = barButton.Item;
                    if (item1.Caption.Equals(szText, StringComparison.InvariantCultureIgnoreCase))
                    {
                        _retval = barButton;
                        break;
                    }
                }
            }
            return _retval;
        }
    }
}
