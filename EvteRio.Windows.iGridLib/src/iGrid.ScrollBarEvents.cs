using System;
using System.Runtime;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;

using Microsoft.Win32;

namespace EvteRio.Windows.iGridLib
{
#region iGrid

//==============================================================================
/// <summary>
/// Represents the iGrid grid control. Allows you to display and edit tabular data.
/// </summary>
public partial class iGrid
{

#region Events

// ...................................................... EVENT AdjustTreeButtonLocation

/// <summary>
/// Occurs when the grid is determining a tree button's Y-coordinate.
/// Allows you to customize the Y-coordinate.
/// </summary>
[Category("Appearance")]
[Description("Occurs when the grid is determining a tree button's Y-coordinate. Allows you to customize the Y-coordinate.")]
public event iGAdjustTreeButtonLocationEventHandler AdjustTreeButtonLocation;

// ...................................................... EVENT VScrollBarWidthChanged

/// <summary>
/// Occurs when the width of the vertical scroll bar is changed.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the width of the vertical scroll bar is changed.")]
public event EventHandler VScrollBarWidthChanged { add { CombineEventHandler(ref eVScrollBarWidthChanged, value); } remove { RemoveEventHandler(ref eVScrollBarWidthChanged, value); } }

// ...................................................... EVENT HScrollBarHeightChanged

/// <summary>
/// Occurs when the height of the horizontal scroll bar is changed.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the height of the horizontal scroll bar is changed.")]
public event EventHandler HScrollBarHeightChanged { add { CombineEventHandler(ref eHScrollBarHeightChanged, value); } remove { RemoveEventHandler(ref eHScrollBarHeightChanged, value); } }

// ...................................................... EVENT VScrollBarVisibleChanged

/// <summary>
/// Occurs when the vertical scroll bar is shown or hided.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the vertical scroll bar is shown or hided.")]
public event EventHandler VScrollBarVisibleChanged { add { CombineEventHandler(ref eVScrollBarVisibleChanged, value); } remove { RemoveEventHandler(ref eVScrollBarVisibleChanged, value); } }

// ...................................................... EVENT HScrollBarVisibleChanged

/// <summary>
/// Occurs when the horizontal scroll bar is shown or hided.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the horizontal scroll bar is shown or hided.")]
public event EventHandler HScrollBarVisibleChanged { add { CombineEventHandler(ref eHScrollBarVisibleChanged, value); } remove { RemoveEventHandler(ref eHScrollBarVisibleChanged, value); } }

// ...................................................... EVENT VScrollBarScroll

/// <summary>
/// Occurs when the scroll box of the vertical scroll bar has been moved by either
/// a mouse or keyboard action.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the scroll box of the vertical scroll bar has been moved by either a mouse or keyboard action.")]
public event iGScrollEventHandler VScrollBarScroll { add { CombineEventHandler(ref eVScrollBarScroll, value); } remove { RemoveEventHandler(ref eVScrollBarScroll, value); } }

// ...................................................... EVENT HScrollBarScroll

/// <summary>
/// Occurs when the scroll box of the horizontal scroll bar has been moved by either
/// a mouse or keyboard action.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the scroll box of the horizontal scroll bar has been moved by either a mouse or keyboard action.")]
public event iGScrollEventHandler HScrollBarScroll { add { CombineEventHandler(ref eHScrollBarScroll, value); } remove { RemoveEventHandler(ref eHScrollBarScroll, value); } }

// ...................................................... EVENT VScrollBarValueChanged

/// <summary>
/// Occurs when the <see cref="IGVScrollBar.Value"/> property of the vertical scroll bar has changed,
/// either by the user or programmatically.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the Value property of the vertical scroll bar has changed, either by the user or programmatically.")]
public event EventHandler VScrollBarValueChanged { add { CombineEventHandler(ref eVScrollBarValueChanged, value); } remove { RemoveEventHandler(ref eVScrollBarValueChanged, value); } }

// ...................................................... EVENT HScrollBarValueChanged

/// <summary>
/// Occurs when the <see cref="IGHScrollBar.Value"/> property of the horizontal scroll bar has changed,
/// either by the user or programmatically.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the Value property of the horizontal scroll bar has changed, either by the user or programmatically.")]
public event EventHandler HScrollBarValueChanged { add { CombineEventHandler(ref eHScrollBarValueChanged, value); } remove { RemoveEventHandler(ref eHScrollBarValueChanged, value); } }

//------------------------------------------------------------------------

// ................................................... EVENT VScrollBarCustomButtonDraw...

/// <summary>
/// Occurs when the foreground of a custom button of the vertical scroll bar is redrawn.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the foreground of a custom button of the vertical scroll bar is redrawn.")]
public event iGScrollBarCustomButtonDrawEventHandler VScrollBarCustomButtonDrawForeground { add { CombineEventHandler(ref eVScrollBarCustomButtonDrawForeground, value); } remove { RemoveEventHandler(ref eVScrollBarCustomButtonDrawForeground, value); } }

//------------------------------------------------------------------------

/// <summary>
/// Occurs when the background of a custom button of the vertical scroll bar is redrawn.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the background of a custom button of the vertical scroll bar is redrawn.")]
public event iGScrollBarCustomButtonDrawEventHandler VScrollBarCustomButtonDrawBackground { add { CombineEventHandler(ref eVScrollBarCustomButtonDrawBackground, value); } remove { RemoveEventHandler(ref eVScrollBarCustomButtonDrawBackground, value); } }

//------------------------------------------------------------------------

// ............................................... EVENT VScrollBarCustomButtonMouse...

/// <summary>
/// Occurs when the mouse pointer is over a custom button of the vertical scroll bar
/// and a mouse button is pressed.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the mouse pointer is over a custom button of the vertical scroll bar and a mouse button is pressed.")]
public event iGScrollBarCustomButtonMouseDownUpEventHandler VScrollBarCustomButtonMouseDown { add { CombineEventHandler(ref eVScrollBarCustomButtonMouseDown, value); } remove { RemoveEventHandler(ref eVScrollBarCustomButtonMouseDown, value); } }
/// <summary>
/// This event has no XML summary of its own; its text is carried only by the Description attribute,
/// which the Windows Forms designer shows in the property grid. MouseDown and MouseUp share one
/// delegate type, so a single handler can serve both events for the vertical bar.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the mouse pointer is over a custom button of the vertical scroll bar and a mouse button is released.")]
public event iGScrollBarCustomButtonMouseDownUpEventHandler VScrollBarCustomButtonMouseUp { add { CombineEventHandler(ref eVScrollBarCustomButtonMouseUp, value); } remove { RemoveEventHandler(ref eVScrollBarCustomButtonMouseUp, value); } }
/// <summary>
/// Enter and Leave take the enter/leave delegate type, not the down/up type used by the events
/// above. The Category attribute only controls grouping in the designer; it has no effect at run
/// time.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the mouse pointer enters a custom button of the vertical scroll bar.")]
public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler VScrollBarCustomButtonMouseEnter { add { CombineEventHandler(ref eVScrollBarCustomButtonMouseEnter, value); } remove { RemoveEventHandler(ref eVScrollBarCustomButtonMouseEnter, value); } }
/// <summary>
/// Leave uses the same delegate type as Enter. Code that tracks which custom button is under the
/// pointer can pair the two events with one handler method.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the mouse pointer leaves a custom button of the vertical scroll bar.")]
public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler VScrollBarCustomButtonMouseLeave { add { CombineEventHandler(ref eVScrollBarCustomButtonMouseLeave, value); } remove { RemoveEventHandler(ref eVScrollBarCustomButtonMouseLeave, value); } }
/// <summary>
/// Move has a delegate type of its own, separate from the down/up and enter/leave types. A handler
/// for those events cannot be attached here without a matching signature.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the mouse pointer passes over a custom button of the vertical scroll bar.")]
public event iGScrollBarCustomButtonMouseMoveEventHandler VScrollBarCustomButtonMouseMove { add { CombineEventHandler(ref eVScrollBarCustomButtonMouseMove, value); } remove { RemoveEventHandler(ref eVScrollBarCustomButtonMouseMove, value); } }

// ................................................ EVENT VScrollBarCustomButtonClick

/// <summary>
/// Occurs when a custom button of the vertical scroll bar is clicked.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when a custom button of the vertical scroll bar is clicked.")]
public event iGScrollBarCustomButtonClickEventHandler VScrollBarCustomButtonClick { add { CombineEventHandler(ref eVScrollBarCustomButtonClick, value); } remove { RemoveEventHandler(ref eVScrollBarCustomButtonClick, value); } }

//------------------------------------------------------------------------

// ................................................... EVENT HScrollBarCustomButtonDraw...

/// <summary>
/// Occurs when the foreground of a custom button of the horizontal scroll bar is redrawn.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the foreground of a custom button of the horizontal scroll bar is redrawn.")]
public event iGScrollBarCustomButtonDrawEventHandler HScrollBarCustomButtonDrawForeground { add { CombineEventHandler(ref eHScrollBarCustomButtonDrawForeground, value); } remove { RemoveEventHandler(ref eHScrollBarCustomButtonDrawForeground, value); } }

//------------------------------------------------------------------------

/// <summary>
/// Occurs when the background of a custom button of the horizontal scroll bar is redrawn.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the background of a custom button of the horizontal scroll bar is redrawn.")]
public event iGScrollBarCustomButtonDrawEventHandler HScrollBarCustomButtonDrawBackground { add { CombineEventHandler(ref eHScrollBarCustomButtonDrawBackground, value); } remove { RemoveEventHandler(ref eHScrollBarCustomButtonDrawBackground, value); } }

//------------------------------------------------------------------------

// ............................................... EVENT HScrollBarCustomButtonMouse...

/// <summary>
/// Occurs when the mouse pointer is over a custom button of the horizontal scroll bar
/// and a mouse button is pressed.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the mouse pointer is over a custom button of the horizontal scroll bar and a mouse button is pressed.")]
public event iGScrollBarCustomButtonMouseDownUpEventHandler HScrollBarCustomButtonMouseDown { add { CombineEventHandler(ref eHScrollBarCustomButtonMouseDown, value); } remove { RemoveEventHandler(ref eHScrollBarCustomButtonMouseDown, value); } }
/// <summary>
/// This is the horizontal twin of VScrollBarCustomButtonMouseUp and uses the same delegate type as
/// HScrollBarCustomButtonMouseDown. A handler written for the vertical bar's down/up events can
/// therefore be attached here unchanged. Keep the two bars' event sets in step when either one
/// changes.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the mouse pointer is over a custom button of the horizontal scroll bar and a mouse button is released.")]
public event iGScrollBarCustomButtonMouseDownUpEventHandler HScrollBarCustomButtonMouseUp { add { CombineEventHandler(ref eHScrollBarCustomButtonMouseUp, value); } remove { RemoveEventHandler(ref eHScrollBarCustomButtonMouseUp, value); } }
/// <summary>
/// This is the horizontal counterpart of VScrollBarCustomButtonMouseEnter. It has the same delegate
/// type, so handlers are interchangeable between the two bars.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the mouse pointer enters a custom button of the horizontal scroll bar.")]
public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler HScrollBarCustomButtonMouseEnter { add { CombineEventHandler(ref eHScrollBarCustomButtonMouseEnter, value); } remove { RemoveEventHandler(ref eHScrollBarCustomButtonMouseEnter, value); } }
/// <summary>
/// This is the horizontal counterpart of VScrollBarCustomButtonMouseLeave. It is paired with
/// HScrollBarCustomButtonMouseEnter, which has the same delegate type.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the mouse pointer leaves a custom button of the horizontal scroll bar.")]
public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler HScrollBarCustomButtonMouseLeave { add { CombineEventHandler(ref eHScrollBarCustomButtonMouseLeave, value); } remove { RemoveEventHandler(ref eHScrollBarCustomButtonMouseLeave, value); } }
/// <summary>
/// This mirrors VScrollBarCustomButtonMouseMove with the same delegate type. The Category value
/// must stay "Scroll Bars" so the designer keeps it grouped with the other scroll bar events.
/// </summary>
[Category("Scroll Bars")]
[Description("Occurs when the mouse pointer passes over a custom button of the horizontal scroll bar.")]
public event iGScrollBarCustomButtonMouseMoveEventHandler HScrollBarCustomButtonMouseMove { add { CombineEventHandler(ref eHScrollBarCustomButtonMouseMove, value); } remove { RemoveEventHandler(ref eHScrollBarCustomButtonMouseMove, value); } }

#endregion Events

}

#endregion iGrid

}

//==============================================================================
// End of namespace EvteRio.Windows.iGridLib
//==============================================================================
