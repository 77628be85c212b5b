using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Media;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace EvteRio.Windows.iGridLib
{
  #region iGrid Class
  public partial class iGrid : Control, ISupportInitialize
  {

    #region Public events

    /// <summary>
    /// Occurs when a custom button of the horizontal scroll bar is clicked.
    /// </summary>
    [Category("Scroll Bars"), Description("Occurs when a custom button of the horizontal scroll bar is clicked.")]
    public event iGScrollBarCustomButtonClickEventHandler HScrollBarCustomButtonClick
    {
      // The handler is kept in its own delegate field, which stays null until the first handler is
      // attached and becomes null again once the last one is removed. Any code that raises this
      // event has to allow for that null.
      add { fm += value; }
      // Removing a handler that was never attached leaves the field unchanged. If a handler was
      // attached twice, one removal takes out only its last occurrence, so it is still called
      // once.
      remove { fm -= value; }
    }

    /// <summary>
    /// Occurs when iGrid needs to get the text and image which are displayed in a cell.
    /// Use this event to dynamically specify them.
    /// </summary>
    [Category("Cell Appearance"), Description("Occurs when iGrid needs to get the text and image which are displayed in a cell. Use this event to dynamically specify them.")]
    public event iGCellDynamicContentsEventHandler CellDynamicContents
    {
      // Combining delegates builds a new invocation list rather than changing the old one.
      // Handlers attached more than once run once for each time they were attached, in the order
      // they were attached.
      add { fn += value; }
      remove { fn -= value; }
    }

    /// <summary>
    /// Occurs when the grid requires the width necessary to display all the contents of a custom draw cell entirely
    /// (occurs while column width adjusting).
    /// </summary>
    [Category("Cell Appearance"), Description("Occurs when the grid requires the width necessary to display all the contents of a custom draw cell entirely (occurs while column width adjusting).")]
    public event iGCustomDrawCellGetWidthEventHandler CustomDrawCellGetWidth
    {
      // Attaching null with += leaves the existing invocation list unchanged, so a null
      // subscription is quietly ignored rather than clearing the other handlers.
      add { fo += value; }
      remove { fo -= value; }
    }

    /// <summary>
    /// Occurs when the grid requires the height necessary to display all the contents of a custom draw cell entirely
    /// (occurs while row height adjusting).
    /// </summary>
    [Category("Cell Appearance"), Description("Occurs when the grid requires the height necessary to display all the contents of a custom draw cell entirely (occurs while row height adjusting).")]
    public event iGCustomDrawCellGetHeightEventHandler CustomDrawCellGetHeight
    {
      add { fp += value; }
      remove { fp -= value; }
    }

    /// <summary>
    /// Occurs when the mouse pointer enters a cell, and iGrid is determining 
    /// whether a tool tip should be displayed for this cell.
    /// </summary>
    [Category("ToolTips"), Description("Occurs when the mouse pointer enters a cell, and iGrid is determining whether a tool tip should be displayed for this cell.")]
    public event iGRequestCellToolTipTextEventHandler RequestCellToolTipText
    {
      // Both tooltip request events for cells and headers store their handlers in fields separate
      // from the elemental-control tooltip events, so subscribing to one never makes handlers fire
      // for another.
      add { fq += value; }
      remove { fq -= value; }
    }

    /// <summary>
    /// Occurs when the mouse pointer enters a column header, and iGrid is determining 
    /// whether a tool tip should be displayed for this column header.
    /// </summary>
    [Category("ToolTips"), Description("Occurs when the mouse pointer enters a column header, and iGrid is determining whether a tool tip should be displayed for this column header.")]
    public event iGRequestColHdrToolTipTextEventHandler RequestColHdrToolTipText
    {
      add { fr += value; }
      remove { fr -= value; }
    }

    /// <summary>
    /// Occurs when the mouse pointer enters an elementary control (such as combo btton) in a cell, 
    /// and iGrid is determining whether a tool tip should be displayed for it.
    /// </summary>
    [Category("ToolTips"), Description("Occurs when the mouse pointer enters an elementary control (such as combo btton) in a cell, and iGrid is determining whether a tool tip should be displayed for it.")]
    public event iGRequestElemControlToolTipTextEventHandler RequestCellElemControlToolTipText
    {
      // This event and RequestColHdrElemControlToolTipText share a handler type but use different
      // fields (fs and ft). If both accessors pointed at one field, cell and header handlers would
      // be mixed into a single list.
      add { fs += value; }
      remove { fs -= value; }
    }

    /// <summary>
    /// Occurs when the mouse pointer enters a control (such as combo btton) in a column header cell, 
    /// and iGrid is determining whether a tool tip should be displayed for it.
    /// </summary>
    [Category("ToolTips"), Description("Occurs when the mouse pointer enters a control (such as combo btton) in a column header, and iGrid is determining whether a tool tip should be displayed for it.")]
    public event iGRequestElemControlToolTipTextEventHandler RequestColHdrElemControlToolTipText
    {
      // This field must stay distinct from fs. The two events have the same signature, so a
      // handler can be attached to both, and with a shared field it would run for both kinds of
      // request.
      add { ft += value; }
      remove { ft -= value; }
    }

    /// <summary>
    /// Occurs when the foreground of a custom draw column header is redrawn.
    /// </summary>
    [Category("Column Header Appearance"), Description("Occurs when the foreground of a custom draw column header is redrawn.")]
    public event iGCustomDrawColHdrEventHandler CustomDrawColHdrForeground
    {
      // Foreground and background drawing of column headers use the same handler type but separate
      // fields (fu and fv), so one handler attached to both runs once per layer drawn.
      add { fu += value; }
      remove { fu -= value; }
    }

    /// <summary>
    /// Occurs when the background of a custom draw column header is redrawn.
    /// </summary>
    [Category("Column Header Appearance"), Description("Occurs when the background of a custom draw column header is redrawn.")]
    public event iGCustomDrawColHdrEventHandler CustomDrawColHdrBackground
    {
      add { fv += value; }
      remove { fv -= value; }
    }

    /// <summary>
    /// Occurs when the grid requires the width necessary to display all the contents 
    /// of a custom draw column header entirely (occurs while column width adjusting and drawing sort info).
    /// </summary>
    [Category("Column Header Appearance"), Description("Occurs when the grid requires the width necessary to display all the contents of a custom draw column header entirely (occurs while column width adjusting and drawing sort info).")]
    public event iGCustomDrawColHdrGetWidthEventHandler CustomDrawColHdrGetWidth
    {
      add { fw += value; }
      remove { fw -= value; }
    }

    /// <summary>
    /// Occurs when the grid requires the height necessary to display all the contents 
    /// of a custom draw column header entirely(occurs while header row height adjusting).
    /// </summary>
    [Category("Column Header Appearance"), Description("Occurs when the grid requires the height necessary to display all the contents of a custom draw column header entirely(occurs while header row height adjusting).")]
    public event iGCustomDrawColHdrGetHeightEventHandler CustomDrawColHdrGetHeight
    {
      add { fx += value; }
      remove { fx -= value; }
    }

    /// <summary>
    /// Occurs when the grid requires the custom group value of a cell in a column with custom grouping.
    /// </summary>
    [Category("Sorting and Grouping"), Description("Occurs when the grid requires the custom group value of a cell in a column with custom grouping.")]
    public event iGCustomGroupValueEventHandler CustomGroupValue
    {
      add { fy += value; }
      remove { fy -= value; }
    }

    /// <summary>
    /// Occurs when the grid requires to compare cells while sorting by custom criterion.
    /// </summary>
    [Category("Sorting and Grouping"), Description("Occurs when the grid requires to compare cells while sorting by custom criterion.")]
    public event iGCustomSortEventHandler CustomSort
    {
      // Each add creates a new combined delegate. If several handlers are attached to a comparison
      // event, all of them run for every invocation.
      add { fz += value; }
      remove { fz -= value; }
    }

    /// <summary>
    /// Occurs before the rows are grouped by a column.
    /// </summary>
    [Category("Sorting and Grouping"), Description("Occurs before the rows are grouped by a column.")]
    public event System.EventHandler BeforeContentsGrouped
    {
      // This Before event and the matching After event below use different fields (ga and gb), so
      // the same handler can be attached to both and told apart only by which event was raised.
      add { ga += value; }
      remove { ga -= value; }
    }

    /// <summary>
    /// Occurs after the rows have been grouped by a column.
    /// </summary>
    [Category("Sorting and Grouping"), Description("Occurs after the rows have been grouped by a column.")]
    public event System.EventHandler AfterContentsGrouped
    {
      add { gb += value; }
      remove { gb -= value; }
    }

    /// <summary>
    /// Occurs before the rows are sorted by a column.
    /// </summary>
    [Category("Sorting and Grouping"), Description("Occurs before the rows are sorted by a column.")]
    public event System.EventHandler BeforeContentsSorted
    {
      // The sorting pair uses gc and gd, which are separate from the grouping pair ga and gb.
      // Handlers attached here are not run for grouping, even though all four events use
      // System.EventHandler.
      add { gc += value; }
      remove { gc -= value; }
    }

    /// <summary>
    /// Occurs after the rows have been sorted by a column.
    /// </summary>
    [Category("Sorting and Grouping"), Description("Occurs after the rows have been sorted by a column.")]
    public event System.EventHandler AfterContentsSorted
    {
      add { gd += value; }
      remove { gd -= value; }
    }

    /// <summary>
    /// Occurs before the user collapse/expand a group of rows.
    /// </summary>
    [Category("Sorting and Grouping"), Description("Occurs before the user collapse/expand a group of rows.")]
    public event iGBeforeRowStateChangedEventHandler BeforeRowStateChanged
    {
      // The before and after row state events have different handler types, so one method cannot
      // be attached to both without matching each signature separately.
      add { ge += value; }
      remove { ge -= value; }
    }

    /// <summary>
    /// Occurs after the user has collapsed or expanded a group of rows.
    /// </summary>
    [Category("Sorting and Grouping"), Description("Occurs after the user has collapsed or expanded a group of rows.")]
    public event iGAfterRowStateChangedEventHandler AfterRowStateChanged
    {
      add { gf += value; }
      remove { gf -= value; }
    }

    /// <summary>
    /// Occurs after a group row has been automatically created while grouping.
    /// </summary>
    [Category("Sorting and Grouping"), Description("Occurs after a group row has been automatically created while grouping.")]
    public event iGAfterAutoGroupRowCreatedEventHandler AfterAutoGroupRowCreated
    {
      add { gg += value; }
      remove { gg -= value; }
    }

    /// <summary>
    /// Occurs after the user has pressed the left or right mouse button over a cell and moved the mouse pointer more than 4 pixels in any direction.
    /// Use this event to start drag-and-drop operations.
    /// </summary>
    [Category("Drag Drop"), Description("Occurs after the user has pressed the left or right mouse button over a cell and moved the mouse pointer more than 4 pixels in any direction. Use this event to start drag-and-drop operations.")]
    public event iGStartDragCellEventHandler StartDragCell
    {
      add { gh += value; }
      remove { gh -= value; }
    }

    /// <summary>
    /// Occurs when a new column or a bunch of columns has been added to the grid.
    /// </summary>
    [Category("Columns"), Description("Occurs when a new column or a bunch of columns has been added to the grid.")]
    public event iGColSetChangeEventHandler ColsAdded
    {
      // ColsAdded, ColsRemoving and ColsRemoved share iGColSetChangeEventHandler but keep separate
      // fields (gi, gj, gk). A handler must be attached to each one it should hear, and a handler
      // removed from one stays attached to the others.
      add { gi += value; }
      remove { gi -= value; }
    }

    /// <summary>
    /// Occurs when a column or a bunch of columns is about to be deleted.
    /// </summary>
    [Category("Columns"), Description("Occurs when a column or a bunch of columns is about to be deleted.")]
    public event iGColSetChangeEventHandler ColsRemoving
    {
      // This field is separate from gk, so a handler can be attached only to ColsRemoving and not
      // be invoked again by ColsRemoved.
      add { gj += value; }
      remove { gj -= value; }
    }

    /// <summary>
    /// Occurs when a column or a bunch of columns has been deleted.
    /// </summary>
    [Category("Columns"), Description("Occurs when a column or a bunch of columns has been deleted.")]
    public event iGColSetChangeEventHandler ColsRemoved
    {
      add { gk += value; }
      remove { gk -= value; }
    }

    #endregion

  }
  #endregion
}
