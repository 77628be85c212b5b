namespace SyreFen.GUI.Chart
{
    /// <summary>
    /// The chart's indicator settings: the kinds of input field an indicator parameter is edited with.
    /// </summary>
    public class ClsScanChart
    {
        public enum iControlType
        {
            editinput,
            dropdownlist,
            editlabel,
            integerlookupperorpoint,
            integerlookupperorpercent,
            integeredit,
            realedit,
            coloredit
        }
    }
}
