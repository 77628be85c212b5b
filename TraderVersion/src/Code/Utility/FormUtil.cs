/*
 * Finds iGrid controls on a form and snaps an MDI child next to its siblings. Both grid lookups
 * walk the list from ControlsColor.GetAllChildren and keep only controls whose runtime type is
 * exactly iGrid, so subclasses are not found. The snapping method moves only thisForm; it reads
 * the other MDI children but never changes them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TraderVersion.Code.Utililty;
using EvteRio.Windows.iGridLib;
using System.Drawing;

namespace TraderVersion.Code.Utility
{
    public class FormUtil
    {
        /// <summary>
        /// Returns an empty list, not null, when no grid is found. Results follow the order in
        /// which GetAllChildren yields the controls.
        /// </summary>
        public static List<iGrid> GetIGridControl(Form frm)
        {
            List<iGrid> ListOfGrid = new List<iGrid>();

            foreach (Control ctrl in ControlsColor.GetAllChildren(frm))
            {
                if (ctrl.GetType().Equals(typeof(iGrid)))
                {
                    ListOfGrid.Add((iGrid)ctrl);
                }
            }

            return ListOfGrid;
        }

        /// <summary>
        /// Returns null for a null form or when nothing matches. Names are compared ignoring case
        /// under the current culture, and the first match ends the search.
        /// </summary>
        public static iGrid GetIGridControlByName(Form frm, string strGridName)
        {
            iGrid igGrd = null;

            if (frm == null)
            {
                return igGrd;
            }

            foreach (Control ctrl in ControlsColor.GetAllChildren(frm))
            {
                if ((ctrl.GetType().Equals(typeof(iGrid))) &&
                    (ctrl.Name.Equals(strGridName, StringComparison.CurrentCultureIgnoreCase)))
                {
                    igGrd = (iGrid)ctrl;

                    break;
                }
            }

            return igGrd;
        }

        /// <summary>
        /// Snaps the form location to the edge of a nearby form docked to the mdiparent
        /// </summary>
        public static void MagnifyFormLocation(Form mdiParent, Form thisForm)
        {
            if (mdiParent == null || thisForm == null)
            {
                return;
            }

            // thisForm is left out so that it is never compared with itself.
            List<Form> listOfForm = new List<Form>();

            foreach (Form frm in mdiParent.MdiChildren)
            {
                if (frm != thisForm)
                {
                    listOfForm.Add(frm);
                }
            }

            foreach (Form frmmm in listOfForm)
            {
                if (frmmm != null && !frmmm.IsDisposed)
                {
                    int distTop = Math.Abs(frmmm.Top - thisForm.Top);
                    int distLeft = Math.Abs(frmmm.Right - thisForm.Left);
                    int distRight = Math.Abs(frmmm.Left - thisForm.Right);
                    int distLeftToLeft = Math.Abs(frmmm.Left - thisForm.Left);
                    int distBottomToTop = Math.Abs(frmmm.Bottom - thisForm.Top);

                    // Snapping to a sibling's right edge is checked before snapping to its bottom
                    // edge, and the first sibling that passes any test wins. Example: a sibling at
                    // Right 500, Top 100 and thisForm at Left 520, Top 130 give distLeft 20 and
                    // distTop 30, so thisForm moves to (500, 100).
                    if ((distTop < 40) && (distLeft < 30))
                    {
                        thisForm.Location = new Point(frmmm.Right, frmmm.Top);
                        break;
                    }
                    else if (distLeft < 30)
                    {
                        thisForm.Location = new Point(frmmm.Right, thisForm.Top);
                        break;
                    }
                    else if ((distBottomToTop < 40) && (distLeftToLeft < 30))
                    {
                        thisForm.Location = new Point(frmmm.Left, frmmm.Bottom);
                        break;
                    }
                    else if (distBottomToTop < 40)
                    {
                        thisForm.Location = new Point(thisForm.Left, frmmm.Bottom);
                        break;
                    }
                }
            }

        }
    }
}
