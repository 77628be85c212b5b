using System;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// The iGCellDrawFlags enumeration specifies different flags that an <see cref="iGrid"/> passes as a parameter
    /// to the <see cref="iGrid.GetCellDescriptor"/> method.
    /// You do not need to set any of these flags in the <b>iGrid.GetCellDescriptor</b> event handler.
    /// These flags just pass information about what exactly should include the resulting <see cref="iGCellDescriptor"/> object.
    /// </summary>
    [Flags]
    public enum iGCellDrawFlags {
        NotSet = -1,
        /// <summary>
        /// Instructs the grid to get all parameters for a cell: the text, the image and <b>GetCheckState</b>.
        /// </summary>
        Default = 0x00,

        /// <summary>
        /// If this flag is set, you need to retrieve the text for a cell setting the Text parameter of an
        /// <see cref="iGCellDescriptor"/> object.
        /// </summary>
        DisplayText = 0x10,

        /// <summary>
        /// If this flag is set, you need to retrieve the image for a cell setting the
        /// <see cref="iGCellDescriptor.Image"/> and
        /// <see cref="iGCellDescriptor.ImageList"/>
        /// properties of an <see cref="iGCellDescriptor"/> object.
        /// </summary>
        DisplayImage = 0x20,

        /// <summary>
        /// If this flag is set, you need to retrieve <b>Text</b> and <b>Image</b> for a cell setting the
        /// <see cref="iGCellDescriptor.Text"/>,
        /// <see cref="iGCellDescriptor.Image"/> and
        /// <see cref="iGCellDescriptor.ImageList"/>
        /// properties of an <see cref="iGCellDescriptor"/> object.
        /// </summary>
        DisplayTextAndImage = 0x30
    }
}
