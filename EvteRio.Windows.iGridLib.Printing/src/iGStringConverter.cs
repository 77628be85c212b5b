/*
 * Makes empty text convert to null instead of an empty string, leaving all other input to the base
 * StringConverter.
 */
using System.Globalization;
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
    internal class iGStringConverter : StringConverter {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, 
                                                                                        object value) {
            string s = value as string;
            // A non-string value leaves s null and skips this check; "" returns null, while " "
            // has length 1 and goes to the base.
            if(s != null)
                if(s.Length == 0)
                    return null;
            return base.ConvertFrom(context, culture, value);
        }

    }
}
