/*
 * Lets Color.Empty survive a round trip through text: ConvertTo writes an empty color as
 * iGConvertersStrings.cEmpty and ConvertFrom reads that text back as Color.Empty. Both methods
 * check for this case first and pass every other value and target type to the base ColorConverter
 * unchanged.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.ComponentModel;

//##############################################################################################
//
// namespace EvteRio.Windows.iGridLib.Printing
//
//==============================================================================================
// Description:
//      Internal class declarations
//##############################################################################################

namespace EvteRio.Windows.iGridLib.Printing {

    /// <exclude />
    internal class iGColorEmptyAsEmptyConverter : ColorConverter {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, 
                                                                                        object value) {
            string s = value as string;
            // The comparison ignores case, so "empty" also gives Color.Empty; a non-string value
            // leaves s null, which String.Compare ranks below "Empty", so it falls through to the
            // base.
            if(String.Compare(s, iGConvertersStrings.cEmpty, true) == 0)
                return Color.Empty;
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
                                                                    object value, Type destinationType) {

            // Only a string target with an empty Color takes this path; named or ARGB colors and
            // other target types use the base formatting.
            if(destinationType == typeof(string) && value is Color)
                if(((Color)value).IsEmpty)
                    return iGConvertersStrings.cEmpty;
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
