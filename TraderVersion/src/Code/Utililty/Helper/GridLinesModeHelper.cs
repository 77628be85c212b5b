/*
 * Computes the next iGrid grid-line mode when horizontal or vertical lines are switched on or off
 * separately. Each method reads the current mode as a pair of horizontal and vertical flags, sets
 * the one flag it is given and keeps the other. Because of this, the two methods can be applied
 * one after the other to change both axes.
 */
using EvteRio.Windows.iGridLib;

namespace TraderVersion.Code.Utililty.Helper
{
    public class GridLinesModeHelper
    {
        /// <summary>
        /// Only the horizontal part changes, and any vertical lines in currMode stay as they are.
        /// For example, Both with false gives Vertical, and None with true gives Horizontal.
        /// </summary>
        public static iGGridLinesMode GetIGridLinesModeFromHori(iGGridLinesMode currMode, bool gridLineHoriVisible)
        {
            switch (currMode)
            {
                case iGGridLinesMode.Both:
                    if (!gridLineHoriVisible)
                    {
                        return iGGridLinesMode.Vertical;
                    }
                    else if (gridLineHoriVisible)
                    {
                        return iGGridLinesMode.Both;
                    }
                    break;
                case iGGridLinesMode.Horizontal:
                    if (!gridLineHoriVisible)
                    {
                        return iGGridLinesMode.None;
                    }
                    else if (gridLineHoriVisible)
                    {
                        return iGGridLinesMode.Horizontal;
                    }
                    break;
                case iGGridLinesMode.Vertical:
                    if (!gridLineHoriVisible)
                    {
                        return iGGridLinesMode.Vertical;
                    }
                    else if (gridLineHoriVisible)
                    {
                        return iGGridLinesMode.Both;
                    }
                    break;
                case iGGridLinesMode.None:
                    if (!gridLineHoriVisible)
                    {
                        return iGGridLinesMode.None;
                    }
                    else if (gridLineHoriVisible)
                    {
                        return iGGridLinesMode.Horizontal;
                    }
                    break;
            }

            // Reached only when currMode is a value outside the four named cases, which then maps
            // to None.
            return iGGridLinesMode.None;
        }

        /// <summary>
        /// Mirror of the horizontal method: only the vertical part changes, so Both with false
        /// gives Horizontal and Horizontal with true gives Both.
        /// </summary>
        public static iGGridLinesMode GetIGridLinesModeFromVer(iGGridLinesMode currMode, bool gridLineVerVisible)
        {
            switch (currMode)
            {
                case iGGridLinesMode.Both:
                    if (!gridLineVerVisible)
                    {
                        return iGGridLinesMode.Horizontal;
                    }
                    else if (gridLineVerVisible)
                    {
                        return iGGridLinesMode.Both;
                    }
                    break;
                case iGGridLinesMode.Horizontal:
                    if (!gridLineVerVisible)
                    {
                        return iGGridLinesMode.Horizontal;
                    }
                    else if (gridLineVerVisible)
                    {
                        return iGGridLinesMode.Both;
                    }
                    break;
                case iGGridLinesMode.Vertical:
                    if (!gridLineVerVisible)
                    {
                        return iGGridLinesMode.None;
                    }
                    else if (gridLineVerVisible)
                    {
                        return iGGridLinesMode.Vertical;
                    }
                    break;
                case iGGridLinesMode.None:
                    if (!gridLineVerVisible)
                    {
                        return iGGridLinesMode.None;
                    }
                    else if (gridLineVerVisible)
                    {
                        return iGGridLinesMode.Vertical;
                    }
                    break;
            }

            // As in the horizontal method, only a currMode outside the four cases gets here, and
            // it maps to None.
            return iGGridLinesMode.None;
        }
    }
}
